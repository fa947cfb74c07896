/*
 * Holds the appearance and behavior settings of pointers. The shared ones are on PointerBase;
 * needle, cap, thermometer and placement settings are on CircularPointer and LinearPointer. Each
 * setting is a backing field whose setter stores the value without any check or comparison and
 * then calls Invalidate, so even assigning the current value asks for a redraw. ValueSource is the
 * one setter that calls ShowSourceValue instead. ShowSourceValue asks ValueBinding for a provider
 * and, when there is one, copies its value into Value before invalidating. ValueBinding builds its
 * ValueLink on first read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class PointerBase
	{
		/// <summary>
		/// default(BarStart) is the enum's zero member. The same holds for every enum-typed field
		/// in this file, so an unset enum setting starts at whichever member is numbered 0.
		/// </summary>
		private BarStart _barStart = default(BarStart);
		public BarStart BarStart
		{
			get
			{
				return _barStart;
			}
			set
			{
				_barStart = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Color.Empty stands for "no color set", which is distinct from black or transparent.
		/// Every Color field in this file starts this way.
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

		/// <summary>
		/// Not validated: zero or negative widths are stored as given and left to the drawing code.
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

		/// <summary>
		/// The setter only stores the time and invalidates, with no check on zero or negative
		/// times.
		/// </summary>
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

		private float _markerLength = 0f;
		public float MarkerLength
		{
			get
			{
				return _markerLength;
			}
			set
			{
				_markerLength = value;
				Invalidate();
			}
		}

		private MarkerStyle _markerStyle = default(MarkerStyle);
		public MarkerStyle MarkerStyle
		{
			get
			{
				return _markerStyle;
			}
			set
			{
				_markerStyle = value;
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

		/// <summary>
		/// A zero or negative interval is stored as is, and nothing here ties it to
		/// SnappingEnabled.
		/// </summary>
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

		private string _toolTip = string.Empty;
		public string ToolTip
		{
			get
			{
				return _toolTip;
			}
			set
			{
				_toolTip = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Created on first read and bound to this pointer. Assigning null only makes the next read
		/// build a new ValueLink, so the getter never returns null.
		/// </summary>
		private ValueLink _valueBinding;
		internal ValueLink ValueBinding
		{
			get
			{
				if (_valueBinding == null)
					_valueBinding = new ValueLink(this);
				return _valueBinding;
			}
			set
			{
				_valueBinding = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Setting a name pulls the named value at once through ShowSourceValue. When ValueBinding
		/// finds no provider, Value keeps its old value and only a redraw follows.
		/// </summary>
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
				ShowSourceValue();
			}
		}
	}

	public partial class CircularPointer
	{
		/// <summary>
		/// Hides the base GetGauge with new, so callers holding a CircularPointer get a
		/// CircularGauge. A null result passes through the cast as null, but any other gauge type
		/// makes the cast throw InvalidCastException. A call made through a PointerBase reference
		/// still reaches the base method.
		/// </summary>
		internal new CircularGauge GetGauge()
		{
			return (CircularGauge)base.GetGauge();
		}

		private Color _capFillColor = Color.Empty;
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

		private Color _capFillGradientEndColor = Color.Empty;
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

		private GradientType _capFillGradientType = default(GradientType);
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

		private bool _capOnTop = false;
		public bool CapOnTop
		{
			get
			{
				return _capOnTop;
			}
			set
			{
				_capOnTop = value;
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

		private bool _capVisible = false;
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

		private float _capWidth = 0f;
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

		private NeedleStyle _needleStyle = default(NeedleStyle);
		public NeedleStyle NeedleStyle
		{
			get
			{
				return _needleStyle;
			}
			set
			{
				_needleStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Each pointer subclass keeps its own Placement field; PointerBase declares none.
		/// </summary>
		private Placement _placement = default(Placement);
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
	}

	public partial class LinearPointer
	{
		/// <summary>
		/// Same hiding as in CircularPointer: a null gauge stays null, and a gauge that is not a
		/// LinearGauge makes the cast throw.
		/// </summary>
		internal new LinearGauge GetGauge()
		{
			return (LinearGauge)base.GetGauge();
		}

		private Placement _placement = default(Placement);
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

		private Color _thermometerBackColor = Color.Empty;
		public Color ThermometerBackColor
		{
			get
			{
				return _thermometerBackColor;
			}
			set
			{
				_thermometerBackColor = value;
				Invalidate();
			}
		}

		private Color _thermometerBackGradientEndColor = Color.Empty;
		public Color ThermometerBackGradientEndColor
		{
			get
			{
				return _thermometerBackGradientEndColor;
			}
			set
			{
				_thermometerBackGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _thermometerBackGradientType = default(GradientType);
		public GradientType ThermometerBackGradientType
		{
			get
			{
				return _thermometerBackGradientType;
			}
			set
			{
				_thermometerBackGradientType = value;
				Invalidate();
			}
		}

		private GaugeHatchStyle _thermometerBackHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle ThermometerBackHatchStyle
		{
			get
			{
				return _thermometerBackHatchStyle;
			}
			set
			{
				_thermometerBackHatchStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Like the other float settings here, the bulb offset and size are stored without range
		/// checks.
		/// </summary>
		private float _thermometerBulbOffset = 0f;
		public float ThermometerBulbOffset
		{
			get
			{
				return _thermometerBulbOffset;
			}
			set
			{
				_thermometerBulbOffset = value;
				Invalidate();
			}
		}

		private float _thermometerBulbSize = 0f;
		public float ThermometerBulbSize
		{
			get
			{
				return _thermometerBulbSize;
			}
			set
			{
				_thermometerBulbSize = value;
				Invalidate();
			}
		}

		private ThermometerStyle _thermometerStyle = default(ThermometerStyle);
		public ThermometerStyle ThermometerStyle
		{
			get
			{
				return _thermometerStyle;
			}
			set
			{
				_thermometerStyle = value;
				Invalidate();
			}
		}
	}
}
