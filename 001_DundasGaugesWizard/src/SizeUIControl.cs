/*
 * Reuses LocationUIControl for GaugeSize editing by treating width as X and height as Y, with
 * guide lines on so the marker reads as a corner. Its SetValue keeps a GaugeSize in step with the
 * location and writes that size to the property without raising OnValueChanged.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Dundas.Gauges.Wizard
{
	internal class SizeUIControl : LocationUIControl
	{
		private GaugeSize sizeValue;

		public SizeUIControl(GaugeSize editValue, float XBound, float YBound, ITypeDescriptorContext context)
			: base( new GaugeLocation(editValue.Parent, editValue.Width, editValue.Height), XBound, YBound, context)
		{
			this.sizeValue = editValue;
			this.drawLines = true;
		}

		public override void SetValue(GaugeLocation value)
		{
			this.editValue = (GaugeLocation)value.Clone();
			this.sizeValue = new GaugeSize(value.Parent, value.X, value.Y);

			this.Invalidate();// refresh!!
            if (context != null && context.Instance != null && context.PropertyDescriptor != null)
                context.PropertyDescriptor.SetValue(context.Instance, sizeValue);
		}

		public GaugeSize EditValue
		{
			get{return sizeValue;}
		}
	}
}
