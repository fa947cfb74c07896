namespace Dundas.Gauges.Wizard
{
	using System;
	using Dundas.Gauges.WinControl;

	/// <summary>
	/// The wizard's name for the element converter; its element type under the names its
	/// converters set.
	/// </summary>
	internal class CollectionItemTypeConverter : DescriptorBase
	{
		internal Type m_type
		{
			get
			{
				return _itemType;
			}
			set
			{
				_itemType = value;
			}
		}
	}
}
