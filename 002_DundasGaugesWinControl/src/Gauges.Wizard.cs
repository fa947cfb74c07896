/*
 * Adds editable state to NamedElement, GaugeBase and BackFrame. Each field-backed property keeps
 * its value in a private field with a fixed default. Its setter stores the new value first and
 * then calls Invalidate, so the repaint request always follows the new value. Position is the only
 * property without its own field: it reads and writes Location and Size and makes no repaint
 * request itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class NamedElement
	{
		/// <summary>
		/// Setting this, even to the value it already holds, requests a repaint. The base
		/// Invalidate passes that on to the GaugeCore reached through Common, either directly or
		/// via the collection, and does nothing when no core is found.
		/// </summary>
		private bool _selected = false;
		public bool Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				_selected = value;
				Invalidate();
			}
		}
	}

	public partial class GaugeBase
	{
		/// <summary>
		/// The location and size together, in percent.
		/// </summary>
		[SerializationVisibility(SerializationVisibility.Hidden)]
		public RectangleF Position
		{
			get
			{
				// A new rectangle is built on each read, and RectangleF is a struct, so changing
				// the returned value leaves Location and Size untouched; assign Position to move
				// or resize. For example, Location (10, 20) with Size (30, 40) gives {X=10, Y=20,
				// Width=30, Height=40}.
				return new RectangleF(Location.X, Location.Y, Size.Width, Size.Height);
			}
			set
			{
				// Copies the four components into the current Location and Size objects instead of
				// replacing them.
				Location.X = value.X;
				Location.Y = value.Y;
				Size.Width = value.Width;
				Size.Height = value.Height;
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

	public partial class BackFrame
	{
		/// <summary>
		/// The BackFrame values below are only stored and followed by a repaint request; no setter
		/// checks a range, so a zero or negative BorderWidth or ShadowOffset is kept as given.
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

		private Color _frameGradientEndColor = Color.Empty;
		public Color FrameGradientEndColor
		{
			get
			{
				return _frameGradientEndColor;
			}
			set
			{
				_frameGradientEndColor = value;
				Invalidate();
			}
		}

		private GradientType _frameGradientType = default(GradientType);
		public GradientType FrameGradientType
		{
			get
			{
				return _frameGradientType;
			}
			set
			{
				_frameGradientType = value;
				Invalidate();
			}
		}

		private GaugeHatchStyle _frameHatchStyle = default(GaugeHatchStyle);
		public GaugeHatchStyle FrameHatchStyle
		{
			get
			{
				return _frameHatchStyle;
			}
			set
			{
				_frameHatchStyle = value;
				Invalidate();
			}
		}

		private GlassEffect _glassEffect = default(GlassEffect);
		public GlassEffect GlassEffect
		{
			get
			{
				return _glassEffect;
			}
			set
			{
				_glassEffect = value;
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
	}
}
