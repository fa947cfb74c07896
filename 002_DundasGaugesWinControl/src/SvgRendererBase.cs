/*
 * Keeps the state used while writing SVG output: pen, brush, fill, font, text color, scale and
 * transform. It turns coordinates and sizes into text by multiplying each value by the matching
 * Scale factor and formatting it with ToUSString. WrapString splits text into lines by measuring
 * it in the current Font. SvgOpenParameters carries three opening flags, and SvgParameters names
 * the dash, fill, gradient and line-cap choices that the state fields take.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Drawing state shared by the SVG writer: the current pen, brush, text and transform, and the
	/// formatting of coordinates and numbers as SVG expects them (invariant culture).
	/// </summary>
	internal class SvgRendererBase
	{
		internal Color BrushColor = Color.Black;
		internal Color BrushSecondColor = Color.White;
		internal SvgParameters.SvgDashStyle DashStyle = SvgParameters.SvgDashStyle.Solid;
		internal FillMode FillMode = FillMode.Alternate;
		internal SvgParameters.SvgFillType FillType = SvgParameters.SvgFillType.Solid;
		internal Font Font = new Font(FontFamily.GenericSansSerif, 8f);
		internal SvgParameters.SvgGradientType GradientType = SvgParameters.SvgGradientType.None;
		internal Color PenColor = Color.Black;
		internal float PenWidth = 1f;
		internal Size PictureSize;
		/// <summary>
		/// Multiplies every coordinate and size: Width for GetX and GetWidth, Height for GetY and
		/// GetHeight. The default 1×1 leaves values unchanged.
		/// </summary>
		internal SizeF Scale = new SizeF(1f, 1f);
		internal StringFormat StringFormat = new StringFormat();
		internal SvgParameters.SvgLineCapStyle SvgLineCap = SvgParameters.SvgLineCapStyle.Flat;
		internal Color TextColor = Color.Black;
		/// <summary>
		/// Left null until assigned, unlike the other reference fields here, which all start with
		/// an object.
		/// </summary>
		internal Matrix Transform;

		internal string GetX(float x)
		{
			return this.ToUSString(x * this.Scale.Width);
		}

		internal string GetY(float y)
		{
			return this.ToUSString(y * this.Scale.Height);
		}

		internal string GetX(PointF point)
		{
			return this.GetX(point.X);
		}

		internal string GetY(PointF point)
		{
			return this.GetY(point.Y);
		}

		internal string GetX(RectangleF rect)
		{
			return this.GetX(rect.X);
		}

		internal string GetY(RectangleF rect)
		{
			return this.GetY(rect.Y);
		}

		/// <summary>
		/// Widths go through GetX, so they scale by Scale.Width like x coordinates; width 50 with
		/// Scale.Width 1.5 gives "75".
		/// </summary>
		internal string GetWidth(RectangleF rect)
		{
			return this.GetX(rect.Width);
		}

		internal string GetHeight(RectangleF rect)
		{
			return this.GetY(rect.Height);
		}

		/// <summary>
		/// Formats a number with a point as the decimal separator.
		/// </summary>
		internal string ToUSString(float value)
		{
			// The "0.###" format keeps at most three decimals and drops trailing zeros: 1.23456
			// gives "1.235", 2.5 gives "2.5" and 3.0 gives "3".
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}

		internal string ToUSString(double value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Breaks text into the lines that fit the width of rect in the current font.
		/// </summary>
		internal void WrapString(string text, RectangleF rect, out string[] lines)
		{
			ArrayList result = new ArrayList();
			// A 1×1 bitmap supplies a Graphics for MeasureString, so wrapping needs no screen or
			// target device.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				foreach (string paragraph in text.Replace("\r", "").Split('\n'))
				{
					string line = null;
					foreach (string word in paragraph.Split(' '))
					{
						// The first word of a line is never measured, so a word wider than rect
						// stays whole on its own line. Later words are appended while the measured
						// line still fits; a word that overflows starts the next line.
						string candidate = line == null ? word : line + " " + word;
						if (line != null && graphics.MeasureString(candidate, this.Font).Width > rect.Width)
						{
							result.Add(line);
							candidate = word;
						}
						line = candidate;
					}
					// An empty paragraph yields an empty line that is stored as null, so "a\n\nb"
					// gives "a", null, "b" and callers must expect null entries.
					result.Add(line.Length == 0 ? null : line);
				}
			}
			lines = (string[])result.ToArray(typeof(string));
		}
	}

	/// <summary>
	/// How an SVG document opens.
	/// </summary>
	internal class SvgOpenParameters
	{
		internal bool toolTipsEnabled;
		internal bool resizable;
		internal bool preserveAspectRatio;

		internal SvgOpenParameters(bool toolTipsEnabled, bool resizable, bool preserveAspectRatio)
		{
			this.toolTipsEnabled = toolTipsEnabled;
			this.resizable = resizable;
			this.preserveAspectRatio = preserveAspectRatio;
		}
	}

	internal class SvgParameters
	{
		internal enum SvgDashStyle
		{
			Solid, Dash, Dot, DashDot, DashDotDot, DashDashDot, Doubledash, DoubledashDoubledashHalfdash,
			DoubledashHalfdash, DoubledashHalfdashHalfdash, Halfdash, HalfdashDot, HalfdashDotDot, HalfdashHalfdashDot
		}

		internal enum SvgFillType
		{
			Solid, Gradient
		}

		internal enum SvgGradientType
		{
			None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter
		}

		internal enum SvgLineCapStyle
		{
			Flat, Square, Round
		}
	}
}
