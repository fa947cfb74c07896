/*
 * Internal choice of two rendering targets, Gdi and Svg; Gdi is the default value 0.
 */
namespace Dundas.Gauges.WinControl
{
	internal enum RenderingType
	{
		Gdi, Svg
	}
}
