/*
 * Writes an object's public properties to XML through reflection and reads them back onto an
 * existing object. Serialize builds the whole XmlDocument with WriteObject before saving it to the
 * destination. Deserialize loads the document, checks the root name, optionally resets the object,
 * and then walks attributes and child elements with ReadObject and ReadList. Both directions skip
 * indexers and properties that IsHidden reports, and loading looks names up through FindProperty,
 * which can throw on unknown names. ElementSerializer wraps the serializer to copy one element
 * through a stream as indented XML.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Saves an object as XML and loads it back. Each simple property value is an attribute,
	/// each nested object a child element named after its property, and each collection a child
	/// element holding one element per item, named after the item's type. Properties marked
	/// SerializationVisibility.Hidden, and those the include/exclude filters do not allow, are
	/// left out.
	/// </summary>
	internal class XmlDataSerializer : ObjectSerializer
	{
		#region Save

		public override void Serialize(object objectToSerialize, object destination)
		{
			XmlDocument document = new XmlDocument();
			// The root element is named after the object's type, and Deserialize later requires
			// that name to match the target.
			XmlElement root = document.CreateElement(GetTypeName(objectToSerialize));
			document.AppendChild(root);
			WriteObject(objectToSerialize, root);

			// The document is complete before the destination is checked, so an unsupported
			// destination throws after the whole object has been walked but before anything is
			// written.
			if (destination is string)
				document.Save((string)destination);
			else if (destination is Stream)
				document.Save((Stream)destination);
			else if (destination is XmlWriter)
				document.Save((XmlWriter)destination);
			else if (destination is TextWriter)
				document.Save((TextWriter)destination);
			else
				throw new ArgumentException("The destination must be a file name, a Stream, an XmlWriter or a TextWriter.");
		}

		private void WriteObject(object objectToSerialize, XmlElement element)
		{
			XmlDocument document = element.OwnerDocument;
			foreach (PropertyInfo property in objectToSerialize.GetType().GetProperties())
			{
				// Indexers and hidden properties are skipped, and a null value writes nothing, so
				// on load such a property keeps its current or reset value.
				if (!property.CanRead || property.GetIndexParameters().Length > 0 || IsHidden(objectToSerialize, property))
					continue;
				object value = property.GetValue(objectToSerialize, null);
				if (value == null)
					continue;

				// Arrays stay out of the list branch so that a double[] is written as one
				// attribute; lists skip CanWrite and the filters because loading refills the
				// existing list, and an empty list writes no element.
				if (value is IList && !(value is Array))
				{
					XmlElement listElement = document.CreateElement(property.Name);
					foreach (object item in (IList)value)
					{
						XmlElement itemElement = document.CreateElement(GetTypeName(item));
						WriteObject(item, itemElement);
						listElement.AppendChild(itemElement);
					}
					if (listElement.HasChildNodes)
						element.AppendChild(listElement);
				}
				else if (ShouldSerializeValue(property, objectToSerialize))
				{
					// A simple value is written only when it can be set back and the
					// include/exclude filters allow it.
					if (!property.CanWrite || !IsAllowedProperty(property.Name, objectToSerialize))
						continue;
					// With EmitDefaultValues off, a value equal to its DefaultValue attribute is
					// left out.
					if (!EmitDefaultValues && IsDefaultValue(objectToSerialize, property, value))
						continue;
					element.SetAttribute(property.Name, ValueToString(value));
				}
				else
				{
					// Nested objects are written even for read-only properties because ReadObject
					// fills the existing instance; a child with no attributes and no elements is
					// dropped.
					XmlElement child = document.CreateElement(property.Name);
					WriteObject(value, child);
					if (child.HasAttributes || child.HasChildNodes)
						element.AppendChild(child);
				}
			}
		}

		protected static bool IsDefaultValue(object owner, PropertyInfo property, object value)
		{
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(owner)[property.Name];
			DefaultValueAttribute defaultValue = descriptor != null ? (DefaultValueAttribute)descriptor.Attributes[typeof(DefaultValueAttribute)] : null;
			// object.Equals on boxed values needs the same type: DefaultValue(6), an int, never
			// equals a float 6f, so such a value is always written.
			return defaultValue != null && object.Equals(value, defaultValue.Value);
		}

		private string ValueToString(object value)
		{
			// byte, double, float and DateTime are IConvertible, so they must be tested before the
			// general Convert.ToString fallback.
			if (value is string)
				return (string)value;
			if (value is Font)
				return FontConverter.ConvertToString(null, CultureInfo.InvariantCulture, value);
			if (value is Cursor)
				return CursorConverter.ConvertToString(null, CultureInfo.InvariantCulture, value);
			if (value is Color)
				return ColorConverter.ConvertToString(null, CultureInfo.InvariantCulture, value);
			if (value is Image)
				return ImageToBase64((Image)value);
			if (value is Size || value is Point)
				return TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
			// A byte becomes the single character with that code: 65 is written as "A".
			if (value is byte)
				return ((char)(byte)value).ToString();
			// The "R" format with the invariant culture keeps the exact value and always uses a
			// dot, so 0.1 is written as "0.1" in every culture.
			if (value is double)
				return ((double)value).ToString("R", CultureInfo.InvariantCulture);
			if (value is float)
				return ((float)value).ToString("R", CultureInfo.InvariantCulture);
			// RoundtripKind keeps the DateTime's Kind in the text.
			if (value is DateTime)
				return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			if (value is double[])
			{
				// The items are joined by commas: {1.5, 2} becomes "1.5,2".
				string[] parts = Array.ConvertAll((double[])value, d => d.ToString("R", CultureInfo.InvariantCulture));
				return string.Join(",", parts);
			}
			if (value is IConvertible || IsReadValueType(value))
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			return TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
		}

		#endregion

		#region Load

		public override void Deserialize(object objectToDeserialize, object source)
		{
			XmlDocument document = new XmlDocument();
			if (source is string)
				document.Load((string)source);
			else if (source is Stream)
				document.Load((Stream)source);
			else if (source is XmlReader)
				document.Load((XmlReader)source);
			else if (source is TextReader)
				document.Load((TextReader)source);
			else
				throw new ArgumentException("The source must be a file name, a Stream, an XmlReader or a TextReader.");

			XmlElement root = document.DocumentElement;
			// A root with another type name throws before any reset, so the wrong XML leaves the
			// object unchanged.
			if (root == null || root.Name != GetTypeName(objectToDeserialize))
			{
				throw new InvalidOperationException("The XML does not hold a " + GetTypeName(objectToDeserialize) + ".");
			}
			// Resetting first makes properties that saving left out, as defaults or nulls, return
			// to their reset state instead of keeping their current values.
			if (ResetWhenLoading)
				ResetObjectProperties(objectToDeserialize);
			ReadObject(objectToDeserialize, root);
		}

		private void ReadObject(object objectToDeserialize, XmlElement element)
		{
			foreach (XmlAttribute attribute in element.Attributes)
			{
				PropertyInfo property = FindProperty(objectToDeserialize, attribute.Name);
				// Attributes for read-only properties, and those the filters reject, are ignored.
				if (property == null || !property.CanWrite)
					continue;
				if (IsAllowedProperty(property.Name, objectToDeserialize))
					property.SetValue(objectToDeserialize, StringToValue(objectToDeserialize, property, attribute.Value), null);
			}

			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null)
					continue;
				PropertyInfo property = FindProperty(objectToDeserialize, child.Name);
				if (property == null)
					continue;
				// A child element never creates or assigns the property: it fills the existing
				// list or object, and is ignored when the property is null.
				object value = property.GetValue(objectToDeserialize, null);
				if (value is IList && !(value is Array))
					ReadList((IList)value, child);
				else if (value != null)
					ReadObject(value, child);
			}
		}

		/// <summary>
		/// Each item is matched by name with an item already in the list, else created from its
		/// element's type name, then read and added at the end.
		/// </summary>
		private void ReadList(IList list, XmlElement listElement)
		{
			foreach (XmlNode node in listElement.ChildNodes)
			{
				XmlElement itemElement = node as XmlElement;
				if (itemElement == null)
					continue;
				// GetAttribute returns an empty string when the item has no Name attribute.
				string name = itemElement.GetAttribute("Name");
				bool existing = false;
				object item = CreateListItem(list, itemElement.Name, ref name, ref existing);
				if (item == null)
					continue;
				// The item is read before it is added, so its properties are already set when it
				// enters the list; a null item from CreateListItem is skipped.
				ReadObject(item, itemElement);
				list.Add(item);
			}
		}

		/// <summary>
		/// The serialized property of that name; an unknown name throws unless
		/// IgnoreUnknownXmlAttributes is set.
		/// </summary>
		protected PropertyInfo FindProperty(object owner, string name)
		{
			PropertyInfo found = null;
			foreach (PropertyInfo property in owner.GetType().GetProperties())
			{
				// A property hidden with "new" is listed twice; the most derived one is kept.
				if (property.Name == name && property.GetIndexParameters().Length == 0 &&
					(found == null || property.DeclaringType.IsSubclassOf(found.DeclaringType)))
					found = property;
			}
			// A hidden property counts as unknown, so its name throws unless
			// IgnoreUnknownXmlAttributes is set.
			if (found != null && IsHidden(owner, found))
				found = null;
			if (found == null && !IgnoreUnknownXmlAttributes)
			{
				throw new InvalidOperationException("Unknown XML attribute or element '" + name + "' in " + GetTypeName(owner) + ".");
			}
			return found;
		}

		private static object StringToValue(object owner, PropertyInfo property, string text)
		{
			Type type = property.PropertyType;
			if (type == typeof(string))
				return text;
			// An empty Image attribute reads as null.
			if (typeof(Image).IsAssignableFrom(type))
				return text.Length == 0 ? null : Base64ToImage(text);
			if (type == typeof(Font))
				return FontConverter.ConvertFromString(null, CultureInfo.InvariantCulture, text);
			// The property's current value decides how the text is read; a null value of a
			// reference type falls back to the type's converter.
			object sample = property.GetValue(owner, null);
			if (sample == null && type.IsValueType)
				sample = Activator.CreateInstance(type);
			if (sample == null || !IsReadValueType(sample))
				return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
			return ReadValue(sample, text, null);
		}

		#endregion

		/// <summary>
		/// True for the types ObjectSerializer.ReadValue reads; others are read by their converter.
		/// </summary>
		protected static bool IsReadValueType(object sample)
		{
			return sample is bool || sample is double || sample is string || sample is int || sample is long || sample is float ||
				sample is Enum || sample is byte || sample is Font || sample is Cursor || sample is Color || sample is DateTime ||
				sample is Size || sample is double[] || sample is Image;
		}

		protected static bool IsHidden(object owner, PropertyInfo property)
		{
			// Looked up by name through TypeDescriptor; a property it does not list is treated as
			// visible.
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(owner)[property.Name];
			if (descriptor == null)
				return false;
			SerializationVisibilityAttribute attribute = (SerializationVisibilityAttribute)descriptor.Attributes[typeof(SerializationVisibilityAttribute)];
			return attribute != null && attribute.SerializationVisibility == SerializationVisibility.Hidden;
		}
	}

	/// <summary>
	/// Copies one element through XML, as the collection editor's duplicate button does.
	/// </summary>
	internal class ElementSerializer
	{
		private XmlDataSerializer serializer = new XmlDataSerializer();
		/// <summary>
		/// Two spaces per level unless SetIndentString changes it before Serialize.
		/// </summary>
		private string indentString = "  ";
		private string defaultNamespace = string.Empty;

		/// <summary>
		/// The text each level of the written XML is indented by.
		/// </summary>
		internal void SetIndentString(string indent)
		{
			indentString = indent;
		}

		/// <summary>
		/// Keeps the namespace the caller names for the copy; the element's XML itself is
		/// written without one, so it reads back with any setting.
		/// </summary>
		internal void SetDefaultNamespace(string ns)
		{
			defaultNamespace = ns;
		}

		internal void Serialize(object element, Stream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = indentString;
			// CloseOutput is off, so disposing the writer flushes the XML but leaves the caller's
			// stream open to be rewound and read back.
			settings.CloseOutput = false;
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				serializer.Serialize(element, writer);
			}
		}

		internal void Deserialize(object element, Stream stream)
		{
			// Loading starts at the stream's current position, so after Serialize the caller must
			// rewind first.
			serializer.Deserialize(element, stream);
		}
	}
}
