using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Globalization;

namespace Dundas.Gauges.WinControl
{
	// Painting of the gauges and what they hold: frame, ranges, scales with tick marks and
	// labels, and pointers. Sizes in percent are of the circular gauge's shorter side and of
	// the linear gauge's side across its scale.

	public partial class CircularGauge
	{
		/// <summary>
		/// Paints the gauge in rect (pixels), kept round in the middle of rect.
		/// </summary>
		internal void Paint(GaugeGraphics g, RectangleF rect)
		{
			GaugeCore.PaintFrame(g, BackFrame, rect, BackFrameShape.Circular);
			float side = Math.Min(rect.Width, rect.Height), unit = side / 100f;
			PointF pivot = new PointF(rect.X + (rect.Width - side) / 2f + PivotPoint.X * unit, rect.Y + (rect.Height - side) / 2f + PivotPoint.Y * unit);
			foreach (CircularRange range in Ranges)
				if (range.Visible && range.GetScale() is CircularScale)
					range.Paint(g, (CircularScale)range.GetScale(), pivot, unit);
			foreach (CircularScale scale in Scales)
				if (scale.Visible)
					scale.Paint(g, pivot, unit);
			foreach (CircularPointer pointer in Pointers)
				if (pointer.Visible && pointer.GetScale() is CircularScale)
					pointer.Paint(g, (CircularScale)pointer.GetScale(), pivot, unit);
			foreach (Knob knob in Knobs)
				if (knob.Visible && knob.GetScale() is CircularScale)
					knob.Paint(g, (CircularScale)knob.GetScale(), pivot, unit);
		}
	}

	public partial class LinearGauge
	{
		/// <summary>
		/// Paints the gauge in rect (pixels); the scale runs left to right, or bottom to top.
		/// </summary>
		internal void Paint(GaugeGraphics g, RectangleF rect)
		{
			GaugeCore.PaintFrame(g, BackFrame, rect, BackFrameShape.RoundedRectangular);
			bool horizontal = Orientation == GaugeOrientation.Horizontal || (Orientation == GaugeOrientation.Auto && rect.Width >= rect.Height);
			float unit = (horizontal ? rect.Height : rect.Width) / 100f;
			foreach (LinearScale scale in Scales)
				scale.Place(rect, horizontal);
			foreach (LinearRange range in Ranges)
				if (range.Visible && range.GetScale() is LinearScale)
					range.Paint(g, (LinearScale)range.GetScale(), unit);
			foreach (LinearScale scale in Scales)
				if (scale.Visible)
					scale.Paint(g, unit);
			foreach (LinearPointer pointer in Pointers)
				if (pointer.Visible && pointer.GetScale() is LinearScale)
					pointer.Paint(g, (LinearScale)pointer.GetScale(), unit);
		}
	}

	public abstract partial class ScaleBase
	{
		/// <summary>
		/// Interval, or when it is not a usable step, 1, 2 or 5 times a power of ten giving
		/// about eight steps.
		/// </summary>
		internal double GetMajorInterval()
		{
			double range = Math.Abs(Maximum - Minimum);
			if (Interval > 0d && range / Interval <= 500d)
				return Interval;
			if (range == 0d || double.IsNaN(range) || double.IsInfinity(range))
				return 1d;
			double raw = range / 8d, magnitude = Math.Pow(10d, Math.Floor(Math.Log10(raw))), norm = raw / magnitude;
			return magnitude * (norm < 1.5d ? 1d : norm < 3d ? 2d : norm < 7d ? 5d : 10d);
		}

