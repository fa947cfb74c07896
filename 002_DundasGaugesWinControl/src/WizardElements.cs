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
		internal object parent;
		public CustomTickMark() { }
		internal CustomTickMark(object parent, MarkerStyle shape, float length, float width) { this.parent = parent; _shape = shape; _length = length; _width = width; }
		private Color _borderColor = Color.DimGray; public Color BorderColor { get { return _borderColor; } set { _borderColor = value; GaugeLocation.InvalidateParent(parent); } }
		private int _borderWidth = 1; public int BorderWidth { get { return _borderWidth; } set { _borderWidth = value; GaugeLocation.InvalidateParent(parent); } }
		private float _distanceFromScale = 0f; public float DistanceFromScale { get { return _distanceFromScale; } set { _distanceFromScale = value; GaugeLocation.InvalidateParent(parent); } }
		private bool _enableGradient = true; public bool EnableGradient { get { return _enableGradient; } set { _enableGradient = value; GaugeLocation.InvalidateParent(parent); } }
		private Color _fillColor = Color.WhiteSmoke; public Color FillColor { get { return _fillColor; } set { _fillColor = value; GaugeLocation.InvalidateParent(parent); } }
		private float _gradientDensity = 10f; public float GradientDensity { get { return _gradientDensity; } set { _gradientDensity = value; GaugeLocation.InvalidateParent(parent); } }
		private string _image = string.Empty; public string Image { get { return _image; } set { _image = value; GaugeLocation.InvalidateParent(parent); } }
		private Color _imageTransColor = Color.Empty; public Color ImageTransColor { get { return _imageTransColor; } set { _imageTransColor = value; GaugeLocation.InvalidateParent(parent); } }
		private float _length = 5f; public float Length { get { return _length; } set { _length = value; GaugeLocation.InvalidateParent(parent); } }
		private Placement _placement = Placement.Cross; public Placement Placement { get { return _placement; } set { _placement = value; GaugeLocation.InvalidateParent(parent); } }
		private MarkerStyle _shape = MarkerStyle.Rectangle; public MarkerStyle Shape { get { return _shape; } set { _shape = value; GaugeLocation.InvalidateParent(parent); } }
		private bool _visible = true; public bool Visible { get { return _visible; } set { _visible = value; GaugeLocation.InvalidateParent(parent); } }
		private float _width = 1f; public float Width { get { return _width; } set { _width = value; GaugeLocation.InvalidateParent(parent); } }
	}

	public partial class TickMark : CustomTickMark
	{
		public TickMark() { }
		internal TickMark(object parent, MarkerStyle shape, float length, float width, double interval) : base(parent, shape, length, width) { _interval = interval; }
		private double _interval = double.NaN; public double Interval { get { return _interval; } set { _interval = value; GaugeLocation.InvalidateParent(parent); } }
		private double _intervalOffset = double.NaN; public double IntervalOffset { get { return _intervalOffset; } set { _intervalOffset = value; GaugeLocation.InvalidateParent(parent); } }
	}

	public partial class CircularMajorTickMark : TickMark
	{
		public CircularMajorTickMark() { }
		internal CircularMajorTickMark(object parent) : base(parent, MarkerStyle.Trapezoid, 14f, 5f, double.NaN) { }
	}

	public partial class CircularMinorTickMark : TickMark
	{
		public CircularMinorTickMark() { }
		internal CircularMinorTickMark(object parent) : base(parent, MarkerStyle.Rectangle, 8f, 3f, double.NaN) { }
	}

	public partial class LinearMajorTickMark : TickMark
	{
		public LinearMajorTickMark() { }
		internal LinearMajorTickMark(object parent) : base(parent, MarkerStyle.Rectangle, 15f, 4f, double.NaN) { }
	}

	public partial class LinearMinorTickMark : TickMark
	{
		public LinearMinorTickMark() { }
		internal LinearMinorTickMark(object parent) : base(parent, MarkerStyle.Rectangle, 9f, 3f, double.NaN) { }
	}

	public partial class PinMajorTickMark : CustomTickMark
	{
		public PinMajorTickMark() { }
		internal PinMajorTickMark(object parent) : base(parent, MarkerStyle.Circle, 6f, 6f) { }
	}

	public partial class LinearLabelStyle
	{
		internal object parent;
		public LinearLabelStyle() { }
		internal LinearLabelStyle(object parent) { this.parent = parent; }
		private float _distanceFromScale = 2f; public float DistanceFromScale { get { return _distanceFromScale; } set { _distanceFromScale = value; GaugeLocation.InvalidateParent(parent); } }
		private Font _font = new Font("Microsoft Sans Serif", 14F); public Font Font { get { return _font; } set { _font = value; GaugeLocation.InvalidateParent(parent); } }
		private float _fontAngle = 0f; public float FontAngle { get { return _fontAngle; } set { _fontAngle = value; GaugeLocation.InvalidateParent(parent); } }
		private FontUnit _fontUnit = FontUnit.Percent; public FontUnit FontUnit { get { return _fontUnit; } set { _fontUnit = value; GaugeLocation.InvalidateParent(parent); } }
		private string _formatString = string.Empty; [Editor(typeof(LabelFormatEditor), typeof(System.Drawing.Design.UITypeEditor))] public string FormatString { get { return _formatString; } set { _formatString = value; GaugeLocation.InvalidateParent(parent); } }
		private double _interval = double.NaN; public double Interval { get { return _interval; } set { _interval = value; GaugeLocation.InvalidateParent(parent); } }
		private double _intervalOffset = double.NaN; public double IntervalOffset { get { return _intervalOffset; } set { _intervalOffset = value; GaugeLocation.InvalidateParent(parent); } }
		private Placement _placement = Placement.Inside; public Placement Placement { get { return _placement; } set { _placement = value; GaugeLocation.InvalidateParent(parent); } }
		private bool _showEndLabels = true; public bool ShowEndLabels { get { return _showEndLabels; } set { _showEndLabels = value; GaugeLocation.InvalidateParent(parent); } }
		private Color _textColor = Color.Black; public Color TextColor { get { return _textColor; } set { _textColor = value; GaugeLocation.InvalidateParent(parent); } }
		private bool _visible = true; public bool Visible { get { return _visible; } set { _visible = value; GaugeLocation.InvalidateParent(parent); } }
	}

	public partial class CircularLabelStyle : LinearLabelStyle
	{
		public CircularLabelStyle() { }
		internal CircularLabelStyle(object parent) : base(parent) { }
		private bool _allowUpsideDown = false; public bool AllowUpsideDown { get { return _allowUpsideDown; } set { _allowUpsideDown = value; GaugeLocation.InvalidateParent(parent); } }
		private bool _rotateLabels = true; public bool RotateLabels { get { return _rotateLabels; } set { _rotateLabels = value; GaugeLocation.InvalidateParent(parent); } }
	}

	public partial class LinearPinLabel
	{
		internal object parent;
		public LinearPinLabel() { }
		internal LinearPinLabel(object parent) { this.parent = parent; }
		private float _distanceFromScale = 0f; public float DistanceFromScale { get { return _distanceFromScale; } set { _distanceFromScale = value; GaugeLocation.InvalidateParent(parent); } }
		private Font _font = new Font("Microsoft Sans Serif", 12F); public Font Font { get { return _font; } set { _font = value; GaugeLocation.InvalidateParent(parent); } }
		private float _fontAngle = 0f; public float FontAngle { get { return _fontAngle; } set { _fontAngle = value; GaugeLocation.InvalidateParent(parent); } }
		private FontUnit _fontUnit = FontUnit.Percent; public FontUnit FontUnit { get { return _fontUnit; } set { _fontUnit = value; GaugeLocation.InvalidateParent(parent); } }
		private Placement _placement = Placement.Inside; public Placement Placement { get { return _placement; } set { _placement = value; GaugeLocation.InvalidateParent(parent); } }
		private string _text = string.Empty; public string Text { get { return _text; } set { _text = value; GaugeLocation.InvalidateParent(parent); } }
		private Color _textColor = Color.Black; public Color TextColor { get { return _textColor; } set { _textColor = value; GaugeLocation.InvalidateParent(parent); } }
	}

	public partial class CircularPinLabel
	{
		private bool _allowUpsideDown = false; public bool AllowUpsideDown { get { return _allowUpsideDown; } set { _allowUpsideDown = value; GaugeLocation.InvalidateParent(Parent); } }
		private bool _rotateLabel = false; public bool RotateLabel { get { return _rotateLabel; } set { _rotateLabel = value; GaugeLocation.InvalidateParent(Parent); } }
	}

	public partial class CustomLabel : NamedElement
	{
		public CustomLabel() { _tickMarkStyle = new CustomTickMark(this, MarkerStyle.Trapezoid, 10f, 6f); }
		private bool _allowUpsideDown = false; public bool AllowUpsideDown { get { return _allowUpsideDown; } set { _allowUpsideDown = value; Invalidate(); } }
		private float _distanceFromScale = 2f; public float DistanceFromScale { get { return _distanceFromScale; } set { _distanceFromScale = value; Invalidate(); } }
		private Font _font = new Font("Microsoft Sans Serif", 14F); public Font Font { get { return _font; } set { _font = value; Invalidate(); } }
		private float _fontAngle = 0f; public float FontAngle { get { return _fontAngle; } set { _fontAngle = value; Invalidate(); } }
		private FontUnit _fontUnit = FontUnit.Percent; public FontUnit FontUnit { get { return _fontUnit; } set { _fontUnit = value; Invalidate(); } }
		private Placement _placement = Placement.Inside; public Placement Placement { get { return _placement; } set { _placement = value; Invalidate(); } }
		private bool _rotateLabel = false; public bool RotateLabel { get { return _rotateLabel; } set { _rotateLabel = value; Invalidate(); } }
		private string _text = string.Empty; public string Text { get { return _text; } set { _text = value; Invalidate(); } }
		private Color _textColor = Color.Black; public Color TextColor { get { return _textColor; } set { _textColor = value; Invalidate(); } }
		private CustomTickMark _tickMarkStyle = default(CustomTickMark); public CustomTickMark TickMarkStyle { get { return _tickMarkStyle; } set { _tickMarkStyle = value; Invalidate(); } }
		private double _value = 0d; public double Value { get { return _value; } set { _value = value; Invalidate(); } }
		private bool _visible = true; public bool Visible { get { return _visible; } set { _visible = value; Invalidate(); } }
	}

	public partial class Knob : PointerBase
	{
		public Knob() { PointerProperties = new ValueLink(this); }
		private Color _capFillColor = Color.Gainsboro; public Color CapFillColor { get { return _capFillColor; } set { _capFillColor = value; Invalidate(); } }
		private Color _capFillGradientEndColor = Color.DimGray; public Color CapFillGradientEndColor { get { return _capFillGradientEndColor; } set { _capFillGradientEndColor = value; Invalidate(); } }
		private GradientType _capFillGradientType = GradientType.DiagonalLeft; public GradientType CapFillGradientType { get { return _capFillGradientType; } set { _capFillGradientType = value; Invalidate(); } }
		private GaugeHatchStyle _capFillHatchStyle = default(GaugeHatchStyle); public GaugeHatchStyle CapFillHatchStyle { get { return _capFillHatchStyle; } set { _capFillHatchStyle = value; Invalidate(); } }
		private string _capImage = string.Empty; public string CapImage { get { return _capImage; } set { _capImage = value; Invalidate(); } }
		private Point _capImageOrigin = Point.Empty; public Point CapImageOrigin { get { return _capImageOrigin; } set { _capImageOrigin = value; Invalidate(); } }
		private Color _capImageTransColor = Color.Empty; public Color CapImageTransColor { get { return _capImageTransColor; } set { _capImageTransColor = value; Invalidate(); } }
		private bool _capReflection = false; public bool CapReflection { get { return _capReflection; } set { _capReflection = value; Invalidate(); } }
		private bool _capRotateGradient = false; public bool CapRotateGradient { get { return _capRotateGradient; } set { _capRotateGradient = value; Invalidate(); } }
		private float _capShadowOffset = 2f; public float CapShadowOffset { get { return _capShadowOffset; } set { _capShadowOffset = value; Invalidate(); } }
		private bool _capVisible = true; public bool CapVisible { get { return _capVisible; } set { _capVisible = value; Invalidate(); } }
		private float _capWidth = 70f; public float CapWidth { get { return _capWidth; } set { _capWidth = value; Invalidate(); } }
		private Color _markerFillColor = Color.DimGray; public Color MarkerFillColor { get { return _markerFillColor; } set { _markerFillColor = value; Invalidate(); } }
		private Color _markerFillGradientEndColor = Color.White; public Color MarkerFillGradientEndColor { get { return _markerFillGradientEndColor; } set { _markerFillGradientEndColor = value; Invalidate(); } }
		private GradientType _markerFillGradientType = default(GradientType); public GradientType MarkerFillGradientType { get { return _markerFillGradientType; } set { _markerFillGradientType = value; Invalidate(); } }
		private GaugeHatchStyle _markerFillHatchStyle = default(GaugeHatchStyle); public GaugeHatchStyle MarkerFillHatchStyle { get { return _markerFillHatchStyle; } set { _markerFillHatchStyle = value; Invalidate(); } }
		private float _markerPosition = 36f; public float MarkerPosition { get { return _markerPosition; } set { _markerPosition = value; Invalidate(); } }
		private bool _markerRotateGradient = false; public bool MarkerRotateGradient { get { return _markerRotateGradient; } set { _markerRotateGradient = value; Invalidate(); } }
		private float _markerWidth = 8f; public float MarkerWidth { get { return _markerWidth; } set { _markerWidth = value; Invalidate(); } }
		private bool _rotateGradient = false; public bool RotateGradient { get { return _rotateGradient; } set { _rotateGradient = value; Invalidate(); } }
		private KnobStyle _style = default(KnobStyle); public KnobStyle Style { get { return _style; } set { _style = value; Invalidate(); } }
		private ValueLink _pointerProperties = default(ValueLink); public ValueLink PointerProperties { get { return _pointerProperties; } set { _pointerProperties = value; Invalidate(); } }
	}

	public partial class CalculatedValue : ValueBase
	{
		/// <summary>
		/// The collection that holds this value and the input value that owns it.
		/// </summary>
		internal NamedCollection OwnerCollection { get { return Collection; } }
		internal NamedElement ParentElement { get { return Collection != null ? Collection.Parent : null; } }
		private string _baseValueName = string.Empty; public string BaseValueName { get { return _baseValueName; } set { _baseValueName = value; Invalidate(); } }
		private long _period = 10; public long Period { get { return _period; } set { _period = value; Invalidate(); } }
		private DurationType _periodType = DurationType.Seconds; public DurationType PeriodType { get { return _periodType; } set { _periodType = value; Invalidate(); } }
		private double _refreshRate = 1d; public double RefreshRate { get { return _refreshRate; } set { _refreshRate = value; Invalidate(); } }
		private PeriodType _refreshRateType = Dundas.Gauges.WinControl.PeriodType.Seconds; public PeriodType RefreshRateType { get { return _refreshRateType; } set { _refreshRateType = value; Invalidate(); } }
	}

	public partial class CalculatedValueIntegral : CalculatedValue
	{
		private double _integralBase = 0d; public double IntegralBase { get { return _integralBase; } set { _integralBase = value; Invalidate(); } }
		private double _integralInterval = 1d; public double IntegralInterval { get { return _integralInterval; } set { _integralInterval = value; Invalidate(); } }
		private PeriodType _integralIntervalType = Dundas.Gauges.WinControl.PeriodType.Seconds; public PeriodType IntegralIntervalType { get { return _integralIntervalType; } set { _integralIntervalType = value; Invalidate(); } }
	}

	public partial class CalculatedValueLinear : CalculatedValue
	{
		private double _adder = 0d; public double Adder { get { return _adder; } set { _adder = value; Invalidate(); } }
		private double _multiplier = 1d; public double Multiplier { get { return _multiplier; } set { _multiplier = value; Invalidate(); } }
	}

	public partial class CalculatedValueRateOfChange : CalculatedValue
	{
		private double _rateOfChangePeriod = 1d; public double RateOfChangePeriod { get { return _rateOfChangePeriod; } set { _rateOfChangePeriod = value; Invalidate(); } }
		private PeriodType _rateOfChangePeriodType = Dundas.Gauges.WinControl.PeriodType.Seconds; public PeriodType RateOfChangePeriodType { get { return _rateOfChangePeriodType; } set { _rateOfChangePeriodType = value; Invalidate(); } }
	}

	public partial class NumericRange : NamedElement
	{
		private Color _decimalColor = Color.LightSalmon; public Color DecimalColor { get { return _decimalColor; } set { _decimalColor = value; Invalidate(); } }
		private Color _digitColor = Color.OrangeRed; public Color DigitColor { get { return _digitColor; } set { _digitColor = value; Invalidate(); } }
		private double _endValue = 100d; public double EndValue { get { return _endValue; } set { _endValue = value; Invalidate(); } }
		private double _inRangeTimeout = 0d; public double InRangeTimeout { get { return _inRangeTimeout; } set { _inRangeTimeout = value; Invalidate(); } }
		private PeriodType _inRangeTimeoutType = Dundas.Gauges.WinControl.PeriodType.Seconds; public PeriodType InRangeTimeoutType { get { return _inRangeTimeoutType; } set { _inRangeTimeoutType = value; Invalidate(); } }
		private double _startValue = 70d; public double StartValue { get { return _startValue; } set { _startValue = value; Invalidate(); } }
	}

	/// <summary>
	/// Finds the value an element is bound to: ValueSource names an input value ("Speed") or one
	/// of its calculated values ("Speed.Avg") in the container's Values.
	/// </summary>
	public class ValueLink
	{
		private NamedElement owner;

		internal ValueLink(NamedElement owner)
		{
			this.owner = owner;
		}

		internal IValueProvider GetProvider()
		{
			System.Reflection.PropertyInfo source = owner.GetType().GetProperty("ValueSource");
			string name = source != null ? (string)source.GetValue(owner, null) : null;
			GaugeCore core = owner.GetGaugeCore();
			if (string.IsNullOrEmpty(name) || core == null)
				return null;
			string[] parts = name.Split('.');
			InputValue input = (InputValue)core.Values.GetByName(parts[0]);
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

		public Knob this[object obj]
		{
			get { return (Knob)(obj is string ? GetByName((string)obj) : List[(int)obj]); }
			set { if (obj is string) SetByName((string)obj, value); else List[(int)obj] = value; }
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "Knob{0}";
		}
	}

	public partial class CircularGauge
	{
		private KnobCollection knobs;

		[Category("Gauge Elements"), Description("The knobs of the gauge.")]
		public KnobCollection Knobs
		{
			get { if (knobs == null) knobs = new KnobCollection(this, null); return knobs; }
		}
	}

	/// <summary>
	/// The calculated values of an input value, by name or by index.
	/// </summary>
	public partial class CalculatedValueCollection : NamedCollection
	{
		internal CalculatedValueCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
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
			get { return (CalculatedValue)(obj is string ? GetByName((string)obj) : List[(int)obj]); }
			set { if (obj is string) SetByName((string)obj, value); else List[(int)obj] = value; }
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "CalculatedValue{0}";
		}
	}

	/// <summary>
	/// The coloured value ranges of a numeric indicator.
	/// </summary>
	public partial class NumericRangeCollection : NamedCollection
	{
		internal NumericRangeCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(NumericRange);
		}

		public int Add(NumericRange value)
		{
			return List.Add(value);
		}

		public NumericRange this[object obj]
		{
			get { return (NumericRange)(obj is string ? GetByName((string)obj) : List[(int)obj]); }
			set { if (obj is string) SetByName((string)obj, value); else List[(int)obj] = value; }
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "Range{0}";
		}
	}

	/// <summary>
	/// A pin of a linear scale, with its label.
	/// </summary>
	public partial class LinearSpecialPosition : SpecialPosition
	{
		private LinearPinLabel labelStyle;

		public LinearSpecialPosition() : this(null)
		{
		}

		public LinearSpecialPosition(object parent) : base(parent)
		{
			labelStyle = new LinearPinLabel(this);
		}

		public LinearPinLabel LabelStyle
		{
			get { return labelStyle; }
			set { labelStyle = value; labelStyle.parent = this; Invalidate(); }
		}
	}

	public partial class SpecialPosition
	{
		private float location = 0f;
		private float length = 6f;
		private float width = 6f;

		[DefaultValue(0f), Description("Where the pin stands, in degrees (circular) or percent (linear) beyond the scale's end.")]
		public float Location
		{
			get { return location; }
			set { location = value; Invalidate(); }
		}

		[DefaultValue(6f), Description("The length of the pin, in percent.")]
		public float Length
		{
			get { return length; }
			set { length = value; Invalidate(); }
		}

		[DefaultValue(6f), Description("The width of the pin, in percent.")]
		public float Width
		{
			get { return width; }
			set { width = value; Invalidate(); }
		}
	}

	public class CalculatedValueAverage : CalculatedValue
	{
	}

	public class CalculatedValueMin : CalculatedValue
	{
	}

	public class CalculatedValueMax : CalculatedValue
	{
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
			if (style == GaugeHatchStyle.None)
				return new SolidBrush(foreColor);
			return new System.Drawing.Drawing2D.HatchBrush((System.Drawing.Drawing2D.HatchStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), style.ToString()), foreColor, backColor);
		}
	}
}
