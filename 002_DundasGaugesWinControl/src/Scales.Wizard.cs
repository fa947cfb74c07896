/*
 * Holds the drawing settings of gauge scales on ScaleBase, each in a backing field whose setter
 * calls Invalidate. Circular and linear scales also get their own sub-objects: a major tick mark
 * and a label style, and for circular scales a minimum and a maximum pin. Each sub-object is built
 * on first read with the scale as its owner. The shared LinearTickMark and RadialTickMark
 * accessors reach whichever major tick mark the concrete scale type holds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class ScaleBase
	{
		/// <summary>
		/// The major tick mark of the scale, whether it is linear or circular (the tick-mark page names it both ways).
		/// </summary>
		internal TickMark LinearTickMark
		{
			get
			{
				// Tests only for LinearScale and casts every other scale to CircularScale, so any
				// third scale type would throw InvalidCastException. Reading it also creates the
				// major tick mark if none exists yet.
				return this is LinearScale ? (TickMark)((LinearScale)this).MajorTickMark : ((CircularScale)this).MajorTickMark;
			}
		}

		/// <summary>
		/// Returns the very same object as LinearTickMark, so a change made through either name
		/// shows in both.
		/// </summary>
		internal TickMark RadialTickMark
		{
			get
			{
				return LinearTickMark;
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
		/// Stored and redrawn only; nothing here checks that the scale's minimum and maximum suit a
		/// logarithmic scale.
		/// </summary>
		private bool _logarithmic = false;
		public bool Logarithmic
		{
			get
			{
				return _logarithmic;
			}
			set
			{
				_logarithmic = value;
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

		private bool _tickMarksOnTop = false;
		public bool TickMarksOnTop
		{
			get
			{
				return _tickMarksOnTop;
			}
			set
			{
				_tickMarksOnTop = value;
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
	}

	public partial class CircularScale
	{
		/// <summary>
		/// Built on first read with this scale as owner. Assigning null makes the next read build a
		/// fresh default tick mark, so the getter never returns null.
		/// </summary>
		private CircularMajorTickMark _majorTickMark;
		public CircularMajorTickMark MajorTickMark
		{
			get
			{
				if (_majorTickMark == null)
					_majorTickMark = new CircularMajorTickMark(this);
				return _majorTickMark;
			}
			set
			{
				_majorTickMark = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Returns null when the scale is in no collection or the collection's parent is not a
		/// CircularGauge.
		/// </summary>
		internal CircularGauge GetGauge()
		{
			return Collection != null ? Collection.Parent as CircularGauge : null;
		}

		private CircularLabelStyle _labelStyle;
		public CircularLabelStyle LabelStyle
		{
			get
			{
				if (_labelStyle == null)
					_labelStyle = new CircularLabelStyle(this);
				return _labelStyle;
			}
			set
			{
				_labelStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// MaximumPin and MinimumPin are separate CircularSpecialPosition objects, each created
		/// lazily for this scale, so setting one leaves the other untouched.
		/// </summary>
		private CircularSpecialPosition _maximumPin;
		public CircularSpecialPosition MaximumPin
		{
			get
			{
				if (_maximumPin == null)
					_maximumPin = new CircularSpecialPosition(this);
				return _maximumPin;
			}
			set
			{
				_maximumPin = value;
				Invalidate();
			}
		}

		private CircularSpecialPosition _minimumPin;
		public CircularSpecialPosition MinimumPin
		{
			get
			{
				if (_minimumPin == null)
					_minimumPin = new CircularSpecialPosition(this);
				return _minimumPin;
			}
			set
			{
				_minimumPin = value;
				Invalidate();
			}
		}
	}

	public partial class LinearScale
	{
		/// <summary>
		/// Same lazy pattern as the circular tick mark: null assigned here is replaced by a new
		/// LinearMajorTickMark on the next read.
		/// </summary>
		private LinearMajorTickMark _majorTickMark;
		public LinearMajorTickMark MajorTickMark
		{
			get
			{
				if (_majorTickMark == null)
					_majorTickMark = new LinearMajorTickMark(this);
				return _majorTickMark;
			}
			set
			{
				_majorTickMark = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Null when the scale has no collection or the collection's parent is not a LinearGauge.
		/// </summary>
		internal LinearGauge GetGauge()
		{
			return Collection != null ? Collection.Parent as LinearGauge : null;
		}

		private LinearLabelStyle _labelStyle;
		public LinearLabelStyle LabelStyle
		{
			get
			{
				if (_labelStyle == null)
					_labelStyle = new LinearLabelStyle(this);
				return _labelStyle;
			}
			set
			{
				_labelStyle = value;
				Invalidate();
			}
		}
	}
}
