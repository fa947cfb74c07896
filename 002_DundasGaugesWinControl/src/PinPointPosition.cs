/*
 * Nine anchor positions; Center is third, so declared order isn't grid order.
 */
namespace Dundas.Gauges.WinControl
{
	internal enum PinPointPosition
	{
		TopLeft, TopCenter, Center, TopRight, CenterLeft, 
		CenterRight, BottomLeft, BottomCenter, BottomRight
	}
}
