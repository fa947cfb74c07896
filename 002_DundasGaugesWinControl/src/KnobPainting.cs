using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Gauges.WinControl
{
	public partial class Knob
	{
		/// <summary>
		/// A round cap on the pivot, CapWidth percent of the scale's radius across, with a round
		/// marker MarkerWidth wide at MarkerPosition percent of the cap's width from the pivot,
		/// turned to Value.
		/// </summary>
		internal void Paint(GaugeGraphics g, CircularScale scale, PointF pivot, float unit)
		{
			float r = scale.Radius * unit, cap = r * CapWidth / 200f, w = MarkerWidth * unit;
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(pivot.X - cap, pivot.Y - cap, cap * 2f, cap * 2f);
			if (CapVisible)
			{
				g.FillPath(CapFillColor, path);
				g.DrawPath(Color.DimGray, 1f, path);
			}
			PointF marker = CircularScale.GetPoint(pivot, cap * 2f * MarkerPosition / 100f, scale.GetAngle(Value));
			g.FillEllipse(FillColor, new RectangleF(marker.X - w / 2f, marker.Y - w / 2f, w, w));
			GetGaugeCore().HitRegions.AddRegion(this, pivot, path);
		}
	}
}
