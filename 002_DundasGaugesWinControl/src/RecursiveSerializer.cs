using System;
using System.Data;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
    /// ObjectSerializer class.
    /// Serialization and deserialization functionality
	/// </summary>
    internal abstract class ObjectSerializer 
	{
		#region Fields

			#region Miscellaneous

		/// <summary>
		/// Custom serialization properties
		/// </summary>
		static internal FontConverter			FontConverter = new FontConverter();
		/// <summary>
		/// The converters are shared statics reused by every ReadValue call.
		/// </summary>
		static internal CursorConverter			CursorConverter = new CursorConverter();
		static internal ColorConverter			ColorConverter = new ColorConverter();
		static internal SizeTypeConverter		SizeConverter = new SizeTypeConverter();
		
		/// <summary>
		/// If true, only serializable properties are processed
		/// </summary>
		private bool							onlySerializableProperties = false;
		
		/// <summary>
		/// If true, only browsable properties are processed 
		/// </summary>
		private bool							onlyBrowsableProperties = false;

		/// <summary>
		/// If true, only non default (changed from the initial state) are processed
		/// </summary>
		private bool							onlyNonDefaultProperties = true;
		
		/// <summary>
		/// Comma separated list of properties which should not be serialized
		/// </summary>
		private string							propertiesExcludedFromSerialization = "";

		/// <summary>
		/// Comma separated list of properties which should be serialized, all other will be excluded
		/// </summary>
		private string							propertiesIncludedInSerialization = "";

		/// <summary>
		/// Parsed list of object names and properties
		/// which are included in serialization.
		/// 
		/// Format: ObjectName.PropertyName
		/// </summary>
		private ArrayList						alwaysSerializedProperties = null;

		/// <summary>
		/// Parsed list of object names and properties
		/// which are excluded from serialization.
		/// </summary>
		private ArrayList						neverSerializedProperties = null;

			#endregion

		#endregion
		
		#region Abstract Members

			/// <summary>
			/// Implementation of serialization.
			/// </summary>
			/// <param name="objectToSerialize">Object which is serialized.</param>
			/// <param name="destination">Destiantion to serialize.</param>
			public abstract void Serialize(object objectToSerialize, object destination);

			/// <summary>
			/// Implementation of deserialization
			/// </summary>
			/// <param name="objectToDeserialize">Object which is deserialized.</param>
			/// <param name="source">Source for deserialization</param>
			public abstract void Deserialize(object objectToDeserialize, object source);

		#endregion // Abstract Members

		#region Serialization/Deserialization properties

			#region Is Serializable Property

			/// <summary>
			/// If true, only serializable properties are processed
			/// </summary>
			public bool IsSerializable
			{
				get
				{
					return this.onlySerializableProperties;
				}
				set
				{
					this.onlySerializableProperties = value;
				}
			}

			#endregion // Is Serializable Property

			#region Is Browsable Property

			/// <summary>
			/// If true, only browsable properties are processed
			/// </summary>
			public bool IsBrowsable
			{
				get
				{
					return this.onlyBrowsableProperties;
				}
				set
				{
					this.onlyBrowsableProperties = value;
				}
			}

			#endregion // Is Browsable Property

			#region Emit Default Values Property

			/// <summary>
			/// Flag which controls processing of non default properties (by default true)
			/// </summary>
			public bool EmitDefaultValues
			{
				get
				{
					return this.onlyNonDefaultProperties;
				}
				set
				{
					this.onlyNonDefaultProperties = value;
				}
			}

			#endregion // Emit Default Values Property

			#region Exclude Filter Property

			/// <summary>
			/// Comma separated list of properties which should not be serialized
			/// </summary>
			public string ExcludeFilter
			{
				get
				{
					return this.propertiesExcludedFromSerialization;
				}
				set
				{
					this.propertiesExcludedFromSerialization = value;
					// Clearing the cached list makes GetExcludedPropertyCollection parse the new
					// string on the next check. A malformed value only throws at that later point,
					// not here.
					this.neverSerializedProperties = null;
				}
			}

			#endregion // Exclude Filter Property

			#region Loading options

			/// <summary>
			/// Unknown XML attributes and elements are skipped instead of throwing.
			/// </summary>
			public bool IgnoreUnknownXmlAttributes { get; set; } = false;

			/// <summary>
			/// Properties are reset to their defaults before loading.
			/// </summary>
			public bool ResetWhenLoading { get; set; } = true;

			/// <summary>
			/// The serializer works in template creation mode.
			/// </summary>
			public bool TemplateMode { get; set; } = false;

			#endregion // Loading options

			#region Include Filter Property

			/// <summary>
			/// Comma separated list of properties which should be serialized, all other will be excluded
			/// </summary>
			public string IncludeFilter
			{
				get
				{
					return this.propertiesIncludedInSerialization;
				}
				set
				{
					this.propertiesIncludedInSerialization = value;
					// Clearing the cached list makes GetIncludedPropertyCollection parse the new
					// string on the next check.
					this.alwaysSerializedProperties = null;
				}
			}

			#endregion // Include Filter Property

		#endregion // Serialization/Deserialization properties

		#region Methods

		#region Reset Methods

        /// <summary>
		/// Reset's object properties
		/// </summary>
		/// <param name="objectToReset">Object to reset</param>
        public virtual void ResetObjectProperties(object objectToReset)
        {
            // The root is reset with no parent. Its short type name serves as the declaration name
            // for the filter check on lists.
            this.ResetPropertyValues(objectToReset, null, this.GetTypeName(objectToReset));
        }

        /// <summary>
        /// Resets object's properties to the default values.
        /// </summary>
        /// <param name="objectToReset">Object to reset.</param>
        /// <param name="parentObject">Parent object.</param>
        /// <param name="parentDeclarationName">Parent declaration name.</param>
		protected void ResetPropertyValues(
			object objectToReset,
			object parentObject,
			string parentDeclarationName)
		{
			// A null object or a null property value reached through recursion is skipped.
			if(objectToReset == null)
				return;
		
			// If object is IList - 
			// Remove all collection elements
			if (objectToReset is IList && this.IsAllowedProperty(parentDeclarationName, parentObject))
			{
				((IList)objectToReset).Clear();
				return;
			}

			// Get object properties
			PropertyInfo[]	properties = objectToReset.GetType().GetProperties();
			if(properties != null)
			{
				foreach (PropertyInfo objectProperty in properties)
				{
					// Skip hidden properties
					PropertyDescriptor propDesc = TypeDescriptor.GetProperties(objectToReset)[objectProperty.Name];
					if(propDesc != null)
					{
						// Properties marked Hidden are never reset, whatever the filters say.
						SerializationVisibilityAttribute propAttrib = (SerializationVisibilityAttribute)propDesc.Attributes[typeof(SerializationVisibilityAttribute)];
						if(propAttrib != null)
							if(propAttrib.SerializationVisibility == SerializationVisibility.Hidden)
								continue;
					}

					// The filter is checked against the owning object's short type name and this
					// property name.
					bool bAlwaysSerialize = this.IsAllowedProperty(objectProperty.Name, objectToReset);
				
					if (!this.IsInheritedProperty(objectToReset, parentObject, objectProperty))
					{
						// Reset collections if they can be read and they are lists
						if ( objectProperty.CanRead && objectProperty.PropertyType.GetInterface("IList", true) != null )
						{
							// An allowed collection is cleared outright. Otherwise each item is
							// kept and only its own allowed properties are reset, with this object
							// as parent and the item's short type name as declaration name.
							if(bAlwaysSerialize)
							{
								((IList)objectProperty.GetValue(objectToReset, null)).Clear();
								continue;
							}
							
							// Reset collection items
							foreach(object itemCollection in (IList)objectProperty.GetValue(objectToReset, null))
							{
								ResetPropertyValues(
									itemCollection, 
									objectToReset,
									GetTypeName(itemCollection));
							}
						}
						// Reset single properties
						else if (objectProperty.CanRead && 
								objectProperty.CanWrite && 
								objectProperty.Name != "Item")
						{
							// Simple values are reset, other objects are processed recursively
							if(ShouldSerializeValue(objectProperty, objectToReset))
							{
								// Simple values are reset only when allowed and only when a
								// descriptor exists to read attributes from.
								if(bAlwaysSerialize && propDesc != null)
								{
									object objProp = objectProperty.GetValue(objectToReset, null);
									DefaultValueAttribute propDefValue = (DefaultValueAttribute)propDesc.Attributes[typeof(DefaultValueAttribute)];
									if(propDefValue != null)
									{
										// The value is only written when it differs, so unchanged
										// properties do not raise setter side effects.
										if(!object.Equals(objProp, propDefValue.Value))
										{
											propDesc.SetValue(objectToReset, propDefValue.Value);
										}
									}
									else
									{
										// Without a DefaultValue attribute, a public parameterless
										// "Reset<Name>" method is used by convention. If there is
										// none, the value stays as it is.
										MethodInfo mResetMethod = objectToReset.GetType().GetMethod("Reset" + objectProperty.Name);
										if(mResetMethod != null)
											mResetMethod.Invoke(objectToReset, null);
									}
								}
							}
							else
							{
								// Nested objects recurse with the property name as declaration
								// name. This object becomes the parent for the nested object's
								// checks.
								ResetPropertyValues(
									objectProperty.GetValue(objectToReset, null), 
									objectToReset,
									objectProperty.Name);
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Indicates if a specified property is declared in the root object's type hierarchy.
        /// </summary>
        /// <param name="objectToReset">Object to reset.</param>
        /// <param name="parentObject">Parent object.</param>
        /// <param name="objectProperty">Object property.</param>
        /// <returns>Always false.</returns>
		protected bool IsInheritedProperty(
			object objectToReset,
			object parentObject,
			PropertyInfo objectProperty)
		{
			bool			bEmpty = false;

			// If this is the root object - set isEmpty to false,
			// We always serialize root object element in the XML file
			if(parentObject == null)
			{
				Type parent = objectToReset.GetType();
				do
				{
					if(objectProperty.DeclaringType == parent)
					{
						bEmpty = false;
						break;
					}
					parent = parent.BaseType;
				}
				while(parent != null);
			}
		
			return bEmpty;
		}

		#endregion // Reset Methods

		#region Utility Methods

        /// <summary>
        /// Converts an image to a xml string.
        /// </summary>
        /// <param name="imageToSave">The image to convert.</param>
        /// <returns>Xml string containing image.</returns>
		protected string ImageToBase64(Image imageToSave)
		{
			// Create memory stream from the image
			MemoryStream imageStream = new MemoryStream();
			// Images are always stored as PNG, whatever their original format.
			imageToSave.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
			imageStream.Seek(0,SeekOrigin.Begin);

			// Create StringBuilder and make XmlTextWriter on top of it
			StringBuilder			sb = new StringBuilder();
			XmlTextWriter			xmlWriter = new XmlTextWriter(
				new StringWriter(sb));

			// Write binary content as Base64
			byte[]	imageBytes = imageStream.ToArray();
			// XmlTextWriter produces plain base64 text here with no element around it.
			// Base64ToImage wraps it again for reading.
			xmlWriter.WriteBase64(imageBytes, 0, imageBytes.Length);

			// Close memory streams
			xmlWriter.Close();
			imageStream.Close();

			return sb.ToString();
		}

        /// <summary>
        /// Converts xml string to image.
        /// </summary>
        /// <param name="xmlString">Xml image string.</param>
        /// <returns>Image created from xml string.</returns>
		protected static Image Base64ToImage(string xmlString)
		{
			// Byte array used for storing the image data
			byte[]						buffer = new byte[1000];
			// Memory stream used for storing the image data
			MemoryStream				imageMemoryStream = new MemoryStream();

			// Create Xml Reader from the Xml string with the image content
			XmlTextReader				xmlReader = new XmlTextReader(
				new StringReader("<Binary>" + xmlString + "</Binary>"));
			xmlReader.DtdProcessing = DtdProcessing.Prohibit;
		
			// Open xml reader
			xmlReader.Read();

			// Get first portion of the image content from the xml property
			int readCount = 0;
			
			// Load image in memory stream.
			while( (readCount = xmlReader.ReadBase64(buffer, 0, 1000)) > 0)
			{
				imageMemoryStream.Write(buffer, 0, readCount);
			}

			// Close xml reader
			xmlReader.Read();

			// Decode image from memory stream
			imageMemoryStream.Seek(0, SeekOrigin.Begin);
			// The decoded image is copied into a new Bitmap so the result does not depend on the
			// stream closed below.
			Image componentImage = new Bitmap(Image.FromStream(imageMemoryStream));

			// Close streams
			xmlReader.Close();
			imageMemoryStream.Close();

			return componentImage;
		}

        /// <summary>
        /// Gets string representation of the object.
        /// </summary>
        /// <param name="objectToSave">Object.</param>
        /// <returns>String representation of the object.</returns>
		protected string GetTypeName(object objectToSave)
		{
			// The short name is whatever follows the last dot: "Dundas.Gauges.WinControl.Pointer"
			// gives "Pointer". Filters and type lookups use this short form.
			string				name = objectToSave.GetType().ToString();

			return name.Substring(name.LastIndexOf('.') + 1);
		}

        /// <summary>
        /// Gets next item.
        /// </summary>
        /// <param name="collection">List.</param>
        /// <param name="objectDeclarationType">Object declaration type.</param>
        /// <param name="objectDeclarationName">Object declaration name.</param>
        /// <param name="wasNewObjektCreated">IF true, existing object was taken from the list.</param>
        /// <returns>Next item.</returns>
        protected object CreateListItem(
			IList collection,
			string objectDeclarationType,
			ref string objectDeclarationName,
			ref bool wasNewObjektCreated)
		{
			// Get object type
			Type				desiredObjectType = null;
			if(objectDeclarationType.Length > 0)
			{
				// The type is looked up only in this namespace and this assembly's context,
				// case-insensitively. An unknown name gives null instead of throwing, and the
				// indexer's type is then used.
				desiredObjectType = Type.GetType(
					"Dundas.Gauges.WinControl." + 
					objectDeclarationType,
					false,
					true);//ignoreCase
			}

			// Try to get property in the Items collection
			wasNewObjektCreated = false;
			PropertyInfo	pInfo = collection.GetType().GetProperty("Item");
			ConstructorInfo		constr = null;
			if(pInfo != null)
			{
				// Try to use existing object.
				if(objectDeclarationName != null && 
					objectDeclarationName.Length > 0)
				{
					try
					{
						// The collection's string indexer looks up an existing item by name. Any
						// exception from it is treated as "not found".
						object existingObject = 
							pInfo.GetValue(collection, new object[] {objectDeclarationName});
						if(existingObject != null)
						{
							// Remove from collection
							collection.Remove(existingObject);
							wasNewObjektCreated = true;
							return existingObject;
						}
					}
					catch(Exception)
					{
					}
					// remove declared object name
					objectDeclarationName = null;
				}

				// Get default constructor of the object type
				if (desiredObjectType != null)
				{
					constr = desiredObjectType.GetConstructor(Type.EmptyTypes);
				}
				else
				{
					// Without a usable declared type, the indexer's return type is instantiated.
					constr = pInfo.PropertyType.GetConstructor(Type.EmptyTypes);
				}

				if(constr == null)
				{
					throw(new InvalidOperationException(
						"Can't create instance of " + 
						pInfo.PropertyType +
						" using default constructor."));
				}

				return constr.Invoke(null);
			}
			// A collection without an "Item" property yields null, and the flag stays false.
			return null;
		}

        /// <summary>
        /// Indicates if specified property is serializable.
        /// </summary>
        /// <param name="propertyToSerialize">Property to serialize.</param>
        /// <param name="currentObject">Current object.</param>
        /// <returns>True if property is serializable.</returns>
        protected bool ShouldSerializeValue(
			PropertyInfo		propertyToSerialize,
			object				currentObject)
		{
			// Check serialization visibility attribute
            if (currentObject != null)
            {
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(currentObject)[propertyToSerialize.Name];
                if (propDesc != null)
                {
                    SerializationVisibilityAttribute attribute = (SerializationVisibilityAttribute)propDesc.Attributes[typeof(SerializationVisibilityAttribute)];
                    if (attribute != null)
                    {
                        // Visibility Attribute forces treatment as a simple value, and Element
                        // forces treatment as a nested object. Other settings fall through to the
                        // type test below.
                        if (attribute.SerializationVisibility == SerializationVisibility.Attribute) return true;
                        if (attribute.SerializationVisibility == SerializationVisibility.Element) return false;
                    }
                }
            }

			// Value types such as int, enum and Size count as simple. Reference types count as
			// simple only if listed here; all others are walked as nested objects.
			if(propertyToSerialize.PropertyType.IsClass)
			{
				if(
					propertyToSerialize.PropertyType == typeof(string) ||
					propertyToSerialize.PropertyType == typeof(Font) ||
					propertyToSerialize.PropertyType == typeof(Cursor) ||
                    propertyToSerialize.PropertyType == typeof(Color) ||
                    propertyToSerialize.PropertyType == typeof(Image)
					)
					return true;
				return false;
			}
			return true;
		}

        /// <summary>
        /// Indicates if specified property passes the include and exclude filters.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <param name="currentObject">Current object.</param>
        /// <returns>True if specified property is allowed.</returns>
        protected bool IsAllowedProperty(string propertyName, object currentObject)
        {
            bool result = true;
            // With both filter strings empty, every property is allowed and no parsing or
            // type-name lookup happens.
            if ((this.ExcludeFilter.Length > 0) ||
                (this.IncludeFilter.Length > 0))
            {
                int includedFullTypeNameMatch = 0;
                int includedMemberNameMatch = 0;

                string objectTypeName = GetTypeName(currentObject);

                // Exclusion is only checked after the include list has matched. If only
                // ExcludeFilter is set, the include list is empty, this call returns false, and no
                // property passes.
                result = this.IsPropertyMatch(GetIncludedPropertyCollection(), objectTypeName, propertyName, out includedFullTypeNameMatch, out includedMemberNameMatch);
                if (result)
                {
                    int excludedFullTypeNameMatch = 0;
                    int excludedMemberNameMatch = 0;
                    bool isExcludedPropertyMatch = this.IsPropertyMatch(GetExcludedPropertyCollection(), objectTypeName, propertyName, out excludedFullTypeNameMatch, out excludedMemberNameMatch);

                    // Exclusion wins only if it is a better match than the inclusion
                    if (isExcludedPropertyMatch && ((excludedFullTypeNameMatch + excludedMemberNameMatch) > (includedFullTypeNameMatch + includedMemberNameMatch)))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Indicates if a specified property defined by its own type name and property name is listed in a special collection (ArrayList). 
        /// </summary>
        /// <param name="propertyCollection">Collection containing property types and name.</param>
        /// <param name="objectTypeName">Property typename.</param>
        /// <param name="propertyName">Property name.</param>
        /// <param name="fullTypeNameMatch">Provides information about matching level of class name.</param>
        /// <param name="memberNameMatch">Provides information about matching level of property name.</param>
        /// <returns></returns>
        private bool IsPropertyMatch(ArrayList propertyCollection, string objectTypeName, string propertyName, out int fullTypeNameMatch, out int memberNameMatch)
        {
            fullTypeNameMatch = 0;
            memberNameMatch = 0;

            if (propertyCollection != null)
            {
                // Entries are stored as pairs: the even index holds the type rule and the odd
                // index holds the property rule. The first pair that matches returns, so its
                // scores are used even if a later pair would score higher.
                for (int count = 0; count < propertyCollection.Count; count += 2)
                {
                    // Scores are reset for each pair, so a type that matches with a failed
                    // property leaves nothing behind. On a miss, both out values end as 0.
                    fullTypeNameMatch = 0;
                    memberNameMatch = 0;
                    if (
                        TestPropertyNameMatch((WildcardRule)propertyCollection[count], objectTypeName, out fullTypeNameMatch) &&
                        TestPropertyNameMatch((WildcardRule)propertyCollection[count + 1], propertyName, out memberNameMatch)
                        )
                    {
                        return true;
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Indicates if a specified property define by its type name and property name
        /// is listed in a believed collection.
        /// </summary>
        /// <param name="propertyNameToTest">Property type and name.</param>
        /// <param name="propertyName">Property name to find.</param>
        /// <param name="propertyNameMatch">Provides information about matching level.</param>
        /// <returns></returns>
        private bool TestPropertyNameMatch(WildcardRule propertyNameToTest, string propertyName, out int propertyNameMatch)
        {
            propertyNameMatch = 0;

            // Match levels: 1 for "*", 2 for a prefix or suffix wildcard, 3 for an exact name.
            // IsAllowedProperty compares their sums.
            if (propertyNameToTest.MatchAll)
            {
                propertyNameMatch = 1;
                return true;
            }
            else
            {
                // The length check comes before Substring, so a pattern longer than the name fails
                // instead of throwing. Example: prefix "Pointer" matches "PointerWidth" with level
                // 2. Prefix is tested before suffix.
                if (propertyNameToTest.MatchPrefix && (propertyNameToTest.Pattern.Length <= propertyName.Length) && (propertyName.Substring(0, propertyNameToTest.Pattern.Length) == propertyNameToTest.Pattern))
                {
                    propertyNameMatch = 2;
                    return true;
                }
                else if (propertyNameToTest.MatchSuffix && (propertyNameToTest.Pattern.Length <= propertyName.Length) && (propertyName.Substring(propertyName.Length - propertyNameToTest.Pattern.Length, propertyNameToTest.Pattern.Length) == propertyNameToTest.Pattern))
                {
                    propertyNameMatch = 2;
                    return true;
                }
                else if (propertyNameToTest.Pattern == propertyName)
                {
                    propertyNameMatch = 3;
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Gets a collection of property names.
        /// </summary>
        /// <returns>Collection of property names.</returns>
        private ArrayList GetIncludedPropertyCollection()
        {
            // The parsed list is built lazily once and reused until IncludeFilter is assigned
            // again.
            if (this.alwaysSerializedProperties == null)
            {
                // Create a new array list. Divide the input string and store object types and names in different elements
                this.alwaysSerializedProperties = new ArrayList();
                AddToAlwaysSerializedCollection(this.alwaysSerializedProperties, this.IncludeFilter);
            }
            return this.alwaysSerializedProperties;
        }

        /// <summary>
        /// Gets a collection of property names.
        /// </summary>
        /// <returns>Collection of property names.</returns>
        private ArrayList GetExcludedPropertyCollection()
        {
            if (this.neverSerializedProperties == null)
            {
                // Create a new array list. Divide the input string and store object types and names in different elements
                this.neverSerializedProperties = new ArrayList();
                AddToAlwaysSerializedCollection(this.neverSerializedProperties, this.ExcludeFilter);
            }
            return this.neverSerializedProperties;

        }

        /// <summary>
        /// Adds properties to the specified collection.
        /// </summary>
        /// <param name="array">Source collection.</param>
        /// <param name="propertyNames">Property names.</param>
        private void AddToAlwaysSerializedCollection(ArrayList array, string propertyNames)
        {
            // Empty string
            if (propertyNames.Length > 0)
            {
                // Each comma-separated entry is "Type.Property", or a bare "Property" of any type
                // (the Appearance content lists bare names). A trailing comma or a doubled comma
                // yields an empty property name, and that throws below.
                string[] namesCollection = propertyNames.Split(',');

                foreach (string entry in namesCollection)
                {
                    string name = entry.IndexOf('.') == -1 ? "*." + entry : entry;
                    WildcardRule type = new WildcardRule();
                    WildcardRule propName = new WildcardRule();

                    // Only the first dot splits the entry. The check further down rejects any
                    // second dot, so "A.B.C" throws instead of becoming type "A" with property
                    // "B.C".
                    int		dotIndex = name.IndexOf('.');
                    if (dotIndex == -1)
                    {
                        throw (new ArgumentException(
                            "Invalid Value format for the Serialization Filter (DataObject class in Web Diagram Chart control), should be a comma separated list: 'Type.PropertyName'"));
                    }
                    // Spaces around each part are trimmed, so "Gauge . Value" is the same entry as
                    // "Gauge.Value".
                    type.Pattern = name.Substring(0, dotIndex).Trim();
                    propName.Pattern = name.Substring(dotIndex + 1).Trim();

                    if (type.Pattern.Length == 0)
                    {
                        throw (new ArgumentException(
                            "Invalid Value format for the Serialization Filter (DataObject class in Web Diagram Chart control), should be a comma separated list: 'Type.PropertyName', Class name is empty."));
                    }
                    if (propName.Pattern.Length == 0)
                    {
                        throw (new ArgumentException(
                            "Invalid Value format for the Serialization Filter (DataObject class in Web Diagram Chart control), should be a comma separated list: 'Type.PropertyName', Property name is empty."));
                    }
                    if (propName.Pattern.IndexOf('.') != -1)
                    {
                        throw (new ArgumentException(
                            "Invalid Value format for the Serialization Filter (DataObject class in Web Diagram Chart control), should be a comma separated list: 'Type.PropertyName'"));
                    }

                    // Analyze supplied names. Set flags like startsWith or matchAll..
                    this.AnalyzeName(type);
                    this.AnalyzeName(propName);

                    // Add types and property names in the collection
                    array.Add(type);
                    array.Add(propName);
                }
            }
        }

        /// <summary>
        /// Analyzes a specified property and set a flag level.
        /// </summary>
        /// <param name="name">Name to analyze.</param>
        private void AnalyzeName(WildcardRule name)
        {
            if (name.Pattern == "*")
            {
                name.MatchAll = true;
            }
            else
            {
                // The trailing star is checked before the leading one. "*Value*" becomes a prefix
                // rule with pattern "*Value", and the inner star is then compared literally.
                // Indexing the first and last characters is safe because empty patterns are
                // rejected before this call.
                if (name.Pattern[name.Pattern.Length - 1] == '*')
                {
                    name.MatchPrefix = true;
                    // TrimEnd removes every trailing star, so "Ptr**" becomes prefix "Ptr". A
                    // pattern of "**" becomes an empty prefix that matches every name at level 2.
                    name.Pattern = name.Pattern.TrimEnd('*');
                }
                else if (name.Pattern[0] == '*')
                {
                    name.MatchSuffix = true;
                    name.Pattern = name.Pattern.TrimStart('*');
                }
            }
        }

		#endregion // Utility Methods

		#region Object Read/Write Methods

		/// <summary>
		/// This method is used when object is serialized/deserialized as attribute, 
		/// Each object is converted to the string value
		/// </summary>
		/// <param name="objectToConvert">Source object</param>
		/// <param name="binaryReader">Source of deserialization</param>
		/// <returns>Data converted to string</returns>
		/// <param name="objectStrValue">Converted Object.</param>
        internal static object ReadValue(object objectToConvert, string objectStrValue, BinaryReader binaryReader)
        {
            if (binaryReader == null)
            {
                if (objectToConvert is string)
                    return objectStrValue;

                if (objectToConvert is Byte)
                {
                    if (objectStrValue.Length > 0)
                    {
                        // A byte is taken from the character code of the first character: "A"
                        // gives 65. Empty text gives 0, and the remaining characters are ignored.
                        return (Byte)objectStrValue[0];
                    }
                    return (byte)0;
                }

                // bool.Parse accepts "True" or "False" in any case and throws on anything else.
                if (objectToConvert is bool)
                    return bool.Parse(objectStrValue);
                if (objectToConvert is Int64)
                    return Int64.Parse(objectStrValue, System.Globalization.CultureInfo.InvariantCulture);
                if (objectToConvert is Int32)
                    return Int32.Parse(objectStrValue, System.Globalization.CultureInfo.InvariantCulture);
                if (objectToConvert is Single)
                    return Single.Parse(objectStrValue, System.Globalization.CultureInfo.InvariantCulture);
                if (objectToConvert is double)
                {
                    // "NaN" is matched case-insensitively before parsing, so "nan" also reads as
                    // NaN.
                    if (string.Compare(objectStrValue, "NaN", true) == 0)
                        return double.NaN;
                    return double.Parse(objectStrValue, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (objectToConvert is Font)
                {
                    return (Font)FontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, objectStrValue);
                }

                if (objectToConvert is Cursor)
                    return (Cursor)CursorConverter.ConvertFromString(null, CultureInfo.InvariantCulture, objectStrValue);

                if (objectToConvert is Color)
                    return (Color)ColorConverter.ConvertFromString(null, CultureInfo.InvariantCulture, objectStrValue);

                // Handle Enum
                if (objectToConvert is Enum)
                    return Enum.Parse(objectToConvert.GetType(), objectStrValue);

                // Handle Image
                if (objectToConvert is Image)
                    return Base64ToImage(objectStrValue);

                // Handle double[]
                if (objectToConvert is double[])
                {
                    // The text is a comma-separated list parsed with invariant culture, so "1.5,2"
                    // gives {1.5, 2}. Empty text fails parsing.
                    string[]	size = objectStrValue.Split(',');
                    double[]	result = new double[size.Length];
                    int i;
                    for (i = 0; i < size.Length; i++)
                    {
                        result[i] = Double.Parse(size[i], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return result;
                }

                // Handle Size
                if (objectToConvert is Size)
                    return (Size)SizeConverter.ConvertFromString(null, CultureInfo.InvariantCulture, objectStrValue);

                if (objectToConvert is DateTime)
                {
                    // Text is read in XML date format, not the current culture's format.
                    return XmlConvert.ToDateTime(objectStrValue);
                }
                // Any type not handled above throws. Type checks use the current value's runtime
                // type, so that value must not be null.
                throw (new InvalidOperationException("Reading of type: '" + objectToConvert.GetType().ToString() + "' is not supported by the current binary serialization method!"));
            }
            else
            {
                if (objectToConvert is Boolean)
                    return binaryReader.ReadBoolean();
                if (objectToConvert is Double)
                    return binaryReader.ReadDouble();
                if (objectToConvert is String)
                    return binaryReader.ReadString();
                if (objectToConvert is Int32)
                    return binaryReader.ReadInt32();
                if (objectToConvert is Int64)
                    return binaryReader.ReadInt64();
                if (objectToConvert is Single)
                    return binaryReader.ReadSingle();
                // Enums are stored in binary form by name, not by number, so renaming a member
                // breaks reading older data.
                if (objectToConvert is Enum)
                    return Enum.Parse(objectToConvert.GetType(), binaryReader.ReadString());
                if (objectToConvert is Byte)
                    return binaryReader.ReadByte();

                // Handle Font
                if (objectToConvert is Font)
                    return FontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, binaryReader.ReadString());

                if (objectToConvert is Cursor)
                    return CursorConverter.ConvertFromString(null, CultureInfo.InvariantCulture, binaryReader.ReadString());

                // A color is read as one 32-bit ARGB value.
                if (objectToConvert is Color)
                    return Color.FromArgb(binaryReader.ReadInt32());

                // A date is read as a 64-bit tick count. The DateTimeKind is not carried.
                if (objectToConvert is DateTime)
                    return new DateTime(binaryReader.ReadInt64());

                // Width is read before height. The evaluation order of arguments fixes this.
                if (objectToConvert is Size)
                    return new Size(binaryReader.ReadInt32(), binaryReader.ReadInt32());

                // Handle double[]
                if (objectToConvert is double[])
                {
                    // An Int32 count comes first, then that many doubles.
                    int length = binaryReader.ReadInt32();
                    double[] result = new Double[length];
                    int i;
                    for (i = 0; i < length; i++)
                    {
                        result[i] = binaryReader.ReadDouble();
                    }
                    return result;
                }

                // Handle Image
                if (objectToConvert is Image)
                {
                    // An Int32 byte count comes first, then the image bytes.
                    int		imageContentLength = binaryReader.ReadInt32();
                    MemoryStream memoryStream = new MemoryStream(imageContentLength + 10);
                    memoryStream.Write(binaryReader.ReadBytes(imageContentLength), 0, imageContentLength);
                    return new Bitmap(Image.FromStream(memoryStream));
                }
                throw (new InvalidOperationException("Reading of type: '" + objectToConvert.GetType().ToString() + "' is not supported by the current binary serialization method!"));
            }
        }

		#endregion // Object Read/Write Methods

		#endregion
	}


    /// <summary>
    /// Holds one side of a filter entry. After AnalyzeName, Pattern has its wildcard stars removed
    /// and at most one of the flags is set.
    /// </summary>
    internal class WildcardRule
    {
        public string Pattern = "";
        public bool MatchAll = false;
        public bool MatchSuffix = false;
        public bool MatchPrefix = false;
    }
}
