/*
 * Holds the settable appearance and data properties of tick marks, label styles, custom labels,
 * knobs, pins and calculated values, plus the collections and the link that tie knobs and
 * calculated values into a gauge. Setters store the new value and then ask for a redraw, through
 * GaugeLocation.InvalidateParent for the tick marks, label styles and pin label, or through the
 * element's own Invalidate for the others. Each reading passed to CalculatedValue.Feed joins a
 * trimmed window of samples that the overriding Calculate of each subclass turns into Value.
 * ValueLink resolves an element's ValueSource text to an input or calculated value, and
 * GetRectangleBrush turns a hatch choice into a GDI+ brush.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class CustomTickMark
	{
		/// <summary>
		/// Object passed to GaugeLocation.InvalidateParent by the setters of this class and its
		/// subclasses; the public constructor leaves it null.
		/// </summary>
		internal object parent;

		public CustomTickMark()
		{
		}

		/// <summary>
		/// Writes the backing fields directly rather than through the setters, so building a tick
		/// mark with its shape, length and width asks for no redraw.
		/// </summary>
		internal CustomTickMark(object parent, MarkerStyle shape, float length, float width)
		{
			this.parent = parent;
			_shape = shape;
			_length = length;
			_width = width;
		}

		private Color _borderColor = Color.DimGray;
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
				// No setter compares the new value with the old one, so assigning an unchanged
				// value still invalidates the parent.
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private int _borderWidth = 1;
		public int BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				_borderWidth = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private float _distanceFromScale = 0f;
		public float DistanceFromScale
		{
			get
			{
				return _distanceFromScale;
			}
			set
			{
				_distanceFromScale = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private bool _enableGradient = true;
		public bool EnableGradient
		{
			get
			{
				return _enableGradient;
			}
			set
			{
				_enableGradient = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private Color _fillColor = Color.WhiteSmoke;
		public Color FillColor
		{
			get
			{
				return _fillColor;
			}
			set
			{
				_fillColor = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		/// <summary>
		/// Image holds text, not a bitmap, and starts as the empty string.
		/// </summary>
		private string _image = string.Empty;
		public string Image
		{
			get
			{
				return _image;
			}
			set
			{
				_image = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		/// <summary>
		/// These defaults of 5 long, 1 wide and a Rectangle shape hold only for the public
		/// constructor; the internal one overwrites length, width and shape.
		/// </summary>
		private float _length = 5f;
		public float Length
		{
			get
			{
				return _length;
			}
			set
			{
				_length = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private Placement _placement = Placement.Cross;
		public Placement Placement
		{
			get
			{
				return _placement;
			}
			set
			{
				_placement = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private MarkerStyle _shape = MarkerStyle.Rectangle;
		public MarkerStyle Shape
		{
			get
			{
				return _shape;
			}
			set
			{
				_shape = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private bool _visible = true;
		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private float _width = 1f;
		public float Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}
	}

	public partial class TickMark : CustomTickMark
	{
		public TickMark()
		{
		}

		internal TickMark(object parent, MarkerStyle shape, float length, float width, double interval) : base(parent, shape, length, width)
		{
			_interval = interval;
		}

		/// <summary>
		/// NaN is the default here and is also what both major tick mark constructors pass in.
		/// </summary>
		private double _interval = double.NaN;
		public double Interval
		{
			get
			{
				return _interval;
			}
			set
			{
				_interval = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}
	}

	public partial class CircularMajorTickMark : TickMark
	{
		public CircularMajorTickMark()
		{
		}

		/// <summary>
		/// A circular major tick mark starts as a Trapezoid 14 long and 5 wide, in place of the
		/// base defaults of Rectangle, 5 and 1.
		/// </summary>
		internal CircularMajorTickMark(object parent) : base(parent, MarkerStyle.Trapezoid, 14f, 5f, double.NaN)
		{
		}
	}

	public partial class LinearMajorTickMark : TickMark
	{
		public LinearMajorTickMark()
		{
		}

		/// <summary>
		/// A linear major tick mark keeps the Rectangle shape but starts 15 long and 4 wide.
		/// </summary>
		internal LinearMajorTickMark(object parent) : base(parent, MarkerStyle.Rectangle, 15f, 4f, double.NaN)
		{
		}
	}

	public partial class LinearLabelStyle
	{
		/// <summary>
		/// Object redrawn through GaugeLocation.InvalidateParent when any label style property
		/// changes, including the circular-only ones in the subclass.
		/// </summary>
		internal object parent;

		public LinearLabelStyle()
		{
		}

		internal LinearLabelStyle(object parent)
		{
			this.parent = parent;
		}

		private float _distanceFromScale = 2f;
		public float DistanceFromScale
		{
			get
			{
				return _distanceFromScale;
			}
			set
			{
				_distanceFromScale = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		/// <summary>
		/// The initializer runs for each instance, so every label style starts with its own Font
		/// object rather than a shared one.
		/// </summary>
		private Font _font = new Font("Microsoft Sans Serif", 14F);
		public Font Font
		{
			get
			{
				return _font;
			}
			set
			{
				_font = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private float _fontAngle = 0f;
		public float FontAngle
		{
			get
			{
				return _fontAngle;
			}
			set
			{
				_fontAngle = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private FontUnit _fontUnit = FontUnit.Percent;
		public FontUnit FontUnit
		{
			get
			{
				return _fontUnit;
			}
			set
			{
				_fontUnit = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private string _formatString = string.Empty;
		[Editor(typeof(LabelFormatEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string FormatString
		{
			get
			{
				return _formatString;
			}
			set
			{
				_formatString = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		/// <summary>
		/// The label Interval, like the tick mark Interval, starts at NaN.
		/// </summary>
		private double _interval = double.NaN;
		public double Interval
		{
			get
			{
				return _interval;
			}
			set
			{
				_interval = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private Placement _placement = Placement.Inside;
		public Placement Placement
		{
			get
			{
				return _placement;
			}
			set
			{
				_placement = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private bool _showEndLabels = true;
		public bool ShowEndLabels
		{
			get
			{
				return _showEndLabels;
			}
			set
			{
				_showEndLabels = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private Color _textColor = Color.Black;
		public Color TextColor
		{
			get
			{
				return _textColor;
			}
			set
			{
				_textColor = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private bool _visible = true;
		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}
	}

	public partial class CircularLabelStyle : LinearLabelStyle
	{
		public CircularLabelStyle()
		{
		}

		/// <summary>
		/// Passes the parent to the base so the two circular-only properties invalidate the same
		/// object as the inherited ones.
		/// </summary>
		internal CircularLabelStyle(object parent) : base(parent)
		{
		}

		private bool _allowUpsideDown = false;
		public bool AllowUpsideDown
		{
			get
			{
				return _allowUpsideDown;
			}
			set
			{
				_allowUpsideDown = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}

		private bool _rotateLabels = true;
		public bool RotateLabels
		{
			get
			{
				return _rotateLabels;
			}
			set
			{
				_rotateLabels = value;
				GaugeLocation.InvalidateParent(parent);
			}
		}
	}

	public partial class CircularPinLabel
	{
		private bool _allowUpsideDown = false;
		public bool AllowUpsideDown
		{
			get
			{
				return _allowUpsideDown;
			}
			set
			{
				_allowUpsideDown = value;
				// The pin label invalidates through its Parent member, not through a stored parent
				// field as the label styles do.
				GaugeLocation.InvalidateParent(Parent);
			}
		}
	}

	public partial class CustomLabel : NamedElement
	{
		/// <summary>
		/// CustomLabel is a NamedElement, so its setters call its own Invalidate instead of
		/// GaugeLocation.InvalidateParent.
		/// </summary>
		private bool _allowUpsideDown = false;
		public bool AllowUpsideDown
		{
			get
			{
				return _allowUpsideDown;
			}
			set
			{
				_allowUpsideDown = value;
				Invalidate();
			}
		}

		private float _distanceFromScale = 2f;
		public float DistanceFromScale
		{
			get
			{
				return _distanceFromScale;
			}
			set
			{
				_distanceFromScale = value;
				Invalidate();
			}
		}

		private Font _font = new Font("Microsoft Sans Serif", 14F);
		public Font Font
		{
			get
			{
				return _font;
			}
			set
			{
				_font = value;
				Invalidate();
			}
		}

		private float _fontAngle = 0f;
		public float FontAngle
		{
			get
			{
				return _fontAngle;
			}
			set
			{
				_fontAngle = value;
				Invalidate();
			}
		}

		private FontUnit _fontUnit = FontUnit.Percent;
		public FontUnit FontUnit
		{
			get
			{
				return _fontUnit;
			}
			set
			{
				_fontUnit = value;
				Invalidate();
			}
		}

		private Placement _placement = Placement.Inside;
		public Placement Placement
		{
			get
			{
				return _placement;
			}
			set
			{
				_placement = value;
				Invalidate();
			}
		}

		private string _text = string.Empty;
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
				Invalidate();
			}
		}

		private Color _textColor = Color.Black;
		public Color TextColor
		{
			get
			{
				return _textColor;
			}
			set
			{
				_textColor = value;
				Invalidate();
			}
		}

		private double _value = 0d;
		public double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
				Invalidate();
			}
		}

		private bool _visible = true;
		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
				Invalidate();
			}
		}
	}

	public partial class Knob : PointerBase
	{
		/// <summary>
		/// Assigns through the PointerProperties setter, so constructing a knob already calls
		/// Invalidate; the new ValueLink keeps the knob as owner and reads the knob's ValueSource
		/// when it resolves.
		/// </summary>
		public Knob()
		{
			PointerProperties = new ValueLink(this);
		}

		private Color _capFillColor = Color.Gainsboro;
		public Color CapFillColor
		{
			get
			{
				return _capFillColor;
			}
			set
			{
				_capFillColor = value;
				Invalidate();
			}
		}

		private Color _capFillGradientEndColor = Color.DimGray;
		public Color CapFillGradientEndColor
		{
			get
			{
				return _capFillGradientEndColor;
			}
			set
			{
				_capFillGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _capFillGradientType = GradientType.DiagonalLeft;
		public GradientType CapFillGradientType
		{
			get
			{
				return _capFillGradientType;
			}
			set
			{
				_capFillGradientType = value;
				Invalidate();
			}
		}

		/// <summary>
		/// default(GaugeHatchStyle) is None, the first member, which GetRectangleBrush draws as a
		/// solid fill of the first colour.
		/// </summary>
		private GaugeHatchStyle _capFillHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle CapFillHatchStyle
		{
			get
			{
				return _capFillHatchStyle;
			}
			set
			{
				_capFillHatchStyle = value;
				Invalidate();
			}
		}

		private bool _capReflection = false;
		public bool CapReflection
		{
			get
			{
				return _capReflection;
			}
			set
			{
				_capReflection = value;
				Invalidate();
			}
		}

		private bool _capVisible = true;
		public bool CapVisible
		{
			get
			{
				return _capVisible;
			}
			set
			{
				_capVisible = value;
				Invalidate();
			}
		}

		private float _capWidth = 70f;
		public float CapWidth
		{
			get
			{
				return _capWidth;
			}
			set
			{
				_capWidth = value;
				Invalidate();
			}
		}

		private float _markerPosition = 36f;
		public float MarkerPosition
		{
			get
			{
				return _markerPosition;
			}
			set
			{
				_markerPosition = value;
				Invalidate();
			}
		}

		private float _markerWidth = 8f;
		public float MarkerWidth
		{
			get
			{
				return _markerWidth;
			}
			set
			{
				_markerWidth = value;
				Invalidate();
			}
		}

		/// <summary>
		/// default(KnobStyle) is the enum's zero value.
		/// </summary>
		private KnobStyle _style = default(KnobStyle);
		public KnobStyle Style
		{
			get
			{
				return _style;
			}
			set
			{
				_style = value;
				Invalidate();
			}
		}

		/// <summary>
		/// default(ValueLink) is null, but the constructor replaces it at once, so a knob only has
		/// a null link if one is assigned later.
		/// </summary>
		private ValueLink _pointerProperties = default(ValueLink);
		public ValueLink PointerProperties
		{
			get
			{
				return _pointerProperties;
			}
			set
			{
				_pointerProperties = value;
				Invalidate();
			}
		}
	}

	public partial class CalculatedValue : ValueBase
	{
		/// <summary>
		/// The collection that holds this value and the input value that owns it.
		/// </summary>
		internal NamedCollection OwnerCollection
		{
			get
			{
				return Collection;
			}
		}

		/// <summary>
		/// Null while the value is in no collection; otherwise the collection's Parent, which is
		/// the InputValue when the collection came from InputValue.CalculatedValues.
		/// </summary>
		internal NamedElement ParentElement
		{
			get
			{
				return Collection != null ? Collection.Parent : null;
			}
		}

		/// <summary>
		/// Kept readings as HistoryEntry items in the order fed, oldest at index 0; after the first
		/// Feed it is never empty.
		/// </summary>
		private ArrayList samples = new ArrayList();

		/// <summary>
		/// Takes a new value of the input value: keeps the values of the last Period (a count
		/// of values, a time span, or all for Infinite) and sets Value from them.
		/// </summary>
		internal void Feed(double value, DateTime time)
		{
			// The new reading is added before trimming, so the window always holds it and every
			// Calculate override sees at least one entry.
			samples.Add(new HistoryEntry(time, value));
			// For Count, Math.Max(1L, Period) keeps at least one reading even when Period is 0 or
			// less; with Period 3, the fourth Feed drops the first reading.
			if (PeriodType == DurationType.Count)
			{
				while (samples.Count > Math.Max(1L, Period))
					samples.RemoveAt(0);
			}
			else if (PeriodType != DurationType.Infinite)
			{
				// For a time span, readings more than the span older than the new reading are
				// dropped, but never the last one left; with a 10 second span and readings at 0 s,
				// 4 s and 12 s, only the one at 0 s goes.
				TimeSpan span = HistoryCollection.GetSpan(Period, PeriodType);
				// Trimming stops at the first reading inside the span, so it relies on readings
				// arriving in time order; a reading stamped earlier than samples[0] removes
				// nothing.
				while (samples.Count > 1 && time - ((HistoryEntry)samples[0]).TimeStamp > span)
					samples.RemoveAt(0);
			}
			// Value goes through its setter on every Feed, computed from the trimmed window and
			// the newest reading.
			Value = Calculate(samples, value);
		}

		/// <summary>
		/// The calculated value of the kept values; the plain calculated value follows its input.
		/// </summary>
		internal virtual double Calculate(ArrayList values, double last)
		{
			// The base class ignores the window and passes the newest reading through; subclasses
			// override this to use the window or the reading.
			return last;
		}

		/// <summary>
		/// Period counts readings or time units depending on PeriodType; for Infinite it is not
		/// used and every reading is kept.
		/// </summary>
		private long _period = 10;
		public long Period
		{
			get
			{
				return _period;
			}
			set
			{
				_period = value;
				Invalidate();
			}
		}

		private DurationType _periodType = DurationType.Seconds;
		public DurationType PeriodType
		{
			get
			{
				return _periodType;
			}
			set
			{
				_periodType = value;
				Invalidate();
			}
		}

		private double _refreshRate = 1d;
		public double RefreshRate
		{
			get
			{
				return _refreshRate;
			}
			set
			{
				_refreshRate = value;
				Invalidate();
			}
		}

		private PeriodType _refreshRateType = Dundas.Gauges.WinControl.PeriodType.Seconds;
		public PeriodType RefreshRateType
		{
			get
			{
				return _refreshRateType;
			}
			set
			{
				_refreshRateType = value;
				Invalidate();
			}
		}
	}

	public partial class CalculatedValueLinear : CalculatedValue
	{
		internal override double Calculate(ArrayList values, double last)
		{
			// Scales only the newest reading and ignores the window: with Multiplier 2 and Adder
			// 1, a reading of 5 gives 11.
			return last * Multiplier + Adder;
		}

		private double _adder = 0d;
		public double Adder
		{
			get
			{
				return _adder;
			}
			set
			{
				_adder = value;
				Invalidate();
			}
		}

		private double _multiplier = 1d;
		public double Multiplier
		{
			get
			{
				return _multiplier;
			}
			set
			{
				_multiplier = value;
				Invalidate();
			}
		}
	}

	public partial class CalculatedValueRateOfChange : CalculatedValue
	{
		/// <summary>
		/// The change per RateOfChangePeriod between the first and the last kept value.
		/// </summary>
		internal override double Calculate(ArrayList values, double last)
		{
			// Only the oldest and newest kept readings are used, and they are the same entry when
			// one reading is kept.
			HistoryEntry first = (HistoryEntry)values[0], end = (HistoryEntry)values[values.Count - 1];
			double seconds = (end.TimeStamp - first.TimeStamp).TotalSeconds;
			// Zero or negative elapsed time, as with a single reading or equal timestamps, gives 0
			// instead of dividing by zero.
			if (seconds <= 0d)
				return 0d;
			// The per-second change is scaled by the length of RateOfChangePeriod units, with the
			// PeriodType cast to the DurationType one higher in value and the period truncated to
			// a whole number (1.5 becomes 1); a change from 10 to 30 over 4 s is 5 per second, or
			// 300 if that span is 60 seconds.
			return (end.Value - first.Value) / seconds * HistoryCollection.GetSpan((long)RateOfChangePeriod, (DurationType)(RateOfChangePeriodType + 1)).TotalSeconds;
		}

		private double _rateOfChangePeriod = 1d;
		public double RateOfChangePeriod
		{
			get
			{
				return _rateOfChangePeriod;
			}
			set
			{
				_rateOfChangePeriod = value;
				Invalidate();
			}
		}

		private PeriodType _rateOfChangePeriodType = Dundas.Gauges.WinControl.PeriodType.Seconds;
		public PeriodType RateOfChangePeriodType
		{
			get
			{
				return _rateOfChangePeriodType;
			}
			set
			{
				_rateOfChangePeriodType = value;
				Invalidate();
			}
		}
	}

	/// <summary>
	/// Finds the value an element is bound to: ValueSource names an input value ("Speed") or one
	/// of its calculated values ("Speed.Avg") in the container's Values.
	/// </summary>
	public class ValueLink
	{
		/// <summary>
		/// Element whose ValueSource is resolved; it also supplies the GaugeCore through
		/// GetGaugeCore.
		/// </summary>
		private NamedElement owner;

		internal ValueLink(NamedElement owner)
		{
			this.owner = owner;
		}

		internal IValueProvider GetProvider()
		{
			// ValueSource is looked up by reflection on the owner's runtime type, so any element
			// type declaring it can use a link; a type without it resolves to null.
			System.Reflection.PropertyInfo source = owner.GetType().GetProperty("ValueSource");
			string name = source != null ? (string)source.GetValue(owner, null) : null;
			GaugeCore core = owner.GetGaugeCore();
			// An empty or missing name, or a null GaugeCore, gives no provider.
			if (string.IsNullOrEmpty(name) || core == null)
				return null;
			// Only the first two dot-separated parts are used: "Speed" gives the input value,
			// "Speed.Avg" its calculated value Avg, and "Speed.Avg.X" also resolves to Avg.
			string[] parts = name.Split('.');
			InputValue input = (InputValue)core.Values.GetByName(parts[0]);
			// An unknown input name returns null before any calculated value is looked up.
			if (input == null || parts.Length == 1)
				return input;
			return (IValueProvider)input.CalculatedValues.GetByName(parts[1]);
		}
	}

	/// <summary>
	/// The knobs of a circular gauge, by name or by index.
	/// </summary>
	public partial class KnobCollection : NamedCollection
	{
		internal KnobCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			// elementType declares what the collection holds, here Knob.
			elementType = typeof(Knob);
		}

		public int Add(Knob value)
		{
			return List.Add(value);
		}

		public void Remove(Knob value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// The key is handed to GetByKey and SetByKey, which take a name or an index.
		/// </summary>
		public Knob this[object obj]
		{
			get
			{
				return (Knob)GetByKey(obj);
			}
			set
			{
				SetByKey(obj, value);
			}
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// Name pattern for knobs, with one placeholder.
			return "Knob{0}";
		}
	}

	public partial class CircularGauge
	{
		private KnobCollection knobs;

		[Category("Gauge Elements"), Description("The knobs of the gauge.")]
		public KnobCollection Knobs
		{
			get
			{
				// Created on first read with the gauge as parent and no common elements; with no
				// setter, callers add to and remove from this instance rather than replacing it.
				if (knobs == null)
					knobs = new KnobCollection(this, null);
				return knobs;
			}
		}
	}

	/// <summary>
	/// The calculated values of an input value, by name or by index.
	/// </summary>
	public partial class CalculatedValueCollection : NamedCollection
	{
		internal CalculatedValueCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			// Add takes a CalculatedValue, so any subclass such as CalculatedValueAverage can be
			// added to the same collection.
			elementType = typeof(CalculatedValue);
		}

		public int Add(CalculatedValue value)
		{
			return List.Add(value);
		}

		public void Remove(CalculatedValue value)
		{
			List.Remove(value);
		}

		public CalculatedValue this[object obj]
		{
			get
			{
				return (CalculatedValue)GetByKey(obj);
			}
			set
			{
				SetByKey(obj, value);
			}
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "CalculatedValue{0}";
		}
	}

	public partial class SpecialPosition
	{
		/// <summary>
		/// The field defaults match the DefaultValue attributes below, both as float, so
		/// IsDefaultValue finds unchanged values equal and the serializer can leave them out.
		/// </summary>
		private float location = 0f;
		private float length = 6f;
		private float width = 6f;

		[DefaultValue(0f), Description("Where the pin stands, in degrees (circular) or percent (linear) beyond the scale's end.")]
		public float Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
				Invalidate();
			}
		}

		[DefaultValue(6f), Description("The length of the pin, in percent.")]
		public float Length
		{
			get
			{
				return length;
			}
			set
			{
				length = value;
				Invalidate();
			}
		}

		[DefaultValue(6f), Description("The width of the pin, in percent.")]
		public float Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
				Invalidate();
			}
		}
	}

	public class CalculatedValueAverage : CalculatedValue
	{
		internal override double Calculate(ArrayList values, double last)
		{
			// Arithmetic mean of the window; Count is never zero here because Feed adds the
			// reading first.
			double sum = 0d;
			foreach (HistoryEntry entry in values)
				sum += entry.Value;
			return sum / values.Count;
		}
	}

	public class CalculatedValueMin : CalculatedValue
	{
		internal override double Calculate(ArrayList values, double last)
		{
			// Starts from double.MaxValue, which the first reading replaces; a NaN reading makes
			// Math.Min return NaN until it leaves the window.
			double min = double.MaxValue;
			foreach (HistoryEntry entry in values)
				min = Math.Min(min, entry.Value);
			return min;
		}
	}

	public class CalculatedValueMax : CalculatedValue
	{
		internal override double Calculate(ArrayList values, double last)
		{
			// Mirrors the minimum from double.MinValue; a NaN reading likewise gives NaN while it
			// is kept.
			double max = double.MinValue;
			foreach (HistoryEntry entry in values)
				max = Math.Max(max, entry.Value);
			return max;
		}
	}

	/// <summary>
	/// IntegralBase plus the area under the kept values over time (trapezoids), counted in units
	/// of IntegralInterval IntegralIntervalType.
	/// </summary>
	public class CalculatedValueIntegral : CalculatedValue
	{
		internal override double Calculate(ArrayList values, double last)
		{
			// Sums trapezoids between neighbouring readings, and a single reading gives no area,
			// so the result is IntegralBase; readings (0 s, 2) and (4 s, 6) give (2 + 6) / 2 × 4 =
			// 16 value-seconds.
			double area = 0d;
			for (int i = 1; i < values.Count; i++)
			{
				HistoryEntry before = (HistoryEntry)values[i - 1], entry = (HistoryEntry)values[i];
				area += (before.Value + entry.Value) / 2d * (entry.TimeStamp - before.TimeStamp).TotalSeconds;
			}
			// The area is divided by IntegralInterval units of IntegralIntervalType, cast to the
			// DurationType one higher in value; with IntegralInterval 1 and a one-second span, 16
			// stays 16. Only the kept window counts, so trimmed readings drop out of the integral.
			return IntegralBase + area / (IntegralInterval * HistoryCollection.GetSpan(1L, (DurationType)(IntegralIntervalType + 1)).TotalSeconds);
		}

		private double _integralBase = 0d;
		public double IntegralBase
		{
			get
			{
				return _integralBase;
			}
			set
			{
				_integralBase = value;
				Invalidate();
			}
		}

		private double _integralInterval = 1d;
		public double IntegralInterval
		{
			get
			{
				return _integralInterval;
			}
			set
			{
				_integralInterval = value;
				Invalidate();
			}
		}

		private PeriodType _integralIntervalType = Dundas.Gauges.WinControl.PeriodType.Seconds;
		public PeriodType IntegralIntervalType
		{
			get
			{
				return _integralIntervalType;
			}
			set
			{
				_integralIntervalType = value;
				Invalidate();
			}
		}
	}

	/// <summary>
	/// Gradient directions of fills.
	/// </summary>
	public enum GradientType
	{
		None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter
	}

	/// <summary>
	/// Hatch patterns of fills; None fills solid.
	/// </summary>
	public enum GaugeHatchStyle
	{
		None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, Cross, DiagonalCross, Percent05, Percent10, Percent20, Percent25, Percent30, Percent40, Percent50, Percent60, Percent70, Percent75, Percent80, Percent90, LightDownwardDiagonal, LightUpwardDiagonal, DarkDownwardDiagonal, DarkUpwardDiagonal, WideDownwardDiagonal, WideUpwardDiagonal, LightVertical, LightHorizontal, NarrowVertical, NarrowHorizontal, DarkVertical, DarkHorizontal, DashedDownwardDiagonal, DashedUpwardDiagonal, DashedHorizontal, DashedVertical, SmallConfetti, LargeConfetti, ZigZag, Wave, DiagonalBrick, HorizontalBrick, Weave, Plaid, Divot, DottedGrid, DottedDiamond, Shingle, Trellis, Sphere, SmallGrid, SmallCheckerBoard, LargeCheckerBoard, OutlinedDiamond, SolidDiamond
	}

	public partial class GaugeGraphics
	{
		/// <summary>
		/// A hatch brush of the style in the two colours, or a solid brush of the first for None.
		/// </summary>
		internal static Brush GetRectangleBrush(GaugeHatchStyle style, Color foreColor, Color backColor)
		{
			// None gives a solid brush in foreColor and ignores backColor; each call returns a new
			// brush that the caller must dispose.
			if (style == GaugeHatchStyle.None)
				return new SolidBrush(foreColor);
			// Maps by member name, so every GaugeHatchStyle member except None needs a same-named
			// HatchStyle member, or Enum.Parse throws.
			return new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), style.ToString()), foreColor, backColor);
		}
	}
}
