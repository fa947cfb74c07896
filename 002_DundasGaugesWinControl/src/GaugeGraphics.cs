using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;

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

		/// <summary>
		/// When set (SVG export), every drawing call goes to this writer instead of Graphics;
		/// Graphics then only measures.
		/// </summary>
		internal SvgWriter Svg;

		/// <summary>
		/// The pixel point that 0 percent stands for: the corner of the frame in which an
		/// element's coordinates are converted (GaugeCore.GetCurrentPaintArgs); empty in a paint.
		/// </summary>
		internal PointF Origin;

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
			return new PointF(Origin.X + point.X * size.Width / 100f, Origin.Y + point.Y * size.Height / 100f);
		}

		internal PointF GetRelativePoint(PointF point)
		{
			return new PointF(size.Width == 0f ? 0f : (point.X - Origin.X) * 100f / size.Width, size.Height == 0f ? 0f : (point.Y - Origin.Y) * 100f / size.Height);
		}

		internal SizeF GetAbsoluteSize(SizeF relative)
		{
			return new SizeF(relative.Width * size.Width / 100f, relative.Height * size.Height / 100f);
		}

		internal SizeF GetRelativeSize(SizeF absolute)
		{
			return new SizeF(size.Width == 0f ? 0f : absolute.Width * 100f / size.Width, size.Height == 0f ? 0f : absolute.Height * 100f / size.Height);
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
		// decides where each shape goes (the screen, a bitmap, a printer page or an SVG writer).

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
			if (Svg != null)
			{
				Svg.SetRenderFlags((antiAliasing & AntiAliasing.Graphics) != 0, true);
				Svg.SetRenderFlags((antiAliasing & AntiAliasing.Text) != 0, false);
			}
		}

		internal void FillRectangle(Color color, RectangleF rect)
		{
			if (Svg != null)
			{
				Svg.BrushColor = color;
				Svg.FillRectangle(rect);
				return;
			}
			using (SolidBrush brush = new SolidBrush(color))
				graphics.FillRectangle(brush, rect);
		}

		internal void FillEllipse(Color color, RectangleF rect)
		{
			if (Svg != null)
			{
				Svg.BrushColor = color;
				Svg.FillEllipse(rect);
				return;
			}
			using (SolidBrush brush = new SolidBrush(color))
				graphics.FillEllipse(brush, rect);
		}

		internal void FillPath(Color color, GraphicsPath path)
		{
			if (Svg != null)
			{
				Svg.BrushColor = color;
				Svg.FillMode = path.FillMode;
				foreach (GraphicsPath figure in GetFigures(path))
					using (figure)
						Svg.FillPath(figure);
				return;
			}
			using (SolidBrush brush = new SolidBrush(color))
				graphics.FillPath(brush, path);
		}

		internal void DrawPath(Color color, float width, GraphicsPath path)
		{
			if (Svg != null)
			{
				Svg.PenColor = color;
				Svg.PenWidth = width;
				foreach (GraphicsPath figure in GetFigures(path))
					using (figure)
						Svg.DrawPath(figure);
				return;
			}
			using (Pen pen = new Pen(color, width))
				graphics.DrawPath(pen, path);
		}

		/// <summary>
		/// Each figure of a path as a path of its own: the SVG writer draws a path as one polygon.
		/// </summary>
		private static GraphicsPath[] GetFigures(GraphicsPath path)
		{
			System.Collections.ArrayList figures = new System.Collections.ArrayList();
			using (GraphicsPathIterator iterator = new GraphicsPathIterator(path))
			{
				bool closed;
				GraphicsPath figure = new GraphicsPath();
				while (iterator.NextSubpath(figure, out closed) > 0)
				{
					figures.Add(figure);
					figure = new GraphicsPath();
				}
				figure.Dispose();
			}
			return (GraphicsPath[])figures.ToArray(typeof(GraphicsPath));
		}

		internal void DrawLine(Color color, float width, PointF start, PointF end)
		{
			if (Svg != null)
			{
				Svg.PenColor = color;
				Svg.PenWidth = width;
				Svg.DrawLine(start, end);
				return;
			}
			using (Pen pen = new Pen(color, width))
				graphics.DrawLine(pen, start, end);
		}

		internal void DrawString(string text, Font font, Color color, RectangleF rect, StringFormat format)
		{
			if (Svg != null)
			{
				Svg.Font = font;
				Svg.TextColor = color;
				Svg.StringFormat = format;
				Svg.DrawTextBox(text, rect);
				return;
			}
			using (SolidBrush brush = new SolidBrush(color))
				graphics.DrawString(text, font, brush, rect, format);
		}

		/// <summary>
		/// Draws the image stretched over rect; transparentColor, unless empty, is left out.
		/// </summary>
		internal void DrawImage(Image image, RectangleF rect, Color transparentColor)
		{
			if (Svg != null)
			{
				Svg.DrawImage(image, rect);
				return;
			}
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
	/// The owner of a hit region that is an element's outline; with BackColor Transparent
	/// the union of these outlines is the control's window.
	/// </summary>
	internal class RegionElement
	{
	}

	/// <summary>
	/// Printing of the container through the framework's PrintDocument: one page with the
	/// container at its size on screen, made smaller where it does not fit the margins.
	/// </summary>
	public class PrintingManager
	{
		private GaugeCore core;
		private PrintDocument printDocument;

		public PrintingManager(GaugeCore core)
		{
			this.core = core;
		}

		/// <summary>
		/// The document that prints the container; its settings are the printer's and page's.
		/// </summary>
		[Browsable(false)]
		public PrintDocument PrintDocument
		{
			get
			{
				if (printDocument == null)
				{
					printDocument = new PrintDocument();
					printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
				}
				return printDocument;
			}
		}

		/// <summary>
		/// Shows the page setup dialog for the document.
		/// </summary>
		public void PageSetup()
		{
			using (PageSetupDialog dialog = new PageSetupDialog())
			{
				dialog.Document = PrintDocument;
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Shows the document in the print preview dialog.
		/// </summary>
		public void PrintPreview()
		{
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = PrintDocument;
				dialog.ShowDialog();
			}
		}

		/// <summary>
		/// Prints the document, after the print dialog when showPrintDialog is set (Cancel prints nothing).
		/// </summary>
		public void Print(bool showPrintDialog)
		{
			if (showPrintDialog)
			{
				using (PrintDialog dialog = new PrintDialog())
				{
					dialog.Document = PrintDocument;
					if (dialog.ShowDialog() != DialogResult.OK)
						return;
				}
			}
			PrintDocument.Print();
		}

		/// <summary>
		/// Paints the container into position on graphics (a page or any other surface).
		/// </summary>
		internal void PrintPaint(Graphics graphics, Rectangle position)
		{
			core.PrintPaint(graphics, position);
		}

		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle margins = e.MarginBounds;
			SizeF size = core.Container.Size;
			float scale = Math.Min(1f, Math.Min(margins.Width / Math.Max(1f, size.Width), margins.Height / Math.Max(1f, size.Height)));
			PrintPaint(e.Graphics, new Rectangle(margins.X, margins.Y, (int)(size.Width * scale), (int)(size.Height * scale)));
			e.HasMorePages = false;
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
