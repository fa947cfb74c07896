using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Reads and writes a Size as "width, height".
	/// </summary>
	internal class SizeTypeConverter : SizeConverter
	{
	}

	/// <summary>
	/// The refresh rate, a number of redraws per second.
	/// </summary>
	internal class RefreshRateConverter : DoubleConverter
	{
	}

	/// <summary>
	/// Shows an object's properties in the property grid without a text of its own.
	/// </summary>
	internal class NoNameExpandableObjectConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
				return string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// Edits the shadow intensity on a track bar that drops down from the property grid, between the
	/// property's GaugeBounds (0 to 100 without them).
	/// </summary>
	internal class ShadowIntensityEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null || !(value is float))
				return value;
			GaugeBoundsAttribute bounds = context != null && context.PropertyDescriptor != null ? (GaugeBoundsAttribute)context.PropertyDescriptor.Attributes[typeof(GaugeBoundsAttribute)] : null;
			using (TrackBar bar = new TrackBar())
			{
				bar.Minimum = bounds != null ? (int)bounds.X : 0;
				bar.Maximum = bounds != null ? (int)bounds.Y : 100;
				bar.TickFrequency = 10;
				bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, (int)Math.Round((float)value)));
				service.DropDownControl(bar);
				return (float)bar.Value;
			}
		}
	}

	/// <summary>
	/// Shows a collection element in the property grid by its name, with its properties.
	/// </summary>
	internal class DescriptorBase : ExpandableObjectConverter
	{
		/// <summary>
		/// The element type; each derived descriptor sets it.
		/// </summary>
		internal Type _itemType = typeof(NamedElement);

		public DescriptorBase()
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && _itemType.IsInstanceOfType(value))
				return ((NamedElement)value).Name;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// The upper bounds of a location or size property, for its editor.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class GaugeBoundsAttribute : Attribute
	{
		private double x;
		private double y;

		public GaugeBoundsAttribute(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public double X
		{
			get { return x; }
			set { x = value; }
		}

		public double Y
		{
			get { return y; }
			set { y = value; }
		}
	}
}
