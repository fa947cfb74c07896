using Dundas.Gauges.WinControl;
using System;


namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Type converter for the InputValue collection items.
	/// </summary>
	internal class InputValueConverter : CollectionItemTypeConverter
	{
		/// <summary>
		/// Public constructor.
		/// </summary>
		public InputValueConverter()
		{
			// Tells the base converter which collection item type it describes.
			_itemType = typeof(InputValue);
		}
	}
}
