/*
 * Gives NumericIndicator, StateIndicator, State, GaugeLabel and GaugeImage their style and
 * behaviour properties, most of them backed by a private field. Those fields start at Color.Empty,
 * an empty string, 0, the enum's zero value or a new 8.25 Microsoft Sans Serif font. Setters store
 * the value and then call Invalidate, so the repaint request follows the new value; ValueSource
 * calls ShowSourceValue instead. Both indicators create their ValueLink on first use, bound to
 * themselves, and State gains ParentElement, found through the collection it currently belongs to.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class NumericIndicator
	{
		/// <summary>
		/// The setter does not compare against the current value, so assigning the same colour
		/// again still requests a repaint.
		/// </summary>
		private Color _backGradientEndColor = Color.Empty;
		public Color BackGradientEndColor
		{
			get
			{
				return _backGradientEndColor;
			}
			set
			{
				_backGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _backGradientType = default(GradientType);
		public GradientType BackGradientType
		{
			get
			{
				return _backGradientType;
			}
			set
			{
				_backGradientType = value;
				Invalidate();
			}
		}

		private GaugeHatchStyle _backHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle BackHatchStyle
		{
			get
			{
				return _backHatchStyle;
			}
			set
			{
				_backHatchStyle = value;
				Invalidate();
			}
		}

		private Color _borderColor = Color.Empty;
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
				Invalidate();
			}
		}

		private GaugeDashStyle _borderStyle = default(GaugeDashStyle);
		public GaugeDashStyle BorderStyle
		{
			get
			{
				return _borderStyle;
			}
			set
			{
				_borderStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Stored as any int; zero, negative or large widths are kept as given.
		/// </summary>
		private int _borderWidth = 0;
		public int BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				_borderWidth = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The dampening flag and sweep time are separate fields and neither setter touches the
		/// other; turning dampening on keeps whatever sweep time was set, 0 by default.
		/// </summary>
		private bool _dampeningEnabled = false;
		public bool DampeningEnabled
		{
			get
			{
				return _dampeningEnabled;
			}
			set
			{
				_dampeningEnabled = value;
				Invalidate();
			}
		}

		private double _dampeningSweepTime = 0d;
		public double DampeningSweepTime
		{
			get
			{
				return _dampeningSweepTime;
			}
			set
			{
				_dampeningSweepTime = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The initializer gives each indicator its own Font object, sized 8.25 in the
		/// constructor's default unit of points. FontUnit below is a separate value that is never
		/// applied to this font here.
		/// </summary>
		private Font _font = new Font("Microsoft Sans Serif", 8.25F);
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

		private FontUnit _fontUnit = default(FontUnit);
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

		private string _formatString = string.Empty;
		/// <summary>
		/// The Editor attribute makes the property grid open LabelFormatEditor, a UITypeEditor, to
		/// edit this string; the setter itself accepts any text, including an empty one.
		/// </summary>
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
				Invalidate();
			}
		}

		/// <summary>
		/// Maximum and Minimum both start at 0 and are set one at a time; neither setter compares
		/// against the other.
		/// </summary>
		private double _maximum = 0d;
		public double Maximum
		{
			get
			{
				return _maximum;
			}
			set
			{
				_maximum = value;
				Invalidate();
			}
		}

		private double _minimum = 0d;
		public double Minimum
		{
			get
			{
				return _minimum;
			}
			set
			{
				_minimum = value;
				Invalidate();
			}
		}

		private double _multiplier = 0d;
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

		private float _refreshRate = 0f;
		public float RefreshRate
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

		private float _shadowOffset = 0f;
		public float ShadowOffset
		{
			get
			{
				return _shadowOffset;
			}
			set
			{
				_shadowOffset = value;
				Invalidate();
			}
		}

		private bool _showDecimalPoint = false;
		public bool ShowDecimalPoint
		{
			get
			{
				return _showDecimalPoint;
			}
			set
			{
				_showDecimalPoint = value;
				Invalidate();
			}
		}

		/// <summary>
		/// SnappingEnabled and SnappingInterval are independent, like the dampening pair; an
		/// interval of 0, the default, is accepted.
		/// </summary>
		private bool _snappingEnabled = false;
		public bool SnappingEnabled
		{
			get
			{
				return _snappingEnabled;
			}
			set
			{
				_snappingEnabled = value;
				Invalidate();
			}
		}

		private double _snappingInterval = 0d;
		public double SnappingInterval
		{
			get
			{
				return _snappingInterval;
			}
			set
			{
				_snappingInterval = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Created on first read as a ValueLink bound to this indicator, then reused. The setter
		/// can replace it, and assigning null makes the next read build a fresh one.
		/// </summary>
		private ValueLink _valueLinkSupport;
		internal ValueLink ValueLinkSupport
		{
			get
			{
				if (_valueLinkSupport == null)
					_valueLinkSupport = new ValueLink(this);
				return _valueLinkSupport;
			}
			set
			{
				_valueLinkSupport = value;
				Invalidate();
			}
		}

		private string _valueSource = string.Empty;
		public string ValueSource
		{
			get
			{
				return _valueSource;
			}
			set
			{
				_valueSource = value;
				// The name is stored before ShowSourceValue runs, so that call works on the new
				// source; this setter makes no Invalidate call of its own.
				ShowSourceValue();
			}
		}

	}

	public partial class StateIndicator
	{
		/// <summary>
		/// There is no setter here, unlike NumericIndicator's, so the link is made on first read
		/// and can only be replaced from inside the class.
		/// </summary>
		private ValueLink _valueLinkSupport;
		internal ValueLink ValueLinkSupport
		{
			get
			{
				if (_valueLinkSupport == null)
					_valueLinkSupport = new ValueLink(this);
				return _valueLinkSupport;
			}
		}

		/// <summary>
		/// Kept as a float with no normalisation, so 450 stays 450 rather than becoming 90.
		/// </summary>
		private float _angle = 0f;
		public float Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				_angle = value;
				Invalidate();
			}
		}

		private Color _borderColor = Color.Empty;
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
				Invalidate();
			}
		}

		private GaugeDashStyle _borderStyle = default(GaugeDashStyle);
		public GaugeDashStyle BorderStyle
		{
			get
			{
				return _borderStyle;
			}
			set
			{
				_borderStyle = value;
				Invalidate();
			}
		}

		private int _borderWidth = 0;
		public int BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				_borderWidth = value;
				Invalidate();
			}
		}

		private Color _fillColor = Color.Empty;
		public Color FillColor
		{
			get
			{
				return _fillColor;
			}
			set
			{
				_fillColor = value;
				Invalidate();
			}
		}

		private Color _fillGradientEndColor = Color.Empty;
		public Color FillGradientEndColor
		{
			get
			{
				return _fillGradientEndColor;
			}
			set
			{
				_fillGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _fillGradientType = default(GradientType);
		public GradientType FillGradientType
		{
			get
			{
				return _fillGradientType;
			}
			set
			{
				_fillGradientType = value;
				Invalidate();
			}
		}

		private GaugeHatchStyle _fillHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle FillHatchStyle
		{
			get
			{
				return _fillHatchStyle;
			}
			set
			{
				_fillHatchStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// As in NumericIndicator, each instance gets a fresh Font; the Font and FontUnit
		/// properties are stored apart.
		/// </summary>
		private Font _font = new Font("Microsoft Sans Serif", 8.25F);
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

		private FontUnit _fontUnit = default(FontUnit);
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
				Invalidate();
			}
		}

		private float _shadowOffset = 0f;
		public float ShadowOffset
		{
			get
			{
				return _shadowOffset;
			}
			set
			{
				_shadowOffset = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The setter passes the value through unchanged, so null is kept as null, not turned into
		/// an empty string.
		/// </summary>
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

		private string _valueSource = string.Empty;
		public string ValueSource
		{
			get
			{
				return _valueSource;
			}
			set
			{
				_valueSource = value;
				// Same order as NumericIndicator.ValueSource: the name is stored first, then
				// ShowSourceValue runs.
				ShowSourceValue();
			}
		}

	}

	public partial class State
	{
		/// <summary>
		/// A State carries its own border, fill and font settings, and each setter requests a
		/// repaint through the State's own Invalidate.
		/// </summary>
		private Color _borderColor = Color.Empty;
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
				Invalidate();
			}
		}

		private GaugeDashStyle _borderStyle = default(GaugeDashStyle);
		public GaugeDashStyle BorderStyle
		{
			get
			{
				return _borderStyle;
			}
			set
			{
				_borderStyle = value;
				Invalidate();
			}
		}

		private int _borderWidth = 0;
		public int BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				_borderWidth = value;
				Invalidate();
			}
		}

		private Color _fillGradientEndColor = Color.Empty;
		public Color FillGradientEndColor
		{
			get
			{
				return _fillGradientEndColor;
			}
			set
			{
				_fillGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _fillGradientType = default(GradientType);
		public GradientType FillGradientType
		{
			get
			{
				return _fillGradientType;
			}
			set
			{
				_fillGradientType = value;
				Invalidate();
			}
		}

		private GaugeHatchStyle _fillHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle FillHatchStyle
		{
			get
			{
				return _fillHatchStyle;
			}
			set
			{
				_fillHatchStyle = value;
				Invalidate();
			}
		}

		private Font _font = new Font("Microsoft Sans Serif", 8.25F);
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

		/// <summary>
		/// The element that owns the collection holding this state. Collection is set when the
		/// state is inserted and cleared when it is removed, replaced or the collection is cleared,
		/// so this is null then, and also when the collection was built with no parent.
		/// </summary>
		internal NamedElement ParentElement
		{
			get
			{
				return Collection != null ? Collection.Parent : null;
			}
		}
	}

	public partial class GaugeLabel
	{
		private float _angle = 0f;
		public float Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				_angle = value;
				Invalidate();
			}
		}

		private Color _backGradientEndColor = Color.Empty;
		public Color BackGradientEndColor
		{
			get
			{
				return _backGradientEndColor;
			}
			set
			{
				_backGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _backGradientType = default(GradientType);
		public GradientType BackGradientType
		{
			get
			{
				return _backGradientType;
			}
			set
			{
				_backGradientType = value;
				Invalidate();
			}
		}

		private GaugeHatchStyle _backHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle BackHatchStyle
		{
			get
			{
				return _backHatchStyle;
			}
			set
			{
				_backHatchStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// BackShadowOffset and TextShadowOffset are separate int offsets for the background and
		/// the text, while the other elements here keep ShadowOffset as a float.
		/// </summary>
		private int _backShadowOffset = 0;
		public int BackShadowOffset
		{
			get
			{
				return _backShadowOffset;
			}
			set
			{
				_backShadowOffset = value;
				Invalidate();
			}
		}

		private Color _borderColor = Color.Empty;
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
				Invalidate();
			}
		}

		private GaugeDashStyle _borderStyle = default(GaugeDashStyle);
		public GaugeDashStyle BorderStyle
		{
			get
			{
				return _borderStyle;
			}
			set
			{
				_borderStyle = value;
				Invalidate();
			}
		}

		private int _borderWidth = 0;
		public int BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				_borderWidth = value;
				Invalidate();
			}
		}

		private FontUnit _fontUnit = default(FontUnit);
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

		private ContentAlignment _textAlignment = default(ContentAlignment);
		public ContentAlignment TextAlignment
		{
			get
			{
				return _textAlignment;
			}
			set
			{
				_textAlignment = value;
				Invalidate();
			}
		}

		private int _textShadowOffset = 0;
		public int TextShadowOffset
		{
			get
			{
				return _textShadowOffset;
			}
			set
			{
				_textShadowOffset = value;
				Invalidate();
			}
		}

	}

	public partial class GaugeImage
	{
		/// <summary>
		/// GaugeImage adds only Angle and ShadowOffset here, both floats starting at 0 and stored
		/// without range checks.
		/// </summary>
		private float _angle = 0f;
		public float Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				_angle = value;
				Invalidate();
			}
		}

		private float _shadowOffset = 0f;
		public float ShadowOffset
		{
			get
			{
				return _shadowOffset;
			}
			set
			{
				_shadowOffset = value;
				Invalidate();
			}
		}

	}
}
