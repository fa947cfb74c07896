using Dundas.Gauges.WinControl;
namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Implements a type converter for <see cref="GaugeLabelConverter">GaugeLabel</see> objects.
	/// </summary>
	internal class GaugeLabelConverter : CollectionItemTypeConverter
	{
        /// <summary>
        /// Points the base converter at GaugeLabel, so items of this collection convert as labels.
        /// </summary>
        public GaugeLabelConverter()
        {
            _itemType = typeof(GaugeLabel);
        }

    }
}
