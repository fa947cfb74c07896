/*
 * Internal list of element kinds: circular and linear pointers and scales.
 */
namespace Dundas.Gauges.WinControl
{
	internal enum ElementType
	{
		CircularPointer,
		LinearPointer,
		CircularScale,
		LinearScale,
	}
}
