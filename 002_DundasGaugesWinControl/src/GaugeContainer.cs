using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Design;
using System.Drawing.Printing;



using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Represents a Gauge container.
	/// </summary>
	/// <remarks>Gauge container is a container control for circular, linear and numeric gauges. 
	/// It positions and draws all container elements, such as gauges, values, images and labels, in the specified order.
	/// </remarks>
	[
	 LicenseProvider(typeof(LicFileLicenseProvider)),
	 ToolboxBitmap( typeof(GaugeContainer), "Gauge.ico"),
	 Designer(typeof(GaugeDesigner)),
	 DesignerSerializer(typeof(WinGaugeDesignerSerializer), typeof(CodeDomSerializer))
	]
	public class GaugeContainer : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
      
		#region Fields

		internal GaugeCore gaugeCore						= null;
		private PrintingManager printingManager			= null;
		private System.ComponentModel.License license	= null;
        private bool isLicenseException				= false;
		private System.Windows.Forms.Cursor	savedCursor	= null;
		private bool disposed							= false;

		private System.Timers.Timer showToolTipTimer	= null;
		private string currentToolTip					= string.Empty;

		private PointerBase activePointer = null;
		private PointF activePointerOrigin;
        private bool toolTipCreated = false;
		private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		
		#endregion

		#region  Constructors

		/// <summary>
		/// Gauge container constructor.
		/// </summary>
		public GaugeContainer()
		{
            try
			{
			}
			catch(Exception ex)
			{
				if(ex is System.ComponentModel.LicenseException)
				{
					this.isLicenseException = true;
				}
			}

			// ResizeRedraw repaints the whole control on every size change. Without it, the gauges
			// would keep their old layout until something else invalidated them.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			// AllPaintingInWmPaint, together with the empty OnPaintBackground override, skips the
			// separate background erase. GaugeCore paints every pixel itself in OnPaint, and an
			// erase first would show as flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Selectable is required for the Focus call in OnMouseDown to move keyboard focus to
			// this control.
			this.SetStyle(ControlStyles.Selectable, true);

			// The core is created before the printing manager because the manager takes the core
			// in its constructor. Every property and method below forwards to gaugeCore and
			// assumes it is non-null.
			gaugeCore  = new GaugeCore(this);
			this.printingManager = new PrintingManager(this.gaugeCore);		
		}
		#endregion

		#region Data properties

		/// <summary>
		/// A collection containing all input values of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Data"),
		Description("A collection containing all input values of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
	
		public InputValueCollection Values
		{
			get
			{
				return gaugeCore.Values;
			}
		}
		#endregion
		
		#region Container depended properties

		/// <summary>
		/// A collection containing all circular gauges of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("A collection containing all circular gauges of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public CircularGaugeCollection CircularGauges
		{
			get
			{
				return gaugeCore.CircularGauges;
			}
		}

		/// <summary>
		/// A collection containing all linear gauges of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("A collection containing all linear gauges of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
	
		public LinearGaugeCollection LinearGauges
		{
			get
			{
				return gaugeCore.LinearGauges;
			}
		}

		/// <summary>
		/// A collection containing all numeric indicators of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("A collection containing all numeric indicators of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]		
		public NumericIndicatorCollection NumericIndicators
		{
			get
			{
				return gaugeCore.NumericIndicators;
			}
		}
		
		/// <summary>
		/// A collection containing all state indicators of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("A collection containing all state indicators of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]		
		public StateIndicatorCollection StateIndicators
		{
			get
			{
				return gaugeCore.StateIndicators;
			}
		}

		/// <summary>
		/// A collection containing gauge images of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("A collection containing gauge images of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]		
		public GaugeImageCollection Images
		{
			get
			{
				return gaugeCore.Images;
			}
		}

		/// <summary>
		/// A collection containing labels of the control.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("A collection containing labels of the control."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]		
		public GaugeLabelCollection Labels
		{
			get
			{
				return gaugeCore.Labels;
			}
		}

		/// <summary>
		/// Named images collection. Named images are saved as resources.
		/// </summary>
		///
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Gauge Container"),
		Description("Named images collection. Named images are saved as resources."),
     	Editor(typeof(GaugeCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
		]		
		public NamedImageCollection NamedImages
		{
			get
			{
				return gaugeCore.NamedImages;
			}
		}

  

		/// <summary>
		/// The refresh rate of the entire gauge container, in redraws per second.
		/// </summary>
		[
		Category("Gauge Behavior"),
		Description("The refresh rate of the entire gauge container, in redraws per second."),
		DefaultValue(30d),
		TypeConverter(typeof(RefreshRateConverter))
		]
		public double RefreshRate
		{
			get
			{
				return gaugeCore.RefreshRate;
			}
			set
			{
				// The value must be between 0 and 100 inclusive. Anything outside that range
				// throws, and gaugeCore.RefreshRate keeps its old value.
				if(value < 0 || value > 100)
				{
					throw new ArgumentException(GaugeHelper.GetFormattedString(StringLookup.DecodeString("ᓖᓞᓜᓝᓈᓒᓗᓈᓛᓊᓗᓐᓎ"), new object[]{0, 100}));
				}
				gaugeCore.RefreshRate = value;
			}
		}

		/// <summary>
		/// Determines if the location and size of all circular and linear gauges is to be calculated automatically for the best fit.
		/// </summary>
		[
		Category("Gauge Behavior"),
		Description("Determines if the location and size of all circular and linear gauges is to be calculated automatically for the best fit."),
		DefaultValue(true),
		]
		public bool AutoLayout
		{
			get
			{
		  		return gaugeCore.AutoLayout;
			}
			set
			{
				gaugeCore.AutoLayout = value;
			}
		}
		#endregion

		#region Appearance properties
	
		/// <summary>
		/// The intensity of all shadows, measured as a percentage.
		/// </summary>
		[
		Category("Appearance"),
		Description("The intensity of all shadows, measured as a percentage."),
		DefaultValue(25f),
        Editor(typeof(ShadowIntensityEditor), typeof(UITypeEditor)),
		GaugeBounds(0d, 100d),		
		]
		public float ShadowIntensity
		{
			get
			{
				return gaugeCore.ShadowIntensity;
			}
			set
			{
				// The value must be between 0 and 100 inclusive, matching the GaugeBounds
				// attribute. Anything outside that range throws before the core is changed.
				if(value >100 || value < 0)
				{
					throw new ArgumentException(GaugeHelper.GetFormattedString(StringLookup.DecodeString("ᓘᓞᓝᓈᓘᓏᓈᓛᓊᓗᓐᓎ"), new object[]{0, 100}));
				}
				gaugeCore.ShadowIntensity = value;
			}
		}
		
		/// <summary>
		/// The frame attributes of the gauge container.
		/// </summary>
		[
		Category("Appearance"),
		Description("The frame attributes of the gauge container."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),

		TypeConverter(typeof(NoNameExpandableObjectConverter))
		]
		public BackFrame BackFrame
		{
			get
			{
				return gaugeCore.BackFrame;			
			}
			set
			{
				gaugeCore.BackFrame = value;
			}
		}

		/// <summary>
		/// The image to be displayed on top of the gauge container.
		/// </summary>
		///
		[
		Category("Appearance"),
		Description("The image to be displayed on top of the gauge container."),
		Editor(typeof(ImageUIEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue("")
		]
		public string TopImage
		{
			get
			{
				return gaugeCore.TopImage;
			}
			set
			{				
				gaugeCore.TopImage = value;
			}
		}

		/// <summary>
		/// The transparent color of the top image.
		/// </summary>
		[
		Category("Appearance"),
		Description("The transparent color of the top image."),
		DefaultValue(typeof(Color), "")
		]
		public Color TopImageTransColor
		{
			get
			{
				return gaugeCore.TopImageTransColor;
			}
			set
			{
				gaugeCore.TopImageTransColor = value;
			}
		}			
	
		/// <summary>
		/// The smoothing (antialiasing) mode, applied to all gauge container elements.
		/// </summary>
		[
		Category("Appearance"),
		Description("The smoothing (antialiasing) mode, applied to all gauge container elements."),
		DefaultValue(typeof(AntiAliasing), "All"),
		Editor(typeof(ObjectValueEditor), typeof(UITypeEditor))
		]
		public AntiAliasing AntiAliasing
		{
			get						
			{
				return this.gaugeCore.AntiAliasing;
			}
			set
			{
				this.gaugeCore.AntiAliasing = value;
			}
		}
		
		/// <summary>
		/// The quality of all text antialiasing.
		/// </summary>
		///
		[
		Category("Appearance"),	
		Description("The quality of all text antialiasing."),	
		DefaultValue(TextAntiAliasingQuality.High)
		]
		public TextAntiAliasingQuality TextAntiAliasingQuality
		{
			get						
			{
				return this.gaugeCore.TextAntiAliasingQuality;
			}
			set
			{
				this.gaugeCore.TextAntiAliasingQuality = value;
			}			
		}

		#endregion

		#region Non-browsable properties

		/// <summary>
		/// Gets or sets the data source containing a list of values used to populate history data. The DateFieldMember and ValueFieldMember properties must be also set.
		/// </summary>
		[
		Bindable(true),
		Category("Data"),
		DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		TypeConverter(typeof(DataSourceConverter)),
		Description("Gets or sets the data source containing a list of values used to populate history data. The DateFieldMember and ValueFieldMember properties must be also set."),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden),
		 ]
		public  object DataSource
		{		
			get
			{
				return gaugeCore.GetDataSource();
			}
			set
			{
				gaugeCore.SetDataSource(value);
			}			
 
		}	

		/// <summary>
		/// The gauge itself, which the wizard's template dialog saves.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GaugeCore Gauge
		{
			get { return gaugeCore; }
		}

		/// <summary>
		/// Gets value of XML serialization helper object.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden)
		]
		public GaugeSerializer Serializer
		{
			get
			{
				return gaugeCore.Serializer;
			}
		}
		
		/// <summary>
		/// Gauge printing object.
		/// </summary>
		[
		Browsable(false),
		Description("Gauge printing object."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden),
		Bindable(false)
		]
		public PrintingManager Printing
		{
			get
			{
				return this.printingManager;
			}
		}
		#endregion

		#region Selection properties
		/// <summary>
		/// Determines the fill color of the markers of a selected element.
		/// </summary>
		[
		Category("Appearance"),
		Description("Determines the fill color of the markers of a selected element."),
		DefaultValue(typeof(Color), "LightBlue")
		]
		public Color SelectionMarkerColor
		{
			get
			{
				return gaugeCore.SelectionMarkerColor;
			}
			set
			{
				gaugeCore.SelectionMarkerColor = value;
			}
		}
		
		/// <summary>
		/// Determines the border color of the selection.
		/// </summary>
		[
		Category("Appearance"),
		Description("Determines the border color of the selection."),
		DefaultValue(typeof(Color), "Black")
		]
		public Color SelectionBorderColor
		{
			get
			{
				return gaugeCore.SelectionBorderColor;
			}
			set
			{
				gaugeCore.SelectionBorderColor = value;
			}
		}
		#endregion

		#region Overrided properties
		
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden)
		]
		public override string Text					
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}	

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden)
		]
		public override Font Font					
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			// Assignments are silently ignored, so the getter always returns the base value.
			set
			{
				// Setting the background image is not supported
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		SerializationVisibilityAttribute(SerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			// Assignments are silently ignored, so the getter always returns the base value.
			set
			{
				// Setting the fore color is not supported
			}
		}

		#endregion

		#region Public methods
		/// <summary>
		/// Returns object type and index at specified position.
		/// </summary>
		/// <param name="x">The horizontal position.</param>
		/// <param name="y">The vertical position.</param>
		/// <returns>The <see cref="Dundas.Gauges.WinControl.HitTestResult"/> object.</returns>
		public HitTestResult HitTest(int x, int y )
		{
			return this.gaugeCore.HitTest(x,y);
		}
	
		/// <summary>
		/// Saves the <see cref="GaugeContainer"/> image to the specified file in the specified format.
		/// </summary>
		/// <param name="fileName">A string that contains the name of the file to which to save the image.</param>
		/// <param name="format">One of the <see cref="GaugeImageFormat"/> values.</param>
		public void SaveAsImage(string fileName, GaugeImageFormat format)
		{
			gaugeCore.SaveAsImage(fileName, format);
		}
	
        
        /// <summary>
        /// Saves the <see cref="GaugeContainer"/> image to the specified file in the specified format.
        /// </summary>
        /// <param name="fileName">A string that contains the name of the file to which to save the image.</param>
        /// <param name="format">One of the <see cref="GaugeImageFormat"/> values.</param>
        /// <param name="compression">The compression level between 1-100 when saving in Jpeg format.</param>
        public void SaveAsImage(string fileName, GaugeImageFormat format, int compression)
        {
            this.gaugeCore.SaveAsImage(fileName, format, compression);
        }

		/// <summary>
		/// Saves the <see cref="GaugeContainer"/> image to the specified stream in the specified format.
		/// </summary>
		/// <param name="stream">The stream where the image will be saved.</param>
		/// <param name="format">One of the <see cref="GaugeImageFormat"/> values.</param>
		public void SaveAsImage(Stream stream, GaugeImageFormat format)
		{
			gaugeCore.SaveAsImage(stream, format);
		}
	
        
        /// <summary>
        /// Saves the <see cref="GaugeContainer"/> image to the specified stream in the specified format.
        /// </summary>
        /// <param name="stream">The stream where the image will be saved.</param>
        /// <param name="format">One of the <see cref="GaugeImageFormat"/> values.</param>
        /// <param name="compression">The compression level between 1-100 when saving in Jpeg format.</param>
        public void SaveAsImage(Stream stream, GaugeImageFormat format, int compression)
        {
            this.gaugeCore.SaveAsImage(stream, format, compression);            
        }

		/// <summary>
		/// Restores all Auto Values to their initial values. 
		/// </summary>
		public void ResetAutoValues()
		{
			gaugeCore.ResetAutoValues();
		}
		
		/// <summary>
		/// Binds the values to the current data source.
		/// </summary>
		public void DataBind()
		{
			// With no data source this does nothing and throws nothing.
			if(gaugeCore.GetDataSource() != null)
				gaugeCore.BindData(true);
		}

		/// <summary>
		/// Returns an array of all selected elements.
		/// </summary>
		public NamedElement[] GetSelectedElements()
		{
			return gaugeCore.GetSelectedElements();
		}

		/// <summary>
		/// Converts the relative coordinates of any rectangle to absolute coordinates.
		/// </summary>
		/// <param name="element">Gauge element</param>
		public RectangleF GetAbsRectangle(NamedElement element, RectangleF relRect)
		{
			// These conversions use the element's paint arguments from the current paint pass.
			// Their results depend on the layout from the latest paint.
			return gaugeCore.GetCurrentPaintArgs(element).ToAbsoluteRectangle(relRect);
		}
		
		/// <summary>
		/// Converts the absolute coordinates of any rectangle to relative coordinates.
		/// </summary>
		/// <param name="element">Gauge element</param>
		public RectangleF GetRelRectangle(NamedElement element, RectangleF absRect)
		{
			return gaugeCore.GetCurrentPaintArgs(element).ToRelativeRectangle(absRect);
		}

		/// <summary>
		/// Converts the relative coordinates of any point to absolute coordinates.
		/// </summary>
		/// <param name="element">Gauge element</param>
		public PointF GetAbsPoint(NamedElement element, PointF relPoint)
		{
			return gaugeCore.GetCurrentPaintArgs(element).ToAbsolutePoint(relPoint);
		}

		/// <summary>
		/// Converts the absolute coordinates of any point to relative coordinates.
		/// </summary>
		/// <param name="element">Gauge element</param>
		public PointF GetRelPoint(NamedElement element, PointF absPoint)
		{
			return gaugeCore.GetCurrentPaintArgs(element).ToRelativePoint(absPoint);
		}

		/// <summary>
		/// Gets the absolute size of an object containing the relative width and height.
		/// </summary>
		/// <param name="element">Gauge element</param>
		public SizeF GetAbsSize(NamedElement element, SizeF relSize)
		{
			return gaugeCore.GetCurrentPaintArgs(element).ToAbsoluteSize(relSize);
		}

		/// <summary>
		/// Gets the relative size of an object containing the absolute width and height.
		/// </summary>
		/// <param name="element">Gauge element</param>
		public SizeF GetRelSize(NamedElement element, SizeF absSize)
		{
			return gaugeCore.GetCurrentPaintArgs(element).ToRelativeSize(absSize);
		}
	
		#endregion

		#region Events		

		/// <summary>
		/// Occurs after a value has changed.
		/// </summary>
		[
		Category("Value"),
		Description("Occurs after a value has changed.")
		]
		public event ValueChangedEvent ValueChanged;

		/// <summary>
		/// Occurs after playback starts, stops, pauses and resumes.
		/// It also occurs when playback complete. 
		/// </summary>
		[
		Category("Value"),
		Description("Occurs after playback starts, stops, pauses and resumes.  It also occurs when playback complete.")
		]
		public event PlaybackStateChangedEvent PlaybackStateChanged;		
		
		/// <summary>
		/// Occurs when the limit of some value is reached.
		/// </summary>
		[
		Category("Range"),
		Description("Occurs when the limit of some value is reached.")
		]
		public event ValueChangedEvent ValueLimitOverflow;
		
		/// <summary>
		/// Occurs when a pointer enters a range.
		/// </summary>
		[
		Category("Range"),
		Description("Occurs when a pointer enters a range.")
		]
		public event ValueRangeEvent PointerRangeEnter;

		/// <summary>
		/// Occurs when a pointer leaves a range.
		/// </summary>
		[
		Category("Range"),
		Description("Occurs when a pointer leaves a range.")
		]
		public event ValueRangeEvent PointerRangeLeave;

		/// <summary>
		/// Occurs when a pointer stays in a range longer than the period set by the Range.InRangeTimeout property.
		/// </summary>
		[
		Category("Range"),
		Description("Occurs when a pointer stays in a range longer than the period set by the Range.InRangeTimeout property.")
		]
		public event ValueRangeEvent PointerRangeTimeOut;

		/// <summary>
		/// Occurs when a pointer's value falls within the scale.
		/// </summary>
		[
		Category("Pointer"),
		Description("Occurs when a pointer's value falls within the scale.")
		]
		public event ValueRangeEvent PointerScaleEnter;

		/// <summary>
		/// Occurs when a pointer's value falls outside of the scale.
		/// </summary>
		[
		Category("Pointer"),
		Description("Occurs when a pointer's value falls outside of the scale.")
		]
		public event ValueRangeEvent PointerScaleLeave;
		
		/// <summary>
		/// Occurs when a pointer's value is changed. The new value can be validated.
		/// </summary>
		[
		Category("Pointer"),
		Description("Occurs when a pointer's value is changed. The new value can be validated.")
		]
		public event PointerPositionChangeEvent PointerPositionChange;

		/// <summary>
		/// Called just before a gauge element's background is painted.
		/// </summary>
		[
            Category("Appearance"),
            Description("Called just before a gauge element's background is painted.")
        ]
        public event GaugePaintEvent PrePaint;

		/// <summary>
		/// Called just after a gauge element's background is painted.
		/// </summary>
		[
            Category("Appearance"),
			Description("Called just after a gauge element's background is painted.")
        ]
        public event GaugePaintEvent PostPaint;
		#endregion

		#region Internal methods

		/// <summary>
		/// "Core ready" here is the core's PlaybackActive flag, both when reading it and when
		/// setting it.
		/// </summary>
		internal bool GetCoreReady()
		{
			return gaugeCore.PlaybackActive;
		}

		internal void SetCoreReady(bool value)
		{
			gaugeCore.PlaybackActive = value;
		}

		internal PointerBase GetActivePointer()
		{
			return activePointer;
		}

		internal void SetActivePointer(PointerBase value)
		{
			activePointer = value;
		}
		
		internal PointF GetPointerPosition()
		{
			return activePointerOrigin;
		}

		internal void SetPointerPosition(PointF value)
		{
			activePointerOrigin = value;
		}

		/// <summary>
		/// This exposes the protected DesignMode to the core and its elements.
		/// </summary>
		internal bool InDesignMode()
		{
			return base.DesignMode;
		}

		internal GaugeSettings GetCoreSettings()
		{
			return gaugeCore.Settings;
		}

		internal void SetCoreSettings(GaugeSettings value)
		{
			gaugeCore.Settings = value;
		}


		#endregion

		#region Overrided functions

        /// <summary>
        /// GetDefaultSize
        /// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// A newly created control is 200 by 200 pixels.
				return new Size(200,200);
			}
		}

        /// <summary>
        /// Dispose function
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// gaugeCore is disposed only when disposing is true, meaning managed resources are
			// being released. base.Dispose is called on both paths.
			if(!disposed)
			{
				if(disposing)
				{
					gaugeCore.Dispose();
				}
				base.Dispose(disposing);
			}
			else
			{
				disposed = true;
			}
		}

        /// <summary>
        /// onPaint function
        /// </summary>
        /// <param name="pe">PaintEventArgs</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// The license flag is cleared at run time on the first paint. In design mode it is
			// cleared only once GaugeCore.ValidateGauge returns true.
			if(this.isLicenseException)
			{
				if(!base.DesignMode)
				{
					this.isLicenseException = false;
				}
                else if(GaugeCore.ValidateGauge())
				{
					this.isLicenseException = false;
				}
			}

			base.OnPaint (pe);
            
            try
			{

			// Get gauge transparency before update it in paint method
			bool needUpdateRegion = gaugeCore.TransparencyChanged;

			// Execute Paint service function
			gaugeCore.Paint(pe.Graphics);

			// If transparency is changed, set new form region
			if(needUpdateRegion)
			{
				// The region is rebuilt after Paint so that it uses the hit regions that this
				// paint pass produced.
				this.SetFormRegion();
			}
			}
			catch(Exception ex)
			{
				// In the designer the exception is drawn onto the control so the design surface
				// keeps working. At run time the exception is rethrown to the caller of OnPaint.
				if(this.InDesignMode())
				{
					gaugeCore.DrawException(pe.Graphics, ex);
				}
				else
				{
					throw;
				}
			}
		}

        /// <summary>
        /// Never call the base class' OnPaintBackground function. This makes it so we never draw the BackColor!
        /// </summary>
        /// <param name="pevent">Paint event arguments</param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The base is never called, so BackColor is never filled here. Any background comes
            // from gaugeCore.Paint, and a Transparent back color stays transparent.
            return; 
        }

        /// <summary>
        /// OnBackColorChanged
        /// </summary>
        /// <param name="e"></param>
		protected override void OnBackColorChanged(EventArgs e)
		{
			// The core is invalidated before the base raises BackColorChanged. The new color is
			// copied into the core only after the base handlers have run.
			gaugeCore.Invalidate();
			base.OnBackColorChanged(e);
			gaugeCore.BackColor = this.BackColor;
		}
	
        /// <summary>
        /// OnRightToLeftChanged
        /// </summary>
        /// <param name="e"></param>
		protected override void OnRightToLeftChanged(EventArgs e)
		{
			// This follows the same order as OnBackColorChanged: invalidate, raise the base event,
			// then copy RightToLeft into the core.
			gaugeCore.Invalidate();
			base.OnRightToLeftChanged(e);
			gaugeCore.RightToLeft = this.RightToLeft;
		}

        /// <summary>
        /// OnResize
        /// </summary>
        /// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			// The core's cached drawing is invalidated before the base raises Resize. Handlers
			// that query sizes then see a core already marked for redraw.
			gaugeCore.Invalidate();
			base.OnResize (e);
		}


        /// <summary>
        /// OnFontChanged
        /// </summary>
        /// <param name="e"></param>
		protected override void OnFontChanged(EventArgs e)
		{
			// The base event is raised first, so the core reacts to the font that has already been
			// applied.
			base.OnFontChanged(e);
			gaugeCore.OnFontChanged();
		}			
		#endregion

		#region Private methods

        /// <summary>
        /// SetFormRegion
        /// </summary>
		private void SetFormRegion()
		{
			// The window region applies only to a Transparent back color. It is the union of all
			// paths whose owner is a RegionElement, taken from the current paint pass. If there
			// are no such elements the region stays empty, and nothing of the control is visible
			// or clickable.
			if(this.BackColor == Color.Transparent)
			{
				Region formRegion = new Region();
				formRegion.MakeEmpty();
				foreach(HitRegion paintEventArgs in gaugeCore.GetCurrentPaintArgs())
				{
					if(paintEventArgs.Owner is RegionElement)
					{
						foreach(GraphicsPath gp in paintEventArgs.Paths)
						{
							formRegion.Union(gp);
						}
					}
				}
				this.Region = formRegion;
			}
			else
			{
				// If container has a non-transparent background, remove region from the from
				if(this.Region != null)
				{
					// Any non-transparent color drops the region, so the full rectangle is shown
					// again. The null check avoids reassigning a region that is already null.
					this.Region = null;
				}
			}
		}

		#endregion

		#region Events service functions

		internal void RaisePrePaint(object sender, GaugePaintEventArgs e)
		{
			// Paint events are raised on the calling thread without marshalling, because they
			// occur during OnPaint on the UI thread.
			if(this.PrePaint != null)this.PrePaint(sender, e);
		}

		internal void RaisePostPaint(object sender, GaugePaintEventArgs e)
		{
			if(this.PostPaint != null)this.PostPaint(sender, e);
		}

		internal void RaiseValueChanged(object sender, ValueChangedEventArgs e)
		{
			if(this.ValueChanged != null)
			{
				// These three events may be raised off the UI thread, for example during playback.
				// Invoke marshals the call to the UI thread and blocks the caller until every
				// handler returns. The control's handle must exist for this to work.
				if(this.InvokeRequired)
				{
					this.Invoke(this.ValueChanged, new object[]{sender, e});
				}
				else
				{
					this.ValueChanged(sender, e);
				}
			}
		}

		internal void RaisePlaybackStateChanged(object sender, PlaybackStateChangedEventArgs e)
		{
			if(this.PlaybackStateChanged != null)
			{
				if(this.InvokeRequired)
				{
					this.Invoke(this.PlaybackStateChanged, new object[]{sender, e});
				}
				else
				{
					this.PlaybackStateChanged(sender, e);
				}
			}
		}

		internal void RaiseValueLimitOverflow(object sender, ValueChangedEventArgs e)
		{
			if(this.ValueLimitOverflow != null)
			{
				if(this.InvokeRequired)
				{
					this.Invoke(this.ValueLimitOverflow, new object[]{sender, e});
				}
				else
				{
					this.ValueLimitOverflow(sender, e);
				}
			}
		}

		internal void RaisePointerRangeEnter(object sender, ValueRangeEventArgs e)
		{
			// Range, scale and pointer events are raised directly on the calling thread with no
			// Invoke. Handlers that touch controls must be on the UI thread already.
			if(this.PointerRangeEnter != null)this.PointerRangeEnter(sender, e);
		}

		internal void RaisePointerRangeLeave(object sender, ValueRangeEventArgs e)
		{
			if(this.PointerRangeLeave != null)this.PointerRangeLeave(sender, e);
		}

		internal void RaisePointerRangeTimeOut(object sender, ValueRangeEventArgs e)
		{
			if(this.PointerRangeTimeOut != null)this.PointerRangeTimeOut(sender, e);
		}

		internal void RaisePointerScaleEnter(object sender, ValueRangeEventArgs e)
		{
			if(this.PointerScaleEnter != null)this.PointerScaleEnter(sender, e);
		}

		internal void RaisePointerScaleLeave(object sender, ValueRangeEventArgs e)
		{
			if(this.PointerScaleLeave != null)this.PointerScaleLeave(sender, e);
		}

		internal void RaisePointerPositionChange(object sender, PointerPositionChangeArg e)
		{
			if(this.PointerPositionChange != null)this.PointerPositionChange(sender, e);
		}
	
		internal void RaiseInvalidated(InvalidateEventArgs e)
		{
			// This raises the Invalidated event without invalidating anything again, so the core
			// can report its own invalidation without recursion.
			base.OnInvalidated(e);
		}
		#endregion

		#region Mouse events overrided methods
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			this.Focus();

			// The core handles the press before the pointer hit test. Any state it changes is
			// visible to the drag that starts below.
			gaugeCore.OnMouseDown(e);

			HitTestResult htr = gaugeCore.HitTest(e.X, e.Y);
			// Only a pointer marked Interactive starts a drag. A click on any other element leaves
			// activePointer as it was.
			if(htr.Object is PointerBase)
			{
				PointerBase pointer = (PointerBase)htr.Object;
				if(pointer.Interactive)
				{
					this.SetActivePointer(pointer);
					// The location of the hit region is kept as the drag origin and passed to
					// every DragTo call until the button is released.
					this.SetPointerPosition(htr.Region.Location);
					// The pointer is dragged to the press point right away, so one click without
					// any movement already sets the value.
					GetActivePointer().DragTo(e.X, e.Y, GetPointerPosition());
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// The tooltip hover logic runs only when no mouse button is held.
			if(e.Button == MouseButtons.None)
			{
				OnMouseHoover(e);
			}
			// Dragging continues only while the left button is held. Moving with another button
			// falls through to the cursor update below.
			if(GetActivePointer() != null && e.Button == MouseButtons.Left)
			{
				GetActivePointer().DragTo(e.X,e.Y, GetPointerPosition());
				if(GetActivePointer().Cursor != Cursors.Default)
				{
					// The cursor is saved only once. A second drag frame must not save the
					// pointer's own cursor as the one to restore.
					if(this.savedCursor == null)
					{
						this.savedCursor = this.Cursor;
					}

					this.Cursor = GetActivePointer().Cursor;
				}
				// Returning here keeps the drag cursor for the whole drag, even when the mouse
				// leaves the pointer's shape.
				return;
			}
			else
			{
				// Get pointer under cursor
				HitTestResult htr = gaugeCore.HitTest(e.X, e.Y);

				PointerBase curPointer = htr.Object as PointerBase;

				// A pointer whose cursor is Default is treated the same as empty space, so the
				// saved cursor is restored.
				if(curPointer != null && curPointer.Cursor != Cursors.Default)
				{
					// Get current form cursor
					if(this.savedCursor == null)
					{
						this.savedCursor = this.Cursor;
					}

					// Set pointer cursor
					this.Cursor = curPointer.Cursor;
				}
				else
				{
					// If old form cursor is save, restore it 
					if(this.savedCursor != null)
					{
						// Clearing savedCursor lets the next hover over a pointer save the current
						// cursor again.
						this.Cursor = this.savedCursor;
						this.savedCursor = null;
					}
				}
			}

		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// Releasing any button ends the drag. The drag cursor is not restored here; the next
			// mouse move with no button held restores it.
			if(GetActivePointer() != null)
			{
				SetActivePointer(null);
			}
		}

		private ToolTip GetToolTip() 
		{
			if( this.toolTipCreated == true ) 
			{
				// No need to do anything.
				return toolTip;
			}
			// When the control has no parent, a child control with its own tooltip is added so the
			// ToolTip component is set up. The flag is set only on this path. With a parent, the
			// check runs on every call and simply returns the shared tooltip.
			bool createAndUseControl = this.Parent == null; 
			if(createAndUseControl == true)
			{
				Control control = new Control();
				this.Controls.Add(control);
				toolTip.SetToolTip(control, StringLookup.DecodeString("ᒽᓎᓖᓙ"));
				this.toolTipCreated = true;
			}

			return toolTip;
		}
		
		private void ShowToolTipTimerTick(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stop is needed only as a safeguard, because the timer is one-shot (AutoReset is
			// false). Elapsed on a System.Timers.Timer with no synchronizing object runs on a
			// thread-pool thread, not the UI thread.
			showToolTipTimer.Stop();
			if(currentToolTip != string.Empty)
			{
				ToolTip tooltip = GetToolTip();
				tooltip.SetToolTip(this, currentToolTip);
				tooltip.Active = true;
			}
		}

		private void OnMouseHoover(MouseEventArgs e)
		{
			// The timer and the tooltip delays are configured only on the first hover.
			if(showToolTipTimer == null)
			{
				this.showToolTipTimer = new System.Timers.Timer();
				this.showToolTipTimer.Elapsed +=new System.Timers.ElapsedEventHandler(this.ShowToolTipTimerTick);
				this.showToolTipTimer.AutoReset = false;
				// Interval is in milliseconds, so 500 means half a second.
				this.showToolTipTimer.Interval = 500;
				this.showToolTipTimer.Enabled = false;

				// With no delays and ShowAlways set, SetToolTip shows the text at once, even when
				// the form is not active; it stays up as long as the system allows (an AutoPopDelay
				// of 0 makes Mono's tooltip timer throw on the first tooltip).
				this.GetToolTip().AutoPopDelay = short.MaxValue;
				this.GetToolTip().InitialDelay = 0;
				this.GetToolTip().ReshowDelay = 0;
				this.GetToolTip().ShowAlways = true;
			}

			HitTestResult htr = HitTest(e.X, e.Y);

			// Only elements that implement IToolTipProvider supply text. An empty string from
			// GetToolTip counts as no tooltip.
			if(htr.Success && htr.Object is IToolTipProvider )
			{
				string toolTip = ((IToolTipProvider)htr.Object).GetToolTip(htr);
				if(toolTip != string.Empty)
				{
					GetToolTip().SetToolTip(this, toolTip);
					GetToolTip().Active = true;
					return;
				}
			}
			// If nothing under the cursor has text, the tooltip text is cleared and the tooltip
			// deactivated, so the previous text does not stay on screen.
			GetToolTip().SetToolTip(this, string.Empty);
			GetToolTip().Active = false;
		}
		#endregion

		#region ISupportInitialize Members

        /// <summary>
        /// BeginInit
        /// </summary>
		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			// ISupportInitialize is forwarded to the core so that designer-generated code can
			// batch property assignments between BeginInit and EndInit.
			gaugeCore.BeginInit();
		}

        /// <summary>
        /// EndInit
        /// </summary>
		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			gaugeCore.EndInit();
		}

		#endregion
	}
}
