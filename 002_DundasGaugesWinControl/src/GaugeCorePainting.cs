using System;
using System.Collections;
using System.Drawing;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The drawing side of GaugeCore: the paint entry the control calls, the paint arguments
	/// and the paint events. For now it fills the background and raises PrePaint and PostPaint.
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
			SizeF size = container != null ? new SizeF(container.Width, container.Height) : g.VisibleClipBounds.Size;
			currentGraphics = new GaugeGraphics(g, size);
			common.Graphics = currentGraphics;
			common.Width = (int)size.Width;
			common.Height = (int)size.Height;
			hitRegions.ClearRegions();
			paintedTransparent = backColor == Color.Transparent;
			if (!paintedTransparent && backColor.A > 0)
			{
				using (Brush brush = new SolidBrush(backColor))
				{
					g.FillRectangle(brush, 0f, 0f, size.Width, size.Height);
				}
			}
			GaugePaintEventArgs args = new GaugePaintEventArgs(container, currentGraphics);
			OnPaint(this, args);
			OnAfterPaint(this, args);
		}

		/// <summary>
		/// Draws an exception's message in place of the gauges (used in the designer).
		/// </summary>
		internal void DrawException(Graphics g, Exception ex)
		{
			g.Clear(Color.White);
			using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
			{
				g.DrawString(ex.Message, font, Brushes.Red, new RectangleF(2f, 2f, Math.Max(1, container.Width - 4), Math.Max(1, container.Height - 4)));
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
		/// Paint arguments that convert between percent and pixels as the last paint did.
		/// </summary>
		internal GaugePaintEventArgs GetCurrentPaintArgs(NamedElement element)
		{
			GaugeGraphics g = currentGraphics != null ? currentGraphics : new GaugeGraphics(null, new SizeF(container.Width, container.Height));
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
}
