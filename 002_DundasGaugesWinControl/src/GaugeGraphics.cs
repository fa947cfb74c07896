using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Wraps the Graphics of a paint. Element geometry is in percent of the current area; the
	/// area's origin is set through Transform and its size through Size.
	/// </summary>
	public partial class GaugeGraphics
	{
		private Graphics graphics;
		private SizeF size;

		internal GaugeGraphics(Graphics graphics, SizeF size)
		{
			this.graphics = graphics;
			this.size = size;
		}

		internal Graphics Graphics
		{
			get { return graphics; }
		}

		/// <summary>
		/// The size in pixels that 100 percent stands for.
		/// </summary>
		internal SizeF Size
		{
			get { return size; }
			set { size = value; }
		}

		internal Matrix Transform
		{
			get { return graphics != null ? graphics.Transform : new Matrix(); }
			set { if (graphics != null) graphics.Transform = value; }
		}

		internal PointF GetAbsolutePoint(PointF point)
		{
			return new PointF(point.X * size.Width / 100f, point.Y * size.Height / 100f);
		}

		internal PointF GetRelativePoint(PointF point)
		{
			return new PointF(size.Width == 0f ? 0f : point.X * 100f / size.Width, size.Height == 0f ? 0f : point.Y * 100f / size.Height);
		}

		internal SizeF GetAbsoluteSize(SizeF relative)
		{
			return new SizeF(GetAbsolutePoint(new PointF(relative.Width, relative.Height)));
		}

		internal SizeF GetRelativeSize(SizeF absolute)
		{
			return new SizeF(GetRelativePoint(new PointF(absolute.Width, absolute.Height)));
		}

		internal RectangleF GetAbsoluteRectangle(RectangleF relative)
		{
			return new RectangleF(GetAbsolutePoint(relative.Location), GetAbsoluteSize(relative.Size));
		}

		internal RectangleF GetRelativeRectangle(RectangleF absolute)
		{
			return new RectangleF(GetRelativePoint(absolute.Location), GetRelativeSize(absolute.Size));
		}

		#region Drawing

		// Elements draw only through these methods, never on Graphics itself, so that one place
		// decides where each shape goes (the screen, a bitmap, or later another writer).

		/// <summary>
		/// Sets smoothing for shapes and text as the container's AntiAliasing asks.
		/// </summary>
		internal void SetAntiAliasing(AntiAliasing antiAliasing, TextAntiAliasingQuality quality)
		{
			graphics.SmoothingMode = (antiAliasing & AntiAliasing.Graphics) != 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
			if ((antiAliasing & AntiAliasing.Text) == 0)
				graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			else
				graphics.TextRenderingHint = quality == TextAntiAliasingQuality.SystemDefault ? TextRenderingHint.SystemDefault : TextRenderingHint.AntiAlias;
		}

		internal void FillRectangle(Color color, RectangleF rect)
		{
			using (SolidBrush brush = new SolidBrush(color))
				graphics.FillRectangle(brush, rect);
		}

		internal void FillEllipse(Color color, RectangleF rect)
		{
			using (SolidBrush brush = new SolidBrush(color))
				graphics.FillEllipse(brush, rect);
		}

		internal void FillPath(Color color, GraphicsPath path)
		{
			using (SolidBrush brush = new SolidBrush(color))
				graphics.FillPath(brush, path);
		}

		internal void DrawPath(Color color, float width, GraphicsPath path)
		{
			using (Pen pen = new Pen(color, width))
				graphics.DrawPath(pen, path);
		}

		internal void DrawLine(Color color, float width, PointF start, PointF end)
		{
			using (Pen pen = new Pen(color, width))
				graphics.DrawLine(pen, start, end);
		}

		internal void DrawString(string text, Font font, Color color, RectangleF rect, StringFormat format)
		{
			using (SolidBrush brush = new SolidBrush(color))
				graphics.DrawString(text, font, brush, rect, format);
		}

		/// <summary>
		/// Draws the image stretched over rect; transparentColor, unless empty, is left out.
		/// </summary>
		internal void DrawImage(Image image, RectangleF rect, Color transparentColor)
		{
			using (ImageAttributes attributes = new ImageAttributes())
			{
				if (!transparentColor.IsEmpty)
					attributes.SetColorKey(transparentColor, transparentColor);
				graphics.DrawImage(image, Rectangle.Round(rect), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}

		#endregion
	}

	/// <summary>
	/// The arguments of PrePaint and PostPaint.
	/// </summary>
	public class GaugePaintEventArgs : EventArgs
	{
		private object container;
		private GaugeGraphics graphics;

		internal GaugePaintEventArgs(object container, GaugeGraphics graphics)
		{
			this.container = container;
			this.graphics = graphics;
		}

		public GaugeGraphics Graphics
		{
			get { return graphics; }
		}

		public GaugeContainer Container
		{
			get { return container as GaugeContainer; }
		}

		public PointF ToAbsolutePoint(PointF point)
		{
			return graphics.GetAbsolutePoint(point);
		}

		public PointF ToRelativePoint(PointF point)
		{
			return graphics.GetRelativePoint(point);
		}

		public SizeF ToAbsoluteSize(SizeF size)
		{
			return graphics.GetAbsoluteSize(size);
		}

		public SizeF ToRelativeSize(SizeF size)
		{
			return graphics.GetRelativeSize(size);
		}

		public RectangleF ToAbsoluteRectangle(RectangleF rectangle)
		{
			return graphics.GetAbsoluteRectangle(rectangle);
		}

		public RectangleF ToRelativeRectangle(RectangleF rectangle)
		{
			return graphics.GetRelativeRectangle(rectangle);
		}
	}

	/// <summary>
	/// An element whose shape makes up the control's window when BackColor is Transparent.
	/// </summary>
	internal class RegionElement
	{
	}

	/// <summary>
	/// Printing of the container; holds the core it prints.
	/// </summary>
	public class PrintingManager
	{
		private GaugeCore core;

		public PrintingManager(GaugeCore core)
		{
			this.core = core;
		}
	}

	/// <summary>
	/// Loads the images elements name: a named image of the container, else a file.
	/// </summary>
	internal class ImageLoader
	{
		private GaugeCore core;

		internal ImageLoader(GaugeCore core)
		{
			this.core = core;
		}

		internal Image LoadImage(string name)
		{
			NamedImage named = core != null ? (NamedImage)core.NamedImages.FindByName(name) : null;
			if (named != null)
				return named.Image;
			return Image.FromFile(name);
		}
	}

	/// <summary>
	/// The segments of a 7-segment digit; a digit's member is named by a prefix and the digit.
	/// </summary>
	[Flags]
	public enum LEDSegment7
	{
		Empty = 0, SA = 1, SB = 2, SC = 4, SD = 8, SE = 16, SF = 32, SG = 64, SDP = 128, SComma = 256,
		Unknown = SA | SD | SG,
		LED0 = SA | SB | SC | SD | SE | SF, LED1 = SB | SC, LED2 = SA | SB | SG | SE | SD, LED3 = SA | SB | SG | SC | SD,
		LED4 = SF | SG | SB | SC, LED5 = SA | SF | SG | SC | SD, LED6 = SA | SF | SE | SD | SC | SG, LED7 = SA | SB | SC,
		LED8 = SA | SB | SC | SD | SE | SF | SG, LED9 = SA | SB | SC | SD | SF | SG
	}

	/// <summary>
	/// The segments of a 14-segment character; SG is both middle halves.
	/// </summary>
	[Flags]
	public enum LEDSegment14
	{
		Empty = 0, SA = 1, SB = 2, SC = 4, SD = 8, SE = 16, SF = 32, SG1 = 64, SG2 = 128, SH = 256, SJ = 512, SK = 1024,
		SL = 2048, SM = 4096, SN = 8192, SDP = 16384, SComma = 32768,
		SG = SG1 | SG2, Plus = SG1 | SG2 | SJ | SM, CDollar = SA | SF | SG1 | SG2 | SC | SD | SJ | SM,
		Unknown = SA | SD | SG1 | SG2,
		LED0 = SA | SB | SC | SD | SE | SF | SK | SN, LED1 = SB | SC | SK, LED2 = SA | SB | SG1 | SG2 | SE | SD,
		LED3 = SA | SB | SG2 | SC | SD, LED4 = SF | SG1 | SG2 | SB | SC, LED5 = SA | SF | SG1 | SL | SD,
		LED6 = SA | SF | SE | SD | SC | SG1 | SG2, LED7 = SA | SB | SC, LED8 = SA | SB | SC | SD | SE | SF | SG1 | SG2,
		LED9 = SA | SB | SC | SD | SF | SG1 | SG2
	}
}
