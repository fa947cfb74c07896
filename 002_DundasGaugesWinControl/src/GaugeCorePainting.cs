using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The drawing side of GaugeCore: the paint entry the control calls, the paint arguments
	/// and the paint events. It paints the background and frame, then every visible element,
	/// each gauge followed by the elements placed in it.
	/// </summary>
	public partial class GaugeCore
	{
		private GaugeGraphics currentGraphics = null;
		private bool paintedTransparent = false;

		/// <summary>
		/// True when BackColor has turned transparent or opaque since the last paint, so the
		/// control must rebuild its window region after this paint.
		/// </summary>
		internal bool TransparencyChanged
		{
			get { return (backColor == Color.Transparent) != paintedTransparent; }
		}

		/// <summary>
		/// Paints the whole container on g.
		/// </summary>
		internal void Paint(Graphics g)
		{
			Paint(g, null);
		}

		/// <summary>
		/// Paints the whole container on g, or with svg set, into that SVG writer.
		/// </summary>
		internal void Paint(Graphics g, SvgWriter svg)
		{
			SizeF size = container != null ? new SizeF(container.Width, container.Height) : g.VisibleClipBounds.Size;
			currentGraphics = new GaugeGraphics(g, size);
			currentGraphics.Svg = svg;
			common.Graphics = currentGraphics;
			common.Width = (int)size.Width;
			common.Height = (int)size.Height;
			hitRegions.ClearRegions();
			paintedTransparent = backColor == Color.Transparent;
			currentGraphics.SetAntiAliasing(antiAliasing, textAntiAliasingQuality);
			RectangleF area = new RectangleF(PointF.Empty, size);
			if (!paintedTransparent && backColor.A > 0)
				currentGraphics.FillRectangle(backColor, area);
			PaintFrame(currentGraphics, backFrame, area, BackFrameShape.Rectangular);
			GaugePaintEventArgs args = new GaugePaintEventArgs(container, currentGraphics);
			OnPaint(this, args);
			PaintElements(currentGraphics, null, area);
			if (topImage.Length > 0)
				currentGraphics.DrawImage(LoadImage(topImage), area, topImageTransColor);
			foreach (ISelectionDrawable element in GetSelectedElements())
				element.DrawSelection(currentGraphics, container != null && container.InDesignMode());
			OnAfterPaint(this, args);
		}

		/// <summary>
		/// Paints the visible elements whose parent is parent (null: the container) in area:
		/// gauges first, then indicators, images and labels, each collection in its order,
		/// reordered by ZOrder as the wizard's ZOrderSort does: 0 keeps an element's place,
		/// a positive ZOrder puts it above all of them, a negative one below.
		/// </summary>
		private void PaintElements(GaugeGraphics g, NamedElement parent, RectangleF area)
		{
			List<NamedElement> elements = new List<NamedElement>();
			foreach (NamedCollection collection in new NamedCollection[] { circularGauges, linearGauges, numericIndicators, stateIndicators, images, labels })
			{
				foreach (NamedElement element in collection)
				{
					if (GetPaintParent(element) == parent)
						elements.Add(element);
				}
			}
			int count = elements.Count;
			foreach (NamedElement element in elements.Select((e, i) => new { e, i }).OrderBy(x => { int z = GetZOrder(x.e); return z == 0 ? x.i : z > 0 ? z + count : z; }).Select(x => x.e).ToList())
				PaintElement(g, element, area);
		}

		private static int GetZOrder(NamedElement element)
		{
			if (element is GaugeBase)
				return ((GaugeBase)element).ZOrder;
			return element is PlacedElement ? ((PlacedElement)element).ZOrder : 0;
		}

		private void PaintElement(GaugeGraphics g, NamedElement element, RectangleF area)
		{
			GaugeBase gauge = element as GaugeBase;
			PlacedElement placed = element as PlacedElement;
			if (gauge != null ? !gauge.Visible : !placed.Visible)
				return;
			GaugeLocation location = gauge != null ? gauge.Location : placed.Location;
			GaugeSize size = gauge != null ? gauge.Size : placed.Size;
			RectangleF rect = new RectangleF(area.X + location.X * area.Width / 100f, area.Y + location.Y * area.Height / 100f, size.Width * area.Width / 100f, size.Height * area.Height / 100f);
			// With a transparent BackColor the element's outline (its frame's shape, else its
			// rectangle) is part of the control's window; it lies below the element's region.
			if (paintedTransparent)
			{
				BackFrameShape shape = gauge == null || gauge.BackFrame.Style == BackFrameStyle.None ? BackFrameShape.Rectangular : gauge.BackFrame.Shape;
				if (shape == BackFrameShape.AutoShape)
					shape = gauge is CircularGauge ? BackFrameShape.Circular : BackFrameShape.RoundedRectangular;
				hitRegions.AddRegion(new RegionElement(), GetFramePath(shape, rect));
			}
			// The element's region goes first, so the regions of its parts (pointers) and of the
			// elements placed in it lie above it.
			GraphicsPath region = new GraphicsPath();
			region.AddRectangle(rect);
			hitRegions.AddRegion(element, region);
			if (element is CircularGauge)
				((CircularGauge)element).Paint(g, rect);
			else if (element is LinearGauge)
				((LinearGauge)element).Paint(g, rect);
			else if (element is NumericIndicator)
				((NumericIndicator)element).Paint(g, rect);
			else if (element is StateIndicator)
				((StateIndicator)element).Paint(g, rect);
			else if (element is GaugeImage)
				((GaugeImage)element).Paint(g, rect);
			else if (element is GaugeLabel)
				((GaugeLabel)element).Paint(g, rect);
			if (gauge != null)
				PaintElements(g, element, rect);
		}

		/// <summary>
		/// The gauge named by an element's Parent ("CircularGauges.Name" or "LinearGauges.Name"),
		/// or null for the container and for a name that matches no gauge.
		/// </summary>
		private NamedElement GetPaintParent(NamedElement element)
		{
			string parent = element is GaugeBase ? ((GaugeBase)element).Parent : ((PlacedElement)element).Parent;
			int dot = parent.IndexOf('.');
			if (dot < 0)
				return null;
			string collection = parent.Substring(0, dot), name = parent.Substring(dot + 1);
			if (collection == "CircularGauges")
				return circularGauges.FindByName(name);
			if (collection == "LinearGauges")
				return linearGauges.FindByName(name);
			return null;
		}

		/// <summary>
		/// A named image of the container, else an image file.
		/// </summary>
		internal Image LoadImage(string name)
		{
			return ((ImageLoader)services.GetService(typeof(ImageLoader))).LoadImage(name);
		}

		/// <summary>
		/// Paints a frame of the given style and shape around rect; AutoShape takes autoShape.
		/// FrameWidth is in percent of the shorter side.
		/// </summary>
		internal static void PaintFrame(GaugeGraphics g, BackFrame frame, RectangleF rect, BackFrameShape autoShape)
		{
			if (frame.Style == BackFrameStyle.None)
				return;
			BackFrameShape shape = frame.Shape == BackFrameShape.AutoShape ? autoShape : frame.Shape;
			rect.Inflate(-0.5f, -0.5f);
			RectangleF inner = rect;
			float width = frame.FrameWidth * Math.Min(rect.Width, rect.Height) / 100f;
			inner.Inflate(-width, -width);
			using (GraphicsPath outerPath = GetFramePath(shape, rect))
			using (GraphicsPath innerPath = GetFramePath(shape, inner))
			{
				g.FillPath(frame.FrameColor, outerPath);
				g.FillPath(frame.BackColor, innerPath);
				g.DrawPath(frame.BorderColor, 1f, outerPath);
				if (frame.Style == BackFrameStyle.Edged)
					g.DrawPath(frame.BorderColor, 1f, innerPath);
			}
		}

		/// <summary>
		/// A circle in the middle of rect, rect itself, or rect with corners rounded by a
		/// sixth of its shorter side.
		/// </summary>
		internal static GraphicsPath GetFramePath(BackFrameShape shape, RectangleF rect)
		{
			GraphicsPath path = new GraphicsPath();
			float side = Math.Max(1f, Math.Min(rect.Width, rect.Height));
			if (shape == BackFrameShape.Circular)
			{
				path.AddEllipse(rect.X + (rect.Width - side) / 2f, rect.Y + (rect.Height - side) / 2f, side, side);
			}
			else if (shape == BackFrameShape.RoundedRectangular)
			{
				float d = side / 3f;
				path.AddArc(rect.X, rect.Y, d, d, 180f, 90f);
				path.AddArc(rect.Right - d, rect.Y, d, d, 270f, 90f);
				path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0f, 90f);
				path.AddArc(rect.X, rect.Bottom - d, d, d, 90f, 90f);
				path.CloseFigure();
			}
			else
			{
				path.AddRectangle(rect);
			}
			return path;
		}

		/// <summary>
		/// Paints the container into position on g (a printer page) as a bitmap of three times
		/// its size: libgdiplus leaves out text laid out in a rectangle on a printer page. The
		/// screen's hit regions come back with the repaint asked for afterwards.
		/// </summary>
		internal void PrintPaint(Graphics g, Rectangle position)
		{
			const int resolution = 3;
			using (Bitmap bitmap = new Bitmap(Math.Max(1, container.Width) * resolution, Math.Max(1, container.Height) * resolution))
			{
				using (Graphics bitmapGraphics = Graphics.FromImage(bitmap))
				{
					bitmapGraphics.ScaleTransform(resolution, resolution);
					Paint(bitmapGraphics);
				}
				g.DrawImage(bitmap, position);
			}
			Invalidate();
		}

		/// <summary>
		/// Draws an exception's message in place of the gauges (used in the designer).
		/// </summary>
		internal void DrawException(Graphics g, Exception ex)
		{
			GaugeGraphics graphics = new GaugeGraphics(g, new SizeF(container.Width, container.Height));
			RectangleF rect = new RectangleF(0f, 0f, container.Width, container.Height);
			graphics.FillRectangle(Color.White, rect);
			rect.Inflate(-2f, -2f);
			using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
			{
				graphics.DrawString(ex.Message, font, Color.Red, rect, StringFormat.GenericDefault);
			}
		}

		/// <summary>
		/// The hit regions of the last paint.
		/// </summary>
		internal ArrayList GetCurrentPaintArgs()
		{
			return hitRegions.Regions;
		}

		/// <summary>
		/// Paint arguments that convert between percent and pixels as the last paint did, in
		/// the frame that the element's relative coordinates were painted in: a gauge's,
		/// indicator's, label's or image's rectangle, else the whole container.
		/// </summary>
		internal GaugePaintEventArgs GetCurrentPaintArgs(NamedElement element)
		{
			GaugeGraphics g = new GaugeGraphics(null, currentGraphics != null ? currentGraphics.Size : new SizeF(container.Width, container.Height));
			int index = element is GaugeBase || element is PlacedElement ? hitRegions.IndexOfOwner(element) : -1;
			if (index >= 0)
			{
				RectangleF frame = ((HitRegion)hitRegions.Regions[index]).Paths[0].GetBounds();
				g.Origin = frame.Location;
				g.Size = frame.Size;
			}
			return new GaugePaintEventArgs(container, g);
		}

		/// <summary>
		/// Raises PrePaint for an element about to be painted.
		/// </summary>
		internal void OnPaint(object element, GaugePaintEventArgs e)
		{
			if (container != null)
				container.RaisePrePaint(element, e);
		}

		/// <summary>
		/// Raises PostPaint for an element just painted.
		/// </summary>
		internal void OnAfterPaint(object element, GaugePaintEventArgs e)
		{
			if (container != null)
				container.RaisePostPaint(element, e);
		}
	}

	public partial class NamedElement : ISelectionDrawable
	{
		/// <summary>
		/// A selected element's bounds (those of its region of this paint) in the container's
		/// SelectionBorderColor, with a marker in SelectionMarkerColor at each corner and side.
		/// </summary>
		void ISelectionDrawable.DrawSelection(GaugeGraphics g, bool designTimeSelection)
		{
			GaugeCore core = GetGaugeCore();
			int index = core.HitRegions.IndexOfOwner(this);
			if (index < 0)
				return;
			RectangleF bounds = RectangleF.Empty;
			foreach (GraphicsPath path in ((HitRegion)core.HitRegions.Regions[index]).Paths)
				bounds = bounds.IsEmpty ? path.GetBounds() : RectangleF.Union(bounds, path.GetBounds());
			// The regions are in device pixels; the drawing goes through the paint's transform.
			PointF[] corners = new PointF[] { bounds.Location, new PointF(bounds.Right, bounds.Bottom) };
			using (Matrix inverse = g.Transform)
			{
				inverse.Invert();
				inverse.TransformPoints(corners);
			}
			bounds = RectangleF.FromLTRB(corners[0].X, corners[0].Y, corners[1].X, corners[1].Y);
			using (GraphicsPath border = new GraphicsPath())
			{
				border.AddRectangle(bounds);
				g.DrawPath(core.SelectionBorderColor, 1f, border);
			}
			for (int i = 0; i < 9; i++)
			{
				if (i == 4)
					continue;
				RectangleF marker = new RectangleF(bounds.X + bounds.Width * (i % 3) / 2f - 3f, bounds.Y + bounds.Height * (i / 3) / 2f - 3f, 6f, 6f);
				g.FillRectangle(core.SelectionMarkerColor, marker);
				using (GraphicsPath edge = new GraphicsPath())
				{
					edge.AddRectangle(marker);
					g.DrawPath(core.SelectionBorderColor, 1f, edge);
				}
			}
		}
	}
}
