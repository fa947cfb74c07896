/*
 * Drop-down control that draws a value as a marker in a box scaled to 0..XBound by 0..YBound. The
 * mouse or arrow keys move the marker. Every change goes through SetValue, which stores a clone,
 * repaints, writes the value to the edited property and raises OnValueChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Dundas.Gauges.Wizard
{
	internal class LocationUIControl : UserControl
	{
		/// <summary>
		/// undoValue shares the constructor's instance. Edits replace editValue with clones instead
		/// of changing it, so undoValue keeps the starting coordinates.
		/// </summary>
		protected GaugeLocation undoValue;
		protected GaugeLocation editValue;
		protected float XBound;
		protected float YBound;
		protected ITypeDescriptorContext context;
		public event EventHandler	OnValueChanged;
		/// <summary>
		/// drawLines adds lines from the top and left edges to the marker; validateBounds clamps
		/// mouse edits to 0..bound.
		/// </summary>
		protected bool drawLines = false;
		protected bool validateBounds = false;

		public LocationUIControl(GaugeLocation editValue, float XBound, float YBound, ITypeDescriptorContext context) : base()
		{
			InitializeComponent();

			this.editValue = editValue;
			this.undoValue = editValue;
			this.XBound = XBound;
			this.YBound = YBound;
			this.context = context;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		private void InitializeComponent()
		{
			this.Name = "LocationUIControl";
			this.Size = new Size(100,100);
		}
		public GaugeLocation EditValue
		{
			get{return editValue;}
		}

		public virtual void SetValue(GaugeLocation value)
		{
			editValue = (GaugeLocation)value.Clone();
			this.Invalidate();// refresh!!
			// Writing through the property descriptor updates the target object while the
			// drop-down is still open.
			if(context != null && context.Instance != null && context.PropertyDescriptor != null)
                context.PropertyDescriptor.SetValue(context.Instance, editValue);
			//throw event!
			if(OnValueChanged != null)
                OnValueChanged(this, new EventArgs());  
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.FillRectangle(Brushes.White, ClientRectangle);

			RectangleF middlerect = ClientRectangle;
			middlerect.Width = 8;
			middlerect.Height = 8;
			// The 8-pixel marker's left edge is the value's share of the bound times (width - 8),
			// so the marker stays in the box; width 100, X 50 and XBound 100 give 46.
			middlerect.X = (ClientRectangle.Width-8) * (editValue.X/XBound);
			middlerect.Y = (ClientRectangle.Height-8) * (editValue.Y/YBound);

			using(GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(middlerect);
				using(PathGradientBrush pathbrush = new PathGradientBrush(path))
				{
					Blend Bl = new Blend();
					Bl.Factors = new float[] {0.1f, 1f, 0.1f};
					Bl.Positions = new float[] {0, 0.5f, 1f}; 
					pathbrush.Blend = Bl;

					pathbrush.CenterColor = Color.SkyBlue;
					pathbrush.CenterPoint = new PointF(middlerect.X+(middlerect.Width/2), middlerect.Y+(middlerect.Height/2));
					pathbrush.SurroundColors = new Color[]{Color.RoyalBlue};
					g.FillPath(pathbrush, path);
					g.DrawEllipse(Pens.RoyalBlue, middlerect);
				
					PointF p_middle = new PointF(middlerect.X+(middlerect.Width/2), middlerect.Y+(middlerect.Height/2));
					if(drawLines)
					{
						g.DrawLine(
							Pens.RoyalBlue,
							p_middle.X, 
							0, 
							p_middle.X, 
							p_middle.Y);
						g.DrawLine(
							Pens.RoyalBlue,
							0, 
							p_middle.Y, 
							p_middle.X, 
							p_middle.Y);
					}
				}
			}

			StringFormat sfmt = new StringFormat(StringFormat.GenericDefault);
			sfmt.Alignment = StringAlignment.Center;
			sfmt.LineAlignment = StringAlignment.Center;

			g.DrawString(
				string.Format("{0}\t{1}",editValue.X, editValue.Y),
				this.Font, 
				Brushes.Gray,
				new RectangleF(5,ClientRectangle.Height-18,ClientRectangle.Width,18),
				sfmt);
		}

		private void ResetEditValue(int MouseX, int MouseY)
		{
			GaugeLocation newLocation = (GaugeLocation)editValue.Clone();
			
			// Maps the pointer to value units over (size - 10), rounded to one decimal. With width
			// 100, XBound 100 and the pointer at 55, MouseX is 50 and 50/90*100 gives 55.6. Points
			// outside the box give values beyond 0..bound unless validateBounds is set.
			newLocation.X = (float)Math.Round(MouseX/(float)(ClientRectangle.Width-10) * XBound,1);
			newLocation.Y = (float)Math.Round(MouseY/(float)(ClientRectangle.Height-10) * YBound,1);
			
			if(validateBounds)
			{
				if(newLocation.X > XBound)
					newLocation.X = XBound;
				if(newLocation.Y > YBound)
					newLocation.Y = YBound;
				if(newLocation.X < 0)
					newLocation.X = 0;
				if(newLocation.Y < 0)
					newLocation.Y = 0;
			}

			SetValue(newLocation);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if(e.Button == MouseButtons.Left)
				ResetEditValue(e.X-5, e.Y-5);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(e.Button == MouseButtons.Left)
				ResetEditValue(e.X-5, e.Y-5);
		}

        protected override bool ProcessDialogKey(Keys keyData)
		{
			GaugeLocation newLocation = (GaugeLocation)editValue.Clone();

			bool ctrl = ((keyData & Keys.Control) == Keys.Control);
			// XOR strips only the Control flag, so with Shift or Alt also held the code matches no
			// case and the value stays unchanged.
			Keys keycode = ctrl ? keyData ^ Keys.Control : keyData;
			int round = ctrl ? 1 : 0;
			// Ctrl gives 0.1 steps rounded to one decimal; otherwise steps are 1, rounded to whole
			// numbers. X 12.34 becomes 12.4 with Ctrl+Right and 13 with Right.
			float cure = ctrl ? 0.1f : 1f;

			switch (keycode)
			{
				case Keys.Escape :
					// Escape restores the starting value and also writes it back to the property.
					SetValue(undoValue);
					break;
				case Keys.Left :
					newLocation.X = (float)Math.Round(newLocation.X - cure, round);
					SetValue(newLocation);
					break;
				case Keys.Right :
					newLocation.X = (float)Math.Round(newLocation.X + cure, round);
					SetValue(newLocation);
					break;
				case Keys.Up :
					newLocation.Y = (float)Math.Round(newLocation.Y - cure, round);
					SetValue(newLocation);
					break;
				case Keys.Down :
					newLocation.Y = (float)Math.Round(newLocation.Y + cure, round);
					SetValue(newLocation);
					break;
			}
			this.Invalidate();
			// Every key, handled here or not, is still passed to the base handler.
			return base.ProcessDialogKey (keyData);
		}
	}
}
