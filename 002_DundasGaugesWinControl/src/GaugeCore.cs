/*
 * Holds a gauge container's model: the element collections, the settings, a service container
 * shared with the serializer, the image loader and the common elements, and the repaint throttle.
 * Nearly every appearance setter ends in Invalidate, which turns bursts of changes into at most
 * one control invalidation per 1/RefreshRate seconds, posting itself to the UI thread when needed.
 * BeginInit and EndInit nest a counter that holds invalidation back until the outermost EndInit,
 * which repaints once. Selection, hit testing and image export all work from the paint: export
 * calls Paint on a bitmap, an SVG writer or a metafile, and hit testing reads the regions the last
 * paint recorded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The model behind a GaugeContainer: its element collections, its settings, the serializer,
	/// and when the control is repainted. Drawing is in GaugeCorePainting.cs.
	/// </summary>
	public partial class GaugeCore : NamedElement
	{
		private GaugeContainer container;
		private ServiceContainer services;
		private CommonElements common;
		/// <summary>
		/// Built from the service container and then registered in it, so code that finds services
		/// there can reach it.
		/// </summary>
		private GaugeSerializer serializer;
		/// <summary>
		/// Emptied and refilled by each paint; HitTest and the selection drawing read what the last
		/// paint left.
		/// </summary>
		private HitRegionList hitRegions;

		private InputValueCollection values;
		private CircularGaugeCollection circularGauges;
		private LinearGaugeCollection linearGauges;
		private NumericIndicatorCollection numericIndicators;
		private StateIndicatorCollection stateIndicators;
		private GaugeImageCollection images;
		private GaugeLabelCollection labels;
		private NamedImageCollection namedImages;
		private BackFrame backFrame;

		/// <summary>
		/// At the default of 30 the minimum gap between invalidations is 1000 / 30, about 33.3 ms.
		/// </summary>
		private double refreshRate = 30d;
		private bool autoLayout = true;
		private float shadowIntensity = 25f;
		private string topImage = string.Empty;
		private Color topImageTransColor = Color.Empty;
		private AntiAliasing antiAliasing = AntiAliasing.All;
		private TextAntiAliasingQuality textAntiAliasingQuality = TextAntiAliasingQuality.High;
		private Color selectionMarkerColor = Color.LightBlue;
		private Color selectionBorderColor = Color.Black;
		private Color backColor = Color.Empty;
		private RightToLeft rightToLeft = RightToLeft.No;
		private object dataSource = null;
		private bool playbackActive = false;
		private GaugeSettings settings = new GaugeSettings();
		private bool suppressCollectionDesigner = false;

		/// <summary>
		/// Depth of nested BeginInit calls; while it is above zero, Invalidate does nothing.
		/// </summary>
		private int initCount = 0;
		/// <summary>
		/// MinValue makes the first Invalidate see a very large elapsed time, so it invalidates at
		/// once.
		/// </summary>
		private DateTime lastRefresh = DateTime.MinValue;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so OnRefreshTimer can invalidate the
		/// control directly.
		/// </summary>
		private Timer refreshTimer = new Timer();

		public GaugeCore(GaugeContainer container)
		{
			this.container = container;
			services = new ServiceContainer();
			// The core and an ImageLoader built on it are registered before CommonElements and the
			// serializer are created from the same container.
			services.AddService(typeof(GaugeCore), this);
			services.AddService(typeof(ImageLoader), new ImageLoader(this));
			common = new CommonElements(services);
			serializer = new GaugeSerializer(services);
			services.AddService(typeof(GaugeSerializer), serializer);
			hitRegions = new HitRegionList(this);

			// Every collection gets this core as owner and the same CommonElements instance.
			values = new InputValueCollection(this, common);
			circularGauges = new CircularGaugeCollection(this, common);
			linearGauges = new LinearGaugeCollection(this, common);
			numericIndicators = new NumericIndicatorCollection(this, common);
			stateIndicators = new StateIndicatorCollection(this, common);
			images = new GaugeImageCollection(this, common);
			labels = new GaugeLabelCollection(this, common);
			namedImages = new NamedImageCollection(this, common);
			backFrame = new BackFrame(this);
			// Copied only here; later changes arrive through the internal BackColor setter, which
			// does not request a repaint.
			if (container != null)
				backColor = container.BackColor;
			// Ticks carry out a repaint that Invalidate deferred.
			refreshTimer.Tick += new EventHandler(OnRefreshTimer);
		}

		#region Element collections

		[Category("Data"), Description("The input values.")]
		public InputValueCollection Values
		{
			get { return values; }
		}

		[Category("Gauge Container"), Description("The circular gauges.")]
		public CircularGaugeCollection CircularGauges
		{
			get { return circularGauges; }
		}

		[Category("Gauge Container"), Description("The linear gauges.")]
		public LinearGaugeCollection LinearGauges
		{
			get { return linearGauges; }
		}

		[Category("Gauge Container"), Description("The numeric indicators.")]
		public NumericIndicatorCollection NumericIndicators
		{
			get { return numericIndicators; }
		}

		[Category("Gauge Container"), Description("The state indicators.")]
		public StateIndicatorCollection StateIndicators
		{
			get { return stateIndicators; }
		}

		[Category("Gauge Container"), Description("The images.")]
		public GaugeImageCollection Images
		{
			get { return images; }
		}

		[Category("Gauge Container"), Description("The labels.")]
		public GaugeLabelCollection Labels
		{
			get { return labels; }
		}

		[Category("Gauge Container"), Description("The named images.")]
		public NamedImageCollection NamedImages
		{
			get { return namedImages; }
		}

		/// <summary>
		/// Every collection held by the container itself.
		/// </summary>
		internal NamedCollection[] GetCollections()
		{
			// FindParentElement and the selection search both walk this array, so its order is the
			// order in which selected elements are returned.
			return new NamedCollection[] { values, circularGauges, linearGauges, numericIndicators, stateIndicators, images, labels, namedImages };
		}

		#endregion

		#region Settings

		[DefaultValue(30d), Category("Gauge Behavior"), Description("Redraws per second at most; 0 redraws on every change.")]
		public double RefreshRate
		{
			get { return refreshRate; }
			// No repaint is requested; the new rate applies from the next Invalidate call.
			set { refreshRate = value; }
		}

		[DefaultValue(true), Category("Gauge Behavior"), Description("Determines if gauges are placed automatically.")]
		public bool AutoLayout
		{
			get { return autoLayout; }
			set { autoLayout = value; Invalidate(); }
		}

		[DefaultValue(25f), Category("Appearance"), Description("The intensity of all shadows, in percent.")]
		public float ShadowIntensity
		{
			get { return shadowIntensity; }
			set { shadowIntensity = value; Invalidate(); }
		}

		[Category("Appearance"), Description("The frame of the container.")]
		public BackFrame BackFrame
		{
			get { return backFrame; }
			// The new frame must not be null, since its Parent is set to this core straight away.
			set { backFrame = value; backFrame.Parent = this; Invalidate(); }
		}

		[DefaultValue(""), Category("Appearance"), Description("The image drawn on top of the container.")]
		public string TopImage
		{
			get { return topImage; }
			// Null is stored as an empty string, so Paint can test topImage.Length without a null
			// check.
			set { topImage = value == null ? string.Empty : value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), ""), Category("Appearance"), Description("The transparent colour of the top image.")]
		public Color TopImageTransColor
		{
			get { return topImageTransColor; }
			set { topImageTransColor = value; Invalidate(); }
		}

		[DefaultValue(AntiAliasing.All), Category("Appearance"), Description("The smoothing mode of all elements.")]
		public AntiAliasing AntiAliasing
		{
			get { return antiAliasing; }
			set { antiAliasing = value; Invalidate(); }
		}

		[DefaultValue(TextAntiAliasingQuality.High), Category("Appearance"), Description("The quality of text smoothing.")]
		public TextAntiAliasingQuality TextAntiAliasingQuality
		{
			get { return textAntiAliasingQuality; }
			set { textAntiAliasingQuality = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "LightBlue"), Category("Appearance"), Description("The fill colour of selection markers.")]
		public Color SelectionMarkerColor
		{
			get { return selectionMarkerColor; }
			set { selectionMarkerColor = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Black"), Category("Appearance"), Description("The border colour of the selection.")]
		public Color SelectionBorderColor
		{
			get { return selectionBorderColor; }
			set { selectionBorderColor = value; Invalidate(); }
		}

		internal Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		internal RightToLeft RightToLeft
		{
			get { return rightToLeft; }
			set { rightToLeft = value; }
		}

		internal bool PlaybackActive
		{
			get { return playbackActive; }
			set { SetPlaybackActive(value); }
		}

		internal GaugeSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		internal bool SuppressCollectionDesigner
		{
			get { return suppressCollectionDesigner; }
			set { suppressCollectionDesigner = value; }
		}

		internal GaugeSerializer Serializer
		{
			get { return serializer; }
		}

		internal GaugeContainer Container
		{
			get { return container; }
		}

		internal override CommonElements Common
		{
			get { return common; }
			set { common = value; }
		}

		internal HitRegionList HitRegions
		{
			get { return hitRegions; }
		}

		#endregion

		#region Data

		internal object GetDataSource()
		{
			return dataSource;
		}

		internal void SetDataSource(object value)
		{
			dataSource = value;
		}

		/// <summary>
		/// Reads every input value from the data source; reset first clears their history.
		/// </summary>
		internal void BindData(bool reset)
		{
			// ResetAutoValues already requests a repaint, before binding fills the values again.
			if (reset)
				ResetAutoValues();
			values.DataBindAll();
		}

		#endregion

		#region Initialization and serialization

		internal bool IsInitializing
		{
			get { return initCount > 0; }
		}

		internal void BeginInit()
		{
			initCount++;
		}

		internal void EndInit()
		{
			// An EndInit without a matching BeginInit leaves the counter at zero, yet still
			// requests a repaint.
			if (initCount > 0)
				initCount--;
			// Example: BeginInit twice, then EndInit drops the count to 1 with no repaint; the
			// second EndInit brings it to 0 and repaints once.
			if (initCount == 0)
				Invalidate();
		}

		/// <summary>
		/// Called before a save; the model keeps nothing that needs bringing up to date first.
		/// </summary>
		internal void PrepareForSerialization()
		{
		}

		/// <summary>
		/// Forgets what the values gathered by themselves: every input value's history.
		/// </summary>
		internal void ResetAutoValues()
		{
			// Only the histories are cleared; the current values stay as they are.
			foreach (InputValue value in values)
				value.History.Clear();
			Invalidate();
		}

		#endregion

		#region Repaint

		/// <summary>
		/// Asks for a repaint. The control is invalidated at once when the last invalidation is
		/// at least 1/RefreshRate seconds old, else once when that time is up; with RefreshRate 0
		/// every change repaints. Nothing is invalidated between BeginInit and EndInit.
		/// </summary>
		internal override void Invalidate()
		{
			if (container == null || initCount > 0 || container.IsDisposed)
				return;
			// Off the UI thread the call posts itself to the control's thread; with no window
			// handle there is nowhere to post, so the request is dropped.
			if (container.InvokeRequired)
			{
				if (container.IsHandleCreated)
					container.BeginInvoke(new MethodInvoker(Invalidate));
				return;
			}
			// A rate of zero or below turns throttling off.
			if (refreshRate <= 0d)
			{
				InvalidateControl();
				return;
			}
			// Example: at rate 30 the interval is 33.33 ms; if 10 ms have passed, the timer is set
			// to Ceiling(23.33) = 24 ms.
			double interval = 1000d / refreshRate;
			double elapsed = (DateTime.Now - lastRefresh).TotalMilliseconds;
			// A negative elapsed time means the clock has moved back past lastRefresh; the control
			// repaints now instead of waiting for a gap that may never come.
			if (elapsed >= interval || elapsed < 0d)
			{
				InvalidateControl();
			}
			else if (!refreshTimer.Enabled)
			{
				// Rounding up keeps the tick from arriving before the interval has passed; the Max
				// keeps the interval at least 1 ms, the smallest a timer accepts. While the timer
				// runs, further requests just share its pending tick.
				refreshTimer.Interval = Math.Max(1, (int)Math.Ceiling(interval - elapsed));
				refreshTimer.Start();
			}
		}

		private void InvalidateControl()
		{
			// Stopping the timer and stamping the time here means a repaint that has already
			// happened cancels any deferred one.
			refreshTimer.Stop();
			lastRefresh = DateTime.Now;
			container.Invalidate();
		}

		private void OnRefreshTimer(object sender, EventArgs e)
		{
			// A tick can still arrive after the control is disposed; the timer is then just
			// stopped.
			if (!container.IsDisposed)
				InvalidateControl();
			else
				refreshTimer.Stop();
		}

		internal void OnFontChanged()
		{
			Invalidate();
		}

		#endregion

		#region Mouse, selection and hit testing

		/// <summary>
		/// Elements are selected only by the designer; at run time a press changes nothing.
		/// </summary>
		internal void OnMouseDown(MouseEventArgs e)
		{
		}

		/// <summary>
		/// The elements whose Selected is set: those of the container's collections and the
		/// scales, ranges, pointers and knobs of its gauges.
		/// </summary>
		internal NamedElement[] GetSelectedElements()
		{
			ArrayList selected = new ArrayList();
			AddSelected(selected, GetCollections());
			return (NamedElement[])selected.ToArray(typeof(NamedElement));
		}

		private static void AddSelected(ArrayList selected, NamedCollection[] collections)
		{
			foreach (NamedCollection collection in collections)
			{
				foreach (NamedElement element in collection)
				{
					if (element.Selected)
						selected.Add(element);
					// Each gauge's own collections are searched right after the gauge, so an
					// element comes before its parts; circular gauges add knobs, linear gauges do
					// not.
					CircularGauge circular = element as CircularGauge;
					LinearGauge linear = element as LinearGauge;
					if (circular != null)
						AddSelected(selected, new NamedCollection[] { circular.Scales, circular.Ranges, circular.Pointers, circular.Knobs });
					else if (linear != null)
						AddSelected(selected, new NamedCollection[] { linear.Scales, linear.Ranges, linear.Pointers });
				}
			}
		}

		/// <summary>
		/// The element whose region of the last paint holds the point, if any.
		/// </summary>
		internal HitTestResult HitTest(int x, int y)
		{
			// The point is passed as given, in control pixels.
			return new HitTestResult(hitRegions.RegionAt(x, y), new PointF(x, y));
		}

		#endregion

		#region Image export

		internal void SaveAsImage(string fileName, GaugeImageFormat format)
		{
			// A compression of 0 means the highest JPEG quality, 100.
			SaveAsImage(fileName, format, 0);
		}

		internal void SaveAsImage(string fileName, GaugeImageFormat format, int compression)
		{
			// FileMode.Create replaces an existing file; the using closes it even if painting
			// throws.
			using (FileStream stream = new FileStream(fileName, FileMode.Create))
			{
				SaveAsImage(stream, format, compression);
			}
		}

		internal void SaveAsImage(Stream stream, GaugeImageFormat format)
		{
			SaveAsImage(stream, format, 0);
		}

		/// <summary>
		/// Paints the container at its size into the stream: a bitmap in a raster format (Jpeg
		/// quality 100 less compression), SVG through SvgWriter, or an EMF metafile. Flash has
		/// no writer.
		/// </summary>
		internal void SaveAsImage(Stream stream, GaugeImageFormat format, int compression)
		{
			// Each side is at least one pixel, because a Bitmap cannot have a zero width or
			// height.
			Size size = new Size(Math.Max(1, container.Width), Math.Max(1, container.Height));
			ImageFormat imageFormat;
			switch (format)
			{
				case GaugeImageFormat.Jpeg: imageFormat = ImageFormat.Jpeg; break;
				case GaugeImageFormat.Png: imageFormat = ImageFormat.Png; break;
				case GaugeImageFormat.Bmp: imageFormat = ImageFormat.Bmp; break;
				case GaugeImageFormat.Tiff: imageFormat = ImageFormat.Tiff; break;
				case GaugeImageFormat.Gif: imageFormat = ImageFormat.Gif; break;
				case GaugeImageFormat.Svg: SaveAsSvg(stream, size); return;
				case GaugeImageFormat.Emf: SaveAsEmf(stream, size); return;
				// Any format without a case here throws before anything is written to the stream.
				default: throw new NotSupportedException(format.ToString());
			}
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					Paint(g);
				}
				// Only JPEG takes an encoder parameter; the other raster formats are saved with
				// default settings.
				if (format != GaugeImageFormat.Jpeg)
				{
					bitmap.Save(stream, imageFormat);
					return;
				}
				// The JPEG encoder is found by comparing each GDI+ encoder's format GUID.
				ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
				using (EncoderParameters parameters = new EncoderParameters(1))
				{
					// Example: compression 20 gives quality 80; values below 0 clamp to quality
					// 100 and values above 100 to quality 0.
					parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, 100 - compression)));
					bitmap.Save(stream, jpeg, parameters);
				}
			}
		}

		/// <summary>
		/// The same paint as the screen's, each drawing call written as SVG; a bitmap's
		/// Graphics only measures text. The writer closes what it writes to, so it writes to a
		/// buffer first.
		/// </summary>
		private void SaveAsSvg(Stream stream, Size size)
		{
			MemoryStream buffer = new MemoryStream();
			SvgWriter svg = new SvgWriter();
			// UTF8Encoding(false) writes no byte order mark at the start of the SVG.
			svg.BeginDocument(new XmlTextWriter(buffer, new UTF8Encoding(false)), size, new SvgOpenParameters(false, false, false));
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				Paint(g, svg);
			}
			svg.EndDocument();
			// MemoryStream.ToArray still works after the stream is closed, so the buffered SVG can
			// be copied out even though the writer closed it.
			byte[] data = buffer.ToArray();
			stream.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Records the paint into an enhanced metafile. libgdiplus (Mono) records nothing; then
		/// this says so rather than write an empty file.
		/// </summary>
		private void SaveAsEmf(Stream stream, Size size)
		{
			MemoryStream buffer = new MemoryStream();
			// The 1×1 bitmap only supplies the reference device context that the metafile records
			// against.
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics reference = Graphics.FromImage(bitmap))
			{
				IntPtr hdc = reference.GetHdc();
				try
				{
					// The frame is the export size in pixels; EmfPlusDual records each call as
					// both EMF+ and plain EMF.
					using (Metafile metafile = new Metafile(buffer, hdc, new Rectangle(Point.Empty, size), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual))
					using (Graphics g = Graphics.FromImage(metafile))
					{
						// Disposing the metafile's Graphics finishes the recording, and it happens
						// before the device context is released.
						Paint(g);
					}
				}
				finally
				{
					// Released in finally so the reference Graphics can be disposed even if
					// painting throws.
					reference.ReleaseHdc(hdc);
				}
			}
			if (buffer.Length == 0)
				throw new NotSupportedException("This platform's GDI+ records no EMF metafile.");
			// WriteTo copies the whole buffer regardless of its position.
			buffer.WriteTo(stream);
		}

		#endregion

		/// <summary>
		/// No licence file is read, so design-time validation never succeeds here.
		/// </summary>
		internal static bool ValidateGauge()
		{
			return false;
		}

		internal void Dispose()
		{
			// The timer is stopped before it is disposed, so no deferred repaint fires afterwards.
			refreshTimer.Stop();
			refreshTimer.Dispose();
			if (playbackTimer != null)
				playbackTimer.Dispose();
			// Dropping the regions releases what the last paint recorded.
			hitRegions.ClearRegions();
		}
	}

	/// <summary>
	/// Settings the container keeps for its core between sessions.
	/// </summary>
	public partial class GaugeSettings
	{
	}
}
