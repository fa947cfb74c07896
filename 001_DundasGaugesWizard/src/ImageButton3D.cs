namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;


	/// <summary>
	/// Summary description for ImageButton3D.
	/// </summary>
	public class ImageButton3D : Button
	{
		private bool buttonPressed = false;
		private bool mouseIn = false;

		public ImageButton3D()
		{
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
		}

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
			// Releasing the mouse clears the pressed look even when the pointer has left the
			// control.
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

		/// <summary>
		/// Draw the control.
		/// </summary>
		/// <param name="graphics">Graphics for the painting.</param>
		protected virtual void DrawButton(Graphics graphics)
		{
			Color backGround = this.BackColor;

			// Draw the parent control on background if control is transparent
			if(this.Parent != null && this.Parent.BackgroundImage != null)
			{
				// Get the location of the control within the parent
				Rectangle location = new Rectangle(0, 0, this.Width, this.Height);
				// Going through screen coordinates gives the control's position in the parent's
				// client area, which is where its slice of the parent image lies.
				location = this.RectangleToScreen(location);
				location = this.Parent.RectangleToClient(location);

				// Create image with background image tiled
				location.Inflate(1,1);
				// The inflate makes the copy one pixel larger on every side. Drawing it at -1,-1
				// pushes that extra pixel outside the control, so the parent image lines up.
				Bitmap backgroundImage = new Bitmap(location.Width, location.Height);
				Graphics g = Graphics.FromImage(backgroundImage);
				g.DrawImage(
					this.Parent.BackgroundImage, 
					0,
					0,
					location,
					GraphicsUnit.Pixel );

				// Draw the background image on the parent control
				graphics.DrawImage(backgroundImage, -1, -1);
				g.Dispose();
				backgroundImage.Dispose();
			}
			else if(this.BackgroundImage == null)
			{
				graphics.Clear(BackColor);
			}

			// The state is an index into ImageList: 0 normal, 1 hover, 2 pressed, 3 disabled.
			// Later checks override earlier ones, so disabled beats pressed and pressed beats
			// hover.
			int state = 0;
			if(this.mouseIn) state = 1;
			if(this.buttonPressed) state = 2;
			if(!this.Enabled) state = 3;

			// If the list holds fewer images than the state index needs, only the background is
			// painted. For example, a list of 3 images shows no face when the button is disabled.
			if(this.ImageList != null && state < this.ImageList.Images.Count)
			{

				ColorMap[] remapTable = new ColorMap[1];

				remapTable[0] = new ColorMap();
				// Pixels of exactly this color in the state image become transparent, so the
				// background drawn above shows through them.
				remapTable[0].OldColor = Color.FromArgb(132,157,206);
				remapTable[0].NewColor = Color.Transparent;

				Image stateImage = this.ImageList.Images[state];
				ImageAttributes backImageAttributes = new ImageAttributes();
				backImageAttributes.SetRemapTable(remapTable);
				// The state image is stretched to the whole control, whatever its own size.
				graphics.DrawImage(


					stateImage, 
					new Rectangle(0, 0, this.Width, this.Height),
					0, 
					0, 
					stateImage.Width, 
					stateImage.Height,
					GraphicsUnit.Pixel,
					backImageAttributes
				);
				backImageAttributes.Dispose();
				stateImage.Dispose();
			}
		}
	}
}
