using System;
using System.IO;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml;
using System.Xml.Serialization;
using Dundas.Gauges.Wizard;
using System.Web.UI.Design.WebControls;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Gauge serializer class.
	/// </summary>
	[Description("Gauge serializer class.")]
	[DefaultProperty("Format")]
	public class GaugeSerializer : IServiceProvider
	{
		// Service container
		private IServiceContainer			serviceContainer = null;

		// Gauge control reference
		private GaugeCore					gauge = null;

		// Inner serializer
		private SerializerBase				innerSerializer = new XmlFormatSerializer();

		// Serialization Format
		private SerializationFormat			format = SerializationFormat.Xml;

		// Serialization property filter
		private SerializationContent		filter = SerializationContent.All;

		#region Constructors
		/// <summary>
		/// Forbidden to use.
		/// </summary>
		private GaugeSerializer()
		{
		}

		/// <summary>
		/// Serializer constructor.
		/// </summary>
		/// <param name="container">Service container used for the gauge serializer.</param>
		public GaugeSerializer(IServiceContainer container)
		{
			// The container is the only source for the gauge, so a serializer without one could
			// never reach a control.
			if (container == null)
				throw(new ArgumentNullException("Service container is undefined."));

			this.serviceContainer = container;
		}

		#endregion

		#region IServiceProvider members

		/// <summary>Gets service instance by the service type.</summary>
		/// <param name="serviceType">Type of the service object.</param>
		/// <returns>Service object. </returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object	GetService(Type serviceType)
		{
			// Determine the service type
			if (serviceType == typeof(GaugeSerializer))
			{
				// Only this serializer type is served; any other request throws rather than
				// returning null, which differs from the usual IServiceProvider convention.
				return(this);
			}
			else
			{
				// A null serviceType fails here with a NullReferenceException from ToString rather
				// than an ArgumentException.
				throw(new ArgumentException("Service is not supported by gauge serializer: " + serviceType.ToString()));
			}
		}
		#endregion

		#region Properties
		/// <summary>It defines the serializable content for the Load, Save and Reset methods.</summary>
		[Category("Misc"),
		DefaultValue(SerializationContent.All),
		Description("Defines the serializable content for the Load, Save and Reset methods.")]
		public SerializationContent	Content
		{
			get { return filter; }
			set 
			{ 
				filter = value;
				// Setting Content rewrites both SerializableContent and NonSerializableContent,
				// discarding any lists assigned directly before; assign those after Content if
				// both are used.
				this.SetSerializableConentFromFlags();
			}
		}

		/// <summary>Gets or sets the format used to serialize gauge data.</summary>
		[Category("Misc"),
		DefaultValue(SerializationFormat.Xml),
		Description("Format used to serialize the gauge data.")]
		public SerializationFormat		Format
		{
			get { return format; }
			set 
			{
				// The inner serializer is only replaced on a real change, so repeated assignments
				// of the same format keep the current instance and its settings.
				if (format != value)
				{
					format = value;
					SerializerBase		newSerializer = null;

					// Create serialized object
					if (format == SerializationFormat.Binary)
						newSerializer = new BinaryFormatSerializer();
					else
						newSerializer = new XmlFormatSerializer();

					// Copy the serialization filter and other settings
					newSerializer.IgnoreUnknownAttributes	= innerSerializer.IgnoreUnknownAttributes;
					// These settings live only on the inner serializer, so they must be copied
					// across or switching format would silently drop the filters and loading
					// options. TemplateMode is not among them and falls back to the new
					// serializer's own value.
					newSerializer.NonSerializableContent	= innerSerializer.NonSerializableContent;
					newSerializer.ResetWhenLoading			= innerSerializer.ResetWhenLoading;
					newSerializer.SerializableContent		= innerSerializer.SerializableContent;
					

					// Swapped in only after all settings are copied, so the old serializer is
					// never left half-configured in use.
					innerSerializer = newSerializer;
				}
			}
		}

		/// <summary>Determines if the object properties are reset to their default values
		/// prior loading.</summary>
		[DefaultValue(true), 
		Category("Misc"),
		Description("Determines if object properties are reset to their default values prior to loading.")]
		public bool				ResetWhenLoading
		{
			get { return innerSerializer.ResetWhenLoading; }
			set { innerSerializer.ResetWhenLoading = value; }
		}

		/// <summary>Determines whether unknown XML attributes and elements will be ignored without throwing an exception.
		/// (false - unknown attribute or element will generate exception; 
		/// true - unknown attribute or element will be ignored).</summary>
		[Category("Misc"),
		DefaultValue(false),
		Description("Indicates that unknown XML attributes and elements will be ignored without throwing an exception.")]
		
		public bool		IgnoreUnknownXmlAttributes
		{
			get { return innerSerializer.IgnoreUnknownAttributes; }
			set { innerSerializer.IgnoreUnknownAttributes = value; }
		}

		/// <summary>Determines if the serializer works in template creation mode.</summary>
		[DefaultValue(false),
		Description("Determines if the serializer works in template creation mode."),
		Category("Misc")]
		public bool	TemplateMode
		{
			get { return innerSerializer.TemplateMode; }
			set { innerSerializer.TemplateMode = value; }
		}

		/// <summary>Comma separated list of serializable (Save/Load/Reset) properties.</summary>
		[Category("Misc"), 
		Description("Comma separated list of serializable (Save/Load/Reset) properties."), 
		DefaultValue("")]
		public string SerializableContent
		{
			get {return innerSerializer.SerializableContent; }
			set {innerSerializer.SerializableContent = value; }
		}

		/// <summary>Comma separated list of non-serializable (Save/Load/Reset) properties</summary>
		[Category("Misc"), 
		Description("Comma separated list of non-serializable (Save/Load/Reset) properties."), 
		DefaultValue("")]
		public string NonSerializableContent
		{
			get {return innerSerializer.NonSerializableContent; }
			set {innerSerializer.NonSerializableContent = value; }
		}

		#endregion

		#region Serialize and Deserialize methods
		/// <summary>
		/// This method resets the gauge properties to its default values.
		/// </summary>
		public void Reset()
		{
			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Call inner serializer method
			this.innerSerializer.ResetObjectProperties(this.Gauge);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;
		}
		
		/// <summary>
		/// This method saves gauge to designated location.
		/// </summary>
		/// <param name="fileName">String file name to save gauge to.</param>
		public void Save(string fileName)
		{
			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Reached even when Gauge is null, unlike the guarded mode switch above, so saving
			// needs the service container to supply a gauge.
			this.Gauge.EnsurePointersAreCreated();

			// Call inner serializer method
			this.innerSerializer.Serialize(this.Gauge, fileName);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;
		}
		
		/// <summary>
		/// This method will serialize gauge to designated location, specified by stream object.
		/// </summary>
		/// <param name="stream">Stream that represents the serialized gauge.</param>
		public void Save(Stream stream)
		{
			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Runs while SerializationMode is on, so any pointer objects it creates are written
			// out by the serializer.
			this.Gauge.EnsurePointersAreCreated();

			// Call inner serializer method
			this.innerSerializer.Serialize(this.Gauge, stream);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;
		}

		/// <summary>
		/// This method saves gauge to XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		public void Save(XmlWriter writer)
		{
			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Same order as the other Save overloads: serialization mode on, pointers ensured,
			// then write.
			this.Gauge.EnsurePointersAreCreated();

			// Call inner serializer method
			this.innerSerializer.Serialize(this.Gauge, writer);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;
		}

		/// <summary>
		/// This method saves gauge to text writer.
		/// </summary>
		/// <param name="writer">Text writer.</param>
		public void Save(TextWriter writer)
		{
			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Pointer creation precedes writing; without it, pointers not yet created would be
			// missing from the output.
			this.Gauge.EnsurePointersAreCreated();

			// Call inner serializer method
			this.innerSerializer.Serialize(this.Gauge, writer);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;
		}		

		/// <summary>
		/// This method loads gauge from a designated location.
		/// </summary>
		/// <param name="fileName">String file name to load gauge from.</param>
		public void Load(string fileName)
		{
			// Starts to initialize the control
			this.Gauge.BeginInit();

			try
			{
				// First set control to serialization mode. This is needed,
				// because some properties have custom implementation through
				// serialization code vs. normal code.
				if (this.Gauge != null)
					this.Gauge.SerializationMode = true;

				// Deserialize object
				this.innerSerializer.Deserialize(this.Gauge, fileName);
			}
			finally
			{
				// Set control back to the normal mode from serialization one.
				if (this.Gauge != null)
					this.Gauge.SerializationMode = false;

				// Ends initialization
				this.Gauge.EndInit();
			}
		}
		
		/// <summary>
		/// This method will load gauge from a designated location, specified by stream object.
		/// </summary>
		/// <param name="stream">Stream that represents the serialized gauge.</param>
		public void Load(Stream stream)
		{
			// Starts to initialize the control
			this.Gauge.BeginInit();

			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Deserialize object
			this.innerSerializer.Deserialize(this.Gauge, stream);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;

			// Ends initialization
			this.Gauge.EndInit();
		}

		/// <summary>
		/// This method loads gauge from an XML document reader.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		public void Load(XmlReader reader)
		{
			// Starts to initialize the control
			this.Gauge.BeginInit();

			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Deserialize object
			this.innerSerializer.Deserialize(this.Gauge, reader);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;

			// Ends initialization
			this.Gauge.EndInit();
		}

		/// <summary>
		/// This method loads gauge from an text document reader.
		/// </summary>
		/// <param name="reader">Text reader.</param>
		public void Load(TextReader reader)
		{
			// Starts to initialize the control
			this.Gauge.BeginInit();

			// First set control to serialization mode. This is needed,
			// because some properties have custom implementation through
			// serialization code vs. normal code.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = true;

			// Deserialize object
			this.innerSerializer.Deserialize(this.Gauge, reader);

			// Set control back to the normal mode from serialization one.
			if (this.Gauge != null)
				this.Gauge.SerializationMode = false;

			// Ends initialization
			this.Gauge.EndInit();
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Sets the SerializableContent and NonSerializableContent
		/// properties according to flags in Content property.
		/// </summary>
		protected void	SetSerializableConentFromFlags()
		{
			// Both lists are cleared first so that a new Content value replaces the previous
			// filter instead of being appended to it.
			this.SerializableContent = "";
			this.NonSerializableContent = "";

			// Every defined flag is visited, including All, so the check below has to drop All
			// explicitly; the is-test only filters the boxed values and always passes here.
			Array names = Enum.GetValues( typeof( SerializationContent ) );
			foreach( object name in names )
				if( name is SerializationContent )
				{
					SerializationContent	item = (SerializationContent)name;

					// Only flags fully contained in Content are used. When Content is All, nothing
					// is added and both lists stay empty, leaving every property in play; e.g.
					// Content = Appearance adds only the appearance property list.
					if ((this.Content & item) == item && item != SerializationContent.All && this.Content != SerializationContent.All)
					{
						
						if (this.NonSerializableContent.Length != 0)
							this.NonSerializableContent += ",";
						this.NonSerializableContent += this.GetSerializableContent(item, false);
						// The leading comma is trimmed because an item may contribute an empty
						// list, as the non-serializable side does for Appearance, which would
						// otherwise leave a stray separator.
						this.NonSerializableContent = this.NonSerializableContent.TrimStart(',');

						if (this.SerializableContent.Length != 0)
							this.SerializableContent += ",";
						this.SerializableContent += this.GetSerializableContent(item, true);
						this.SerializableContent = this.SerializableContent.TrimStart(',');
					}
				}
		}

		/// <summary>
		/// Returns serializable content string by content type.
		/// </summary>
		/// <param name="content">Content type.</param>
		/// <param name="serializable">True - its property serializable content, false - non serializable.</param>
		/// <returns>Returns serializable content string.</returns>
		internal string	GetSerializableContent(SerializationContent content, bool serializable)
		{
			switch(content)
			{
				case(SerializationContent.All):
					// All maps to an empty list, which leaves the serializer's property filtering
					// open.
					return "";
				case(SerializationContent.Appearance):
					if (serializable)
						return "ForeColor,Minimum,Maximum,TextOrientation,ScaleOrientation,ReverseScale,MinimumOverflow,MaximumOverflow,ShowToolTips,MarkersForeColors,MarkersTypes,MarkersPositions,MarkersRelativeSizes,MarkersBackImages,MarkersTransparencies,MarkersSameAsBackColor,MarkersVisible,ScaleLines,DefaultScaleLine,RadialGradient,LinearGradient,RelativeBackColorGradientCenter,RelativeBackColorGradientFocusScales";
					else
						return "";
				// Any other flag, including combinations or values added to the enum later, is
				// rejected, so every new SerializationContent member needs a case here.
				default:
					throw(new InvalidOperationException("Invalid appearance enumerator item."));
			}
		}

		#endregion

		#region Gauge access

		/// <summary>Service provider property to get the underlying control.</summary>
		internal GaugeCore Gauge
		{
			get 
			{
				// Retrieve the control from the service container
				if (gauge == null)
					gauge = (GaugeCore)((IServiceProvider)this.serviceContainer).GetService(typeof(GaugeCore));
				return gauge;
			}
		}

		#endregion
	}
}
