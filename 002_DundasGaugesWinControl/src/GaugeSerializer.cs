using System;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Class used to serialize gauge object to and from XML document.
	/// </summary>
	[
	Description( "Gauge serializer class." ),
	DefaultPropertyAttribute( "Format" )
	]
	public class GaugeSerializer : IServiceProvider
	{
		#region Fields

		// Services
		private IServiceContainer services = null;
		/// <summary>
		/// Resolved lazily from the service container on the first GetGaugeCore call, and cached
		/// after that.
		/// </summary>
		private GaugeCore core = null;
		
		// Helper serializer
		private ObjectSerializer serializer = new XmlDataSerializer();
		/// <summary>
		/// The default Xml matches the XmlDataSerializer created above. The Format setter keeps the
		/// two in step.
		/// </summary>
		private SerializationFormat format = SerializationFormat.Xml;
		/// <summary>
		/// All means no include or exclude filter is applied; see SetSerializableConentFromFlags.
		/// </summary>
		private SerializationContent content = SerializationContent.All;

		#endregion 

		#region Constructors

		/// <summary>
		/// Hidden so that every instance has a service container to resolve the gauge from.
		/// </summary>
		private GaugeSerializer()
		{
		}

		/// <summary>
		/// Constructor receiving the service container.
		/// </summary>
		public GaugeSerializer( IServiceContainer container )
		{
			if( container == null ) 
			{
				throw new ArgumentNullException("Can't create ConsolePerformanceSerializer" + 
					" object. Service container is not specified.");
			}
			services = container;
		}

		#endregion

		#region Services

		/// <summary>
		/// Returns a service for ths gauge.
		/// </summary>
		/// <param name="serviceType">Service type.</param>
		/// <returns>Service object or null if service is not supported by the gauge.</returns>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public object GetService( Type serviceType )
		{
			// Only this serializer type is offered as a service. Any other type throws instead of
			// returning null.
			if( serviceType == typeof( GaugeSerializer ) ) 
			{
				return this;
			}
			else
			{
				throw new ArgumentException( "Can't get a service '" + serviceType.ToString() );
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Defines the serializable content for the Load, Save and Reset methods.
		/// </summary>
		[
		Description("Defines the serializable content for the Load, Save and Reset methods."),
		Category("Misc"),
		DefaultValue(typeof(SerializationContent), "All")
		]
		public SerializationContent Content 
		{
			get
			{
				return this.content;
			}
			set
			{
				// Setting Content rebuilds the include and exclude filters right away, so it
				// overwrites any SerializableContent or NonSerializableContent set by hand.
				this.content = value;
				SetSerializableConentFromFlags();
			}
		}

		/// <summary>
		/// Format used to serialize the gauge data.
		/// </summary>
		[ 
		Description("Format used to serialize the gauge data." ), 
		DefaultValue(typeof(SerializationFormat), "Xml" ),
		Category("Misc")
		]
		public SerializationFormat Format 
		{
			get
			{
				return this.format;
			}
			set
			{
				// Switching format replaces the helper serializer. The four option flags and the
				// content filters are copied across so they survive the switch.
				if(this.format != value)
				{
					this.format = value;
					ObjectSerializer newSerializer = null;
					if(this.format == SerializationFormat.Binary)
					{
						newSerializer = new BinaryDataSerializer();
					}
					else
					{
						newSerializer = new XmlDataSerializer();
					}
					newSerializer.IgnoreUnknownXmlAttributes			= serializer.IgnoreUnknownXmlAttributes;
					newSerializer.TemplateMode							= serializer.TemplateMode;
					newSerializer.EmitDefaultValues						= serializer.EmitDefaultValues;
					newSerializer.ResetWhenLoading						= serializer.ResetWhenLoading;
					// IncludeFilter and ExcludeFilter are copied, so a format change keeps any
					// filters set through Content or the two content properties.
					newSerializer.IncludeFilter							= serializer.IncludeFilter;
					newSerializer.ExcludeFilter							= serializer.ExcludeFilter;
					serializer = newSerializer;
				}
			}
		}

		/// <summary>
		/// Determines if object properties are reset to their default values prior to loading.
		/// </summary>
		[ 
		Description("Determines if object properties are reset to their default values prior to loading."),
		DefaultValue(true),
		Category("Misc")
		]
		public bool ResetWhenLoading 
		{
			get
			{
				return this.serializer.ResetWhenLoading;
			}
			set
			{
				this.serializer.ResetWhenLoading = value;
			}
		}

		/// <summary>
		/// Indicates that unknown XML attributes and elements will be ignored without throwing an exception.
		/// </summary>
		[ 
		Description("Indicates that unknown XML attributes and elements will be ignored without throwing an exception."),
		DefaultValue(false),
		Category("Misc")
		]
		public bool IgnoreUnknownXmlAttributes 
		{
			get
			{
				return this.serializer.IgnoreUnknownXmlAttributes;
			}
			set
			{
				this.serializer.IgnoreUnknownXmlAttributes = value;
			}
		}

		/// <summary>
		/// Determines if the serializer works in template creation mode.
		/// </summary>
		[ 
		Description("Determines if the serializer works in template creation mode."), 
		DefaultValue(false),
		Category("Misc")
		]
		public bool TemplateMode 
		{
			get
			{
				return this.serializer.TemplateMode;
			}
			set
			{
				this.serializer.TemplateMode = value;
			}
		}

		/// <summary>
		/// Comma separated list of serializable (Save/Load/Reset) properties.
		/// </summary>
		[ 
		Description("Comma separated list of serializable (Save/Load/Reset) properties."),
		DefaultValue(""),
		Category("Misc")
		]
		public string SerializableContent
		{
			get
			{
				return this.serializer.IncludeFilter;
			}
			set
			{
				this.serializer.IncludeFilter = value;
			}
		}

		/// <summary>
		/// Comma separated list of non-serializable (Save/Load/Reset) properties.
		/// </summary>
		[ 
		Description("Comma separated list of non-serializable (Save/Load/Reset) properties."), 
		DefaultValue(""),
		Category("Misc")
		]
		public string NonSerializableContent
		{
			get
			{
				return this.serializer.ExcludeFilter;
			}
			set
			{
				this.serializer.ExcludeFilter = value;
			}
		}

		#endregion

		#region Reset method

		/// <summary>
		/// Reset the gauge property values.
		/// </summary>
		public void Reset()
		{
			// Collection designers are suppressed for the whole reset, so many collection changes
			// do not trigger designer work one by one.
			if(this.GetGaugeCore()!=null)
			{
				// Suppress collection designer
				this.GetGaugeCore().SuppressCollectionDesigner 	= true;
			}

			// Reset the serializable properties
			this.serializer.ResetObjectProperties( this.GetGaugeCore() );

			// resume collection designer
			if(this.GetGaugeCore()!=null)
			{
				// This is not in a finally block, so if the reset throws, suppression stays on.
				this.GetGaugeCore().SuppressCollectionDesigner 	= false;
			}
		}

		#endregion

		#region Save methods

		/// <summary>
		/// Serializes gauge object to a file.
		/// </summary>
		/// <param name="fileName">File name to save to.</param>
		/// <remarks>
		/// Binary serialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML serialization is used.
		/// Only serializable properties are saved during serialization.
		/// </remarks>
		public void Save(string fileName)
		{
			// Suppress collection designers
			if(this.GetGaugeCore()!=null)
			{
				// Suppress collection designers
				this.GetGaugeCore().SuppressCollectionDesigner 	= true;
			}
			// PrepareForSerialization runs before Serialize in every Save overload. Unlike the
			// designer toggles, it is not null-guarded, so a missing gauge core throws here.
			this.GetGaugeCore().PrepareForSerialization();
			this.serializer.Serialize(this.GetGaugeCore(), fileName);
			// Resume collection designers 
			if(this.GetGaugeCore()!=null)
			{
				// Resume collection designers 
				this.GetGaugeCore().SuppressCollectionDesigner 	= false;
			}
		}

		/// <summary>
		/// Serializes gauge object to a stream.
		/// </summary>
		/// <param name="stream">Stream to save to.</param>
		/// <remarks>
		/// Binary serialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML serialization is used.
		/// Only serializable properties are saved during serialization.
		/// </remarks>
		public void Save(Stream stream)
		{
			// Suppress collection designers
			if(this.GetGaugeCore()!=null)
			{
				// Suppress collection designers
				this.GetGaugeCore().SuppressCollectionDesigner 	= true;
			}
			// Same order as in Save(string): prepare first, then serialize.
			this.GetGaugeCore().PrepareForSerialization();
			this.serializer.Serialize(this.GetGaugeCore(), stream);
			// Resume collection designers 
			if(this.GetGaugeCore()!=null)
			{
				// Resume collection designers 
				this.GetGaugeCore().SuppressCollectionDesigner 	= false;
			}
		}

		/// <summary>
		/// Serializes gauge object to a writer.
		/// </summary>
		/// <param name="writer">Stream to save to.</param>
		/// <remarks>
		/// Binary serialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML serialization is used.
		/// Only serializable properties are saved during serialization.
		/// </remarks>
		public void Save(XmlWriter writer)
		{
			// Suppress collection designers
			if(this.GetGaugeCore()!=null)
			{
				// Suppress collection designers
				this.GetGaugeCore().SuppressCollectionDesigner 	= true;
			}
			// Same order as in Save(string): prepare first, then serialize.
			this.GetGaugeCore().PrepareForSerialization();
			this.serializer.Serialize(this.GetGaugeCore(), writer);
			// Resume collection designers 
			if(this.GetGaugeCore()!=null)
			{
				// Resume collection designers 
				this.GetGaugeCore().SuppressCollectionDesigner 	= false;
			}
		}

		
		/// <summary>
		/// Serializes gauge object to a writer.
		/// </summary>
		/// <param name="writer">Stream to save to.</param>
		/// <remarks>
		/// Binary serialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML serialization is used.
		/// Only serializable properties are saved during serialization.
		/// </remarks>
		public void Save(TextWriter writer)
		{
			// Suppress collection designers
			if(this.GetGaugeCore()!=null)
			{
				// Suppress collection designers
				this.GetGaugeCore().SuppressCollectionDesigner 	= true;
			}
			// Same order as in Save(string): prepare first, then serialize.
			this.GetGaugeCore().PrepareForSerialization();
			this.serializer.Serialize(this.GetGaugeCore(), writer);
			// Resume collection designers 
			if(this.GetGaugeCore()!=null)
			{
				// Resume collection designers 
				this.GetGaugeCore().SuppressCollectionDesigner 	= false;
			}
		}
		#endregion

		#region Load methods

		/// <summary>
		/// Deserializes gauge object from the specified file.
		/// </summary>
		/// <param name="fileName">Name of the file to load from.</param>
		/// <remarks>
		/// Binary deserialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML deserialization is used.
		/// </remarks>
		public void Load(string fileName)
		{
			// Load serialized object 
			this.GetGaugeCore().BeginInit();

			// Suppress collection designer
            if (this.GetGaugeCore() != null)
            {
                // Suppression is turned on inside BeginInit/EndInit, so initialization spans the
                // whole load.
                this.GetGaugeCore().SuppressCollectionDesigner = true;
            }

			// Deserialize the object
			try
			{
				this.serializer.Deserialize(this.GetGaugeCore(), fileName);
			}
			finally
			{
				// Resume collection designer
                if (this.GetGaugeCore() != null)
                {
                    this.GetGaugeCore().SuppressCollectionDesigner = false;
                }

				// EndInit is reached even if Deserialize throws.
				this.GetGaugeCore().EndInit();
			}
		}

		/// <summary>
		/// Deserializes gauge object from the specified stream.
		/// </summary>
		/// <param name="stream">Stream to load from.</param>
		/// <remarks>
		/// Binary deserialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML deserialization is used.
		/// </remarks>
		public void Load(Stream stream)
		{
			// Load serialized object 
			this.GetGaugeCore().BeginInit();

			// Suppress collection designer
            if (this.GetGaugeCore() != null)
            {
                this.GetGaugeCore().SuppressCollectionDesigner = true;
            }

			// Deserialize the object
			try
			{
				this.serializer.Deserialize(this.GetGaugeCore(), stream);
			}
			finally
			{
				// Resume collection designer
                if (this.GetGaugeCore() != null)
                {
                    this.GetGaugeCore().SuppressCollectionDesigner = false;
                }

				// EndInit closes the BeginInit at the start of this method, even if
				// Deserialize throws.
				this.GetGaugeCore().EndInit();
			}
		}

		/// <summary>
		/// Deserializes gauge object using the specified reader.
		/// </summary>
		/// <param name="reader">Reader to load with.</param>
		/// <remarks>
		/// Binary deserialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML deserialization is used.
		/// </remarks>
		public void Load(XmlReader reader)
		{
			// Load serialized object 
			this.GetGaugeCore().BeginInit();

			// Suppress collection designer
            if (this.GetGaugeCore() != null)
            {
                this.GetGaugeCore().SuppressCollectionDesigner = true;
            }

			// Deserialize the object
			try
			{
				this.serializer.Deserialize(this.GetGaugeCore(), reader);
			}
			finally
			{
				// Resume collection designer
                if (this.GetGaugeCore() != null )
                {
                    this.GetGaugeCore().SuppressCollectionDesigner = false;
                }

				// EndInit closes the BeginInit at the start of this method, even if
				// Deserialize throws.
				this.GetGaugeCore().EndInit();
			}
		}

		/// <summary>
		/// Deserializes gauge object using the specified reader.
		/// </summary>
		/// <param name="reader">Reader to load with.</param>
		/// <remarks>
		/// Binary deserialization is used for data serialization if "Format" property value is "Binary".
		/// Otherwise XML deserialization is used.
		/// </remarks>
		public void Load(TextReader reader)
		{
			// Load serialized object 
			this.GetGaugeCore().BeginInit();

			// Suppress collection designer
            if (this.GetGaugeCore() != null )
            {
                this.GetGaugeCore().SuppressCollectionDesigner = true;
            }

			// Deserialize the object
			try
			{
				this.serializer.Deserialize(this.GetGaugeCore(), reader);
			}
			finally
			{
				// Resume collection designer
                if (this.GetGaugeCore() != null )
                {
                    this.GetGaugeCore().SuppressCollectionDesigner = false;
                }
				// EndInit closes the BeginInit at the start of this method, even if
				// Deserialize throws.
				this.GetGaugeCore().EndInit();
			}
		}

		#endregion

		#region Internal

        /// <summary>
        /// Sets SerializableContent and NonSerializableContent using current content flags.
        /// </summary>
		protected void SetSerializableConentFromFlags()
		{
			// Both filters are cleared first, so Content = All leaves them empty and everything is
			// serialized.
			this.SerializableContent = "";
			this.NonSerializableContent = "";
			Array values = Enum.GetValues(typeof(SerializationContent));
			SerializationContent test;
			foreach(object test1 in values)
			{
				if ( test1 is SerializationContent )
				{
					test = (SerializationContent)test1;
					// A flag counts only if it is fully set in Content and neither it nor Content
					// is All. For example, Content = Appearance adds only the appearance list.
					if((this.Content & test) == test && test != SerializationContent.All && this.Content != SerializationContent.All)
					{
						// Add serializable content for that flag
						if(this.NonSerializableContent.Length > 0)
							this.NonSerializableContent += ",";
						this.NonSerializableContent += (GetContentNames(test, false));
						// If the first name list returned is empty, the comma added before the
						// next list would lead the string; the trim removes it.
						this.NonSerializableContent = this.NonSerializableContent.TrimStart(',');
						if(this.SerializableContent.Length > 0)
							this.SerializableContent += ",";
						this.SerializableContent += (GetContentNames(test, true));
						this.SerializableContent = this.SerializableContent.TrimStart(',');
					}
				}
			}
		}

        /// <summary>
        /// Determine property names including/excluding in/from a content.
        /// </summary>
        /// <param name="content">Serialization content.</param>
        /// <param name="write">True - names included to the content.</param>
        /// <returns>A list of property names.</returns>
        internal string GetContentNames(SerializationContent content, bool write)
        {
		    switch(content)
		    {
		    // All contributes no names, because an empty filter already means everything; so does
		    // NonSerializable, the designer's whole reset.
		    case SerializationContent.All:
		    case SerializationContent.NonSerializable:
			    return "";

		    case SerializationContent.Appearance:
                if (write == true)
                {
                    return "Text,Hatching,Direction,Parent,ParentElement,FontAngle,TextAlignment,Visible,SerializationVisibility,TextOrientation,ZeroLevel,UpperLabel,LowerLabel,PointerOffset,DistanceFromScale,Name,Anchor,PointerPlacement,LabelWidthType,Width,Placement,StartValue,EndValue,Position,TextWrapping,Shape,Location,Size,Font,Color,BorderWidth,BorderStyle,GradientBlendStyle,SecondaryGradientType,GradientPosition,SecondaryGradientStyle,GradientType,ShadowColor,ShadowOffset";
                }
			    // Appearance gives no exclude names, so with Content = Appearance only the include
			    // list limits what is saved, loaded and reset.
			    return "";

		    default:
			    // Any flag other than All or Appearance throws. A new SerializationContent value
			    // therefore needs a case here before Content can be set to include it.
			    throw new InvalidOperationException("Can't find properties for content: ");
		    }
        }
        /// <summary>
		/// Returns the current gauge containeringthe serializer.
		/// </summary>
		internal GaugeCore GetGaugeCore()
		{
            if (core == null)
            {
                // The cast throws if the container returns a different type. A null result is not
                // cached, so the lookup runs again on the next call.
                core = (Dundas.Gauges.WinControl.GaugeCore)(((System.IServiceProvider)this.services).GetService(typeof(GaugeCore)));
            }
			return core;
		}
		#endregion
	}

    #region SerializationVisibilityAttribute attribute

    /// <summary>
		/// Define serialization visibility of type public member.
		/// </summary>
		[ AttributeUsage( AttributeTargets.Assembly | 
			AttributeTargets.Module | 
			AttributeTargets.Class | 
			AttributeTargets.Constructor | 
			AttributeTargets.Delegate | 
			AttributeTargets.Enum | 
			AttributeTargets.Event | 
			AttributeTargets.Field | 
			AttributeTargets.Interface | 
			AttributeTargets.Method | 
			AttributeTargets.Parameter | 
			AttributeTargets.Property | 
			AttributeTargets.ReturnValue | 
			AttributeTargets.Struct) ]
		internal sealed class SerializationVisibilityAttribute : Attribute
		{
			/// <summary>
			/// Attribute is the visibility used unless the constructor or setter supplies another.
			/// </summary>
			private SerializationVisibility visibility = SerializationVisibility.Attribute;

			public SerializationVisibilityAttribute( SerializationVisibility visibility )
			{
				this.visibility = visibility;
			}
			public SerializationVisibility SerializationVisibility
			{
				get
				{
					return visibility;
				}
				set
				{
					visibility = value;
				}
			}
		}
		#endregion //SerializationVisibilityAttribute attribute
}
