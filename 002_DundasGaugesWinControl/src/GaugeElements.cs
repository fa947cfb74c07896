/*
 * Holds the element model of the gauge control: gauges, their scales, pointers and ranges, and
 * small helpers that hang off a scale. A circular or linear gauge owns three collections, and
 * pointers and ranges find their gauge through their collection's parent. They then ask the gauge
 * for a scale by name, falling back to the gauge's first scale. A scale turns a value into a 0..1
 * position and back, which circular scales turn into angles and linear scales into pixels along a
 * painted line. Dragging runs from a mouse point through the scale to an optional snap and then
 * into Value, and most appearance and position setters call Invalidate so a change repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// What circular and linear gauges share: place, size, parent and frame.
	/// </summary>
	public abstract partial class GaugeBase : NamedElement
	{
		private GaugeLocation location;
		private GaugeSize size;
		private BackFrame backFrame;
		private string parent = string.Empty;
		private bool visible = true;

		protected GaugeBase()
		{
			// The defaults put the gauge at the container's top-left corner and make it fill the
			// container (0,0 and 100x100 in percent), and each helper is created with this gauge
			// as its parent.
			location = new GaugeLocation(this, 0f, 0f);
			size = new GaugeSize(this, 100f, 100f);
			backFrame = new BackFrame(this);
		}

		[Category("Position"), Description("The location of the gauge, in percent of the container.")]
		public GaugeLocation Location
		{
			get { return location; }
			// The new object is given this gauge as its parent before the repaint, so value must
			// not be null: setting its Parent would throw at once.
			set { location = value; location.Parent = this; Invalidate(); }
		}

		[Category("Position"), Description("The size of the gauge, in percent of the container.")]
		public GaugeSize Size
		{
			get { return size; }
			set { size = value; size.Parent = this; Invalidate(); }
		}

		[Category("Appearance"), Description("The frame of the gauge.")]
		public BackFrame BackFrame
		{
			get { return backFrame; }
			set { backFrame = value; backFrame.Parent = this; Invalidate(); }
		}

		[DefaultValue(""), Category("Position"), Description("The element this gauge is placed in, e.g. \"CircularGauges.Default\"; empty means the container.")]
		public string Parent
		{
			get { return parent; }
			// Null is stored as empty, so the getter never returns null and empty keeps meaning
			// "placed in the container".
			set { parent = value == null ? string.Empty : value; Invalidate(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if the gauge is shown.")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Invalidate(); }
		}

		/// <summary>
		/// Each gauge type resolves a scale name against its own scale collection, and pointers and
		/// ranges reach a scale only through this method.
		/// </summary>
		internal abstract ScaleBase GetScale(string scaleName);
	}

	/// <summary>
	/// A round gauge: scales, pointers and ranges turning about a pivot point.
	/// </summary>
	public partial class CircularGauge : GaugeBase
	{
		private CircularScaleCollection scales;
		private CircularPointerCollection pointers;
		private CircularRangeCollection ranges;
		private GaugeLocation pivotPoint;

		public CircularGauge()
		{
			scales = new CircularScaleCollection(this, null);
			pointers = new CircularPointerCollection(this, null);
			ranges = new CircularRangeCollection(this, null);
			// The pivot starts at the middle of the gauge, 50,50 in percent.
			pivotPoint = new GaugeLocation(this, 50f, 50f);
		}

		[Category("Gauge Elements"), Description("The scales of the gauge.")]
		public CircularScaleCollection Scales
		{
			get { return scales; }
		}

		[Category("Gauge Elements"), Description("The pointers of the gauge.")]
		public CircularPointerCollection Pointers
		{
			get { return pointers; }
		}

		[Category("Gauge Elements"), Description("The ranges of the gauge.")]
		public CircularRangeCollection Ranges
		{
			get { return ranges; }
		}

		[Category("Position"), Description("The centre the scales and pointers turn about, in percent of the gauge.")]
		public GaugeLocation PivotPoint
		{
			get { return pivotPoint; }
			set { pivotPoint = value; pivotPoint.Parent = this; Invalidate(); }
		}

		internal override ScaleBase GetScale(string scaleName)
		{
			// If the lookup yields null, the first scale is used instead, so a pointer naming
			// "Missing" on a gauge with two scales lands on the first one; null comes back only
			// when the gauge has no scales at all.
			ScaleBase scale = (ScaleBase)scales.FindByName(scaleName);
			return scale != null || scales.Count == 0 ? scale : (ScaleBase)scales[0];
		}
	}

	/// <summary>
	/// A straight gauge: scales, pointers and ranges along a line.
	/// </summary>
	public partial class LinearGauge : GaugeBase
	{
		private LinearScaleCollection scales;
		private LinearPointerCollection pointers;
		private LinearRangeCollection ranges;
		/// <summary>
		/// Auto leaves the choice of direction to the painter, which follows the gauge's longer
		/// side.
		/// </summary>
		private GaugeOrientation orientation = GaugeOrientation.Auto;

		public LinearGauge()
		{
			scales = new LinearScaleCollection(this, null);
			pointers = new LinearPointerCollection(this, null);
			ranges = new LinearRangeCollection(this, null);
		}

		[Category("Gauge Elements"), Description("The scales of the gauge.")]
		public LinearScaleCollection Scales
		{
			get { return scales; }
		}

		[Category("Gauge Elements"), Description("The pointers of the gauge.")]
		public LinearPointerCollection Pointers
		{
			get { return pointers; }
		}

		[Category("Gauge Elements"), Description("The ranges of the gauge.")]
		public LinearRangeCollection Ranges
		{
			get { return ranges; }
		}

		[DefaultValue(GaugeOrientation.Auto), Category("Appearance"), Description("Horizontal, vertical, or Auto to follow the longer side.")]
		public GaugeOrientation Orientation
		{
			get { return orientation; }
			set { orientation = value; Invalidate(); }
		}

		internal override ScaleBase GetScale(string scaleName)
		{
			ScaleBase scale = (ScaleBase)scales.FindByName(scaleName);
			// This is the same fallback rule as the circular gauge's, applied to the linear scale
			// collection.
			return scale != null || scales.Count == 0 ? scale : (ScaleBase)scales[0];
		}
	}

	/// <summary>
	/// A scale: the range of values its pointers and ranges are shown on.
	/// </summary>
	public abstract partial class ScaleBase : NamedElement
	{
		private double minimum = 0d;
		private double maximum = 100d;
		/// <summary>
		/// NaN is the "not set" marker here, so tests against this field must use double.IsNaN,
		/// because NaN never compares equal.
		/// </summary>
		private double interval = double.NaN;
		private float width = 5f;
		private Color fillColor = Color.CornflowerBlue;
		private Color tickColor = Color.Black;
		private bool reversed = false;
		private bool visible = true;

		[DefaultValue(0d), Category("Scale"), Description("The smallest value of the scale.")]
		public double Minimum
		{
			get { return minimum; }
			set { minimum = value; Invalidate(); }
		}

		[DefaultValue(100d), Category("Scale"), Description("The largest value of the scale.")]
		public double Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		[DefaultValue(double.NaN), Category("Scale"), Description("The step between major tick marks; NaN picks one.")]
		public double Interval
		{
			get { return interval; }
			set { interval = value; Invalidate(); }
		}

		[DefaultValue(5f), Category("Appearance"), Description("The width of the scale bar, in percent.")]
		public float Width
		{
			get { return width; }
			set { width = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "CornflowerBlue"), Category("Appearance"), Description("The colour of the scale bar.")]
		public Color FillColor
		{
			get { return fillColor; }
			set { fillColor = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Black"), Category("Appearance"), Description("The colour of tick marks and labels.")]
		public Color TickMarkColor
		{
			get { return tickColor; }
			set { tickColor = value; Invalidate(); }
		}

		[DefaultValue(false), Category("Scale"), Description("Determines if the scale runs from the maximum to the minimum.")]
		public bool Reversed
		{
			get { return reversed; }
			set { reversed = value; Invalidate(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if the scale is shown.")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Invalidate(); }
		}

		/// <summary>
		/// The value's position on the scale, 0 at the start and 1 at the end; outside values
		/// are held at the ends.
		/// </summary>
		internal double GetPosition(double value)
		{
			// A scale with no span would divide by zero, so every value maps to the start, even
			// when Reversed is set.
			if (maximum == minimum)
				return 0d;
			// On the default 0..100 scale, 25 gives 0.25, -10 gives -0.1 (held at 0) and 150 gives
			// 1.5 (held at 1); Reversed then turns 0.25 into 0.75.
			double position = (value - minimum) / (maximum - minimum);
			position = Math.Max(0d, Math.Min(1d, position));
			return reversed ? 1d - position : position;
		}

		/// <summary>
		/// The value at a position of 0..1 along the scale.
		/// </summary>
		internal double GetValueAt(double position)
		{
			// This is the inverse of GetPosition: it clamps first, then mirrors for Reversed, then
			// interpolates, so on a reversed 0..100 scale position 0.25 gives 75.
			position = Math.Max(0d, Math.Min(1d, position));
			if (reversed)
				position = 1d - position;
			return minimum + position * (maximum - minimum);
		}

		/// <summary>
		/// The scale value at a point, measured from the scale's origin point.
		/// </summary>
		internal abstract double GetValue(PointF origin, PointF point);
	}

	/// <summary>
	/// A scale drawn as an arc.
	/// </summary>
	public partial class CircularScale : ScaleBase
	{
		private float radius = 37f;
		private float startAngle = 20f;
		private float sweepAngle = 320f;

		[DefaultValue(37f), Category("Position"), Description("The radius of the scale, in percent of the gauge.")]
		public float Radius
		{
			get { return radius; }
			set { radius = value; Invalidate(); }
		}

		[DefaultValue(20f), Category("Position"), Description("The angle the scale starts at, in degrees clockwise from the bottom.")]
		public float StartAngle
		{
			get { return startAngle; }
			set { startAngle = value; Invalidate(); }
		}

		[DefaultValue(320f), Category("Position"), Description("The angle the scale spans, in degrees.")]
		public float SweepAngle
		{
			get { return sweepAngle; }
			set { sweepAngle = value; Invalidate(); }
		}

		/// <summary>
		/// The angle of a value, in degrees clockwise from the bottom.
		/// </summary>
		internal float GetAngle(double value)
		{
			// With the defaults (start 20, sweep 320, range 0..100), value 50 gives 20 + 0.5 * 320
			// = 180 degrees, straight up.
			return startAngle + (float)GetPosition(value) * sweepAngle;
		}

		internal override double GetValue(PointF origin, PointF point)
		{
			// Screen y grows downward; the angle is measured clockwise from straight down.
			double angle = Math.Atan2(origin.X - point.X, point.Y - origin.Y) * 180d / Math.PI;
			// Atan2 returns -180..180, so this folds the angle into 0..360: a point to the right
			// of the origin gives -90, which becomes 270.
			angle = ((angle % 360d) + 360d) % 360d;
			// A point left of the origin gives 90 degrees, and (90 - 20) / 320 = 0.21875 becomes
			// 21.875 on 0..100. Angles before the start or in the gap after the sweep fall outside
			// 0..1 and are held at the ends by GetValueAt.
			return GetValueAt((angle - startAngle) / sweepAngle);
		}
	}

	/// <summary>
	/// A scale drawn as a straight bar.
	/// </summary>
	public partial class LinearScale : ScaleBase
	{
		private float startMargin = 8f;
		private float endMargin = 8f;
		private float position = 50f;

		[DefaultValue(8f), Category("Position"), Description("The space before the scale's start, in percent of the gauge.")]
		public float StartMargin
		{
			get { return startMargin; }
			set { startMargin = value; Invalidate(); }
		}

		[DefaultValue(8f), Category("Position"), Description("The space after the scale's end, in percent of the gauge.")]
		public float EndMargin
		{
			get { return endMargin; }
			set { endMargin = value; Invalidate(); }
		}

		[DefaultValue(50f), Category("Position"), Description("Where the scale lies across the gauge, in percent.")]
		public float Position
		{
			get { return position; }
			set { position = value; Invalidate(); }
		}

		/// <summary>
		/// The scale's pixel length and direction are known only to the painter, which sets them
		/// here on each paint; until then a point maps to the minimum.
		/// </summary>
		internal PointF PaintedStart;
		internal PointF PaintedEnd;

		internal override double GetValue(PointF origin, PointF point)
		{
			// The point is projected onto the painted line: with start (0,0), end (200,0) and
			// mouse (50,30), the result is (50 * 200) / 40000 = 0.25, which is 25 on 0..100, and
			// the 30-pixel offset across the bar is ignored.
			float dx = PaintedEnd.X - PaintedStart.X, dy = PaintedEnd.Y - PaintedStart.Y;
			// This is the squared length, which is exactly the divisor the dot-product projection
			// needs, so no square root is taken.
			float length = dx * dx + dy * dy;
			// A line not yet painted has both ends at the default empty point, so every point maps
			// to the minimum, or to the maximum when Reversed is set.
			if (length == 0f)
				return GetValueAt(0d);
			return GetValueAt(((point.X - PaintedStart.X) * dx + (point.Y - PaintedStart.Y) * dy) / length);
		}
	}

	/// <summary>
	/// A pointer shows its Value on one of its gauge's scales.
	/// </summary>
	public abstract partial class PointerBase : NamedElement
	{
		private double value = 0d;
		private string scaleName = string.Empty;
		private bool interactive = false;
		private Cursor cursor = Cursors.Default;
		private Color fillColor = Color.White;
		private float width = 10f;
		private bool visible = true;

		[DefaultValue(0d), Category("Value"), Description("The value the pointer shows.")]
		public double Value
		{
			get { return value; }
			set
			{
				// The setter never writes the field itself; any change goes through SetPosition,
				// and an equal value calls nothing. NaN is never equal to itself, so setting NaN
				// always reaches SetPosition.
				if (this.value != value)
					SetPosition(value);
			}
		}

		[DefaultValue(""), Category("Behavior"), Description("The name of the scale the pointer is shown on; empty means the gauge's first scale.")]
		public string ScaleName
		{
			get { return scaleName; }
			set { scaleName = value == null ? string.Empty : value; Invalidate(); }
		}

		[DefaultValue(false), Category("Behavior"), Description("Determines if the pointer can be dragged with the mouse.")]
		public bool Interactive
		{
			get { return interactive; }
			// Interactive and Cursor affect only mouse handling, so their setters do not call
			// Invalidate.
			set { interactive = value; }
		}

		// Not saved: a cursor is set by the running program, and Mono's CursorConverter reads no text.
		[SerializationVisibility(SerializationVisibility.Hidden), Category("Behavior"), Description("The mouse cursor over the pointer.")]
		public Cursor Cursor
		{
			get { return cursor; }
			set { cursor = value; }
		}

		[DefaultValue(typeof(Color), "White"), Category("Appearance"), Description("The colour of the pointer.")]
		public Color FillColor
		{
			get { return fillColor; }
			set { fillColor = value; Invalidate(); }
		}

		[DefaultValue(10f), Category("Appearance"), Description("The width of the pointer, in percent.")]
		public float Width
		{
			get { return width; }
			set { width = value; Invalidate(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if the pointer is shown.")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Invalidate(); }
		}

		internal GaugeBase GetGauge()
		{
			// The result is null when the pointer is not in a collection or the collection's
			// parent is not a gauge.
			return Collection != null ? Collection.Parent as GaugeBase : null;
		}

		/// <summary>
		/// The scale named by ScaleName, else the gauge's first scale; null without either.
		/// </summary>
		internal ScaleBase GetScale()
		{
			GaugeBase gauge = GetGauge();
			// A pointer outside a gauge therefore has no scale, and callers such as DragTo must
			// check for null.
			return gauge != null ? gauge.GetScale(scaleName) : null;
		}

		/// <summary>
		/// Sets Value to the scale value under the mouse at (x, y), origin being the scale's
		/// origin point in the control; with SnappingEnabled, to the nearest multiple of
		/// SnappingInterval.
		/// </summary>
		internal void DragTo(int x, int y, PointF origin)
		{
			ScaleBase scale = GetScale();
			if (scale == null)
				return;
			// Mouse coordinates are taken as given and compared against the origin and the painted
			// points, so all of them must be in the same control coordinates.
			double value = scale.GetValue(origin, new PointF(x, y));
			// The interval must be positive to snap. Math.Round rounds halves to the nearest even
			// number: with interval 5, 47.3 / 5 = 9.46 gives 45, but 12.5 / 5 = 2.5 rounds to 2,
			// giving 10 rather than 15.
			if (SnappingEnabled && SnappingInterval > 0d)
				value = Math.Round(value / SnappingInterval) * SnappingInterval;
			// The value goes through the Value setter, so a drag that lands on the current value
			// changes nothing.
			Value = value;
		}
	}

	public partial class CircularPointer : PointerBase
	{
		private CircularPointerType type = CircularPointerType.Needle;

		[DefaultValue(CircularPointerType.Needle), Category("Appearance"), Description("Needle, marker or bar.")]
		public CircularPointerType Type
		{
			get { return type; }
			set { type = value; Invalidate(); }
		}
	}

	public partial class LinearPointer : PointerBase
	{
		private LinearPointerType type = LinearPointerType.Marker;

		[DefaultValue(LinearPointerType.Marker), Category("Appearance"), Description("Marker, bar or thermometer.")]
		public LinearPointerType Type
		{
			get { return type; }
			set { type = value; Invalidate(); }
		}
	}

	/// <summary>
	/// A band on a scale from StartValue to EndValue.
	/// </summary>
	public abstract partial class RangeBase : NamedElement
	{
		private double startValue = 70d;
		private double endValue = 100d;
		private float startWidth = 10f;
		private float endWidth = 10f;
		private Color fillColor = Color.Red;
		private string scaleName = string.Empty;
		private bool visible = true;

		[DefaultValue(70d), Category("Range"), Description("The value the range starts at.")]
		public double StartValue
		{
			get { return startValue; }
			set { startValue = value; Invalidate(); }
		}

		[DefaultValue(100d), Category("Range"), Description("The value the range ends at.")]
		public double EndValue
		{
			get { return endValue; }
			set { endValue = value; Invalidate(); }
		}

		[DefaultValue(10f), Category("Appearance"), Description("The width at the start, in percent.")]
		public float StartWidth
		{
			get { return startWidth; }
			set { startWidth = value; Invalidate(); }
		}

		[DefaultValue(10f), Category("Appearance"), Description("The width at the end, in percent.")]
		public float EndWidth
		{
			get { return endWidth; }
			set { endWidth = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Red"), Category("Appearance"), Description("The colour of the range.")]
		public Color FillColor
		{
			get { return fillColor; }
			set { fillColor = value; Invalidate(); }
		}

		[DefaultValue(""), Category("Behavior"), Description("The name of the scale the range is shown on; empty means the gauge's first scale.")]
		public string ScaleName
		{
			get { return scaleName; }
			set { scaleName = value == null ? string.Empty : value; Invalidate(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if the range is shown.")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; Invalidate(); }
		}

		internal ScaleBase GetScale()
		{
			// This resolves the scale the same way a pointer does: through the collection's parent
			// gauge, with the same null cases.
			GaugeBase gauge = Collection != null ? Collection.Parent as GaugeBase : null;
			return gauge != null ? gauge.GetScale(scaleName) : null;
		}
	}

	public partial class CircularRange : RangeBase
	{
	}

	public partial class LinearRange : RangeBase
	{
	}

	/// <summary>
	/// A pin mark at a special spot of a scale (its minimum or maximum).
	/// </summary>
	public partial class SpecialPosition
	{
		private object parent;
		private bool enable = false;
		private Color fillColor = Color.WhiteSmoke;

		public SpecialPosition(object parent)
		{
			this.parent = parent;
		}

		internal object Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[DefaultValue(false), Description("Determines if the pin is shown.")]
		public bool Enable
		{
			get { return enable; }
			set { enable = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "WhiteSmoke"), Description("The colour of the pin.")]
		public Color FillColor
		{
			get { return fillColor; }
			set { fillColor = value; Invalidate(); }
		}

		internal void Invalidate()
		{
			// Repainting is passed on to GaugeLocation.InvalidateParent with whatever object was
			// given as parent.
			GaugeLocation.InvalidateParent(parent);
		}
	}

	/// <summary>
	/// The label drawn beside a pin of a circular scale.
	/// </summary>
	[TypeConverter(typeof(NoNameExpandableObjectConverter))]
	public partial class CircularPinLabel
	{
		private object parent;
		private string text = string.Empty;

		public CircularPinLabel(object parent)
		{
			this.parent = parent;
		}

		internal object Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[DefaultValue(""), Description("The text of the label.")]
		public string Text
		{
			get { return text; }
			// Only a SpecialPosition parent is told to repaint, so under any other parent a new
			// text shows only on the next repaint caused by something else. Null is stored as
			// given, unlike ScaleName.
			set { text = value; if (parent is SpecialPosition) ((SpecialPosition)parent).Invalidate(); }
		}
	}
}
