namespace Dundas.Gauges.Wizard
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.ComponentModel;
	using Dundas.Gauges.WinControl;

	#endregion

	/// <summary>
	/// Paints previews of GaugeHatchStyle values in the property grid.
	/// </summary>
	internal class HatchStyleEditor : System.Drawing.Design.UITypeEditor
	{
		#region Methods
		/// <summary>
		/// Indicates whether the UITypeEditor provides a painted representation of a object's value for a given object using the specified IServiceProvider and ITypeDescriptorContext.
		/// </summary>
		/// <param name="context">Provides a format context that can be used to extract additional information about the environment from which this editor is invoked.</param>
		/// <returns>true if GetPaintValue is implemented; otherwise, false.</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		/// <summary>
		/// Paints a representative value of a given object value using the specified PaintValueEventArgs.
		/// </summary>
		/// <param name="e">A PaintValueEventArgs that indicates what to paint and were to paint it.</param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			// Values of any other type paint nothing.
			if (e.Value is GaugeHatchStyle)
			{
				Color fg = Color.Black;
				Color bg = Color.White;
				
				// Each known property name takes its preview colors from a pair of sibling
				// properties on the same instance; any other name keeps black on white.
				if(e.Context != null && e.Context.PropertyDescriptor != null && e.Context.Instance != null)
				{
					if(e.Context.PropertyDescriptor.Name == "PointForeColor")
					{
						// Any of these properties that the instance lacks leaves that color at its
						// default.
						System.Reflection.PropertyInfo p = e.Context.Instance.GetType().GetProperty("PointColor");
						if(p != null)
							fg = (Color)p.GetValue(e.Context.Instance, null);

						p = e.Context.Instance.GetType().GetProperty("PointForeColor");
						if(p != null && p.PropertyType == typeof(Color))
							bg = (Color)p.GetValue(e.Context.Instance, null);
					} 
					else if(e.Context.PropertyDescriptor.Name == "CursorBackColor")
					{
						System.Reflection.PropertyInfo p = e.Context.Instance.GetType().GetProperty("CursorColor");
						if(p != null)
							fg = (Color)p.GetValue(e.Context.Instance, null);

						p = e.Context.Instance.GetType().GetProperty("CursorBackColor");
						if(p != null && p.PropertyType == typeof(Color))
							bg = (Color)p.GetValue(e.Context.Instance, null);
					}
					else if(e.Context.PropertyDescriptor.Name == "PointForegroundColor")
					{
						System.Reflection.PropertyInfo p = e.Context.Instance.GetType().GetProperty("PointForegroundColorFore");
						if(p != null)
							fg = (Color)p.GetValue(e.Context.Instance, null);

						p = e.Context.Instance.GetType().GetProperty("PointForegroundColorBack");
						if(p != null)
							bg = (Color)p.GetValue(e.Context.Instance, null);
					}
					else if(e.Context.PropertyDescriptor.Name == "CursorForegroundColor")
					{
						System.Reflection.PropertyInfo p = e.Context.Instance.GetType().GetProperty("CursorForegroundColorFore");
						if(p != null)
							fg = (Color)p.GetValue(e.Context.Instance, null);

						p = e.Context.Instance.GetType().GetProperty("CursorForegroundColorBack");
						if(p != null)
							bg = (Color)p.GetValue(e.Context.Instance, null);
					}
					else if(e.Context.PropertyDescriptor.Name == "GroupLineForegroundColor")
					{
						System.Reflection.PropertyInfo p = e.Context.Instance.GetType().GetProperty("GroupLineColorFore");
						if(p != null)
							fg = (Color)p.GetValue(e.Context.Instance, null);

						p = e.Context.Instance.GetType().GetProperty("GroupLineColorBack");
						if(p != null)
							bg = (Color)p.GetValue(e.Context.Instance, null);
					}
				}

				// An empty color from the instance falls back to the default, so the pattern is
				// never drawn in an empty color.
				if(fg == Color.Empty)
					fg = Color.Black;
				if(bg == Color.Empty)
					bg = Color.White;
				// With equal colors the hatch could not be seen, so the background takes the
				// channels rotated: (10, 20, 30) becomes (30, 10, 20). A gray stays identical.
				if(fg == bg) 
				{
					bg = Color.FromArgb((int)fg.B, (int)fg.R, (int)fg.G);
				}

				// None paints nothing, leaving the preview box empty.
				if((GaugeHatchStyle)e.Value != GaugeHatchStyle.None)		
				{
					Brush br = GaugeGraphics.GetRectangleBrush( (GaugeHatchStyle)e.Value, fg, bg);
					e.Graphics.FillRectangle(br, e.Bounds);
					// The brush is disposed after each paint; an exception in FillRectangle would
					// skip this.
					br.Dispose();
				}
			}
		}
		#endregion
	}
}
