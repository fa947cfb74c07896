namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using Microsoft.Win32;
    using Dundas.Gauges.WinControl;


	/// <summary>
	/// Summary description for Button3D.
	/// </summary>
	public class Button3D : Button
	{
		#region Fields
		
		private bool buttonPressed = false;
		private bool mouseIn = false;
		private Color parentBackColor = Color.Empty;

		/// <summary>
		/// Custom radius for the button corneres. Zero radius indicates
		/// square corner.
		/// </summary>
		public float[] buttonRadius = null;

		/// <summary>
		/// Indicates that the button will draw in special style for
		/// the tab control.
		/// </summary>
		public bool tabControlStyle = false;

		/// <summary>
		/// Indicates the button will draw in special style for
		/// the tab control when the button is in the selected state
		/// (similar to a TabItem that has been selected).
        /// </summary>
		public bool selectedTabStyle = false;

        public string param = StringLookup.DecodeString("");
		#endregion
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public Button3D()
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			
		}

		#endregion Constructor
		#region Properties
		
		/// <summary>
		/// Back color used to draw the transparent control.		
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "")]
		[Description("Back ground of the parent's control.")]
		public Color ParentBackColor
		{
			get
			{
				// An empty color falls back to the parent's BackColor, so a button with no
				// ParentBackColor set blends into its container when cleared.
				if(this.parentBackColor == Color.Empty && this.Parent != null)
					return this.Parent.BackColor;

				return this.parentBackColor;
			}
			set
			{
				this.parentBackColor = value;
			}
		}
		#endregion Properties
		#region Events overrides

		/// <summary>
		/// Raises the MouseEnter event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected override void OnMouseEnter(EventArgs e)
		{
			this.mouseIn = true;
			this.Invalidate();
			base.OnMouseEnter (e);
		}

		/// <summary>
		/// Raises the MouseLeave event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			this.mouseIn = false;
			this.Invalidate();
			base.OnMouseLeave (e);
		}

		/// <summary>
		/// Raises the MouseUp event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.buttonPressed = false;
			this.Invalidate();
			base.OnMouseUp (e);
		}

		/// <summary>
		/// Raises the MouseDown event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.buttonPressed = true;
			this.Invalidate();
			base.OnMouseDown (e);
		}

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			DrawButton(e.Graphics);
		}
		#endregion Event overrides
		#region Painting methods

		/// <summary>
		/// Draw the control.
		/// </summary>
		/// <param name="graphics">Graphics for the painting.</param>
		protected virtual void DrawButton(Graphics graphics)
		{
			Color backGround = this.BackColor;

			// Make disabled if really disabled
			if(this.Enabled == false)
				backGround = DarkerColor(backGround, Color.Black, 0.20);

			// Draw the parent control on background if control is transparent
			if(this.Parent != null && this.Parent.BackgroundImage != null)
			{
				// Get the location of the control within the parent
				Rectangle location = new Rectangle(0, 0, this.Width, this.Height);
				location = this.RectangleToScreen(location);
				location = this.Parent.RectangleToClient(location);

				// Create image with background image tiled
				location.Inflate(1,1);
				Bitmap backgroundImage = new Bitmap(location.Width, location.Height);
				Graphics g = Graphics.FromImage(backgroundImage);
				g.DrawImage(
					this.Parent.BackgroundImage, 
					new Rectangle (0, 0, location.Width, location.Height),
					location,
					GraphicsUnit.Pixel );

				// Draw the background image on the parent control
				graphics.DrawImage(backgroundImage, -1, -1);
				g.Dispose();
				backgroundImage.Dispose();
			}
			else if(this.BackgroundImage == null)
			{
				graphics.Clear(ParentBackColor);
			}

			if(this.BackgroundImage != null)
			{
				ColorMap[] remapTable = new ColorMap[1];

				remapTable[0] = new ColorMap();
				remapTable[0].OldColor = Color.FromArgb(254, 255, 255);
				remapTable[0].NewColor = Color.Transparent;

				ImageAttributes attributes = new ImageAttributes();
				attributes.SetRemapTable(remapTable);
				graphics.DrawImage(
					this.BackgroundImage,
					new Rectangle(34, 0, this.BackgroundImage.Width, this.BackgroundImage.Height),
					0,
					0,
					this.BackgroundImage.Width,
					this.BackgroundImage.Height,
					GraphicsUnit.Pixel,
					attributes
					);
			}

			// Four pixels are kept free on the right and bottom for the drop shadow. The tab style
			// uses the full height and has no shadow.
			Rectangle rect = new Rectangle(0, 0, this.Width-4, this.Height-4);

			if(this.tabControlStyle)
				rect = new Rectangle(0, 0, this.Width-1, this.Height);

			// Increment rect
			if(this.buttonPressed)
			{
				// When pressed, the face moves down and right by one pixel. Tab style moves only
				// down.
				if(!this.tabControlStyle)
					rect.X += 1;

				rect.Y += 1;
			}

			// Radius of rounded button
			int radius = rect.Height/3;		// Corner radius
			float[] radiusArray = null;

			// Array contains corners radius starting from
			// TOP/LEFT
			// TOP/CENTER
			// TOP/RIGHT
			// RIGHT/TOP
			// RIGHT/BOTTOM
			// BOTTOM/RIGHT
			// BOTTOM/CENTER
			// BOTTOM/LEFT
			if(this.buttonRadius == null)
				radiusArray = new float[] {
											  radius,radius,
											  radius,radius,
											  radius,radius,
											  radius,radius
										  };
			else
				radiusArray = this.buttonRadius;

			// Create round button shape
			GraphicsPath buttonPath = GetRoundPath(rect, radiusArray);


			// extra shadow
			if(!this.tabControlStyle)
			{
				// The shadow covers the full control size, starting at the face origin, so it
				// shows in the strip left free on the right and bottom.
				Rectangle shadowRect = new Rectangle(rect.X,rect.Y, this.Width-1,this.Height-1);
				if(buttonPressed)
				{
					shadowRect.Width -= 1;
					shadowRect.Height -= 1;
				}

				DrawGradientBackground(graphics, 
					shadowRect, 
					radiusArray, 
					radius, 
					Color.FromArgb(64,64,64),
					Color.Transparent,
					2f);
			}

			// base shadow color
			Rectangle gradientRect = new Rectangle(rect.X, 
												   rect.Y, 
												   rect.Width, 
												   rect.Height/2);

			SolidBrush backBrush = null;
			if(this.mouseIn && !selectedTabStyle)
			{
				Color newBackColor = DarkerColor(backGround, Color.White, 0.3);
				backBrush = new SolidBrush(newBackColor);
			}
			else
				backBrush = new SolidBrush(backGround);

			graphics.FillPath(backBrush, buttonPath);

			// Clipping keeps both shading gradients inside the rounded face. The clip is reset
			// before the border so the outline is not cut.
			graphics.SetClip(buttonPath);

			float buttonFactor = 1.8f;

			// Moving this rectangle up and left by 10 puts the dark gradient's center above and
			// left of the face, so the face darkens toward its lower right.
			Rectangle rect1 = new Rectangle(
				rect.X-10,
				rect.Y-10,
				rect.Width+10,
				rect.Height+10);

			if(selectedTabStyle || tabControlStyle)
				rect1.Height += 20;

			DrawGradientBackground(graphics, rect1, radiusArray, radius, 
				Color.Transparent, 
				Color.FromArgb(200,64,64,64),
				buttonFactor);

			// This rectangle is twice the face size, so its center, where the white highlight is
			// strongest, falls at the face's bottom-right corner.
			rect1 = new Rectangle(rect.X,rect.Y, rect.Width*2, rect.Height*2);
			DrawGradientBackground(graphics, rect1, radiusArray, radius, 
				Color.Transparent, 
				Color.FromArgb(200, Color.White),
				buttonFactor);

			graphics.ResetClip();

			Pen borderPen = new Pen(Color.FromArgb(64, 64, 64), 1f);
			borderPen.LineJoin = LineJoin.Round;
			SmoothingMode sm = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawPath(borderPen, buttonPath);
			graphics.SmoothingMode = sm;

			if(this.Image != null)
			{
				ColorMap[] remapTable = new ColorMap[1];

				remapTable[0] = new ColorMap();
				remapTable[0].OldColor = Color.FromArgb(0,0,255);
				remapTable[0].NewColor = Color.Transparent;

				ImageAttributes attributes = new ImageAttributes();
				attributes.SetRemapTable(remapTable);
				int imageX = 7;

				// Only MiddleRight moves the icon. Every other alignment places it 7 pixels from
				// the left.
				if(this.ImageAlign == ContentAlignment.MiddleRight)
					imageX = this.Width- this.Image.Width - 7;

				// The icon sits one pixel up and left when not pressed, so pressing moves it down
				// and right together with the face.
				int offset = (this.buttonPressed ? 0 : 1);

				graphics.DrawImage(
					this.Image,
					new Rectangle(imageX-offset, (this.Height-Image.Height)/2-offset, this.Image.Width, this.Image.Height),
					0,
					0,
					this.Image.Width,
					this.Image.Height,
					GraphicsUnit.Pixel,
					attributes
					);
			}

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;

			Color foreBrushColor1  =  DarkerColor(backGround, Color.White, 0.35);
			if(mouseIn && !selectedTabStyle)
				foreBrushColor1  =  DarkerColor(backGround, Color.White, 0.7);

			Brush foreBrush = new SolidBrush(foreBrushColor1);
			Rectangle foreBrushRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height-(tabControlStyle ? 0 : 1));
			Rectangle foreBrushRect1 = new Rectangle(foreBrushRect.X, foreBrushRect.Y, 
				foreBrushRect.Width, foreBrushRect.Height);
			foreBrushRect1.X -= 1;
			foreBrushRect1.Y -= 1;

			foreBrushRect1.X += 2;
			foreBrushRect1.Y += 2;

			foreBrushRect1.X -= 2;
			foreBrushRect1.X += 2;
			foreBrushRect1.Y -= 2;

			// The inset and alignment depend on TextAlign. Alignments not listed here keep
			// centered text across the full face.
			if(this.TextAlign == ContentAlignment.MiddleRight)
			{
				foreBrushRect.Width -= 20;
				foreBrushRect.X += 10;
				format.Alignment = StringAlignment.Far;
			}
			else if(this.TextAlign == ContentAlignment.MiddleLeft)
			{
				foreBrushRect.Width -= 16;
				foreBrushRect.X += 7;
				format.Alignment = StringAlignment.Near;
			}
			else if(this.TextAlign == ContentAlignment.MiddleCenter && this.tabControlStyle)
			{
				foreBrushRect.Width -= 2;
				foreBrushRect.X += 4;
			}

			Color foreColor= this.ForeColor;

			if(!this.Enabled)
				foreColor = Color.Gray;

			graphics.DrawString(this.Text, this.Font, new SolidBrush(foreColor), foreBrushRect, format);


			Rectangle rectBorders = new Rectangle(rect.Location, rect.Size);
			rectBorders.Inflate(-2,-1);

			if(this.tabControlStyle)
				rectBorders.Height += 1;

			// Inner outline corners follow the outer ones: zero radii stay square, and the rest
			// get height/2.2. Example: height 24 gives about 10.9.
			float[] rectBordersRadius = new float[radiusArray.Length];
			float rectBordersRadiusVal = rectBorders.Height / 2.2f;

			int count = 0;
			foreach(float r in radiusArray)
			{
				float v = (float)r;
				rectBordersRadius[count++] = (v==0)?0f:rectBordersRadiusVal;
			}
			
			GraphicsPath rectBordersPath = this.GetRoundPath(rectBorders, rectBordersRadius);

			// Create an mouse over border outline
			Pen borderMO = new Pen(Color.Gainsboro, 1f);
			borderMO.Alignment = PenAlignment.Outset;
			borderMO.LineJoin = LineJoin.Round;
			sm = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawPath(borderMO, rectBordersPath);
			graphics.SmoothingMode = sm;

			if(this.Focused)
			{
				Rectangle rectFocus = new Rectangle(rect.Location, rect.Size);
				// The focus outline sits inside the inner outline: 4 pixels in from each side and
				// 3 from top and bottom.
				rectFocus.Inflate(-4, -3);

				float[] rectFocusRadius = new float[radiusArray.Length];
				float rectFocusRadiusVal = rectFocus.Height / 2.2f;

				count = 0;
				foreach(float r in radiusArray)
				{
					float v = (float)r;
					rectFocusRadius[count++] = (v==0)?0f:rectFocusRadiusVal;
				}
			
				// Create rounded clipping region
				GraphicsPath rectFocusPath = this.GetRoundPath(rectFocus, rectFocusRadius);

				// Create an focus pen
				Pen focusPen = new Pen(Color.SlateGray, 1f);
				
				if(this.BackColor == Color.FromArgb(3,0,103)) focusPen = new Pen(Color.Silver, 1f);
				focusPen.Alignment = PenAlignment.Outset;
				focusPen.DashStyle = DashStyle.Dot;
				focusPen.LineJoin = LineJoin.Round;

				sm = graphics.SmoothingMode;
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.DrawPath(focusPen, rectFocusPath);
				graphics.SmoothingMode = sm;
			}

		}

		/// <summary>
		/// Creates rounnd rectangle using the radius for each corner.
		/// </summary>
		/// <param name="r">Bounds of the rectangle.</param>
		/// <param name="radiusArray">Array conatining radius</param>
		/// <returns>GraphicsPath</returns>
		internal GraphicsPath GetRoundPath(RectangleF r, float[] radiusArray)
		{
			// radiusArray needs at least 8 entries. Each corner uses one horizontal and one
			// vertical radius, in the order listed in DrawButton.
			GraphicsPath path = new GraphicsPath();

			// top edge
			path.AddLine(r.X+radiusArray[0],
						 r.Y,
						 r.Right-radiusArray[1],
						 r.Y);

			// right/top corner arc
			if(radiusArray[1] != 0 && radiusArray[2] != 0)
				path.AddArc(r.Right- 2*radiusArray[1], 
							r.Y, 
							2*radiusArray[1], 
							2*radiusArray[2],
							270,
							90);
			// right edge
			path.AddLine(r.Right,
						 r.Y + radiusArray[2],
						 r.Right,
						 r.Bottom - radiusArray[3]);


			// bottom/right corner arc
			if(radiusArray[4] != 0 && radiusArray[3] != 0)
				path.AddArc(r.Right - 2*radiusArray[4], 
							r.Bottom - 2*radiusArray[3], 
							2*radiusArray[4], 
							2*radiusArray[3],
							0,
							90);

			// bottom edge
			path.AddLine(r.Right - radiusArray[4],
						 r.Bottom,
						 r.X + radiusArray[5],
						 r.Bottom);

			// bottom/left corner arc
			if(radiusArray[6] != 0 && radiusArray[5] != 0)
				path.AddArc(r.X,
							r.Bottom - 2*radiusArray[6],
							2*radiusArray[5], 
							2*radiusArray[6],
							90,
							90);

			// left edge
			path.AddLine(r.X,
						 r.Bottom-radiusArray[6],
						 r.X,
						 r.Y + radiusArray[7]);


			// top/left corner arc
			if(radiusArray[0] != 0 && radiusArray[7] != 0)
				path.AddArc(r.X, r.Y, 
							2*radiusArray[0], 
							2*radiusArray[7], 
							180, 
							90);

			return path;
		}


		/// <summary>
		/// Draws a multi-color background.
		/// </summary>
		/// <param name="graphics">Graphics to be used for drawing.</param>
		/// <param name="paintRect">Rectangle to draw.</param>
		/// <param name="radiusArray">Array of corners upon which to base drawing.</param>
		/// <param name="radius">Radius of corners upon which to base drawing</param>
		/// <param name="centerColor">Starting background color.</param>
		/// <param name="surroundColor">Ending background color.</param>
		/// <param name="factor">Multiplier for relative elements of drawing.</param>
		internal void DrawGradientBackground(Graphics graphics, RectangleF paintRect, float []radiusArray, float radius, 
			Color centerColor, Color surroundColor, float factor)
		{
			// A path gradient follows the same rounded outline, so the shading matches the button
			// corners.
			GraphicsPath innerPath = this.GetRoundPath(paintRect, radiusArray);

			PathGradientBrush pgb = new PathGradientBrush(innerPath);
			pgb.CenterColor = centerColor;
			pgb.SurroundColors = new Color[] { surroundColor };
			pgb.CenterPoint =  new PointF(paintRect.X+paintRect.Width/2, paintRect.Y+paintRect.Height/2);
			// Sets how much of the shape keeps the center color before the blend starts. Example:
			// radius 10, width 100, factor 1.8 gives 1-0.18=0.82, so the center color fills 82% of
			// the width. When factor*radius is larger than the width or height, the scale drops
			// below zero.
			PointF focusScales = new PointF(1 -(factor * radius /   paintRect.Width ), 1 - (factor * radius /   paintRect.Height));
			pgb.FocusScales = focusScales;

			graphics.FillPath(pgb, innerPath);
			if(innerPath != null)
				innerPath.Dispose();
		}


		/// <summary>
		/// Blends beginColor toward endColor in a straight line. Percent 0 gives beginColor and 1
		/// gives endColor. Example: gray 100 toward white at 0.3 gives 100+155*0.3=146.5, truncated
		/// to 146. Alpha is kept from beginColor, and only the upper bound of 255 is capped.
		/// </summary>
		internal static Color DarkerColor(Color beginColor, Color endColor, double percent)
		{
			int r1 = beginColor.R; 
			int g1 = beginColor.G; 
			int b1 = beginColor.B; 
		 
			int r2 = endColor.R; 
			int g2 = endColor.G; 
			int b2 = endColor.B; 

			double dr = Math.Min(r1 + (r2 - r1)*percent,255); 
			double dg = Math.Min(g1 + (g2 - g1)*percent,255); 
			double db = Math.Min(b1 + (b2 - b1)*percent,255); 

			return Color.FromArgb(beginColor.A, (int)dr, (int)dg, (int)db);
		}
		#endregion Painting methods
	}
}
