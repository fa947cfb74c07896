/*
 * Maps each serializable property name to a fixed integer code. Every member carries an explicit
 * value, and the members are listed alphabetically by name rather than by value. The codes are
 * spread across negative and positive numbers. Although the underlying type is int, every listed
 * code lies between -32768 and 32767.
 */
namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Because each value is explicit, adding, removing or reordering members never shifts the
	/// codes of the others; only editing a number changes a code. Casting works both ways:
	/// (int)SerializableProperties.Name gives 21666, and (SerializableProperties)21666 gives Name.
	/// </summary>
	internal enum SerializableProperties : int
	{
		/// <summary>
		/// C# accepts two members with the same value, so a new code must be checked against every
		/// existing one; if two members clash, ToString on that number returns only one of the two
		/// names.
		/// </summary>
		Adder = -10605, AllowUpsideDown = 22000, Angle = 11492, 
		AntiAliasing = -5375, AutoLayout = 16944, BackColor = 10803, 
		BackFrame = 6227, BackGradientEndColor = 11770, BackGradientType = -1520, 
		BackHatchStyle = 32495, BackShadowOffset = -5179, BarStart = 16212, 
		BaseValueName = -29156, BorderColor = -9324, BorderStyle = -11234, 
		BorderWidth = -21969, BuildNumber = 3984, CalculatedValues = 12605, 
		CapFillColor = 26757, CapFillGradientEndColor = -26868, CapFillGradientType = 8998, 
		CapFillHatchStyle = -3431, CapImage = -23248, CapImageOrigin = -26812, 
		CapImageTransColor = -13193, CapOnTop = -7459, CapReflection = 8784, 
		CapRotateGradient = 24360, CapShadowOffset = 3900, CapVisible = 9977, 
		CapWidth = -3055, CircularGauges = 12118, ClipContent = 15642, 
		ClipImage = -28236, ControlType = 4794, Cursor = 8143, 
		CustomLabels = -19421, DampeningEnabled = 25587, DampeningSweepTime = -16073, 
		DataMember = 23717, DateFieldMember = 7395, DecimalColor = -365, 
		Decimals = -6179, DigitColor = -14737, Digits = -10463, 
		DistanceFromScale = 28968, Enable = 2692, EnableGradient = 24674, 
		EndMargin = -4684, EndValue = -15775, EndWidth = 20684, 
		FillColor = 15703, FillGradientEndColor = 11038, FillGradientType = 30516, 
		FillHatchStyle = -2933, Font = 11350, FontAngle = -6057, 
		FontUnit = 22032, FormatString = -14061, FrameColor = -891, 
		FrameGradientEndColor = -21748, FrameGradientType = 14118, FrameHatchStyle = 1689, 
		FrameWidth = -16514, GaugeCore = -7025, GlassEffect = -1256, 
		GradientDensity = -11045, Height = 22522, History = 16391, 
		HistoryDepth = -3638, HistoryDepthType = -28910, Image = -24478, 
		ImageOrigin = -12522, Images = -21263, ImageTransColor = 17445, 
		ImageTransparency = 1418, InRangeBarPointerColor = -5750, InRangeLabelColor = -31066, 
		InRangeTickMarkColor = -3136, InRangeTimeout = 31078, InRangeTimeoutType = 21822, 
		IntegralBase = -32098, IntegralInterval = 15860, IntegralIntervalType = -30548, 
		Interactive = -9235, Interval = -4518, IntervalOffset = -20905, 
		Knobs = -24770, Labels = -11440, LabelStyle = -16620, 
		LedDimColor = -21259, Length = -21543, LinearGauges = 12634, 
		Location = -12136, Logarithmic = -4384, LogarithmicBase = 23829, 
		MajorTickMark = 23934, MarkerFillColor = 32597, MarkerFillGradientEndColor = 9820, 
		MarkerFillGradientType = 630, MarkerFillHatchStyle = -14647, MarkerLength = 3867, 
		MarkerPosition = 12766, MarkerRotateGradient = 22392, MarkerStyle = -2768, 
		/// <summary>
		/// A cast from an int that no member holds, such as (SerializableProperties)0, still
		/// succeeds. It yields an unnamed value whose ToString is the number itself, and
		/// Enum.IsDefined reports false for it; default(SerializableProperties) is that same 0.
		/// </summary>
		MarkerWidth = -319, Maximum = -4275, MaximumPin = -3366, 
		Minimum = 32339, MinimumPin = 1540, MinorTickMark = 20082, 
		Multiplier = 21166, Name = 21666, NamedImages = 9362, 
		NeedleStyle = 19889, NumericIndicators = -3812, OffString = -7201, 
		Orientation = 20339, OutOfRangeString = 8200, Parent = -10983, 
		Period = -23456, PeriodType = -20424, PivotPoint = -29763, 
		Placement = -26260, Pointers = 31085, Position = -15076, 
		Radius = -28227, Ranges = 1513, RateOfChangePeriod = 8365, 
		RateOfChangePeriodType = -13451, RealTimeDataInterval = -6523, RefreshRate = -16838, 
		RefreshRateType = -17694, ResizeMode = -9068, Reversed = 3681, 
		RightToLeft = 9733, RotateGradient = -11718, RotateLabel = -17574, 
		RotateLabels = 9929, ScaleName = 14842, Scales = 31918, 
		Selected = 25388, SelectionBorderColor = 1364, SelectionMarkerColor = -13446, 
		SeparatorColor = 32677, SeparatorWidth = 286, ShadowIntensity = -30836, 
		ShadowOffset = -9810, Shape = 17962, ShowDecimalPoint = -24223, 
		ShowEndLabels = -20452, ShowLeadingZeros = -3845, ShowSign = 19861, 
		Size = -23200, SnappingEnabled = -9124, SnappingInterval = 18118, 
		StartAngle = -7100, StartMargin = 5179, StartValue = -3314, 
		StartWidth = 9123, StateIndicators = -16032, States = -2527, 
		Style = 21298, SweepAngle = -14384, Text = -12200, 
		TextAlignment = 18247, TextAntiAliasingQuality = -17295, TextColor = 6853, TextShadowOffset = -15949, 
		ThermometerBackColor = -30735, ThermometerBackGradientEndColor = 23416, ThermometerBackGradientType = -26478, 
		ThermometerBackHatchStyle = -7571, ThermometerBulbOffset = -18925, ThermometerBulbSize = 32571, 
		ThermometerStyle = -24464, TickMarksOnTop = -25252, TickMarkStyle = -3278, 
		TimeStamp = 23947, ToolTip = -8528, TopImage = -24631, 
		/// <summary>
		/// TriggerDelay is 21000 and TriggerDelayType is -16816, so paired properties get unrelated
		/// codes and neither can be worked out from the other.
		/// </summary>
		TopImageTransColor = -22066, Transparency = -10643, TriggerDelay = 21000,
		TriggerDelayType = -16816, Type = -24483, Value = -5458, 
		ValueFieldMember = -13124, ValueLimit = 23803, Values = 16445, 
		ValueSource = -15597, Visible = 28075, Width = 23747, 
		/// <summary>
		/// Codes can sit next to each other, as X is -18947 and Y is -18948, so how close two
		/// numbers are says nothing about the properties.
		/// </summary>
		X = -18947, Y = -18948, ZOrder = 20977,
	}
}