		/// <summary>
		/// Paints tick marks from Minimum to Maximum (a major one every interval, four minor
		/// ones between) and a label at each major one. tick gives a mark's two ends for a value
		/// and a length; labelAt gives a label's centre for a value and the font's pixel size.
		/// </summary>
		internal void PaintTicks(GaugeGraphics g, float unit, float fontSize, Func<double, float, PointF[]> tick, Func<double, float, PointF> labelAt)
		{
			double interval = GetMajorInterval(), low = Math.Min(Minimum, Maximum), high = Math.Max(Minimum, Maximum);
			fontSize = Math.Max(7f, fontSize);
			using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.FormatFlags = StringFormatFlags.NoWrap;
				int count = (int)Math.Floor((high - low) / interval * 5d + 1e-9);
				for (int i = 0; i <= count; i++)
				{
					double value = low + i * interval / 5d;
					bool major = i % 5 == 0;
					PointF[] ends = tick(value, major ? 6f * unit : 2.5f * unit);
					g.DrawLine(TickMarkColor, major ? Math.Max(1f, unit) : Math.Max(1f, unit / 2f), ends[0], ends[1]);
					if (major)
					{
						PointF center = labelAt(value, fontSize);
						string text = Math.Round(value, 10).ToString("0.####", CultureInfo.CurrentCulture);
						g.DrawString(text, font, TickMarkColor, new RectangleF(center.X - 100f, center.Y - fontSize, 200f, fontSize * 2f), format);
					}
				}
			}
		}
	}

	public partial class CircularScale
	{
		/// <summary>
		/// The point at radius r (pixels) from pivot at angle degrees clockwise from the bottom.
		/// </summary>
		internal static PointF GetPoint(PointF pivot, float r, float angle)
		{
			double a = angle * Math.PI / 180d;
			return new PointF(pivot.X - r * (float)Math.Sin(a), pivot.Y + r * (float)Math.Cos(a));
		}

		/// <summary>
		/// A band along the arc from angle a0 to a1 whose outer edge is at radius outer and whose
		/// width goes from w0 to w1 pixels.
		/// </summary>
		internal static GraphicsPath GetBandPath(PointF pivot, float a0, float a1, float outer, float w0, float w1)
		{
			int n = Math.Max(2, (int)(Math.Abs(a1 - a0) / 3f) + 2);
			PointF[] points = new PointF[2 * n];
			for (int i = 0; i < n; i++)
			{
				float t = i / (float)(n - 1), a = a0 + (a1 - a0) * t;
				points[i] = GetPoint(pivot, outer, a);
				points[2 * n - 1 - i] = GetPoint(pivot, outer - (w0 + (w1 - w0) * t), a);
			}
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(points);
			return path;
		}

		/// <summary>
		/// The scale bar on Radius, tick marks reaching inward from its outer edge, labels inside.
		/// </summary>
		internal void Paint(GaugeGraphics g, PointF pivot, float unit)
		{
			float r = Radius * unit, w = Width * unit, outer = r + w / 2f;
			GraphicsPath bar = GetBandPath(pivot, StartAngle, StartAngle + SweepAngle, outer, w, w);
			g.FillPath(FillColor, bar);
			GetGaugeCore().HitRegions.AddRegion(this, pivot, bar);
			PaintTicks(g, unit, 4.5f * unit,
				(value, length) => new PointF[] { GetPoint(pivot, outer, GetAngle(value)), GetPoint(pivot, outer - w - length, GetAngle(value)) },
				(value, fontSize) => GetPoint(pivot, outer - w - 7f * unit - fontSize * 0.8f, GetAngle(value)));
		}
	}

	public partial class LinearScale
	{
		/// <summary>
		/// Puts the scale's ends (PaintedStart, PaintedEnd) in the gauge's rect.
		/// </summary>
		internal void Place(RectangleF rect, bool horizontal)
		{
			if (horizontal)
			{
				float y = rect.Y + rect.Height * Position / 100f;
				PaintedStart = new PointF(rect.X + rect.Width * StartMargin / 100f, y);
				PaintedEnd = new PointF(rect.Right - rect.Width * EndMargin / 100f, y);
			}
			else
			{
				float x = rect.X + rect.Width * Position / 100f;
				PaintedStart = new PointF(x, rect.Bottom - rect.Height * StartMargin / 100f);
				PaintedEnd = new PointF(x, rect.Y + rect.Height * EndMargin / 100f);
			}
		}

		/// <summary>
		/// The point of a value, moved across the scale by offset pixels: positive toward the
		/// tick marks and labels (below a horizontal scale, right of a vertical one).
		/// </summary>
		internal PointF GetPoint(double value, float offset)
		{
			float t = (float)GetPosition(value), dx = PaintedEnd.X - PaintedStart.X, dy = PaintedEnd.Y - PaintedStart.Y;
			float length = (float)Math.Sqrt(dx * dx + dy * dy);
			float nx = length == 0f ? 0f : dy / length, ny = length == 0f ? 1f : -dx / length;
			return new PointF(PaintedStart.X + dx * t - nx * offset, PaintedStart.Y + dy * t - ny * offset);
		}

		/// <summary>
		/// A band from value v0 to v1 between the offsets a0..b0 at v0 and a1..b1 at v1.
		/// </summary>
		internal GraphicsPath GetBandPath(double v0, double v1, float a0, float b0, float a1, float b1)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(new PointF[] { GetPoint(v0, a0), GetPoint(v1, a1), GetPoint(v1, b1), GetPoint(v0, b0) });
			return path;
		}

		/// <summary>
		/// The scale bar, tick marks on one side of it, labels beyond them.
		/// </summary>
		internal void Paint(GaugeGraphics g, float unit)
		{
			float w = Width * unit;
			GraphicsPath bar = GetBandPath(Minimum, Maximum, -w / 2f, w / 2f, -w / 2f, w / 2f);
			g.FillPath(FillColor, bar);
			GetGaugeCore().HitRegions.AddRegion(this, PaintedStart, bar);
			bool horizontal = PaintedStart.Y == PaintedEnd.Y;
			PaintTicks(g, unit, 8f * unit,
				(value, length) => new PointF[] { GetPoint(value, -w / 2f), GetPoint(value, w / 2f + length) },
				(value, fontSize) => GetPoint(value, w / 2f + 7f * unit + (horizontal ? fontSize * 0.6f : fontSize * 1.5f)));
		}
	}

	public partial class CircularRange
	{
		/// <summary>
		/// A band from StartValue to EndValue just inside the scale bar, StartWidth to EndWidth wide.
		/// </summary>
		internal void Paint(GaugeGraphics g, CircularScale scale, PointF pivot, float unit)
		{
			float outer = (scale.Radius - scale.Width / 2f) * unit;
			GraphicsPath path = CircularScale.GetBandPath(pivot, scale.GetAngle(StartValue), scale.GetAngle(EndValue), outer, StartWidth * unit, EndWidth * unit);
			g.FillPath(FillColor, path);
			GetGaugeCore().HitRegions.AddRegion(this, pivot, path);
		}
	}

	public partial class LinearRange
	{
		/// <summary>
		/// A band from StartValue to EndValue beside the scale bar, on the side away from its
		/// tick marks, StartWidth to EndWidth wide.
		/// </summary>
		internal void Paint(GaugeGraphics g, LinearScale scale, float unit)
		{
			float edge = -scale.Width * unit / 2f;
			GraphicsPath path = scale.GetBandPath(StartValue, EndValue, edge, edge - StartWidth * unit, edge, edge - EndWidth * unit);
			g.FillPath(FillColor, path);
			GetGaugeCore().HitRegions.AddRegion(this, scale.PaintedStart, path);
		}
	}

	public abstract partial class PointerBase
	{
		private double paintedValue = double.NaN;
		private DateTime paintedAt;
		private bool resting = true;

		/// <summary>
		/// The value the pointer is drawn at: Value, or with DampeningEnabled a value that moves
		/// toward Value (held to the scale) by the whole scale in DampeningSweepTime seconds,
		/// from its last paint, or from the change of Value when it was at rest (SetPosition).
		/// Until it arrives, each paint asks for the next one.
		/// </summary>
		internal double GetPaintValue(ScaleBase scale)
		{
			DateTime now = DateTime.Now;
			double target = Math.Max(Math.Min(scale.Minimum, scale.Maximum), Math.Min(Math.Max(scale.Minimum, scale.Maximum), Value));
			if (!DampeningEnabled || DampeningSweepTime <= 0d || double.IsNaN(paintedValue))
			{
				paintedValue = target;
			}
			else
			{
				double step = Math.Abs(scale.Maximum - scale.Minimum) * (now - paintedAt).TotalSeconds / DampeningSweepTime;
				paintedValue = Math.Abs(target - paintedValue) <= step ? target : paintedValue + Math.Sign(target - paintedValue) * step;
				if (paintedValue != target)
					GetGaugeCore().Invalidate();
			}
			paintedAt = now;
			resting = paintedValue == target;
			return paintedValue;
		}
	}

	public partial class CircularPointer
	{
		/// <summary>
		/// A needle from the pivot to the scale with a knob on the pivot, a marker on the scale,
		/// or a bar along the scale from its minimum to Value; Width wide.
		/// </summary>
		internal void Paint(GaugeGraphics g, CircularScale scale, PointF pivot, float unit)
		{
			float angle = scale.GetAngle(GetPaintValue(scale)), r = scale.Radius * unit, w = Width * unit;
			GraphicsPath path = new GraphicsPath();
			if (Type == CircularPointerType.Bar)
			{
				path.AddPath(CircularScale.GetBandPath(pivot, scale.GetAngle(scale.Minimum), angle, r + w / 2f, w, w), false);
			}
			else if (Type == CircularPointerType.Marker)
			{
				float outer = r + scale.Width * unit / 2f + w;
				path.AddPolygon(new PointF[] { CircularScale.GetPoint(pivot, outer - w, angle), GetSide(pivot, outer, angle, w / 2f), GetSide(pivot, outer, angle, -w / 2f) });
			}
			else
			{
				path.AddPolygon(new PointF[] { CircularScale.GetPoint(pivot, r, angle), GetSide(pivot, 0f, angle, w / 2f), CircularScale.GetPoint(pivot, -r / 5f, angle), GetSide(pivot, 0f, angle, -w / 2f) });
			}
			g.FillPath(FillColor, path);
			g.DrawPath(Color.DimGray, 1f, path);
			if (Type == CircularPointerType.Needle)
				g.FillEllipse(Color.DimGray, new RectangleF(pivot.X - w * 0.6f, pivot.Y - w * 0.6f, w * 1.2f, w * 1.2f));
			GetGaugeCore().HitRegions.AddRegion(this, pivot, path);
		}

		/// <summary>
		/// The point at radius r along angle, moved sideways by offset pixels.
		/// </summary>
		private static PointF GetSide(PointF pivot, float r, float angle, float offset)
		{
			PointF p = CircularScale.GetPoint(pivot, r, angle), side = CircularScale.GetPoint(PointF.Empty, offset, angle + 90f);
			return new PointF(p.X + side.X, p.Y + side.Y);
		}
	}

	public partial class LinearPointer
	{
		/// <summary>
		/// A marker beside the scale pointing at Value, or a bar along the scale from its minimum
		/// to Value (a thermometer adds a bulb at the minimum); Width wide.
		/// </summary>
		internal void Paint(GaugeGraphics g, LinearScale scale, float unit)
		{
			float w = Width * unit, edge = -scale.Width * unit / 2f;
			double value = GetPaintValue(scale);
			GraphicsPath path = new GraphicsPath();
			if (Type == LinearPointerType.Marker)
			{
				PointF tip = scale.GetPoint(value, edge), back = scale.GetPoint(value, edge - w);
				float dx = (tip.Y - back.Y) / 2f, dy = (back.X - tip.X) / 2f;
				path.AddPolygon(new PointF[] { tip, new PointF(back.X + dx, back.Y + dy), new PointF(back.X - dx, back.Y - dy) });
			}
			else
			{
				path.AddPath(scale.GetBandPath(scale.Minimum, value, -w / 2f, w / 2f, -w / 2f, w / 2f), false);
			}
			if (Type == LinearPointerType.Thermometer)
			{
				PointF bulb = scale.GetPoint(scale.Minimum, 0f);
				g.FillEllipse(FillColor, new RectangleF(bulb.X - w, bulb.Y - w, 2f * w, 2f * w));
			}
			g.FillPath(FillColor, path);
			g.DrawPath(Color.DimGray, 1f, path);
			GetGaugeCore().HitRegions.AddRegion(this, scale.PaintedStart, path);
		}
	}

	// The elements a hit test finds give their ToolTip to the container's hover.

	public abstract partial class GaugeBase : IToolTipProvider
	{
		string IToolTipProvider.GetToolTip(HitTestResult ht) { return ToolTip; }

		private int zOrder = 0;

		[DefaultValue(0), Category("Position"), Description("The drawing order among the elements in the same parent: 0 keeps the collection order, higher is drawn later.")]
		public int ZOrder { get { return zOrder; } set { zOrder = value; Invalidate(); } }
	}

	public abstract partial class ScaleBase : IToolTipProvider
	{
		string IToolTipProvider.GetToolTip(HitTestResult ht) { return ToolTip; }
	}

	public abstract partial class RangeBase : IToolTipProvider
	{
		string IToolTipProvider.GetToolTip(HitTestResult ht) { return ToolTip; }
	}

	public abstract partial class PointerBase : IToolTipProvider
	{
		string IToolTipProvider.GetToolTip(HitTestResult ht) { return ToolTip; }
	}
}
