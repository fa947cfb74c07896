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
		private bool _selected = false; public bool Selected { get { return _selected; } set { _selected = value; Invalidate(); } }
	}

	public partial class GaugeBase
	{
		/// <summary>
		/// The location and size together, in percent.
		/// </summary>
		[SerializationVisibility(SerializationVisibility.Hidden)]
		public RectangleF Position
		{
			get { return new RectangleF(Location.X, Location.Y, Size.Width, Size.Height); }
			set { Location.X = value.X; Location.Y = value.Y; Size.Width = value.Width; Size.Height = value.Height; }
		}
		private bool _clipContent = false; public bool ClipContent { get { return _clipContent; } set { _clipContent = value; Invalidate(); } }
		private string _toolTip = string.Empty; public string ToolTip { get { return _toolTip; } set { _toolTip = value; Invalidate(); } }
		private int _zOrder = 0; public int ZOrder { get { return _zOrder; } set { _zOrder = value; Invalidate(); } }
	}

	public partial class BackFrame
	{
		private Color _backGradientEndColor = Color.Empty; public Color BackGradientEndColor { get { return _backGradientEndColor; } set { _backGradientEndColor = value; Invalidate(); } }
		private GradientType _backGradientType = default(GradientType); public GradientType BackGradientType { get { return _backGradientType; } set { _backGradientType = value; Invalidate(); } }
		private GaugeHatchStyle _backHatchStyle = default(GaugeHatchStyle); public GaugeHatchStyle BackHatchStyle { get { return _backHatchStyle; } set { _backHatchStyle = value; Invalidate(); } }
		private GaugeDashStyle _borderStyle = default(GaugeDashStyle); public GaugeDashStyle BorderStyle { get { return _borderStyle; } set { _borderStyle = value; Invalidate(); } }
		private int _borderWidth = 0; public int BorderWidth { get { return _borderWidth; } set { _borderWidth = value; Invalidate(); } }
		private bool _clipImage = false; public bool ClipImage { get { return _clipImage; } set { _clipImage = value; Invalidate(); } }
		private Color _frameGradientEndColor = Color.Empty; public Color FrameGradientEndColor { get { return _frameGradientEndColor; } set { _frameGradientEndColor = value; Invalidate(); } }
		private GradientType _frameGradientType = default(GradientType); public GradientType FrameGradientType { get { return _frameGradientType; } set { _frameGradientType = value; Invalidate(); } }
		private GaugeHatchStyle _frameHatchStyle = default(GaugeHatchStyle); public GaugeHatchStyle FrameHatchStyle { get { return _frameHatchStyle; } set { _frameHatchStyle = value; Invalidate(); } }
		private GlassEffect _glassEffect = default(GlassEffect); public GlassEffect GlassEffect { get { return _glassEffect; } set { _glassEffect = value; Invalidate(); } }
		private string _image = string.Empty; public string Image { get { return _image; } set { _image = value; Invalidate(); } }
		private Color _imageTransColor = Color.Empty; public Color ImageTransColor { get { return _imageTransColor; } set { _imageTransColor = value; Invalidate(); } }
		private float _shadowOffset = 0f; public float ShadowOffset { get { return _shadowOffset; } set { _shadowOffset = value; Invalidate(); } }
	}

	public partial class GaugeCore
	{
		private string _buildNumber = string.Empty; public string BuildNumber { get { return _buildNumber; } set { _buildNumber = value; Invalidate(); } }
		private string _controlType = string.Empty; public string ControlType { get { return _controlType; } set { _controlType = value; Invalidate(); } }
		private int _height = 0; public int Height { get { return _height; } set { _height = value; Invalidate(); } }
		private GaugeCore _parent = default(GaugeCore); public GaugeCore Parent { get { return _parent; } set { _parent = value; Invalidate(); } }
		private bool _serializationMode = false; public bool SerializationMode { get { return _serializationMode; } set { _serializationMode = value; Invalidate(); } }
		private int _width = 0; public int Width { get { return _width; } set { _width = value; Invalidate(); } }
	}
}
