using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Saves an object in binary and loads it back. It takes the same properties as the XML
	/// format, with the same filters and defaults, so both formats give the same object. A file
	/// is a signature and the object's type name, then the object: a count of entries, each a
	/// kind (0 value, 1 nested object, 2 collection), the property name, the length of its data
	/// and the data. A value is written as ObjectSerializer.ReadValue reads it from binary, except
	/// colours, which are kept by name so that named and empty colours come back as they were,
	/// and dates, which keep their kind; a type ReadValue does not read is kept as its
	/// converter's text. A collection is a count of
	/// items, each its type name, its name, the length of its data and the object.
	/// </summary>
	internal class BinaryDataSerializer : XmlDataSerializer
	{
		private const string Signature = "GaugeBinary1";
		private const byte ValueEntry = 0, ObjectEntry = 1, ListEntry = 2;

		#region Save

		public override void Serialize(object objectToSerialize, object destination)
		{
			Stream stream = destination is string ? new FileStream((string)destination, FileMode.Create) : destination as Stream;
			if (stream == null)
				throw new ArgumentException("The destination of the binary format must be a file name or a Stream.");
			try
			{
				BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true);
				writer.Write(Signature);
				writer.Write(GetTypeName(objectToSerialize));
				writer.Write(WriteObject(objectToSerialize));
				writer.Flush();
			}
			finally
			{
				if (destination is string)
					stream.Close();
			}
		}

		/// <summary>
		/// The object's entry count and entries.
		/// </summary>
		private byte[] WriteObject(object objectToSerialize)
		{
			MemoryStream entries = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(entries);
			int count = 0;
			foreach (PropertyInfo property in GetSerializedProperties(objectToSerialize))
			{
				object value = property.GetValue(objectToSerialize, null);
				if (value == null)
					continue;
				byte kind;
				byte[] data;
				if (value is IList && !(value is Array))
				{
					if (((IList)value).Count == 0)
						continue;
					kind = ListEntry;
					data = WriteList((IList)value);
				}
				else if (ShouldSerializeValue(property, objectToSerialize))
				{
					if (!property.CanWrite || !IsAllowedProperty(property.Name, objectToSerialize))
						continue;
					if (!EmitDefaultValues && IsDefaultValue(objectToSerialize, property, value))
						continue;
					kind = ValueEntry;
					data = WriteValue(value);
				}
				else
				{
					data = WriteObject(value);
					if (BitConverter.ToInt32(data, 0) == 0)
						continue;
					kind = ObjectEntry;
				}
				writer.Write(kind);
				writer.Write(property.Name);
				writer.Write(data.Length);
				writer.Write(data);
				count++;
			}
			MemoryStream result = new MemoryStream();
			BinaryWriter resultWriter = new BinaryWriter(result);
			resultWriter.Write(count);
			resultWriter.Write(entries.ToArray());
			return result.ToArray();
		}

		/// <summary>
		/// The readable, unhidden properties; of a property hidden with "new", the most derived.
		/// </summary>
		private ArrayList GetSerializedProperties(object owner)
		{
			ArrayList result = new ArrayList();
			foreach (PropertyInfo property in owner.GetType().GetProperties())
			{
				if (!property.CanRead || property.GetIndexParameters().Length > 0 || IsHidden(owner, property))
					continue;
				if (FindProperty(owner, property.Name) == property)
					result.Add(property);
			}
			return result;
		}

		private byte[] WriteList(IList list)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(list.Count);
			foreach (object item in list)
			{
				byte[] data = WriteObject(item);
				writer.Write(GetTypeName(item));
				writer.Write(item is NamedElement && IsAllowedProperty("Name", item) ? ((NamedElement)item).Name : string.Empty);
				writer.Write(data.Length);
				writer.Write(data);
			}
			return stream.ToArray();
		}

		private byte[] WriteValue(object value)
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			if (value is Color) writer.Write(ColorConverter.ConvertToString(null, CultureInfo.InvariantCulture, value));
			else if (value is bool) writer.Write((bool)value);
			else if (value is double) writer.Write((double)value);
			else if (value is string) writer.Write((string)value);
			else if (value is int) writer.Write((int)value);
			else if (value is long) writer.Write((long)value);
			else if (value is float) writer.Write((float)value);
			else if (value is Enum) writer.Write(value.ToString());
			else if (value is byte) writer.Write((byte)value);
			else if (value is Font) writer.Write(FontConverter.ConvertToString(null, CultureInfo.InvariantCulture, value));
			else if (value is DateTime) writer.Write(((DateTime)value).ToBinary());
			else if (value is Size) { writer.Write(((Size)value).Width); writer.Write(((Size)value).Height); }
			else if (value is double[])
			{
				writer.Write(((double[])value).Length);
				foreach (double item in (double[])value)
					writer.Write(item);
			}
			else if (value is Image)
			{
				MemoryStream image = new MemoryStream();
				((Image)value).Save(image, System.Drawing.Imaging.ImageFormat.Png);
				writer.Write((int)image.Length);
				writer.Write(image.ToArray());
			}
			else writer.Write(TypeDescriptor.GetConverter(value).ConvertToInvariantString(value));
			return stream.ToArray();
		}

		#endregion

		#region Load

		public override void Deserialize(object objectToDeserialize, object source)
		{
			Stream stream = source is string ? File.OpenRead((string)source) : source as Stream;
			if (stream == null)
				throw new ArgumentException("The source of the binary format must be a file name or a Stream.");
			try
			{
				BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true);
				if (reader.ReadString() != Signature || reader.ReadString() != GetTypeName(objectToDeserialize))
					throw new InvalidOperationException("The data is not a binary " + GetTypeName(objectToDeserialize) + ".");
				if (ResetWhenLoading)
					ResetObjectProperties(objectToDeserialize);
				ReadObject(objectToDeserialize, reader);
			}
			finally
			{
				if (source is string)
					stream.Close();
			}
		}

		private void ReadObject(object objectToDeserialize, BinaryReader reader)
		{
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				byte kind = reader.ReadByte();
				string name = reader.ReadString();
				BinaryReader data = new BinaryReader(new MemoryStream(reader.ReadBytes(reader.ReadInt32())));
				PropertyInfo property = FindProperty(objectToDeserialize, name);
				if (property == null)
					continue;
				if (kind == ValueEntry)
				{
					if (property.CanWrite && IsAllowedProperty(property.Name, objectToDeserialize))
						property.SetValue(objectToDeserialize, ReadEntryValue(objectToDeserialize, property, data), null);
					continue;
				}
				object value = property.GetValue(objectToDeserialize, null);
				if (kind == ListEntry && value is IList)
					ReadList((IList)value, data);
				else if (kind == ObjectEntry && value != null)
					ReadObject(value, data);
			}
		}

		/// <summary>
		/// Each item is matched by name with an item already in the list, else created from its
		/// type name, then read and added at the end, as in the XML format.
		/// </summary>
		private void ReadList(IList list, BinaryReader reader)
		{
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string typeName = reader.ReadString();
				string name = reader.ReadString();
				BinaryReader data = new BinaryReader(new MemoryStream(reader.ReadBytes(reader.ReadInt32())));
				bool existing = false;
				object item = CreateListItem(list, typeName, ref name, ref existing);
				if (item == null)
					continue;
				ReadObject(item, data);
				list.Add(item);
			}
		}

		private static object ReadEntryValue(object owner, PropertyInfo property, BinaryReader reader)
		{
			Type type = property.PropertyType;
			if (type == typeof(Color))
				return ColorConverter.ConvertFromString(null, CultureInfo.InvariantCulture, reader.ReadString());
			if (type == typeof(DateTime))
				return DateTime.FromBinary(reader.ReadInt64());
			if (typeof(Image).IsAssignableFrom(type))
				return new Bitmap(Image.FromStream(new MemoryStream(reader.ReadBytes(reader.ReadInt32()))));
			object sample = property.GetValue(owner, null);
			if (sample == null && type == typeof(string))
				sample = string.Empty;
			else if (sample == null && type.IsValueType)
				sample = Activator.CreateInstance(type);
			if (IsReadValueType(sample))
				return ObjectSerializer.ReadValue(sample, null, reader);
			return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(reader.ReadString());
		}

		#endregion
	}
}
