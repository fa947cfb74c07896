/*
 * Holds the drawing and timing settings of gauge ranges on RangeBase, each in a backing field
 * whose setter stores the value and calls Invalidate. It also lets a circular or linear range find
 * its owning gauge through the parent of the collection it sits in.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class RangeBase
	{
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

		/// <summary>
		/// Typed as RangeGradientType, not the GradientType used by pointers and scales, so values
		/// of one cannot be assigned to the other.
		/// </summary>
		private RangeGradientType _fillGradientType = default(RangeGradientType);
		public RangeGradientType FillGradientType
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
		/// Read when a pointer enters this range: the timeout is multiplied by the milliseconds of
		/// InRangeTimeoutType, so 2 with Seconds gives 2000 ms, and a product of zero or less
		/// starts no timer. The setter only invalidates, so a timer already running keeps its
		/// interval.
		/// </summary>
		private double _inRangeTimeout = 0d;
		public double InRangeTimeout
		{
			get
			{
				return _inRangeTimeout;
			}
			set
			{
				_inRangeTimeout = value;
				Invalidate();
			}
		}

		/// <summary>
		/// GetMilliseconds maps any type other than Seconds, Minutes, Hours and Days to 1, so the
		/// timeout is then taken as milliseconds.
		/// </summary>
		private PeriodType _inRangeTimeoutType = default(PeriodType);
		public PeriodType InRangeTimeoutType
		{
			get
			{
				return _inRangeTimeoutType;
			}
			set
			{
				_inRangeTimeoutType = value;
				Invalidate();
			}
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

	public partial class CircularRange
	{
		/// <summary>
		/// Returns null when the range is in no collection or the collection's parent is not a
		/// CircularGauge. The as operator does not throw here, unlike the pointers' cast.
		/// </summary>
		internal CircularGauge GetGauge()
		{
			return Collection != null ? Collection.Parent as CircularGauge : null;
		}
	}

	public partial class LinearRange
	{
		/// <summary>
		/// Same lookup for linear ranges: null when there is no collection or the parent is not a
		/// LinearGauge.
		/// </summary>
		internal LinearGauge GetGauge()
		{
			return Collection != null ? Collection.Parent as LinearGauge : null;
		}
	}
}
