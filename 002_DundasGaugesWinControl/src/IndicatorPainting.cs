using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Globalization;

namespace Dundas.Gauges.WinControl
{
	// Painting of the elements placed on the container or on a gauge: numeric and state
	// indicators, labels and images.

	public partial class NumericIndicator
	{
		private SegmentPathCache segmentCache = new SegmentPathCache();

		/// <summary>
		/// The characters shown, one per digit cell, right-aligned in Digits cells; the flag
		/// array tells which cell carries the decimal point. A value too long for the cells
		/// shows a dash in each.
		/// </summary>
		internal string GetDisplayText(out bool[] points)
		{
			int cells = Math.Max(1, Digits);
			string number = Math.Abs(Value).ToString("F" + Math.Max(0, Decimals), CultureInfo.InvariantCulture);
			bool zero = number.Trim('0', '.').Length == 0;
			string sign = Value < 0d && !zero && ShowSign != ShowSign.None ? "-" : (ShowSign == ShowSign.Both && Value > 0d && !zero ? "+" : string.Empty);
			number = sign + number;
			string text = number.Replace(".", string.Empty);
			if (text.Length > cells)
				number = text = new string('-', cells);
			int pad = cells - text.Length;
			points = new bool[cells];
			int point = number.IndexOf('.');
			if (point > 0)
				points[pad + point - 1] = true;
			return text.PadLeft(cells);
		}

		/// <summary>
		/// The background, then each character as lit LED segments (or as text when Style is
		/// Mechanical) in DigitColor.
		/// </summary>
		internal void Paint(GaugeGraphics g, RectangleF rect)
		{
			g.FillRectangle(BackColor, rect);
			bool[] points;
			string text = GetDisplayText(out points);
			float cell = rect.Width / text.Length, size = Math.Min(rect.Height * 0.8f, cell * 0.8f / 0.618034f);
			using (Font font = new Font(FontFamily.GenericMonospace, Math.Max(1f, size * 0.8f), GraphicsUnit.Pixel))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				for (int i = 0; i < text.Length; i++)
				{
					RectangleF box = new RectangleF(rect.X + i * cell, rect.Y, cell, rect.Height);
					if (Style == NumericIndicatorStyle.Mechanical)
					{
						g.DrawString(points[i] ? text[i] + "." : text[i].ToString(), font, DigitColor, box, format);
						continue;
					}
					PointF center = new PointF(box.X + cell / 2f, box.Y + rect.Height / 2f);
					using (GraphicsPath path = GetCharPath(text[i], center, size, points[i]))
						g.FillPath(DigitColor, path);
				}
			}
		}

		/// <summary>
		/// A character's LED path. A digit's segments are the enum member named LED and the digit.
		/// </summary>
		private GraphicsPath GetCharPath(char c, PointF center, float size, bool point)
		{
			if (Style == NumericIndicatorStyle.Digital14Segment)
			{
				if (!char.IsDigit(c))
					return LedSegmentPaths.GetCharPath14(c, center, size, point, false, false, segmentCache);
				LEDSegment14 digit = (LEDSegment14)Enum.Parse(typeof(LEDSegment14), "LED" + c);
				return LedSegmentPaths.GetCachedSegment14Path(point ? digit | LEDSegment14.SDP : digit, center, size, segmentCache);
			}
			if (!char.IsDigit(c))
				return LedSegmentPaths.GetCharPath7(c, center, size, point, false, false, segmentCache);
			LEDSegment7 segments = (LEDSegment7)Enum.Parse(typeof(LEDSegment7), "LED" + c);
			return LedSegmentPaths.GetCachedSegment7Path(point ? segments | LEDSegment7.SDP : segments, center, size, segmentCache);
		}
	}

	public partial class StateIndicator
	{
		/// <summary>
		/// The current state's colour in the LED shape of Style, or its Text in that colour;
		/// with no current state the LED is dark grey.
		/// </summary>
		internal void Paint(GaugeGraphics g, RectangleF rect)
		{
			State state = GetCurrentState();
			Color color = state != null ? state.FillColor : Color.DimGray;
			if (Style == StateIndicatorStyle.Text)
			{
				using (StringFormat format = new StringFormat())
				using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(1f, rect.Height * 0.6f), GraphicsUnit.Pixel))
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					g.DrawString(state != null ? state.Text : string.Empty, font, color, rect, format);
				}
				return;
			}
			BackFrameShape shape = Style == StateIndicatorStyle.CircularLed ? BackFrameShape.Circular : Style == StateIndicatorStyle.RoundedRectangularLed ? BackFrameShape.RoundedRectangular : BackFrameShape.Rectangular;
			using (GraphicsPath path = GaugeCore.GetFramePath(shape, rect))
			{
				g.FillPath(color, path);
				g.DrawPath(Color.DimGray, 1f, path);
			}
			if (state != null && state.Image.Length > 0)
				g.DrawImage(GetGaugeCore().LoadImage(state.Image), rect, Color.Empty);
		}
	}

	public partial class GaugeLabel
	{
		/// <summary>
		/// BackColor behind, then Text in Font and TextColor from the top left.
		/// </summary>
		internal void Paint(GaugeGraphics g, RectangleF rect)
		{
			if (BackColor.A > 0)
				g.FillRectangle(BackColor, rect);
			g.DrawString(Text, Font, TextColor, rect, StringFormat.GenericDefault);
		}
	}

	public partial class GaugeImage
	{
		/// <summary>
		/// The image stretched over rect, without TransparentColor.
		/// </summary>
		internal void Paint(GaugeGraphics g, RectangleF rect)
		{
			if (Image.Length > 0)
				g.DrawImage(GetGaugeCore().LoadImage(Image), rect, TransparentColor);
		}
	}

	public abstract partial class PlacedElement : IToolTipProvider
	{
		string IToolTipProvider.GetToolTip(HitTestResult ht) { return ToolTip; }

		private int zOrder = 0;

		[DefaultValue(0), Category("Position"), Description("The drawing order among the elements in the same parent: 0 keeps the collection order, higher is drawn later.")]
		public int ZOrder
		{
			get
			{
				return zOrder;
			}
			set
			{
				zOrder = value;
				Invalidate();
			}
		}
	}
}
