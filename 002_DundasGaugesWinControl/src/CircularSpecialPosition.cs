/*
 * Gives a circular special position its own circular pin label, created with this position as
 * parent and swappable through a designer-visible property.
 */
using System.Drawing.Drawing2D;

namespace Dundas.Gauges.WinControl
{
	public class CircularSpecialPosition : SpecialPosition
	{
		private CircularPinLabel _labelStyle;

		public CircularSpecialPosition() : this(null)
		{
		}

		public CircularSpecialPosition(object parent) : base(parent)
		{
			_labelStyle = new CircularPinLabel(this);
		}

		[System.ComponentModel.TypeConverter(typeof(NoNameExpandableObjectConverter))]
		[System.ComponentModel.Description("The label attributes of this pin.")]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public CircularPinLabel LabelStyle
		{
			get
			{
				return _labelStyle;
			}
			set
			{
				_labelStyle = value;
				// A replacement label is re-parented to this position before Invalidate requests a
				// redraw.
				_labelStyle.Parent = this;

				Invalidate();
			}
		}
	}
}
