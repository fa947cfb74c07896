/*
 * Descriptor whose item type is set to NumericIndicator in its constructor.
 */
namespace Dundas.Gauges.WinControl
{
    internal class NumericIndicatorDescriptor : DescriptorBase
	{
		#region Constructors

		public NumericIndicatorDescriptor() : base()
		{
			_itemType = typeof(NumericIndicator);
		}

		#endregion
	}
}
