/*
 * Holds an element's position and size as percentages of its parent's area, and a frame's shape,
 * style, colours and width. Each type keeps an untyped parent reference, set by its constructor or
 * later through the internal Parent setter; PlacedElement rebinds it whenever its Location or Size
 * is replaced. Setting any public property stores the value first and then asks that parent to
 * repaint, so a drawing always sees the new value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The position of an element, in percent of its parent's area.
	/// </summary>
	[TypeConverter(typeof(NoNameExpandableObjectConverter))]
	public partial class GaugeLocation : ICloneable
	{
		/// <summary>
		/// Typed as object so that either a NamedElement or a BackFrame can own the location;
		/// InvalidateParent ignores any other type and null.
		/// </summary>
		private object parent;
		private float x;
		private float y;

		/// <summary>
		/// Gives 0, 0 with no parent, so X and Y changes repaint nothing until Parent is assigned.
		/// </summary>
		public GaugeLocation() : this(null, 0f, 0f)
		{
		}

		public GaugeLocation(object parent, float x, float y)
		{
			this.parent = parent;
			this.x = x;
			this.y = y;
		}

		internal object Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[Description("The X coordinate, in percent.")]
		public float X
		{
			get { return x; }
			set { x = value; InvalidateParent(parent); }
		}

		[Description("The Y coordinate, in percent.")]
		public float Y
		{
			get { return y; }
			set { y = value; InvalidateParent(parent); }
		}

		/// <summary>
		/// The copy keeps the same parent reference, so editing the clone's X or Y invalidates the
		/// original's owner too.
		/// </summary>
		public object Clone()
		{
			return new GaugeLocation(parent, x, y);
		}

		internal PointF ToPointF()
		{
			return new PointF(x, y);
		}

		public override string ToString()
		{
			// Uses the current culture, so x = 10.5 and y = 20 give "10.5, 20" in English but
			// "10,5, 20" where the comma is the decimal separator.
			return string.Format(CultureInfo.CurrentCulture, "{0}, {1}", x, y);
		}

		/// <summary>
		/// Picks the repaint call by runtime type; a BackFrame parent in turn forwards only when
		/// its own parent is a NamedElement.
		/// </summary>
		internal static void InvalidateParent(object parent)
		{
			if (parent is NamedElement)
				((NamedElement)parent).Invalidate();
			else if (parent is BackFrame)
				((BackFrame)parent).Invalidate();
		}
	}

	/// <summary>
	/// The size of an element, in percent of its parent's area.
	/// </summary>
	[TypeConverter(typeof(NoNameExpandableObjectConverter))]
	public partial class GaugeSize : ICloneable
	{
		private object parent;
		private float width;
		private float height;

		public GaugeSize() : this(null, 0f, 0f)
		{
		}

		public GaugeSize(object parent, float width, float height)
		{
			this.parent = parent;
			this.width = width;
			this.height = height;
		}

		internal object Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[Description("The width, in percent.")]
		public float Width
		{
			get { return width; }
			// Shares GaugeLocation's parent dispatch, so a size change repaints the same owners a
			// location change does.
			set { width = value; GaugeLocation.InvalidateParent(parent); }
		}

		[Description("The height, in percent.")]
		public float Height
		{
			get { return height; }
			set { height = value; GaugeLocation.InvalidateParent(parent); }
		}

		public object Clone()
		{
			return new GaugeSize(parent, width, height);
		}

		internal SizeF ToSizeF()
		{
			return new SizeF(width, height);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}, {1}", width, height);
		}
	}

	/// <summary>
	/// The frame drawn around the gauge container or a gauge.
	/// </summary>
	[TypeConverter(typeof(NoNameExpandableObjectConverter))]
	public partial class BackFrame
	{
		private object parent;
		private BackFrameShape shape = BackFrameShape.Circular;
		private BackFrameStyle style = BackFrameStyle.None;
		private Color frameColor = Color.Gainsboro;
		private Color backColor = Color.Silver;
		private Color borderColor = Color.DimGray;
		private float frameWidth = 8f;

		public BackFrame() : this(null)
		{
		}

		internal BackFrame(object parent)
		{
			this.parent = parent;
		}

		internal object Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[DefaultValue(BackFrameShape.Circular), Description("The shape of the frame.")]
		public BackFrameShape Shape
		{
			get { return shape; }
			set { shape = value; Invalidate(); }
		}

		[DefaultValue(BackFrameStyle.None), Description("The style of the frame.")]
		public BackFrameStyle Style
		{
			get { return style; }
			set { style = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Gainsboro"), Description("The colour of the frame.")]
		public Color FrameColor
		{
			get { return frameColor; }
			set { frameColor = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Silver"), Description("The colour inside the frame.")]
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "DimGray"), Description("The colour of the frame's border.")]
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		[DefaultValue(8f), Description("The width of the frame, in percent.")]
		public float FrameWidth
		{
			get { return frameWidth; }
			set { frameWidth = value; Invalidate(); }
		}

		/// <summary>
		/// A frame with no parent, or one owned by anything other than a NamedElement, changes
		/// silently without a repaint.
		/// </summary>
		internal void Invalidate()
		{
			if (parent is NamedElement)
				((NamedElement)parent).Invalidate();
		}

		public override string ToString()
		{
			// Returns an empty string rather than a summary of its settings, unlike GaugeLocation
			// and GaugeSize.
			return string.Empty;
		}
	}
}
