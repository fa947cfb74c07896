using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.CodeDom;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.WinControl
{
	// Gauge serializer class allowing modification of the generated code.
	public class WinGaugeDesignerSerializer : CodeDomSerializer
	{
		// Static boolean indicating whether serialization/ deserialization is taking place
		public static bool deSerializing = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public WinGaugeDesignerSerializer()
        {
        }

		// Serialize class and events to create code
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			// Null is returned when no base serializer is found, so nothing is generated for the
			// control.
			object codeObject = null;

			// Attach shadow architect designer serializer used for control's properties.
			CodeDomSerializer originalSerializer = 
				(CodeDomSerializer)manager.GetSerializer(typeof(GaugeContainer).BaseType, typeof(CodeDomSerializer));
			
			if (originalSerializer != null)
			{
				// The inherited control serializer writes the code first; this class only rewrites
				// some of its assignments.
				// The elements' own statements (their locals) gather here and go first.
				GaugeObjectCodeDomSerializer.Register();
				CodeStatementCollection elements = new CodeStatementCollection();
				manager.Context.Push(elements);
				try { codeObject = originalSerializer.Serialize(manager, value); }
				finally { manager.Context.Pop(); }
				for (int i = 0; i < elements.Count && codeObject is CodeStatementCollection; i++)
					((CodeStatementCollection)codeObject).Insert(i, elements[i]);
				
				// Replace negative number literals by method calls on culture-independent text
				if (System.Environment.Version.ToString().StartsWith(StringLookup.DecodeString("ᒚᒗᒙ")) && codeObject is CodeStatementCollection)
				{
					// Only top-level assignments of a float or double literal below zero are
					// rewritten; other statements stay as the base serializer wrote them.
					CodeStatementCollection collection = (CodeStatementCollection) codeObject;

					foreach (CodeStatement statement in collection)
					{
						if (statement is CodeAssignStatement && ((CodeAssignStatement) statement).Right is CodePrimitiveExpression)
						{
							// The invariant-culture text for the literal, such as "-1.5", is
							// parsed back with the invariant culture, so the generated code gives
							// the same value on machines with any decimal separator.
							CodePrimitiveExpression primitive = (CodePrimitiveExpression) ((CodeAssignStatement) statement).Right;
							string p = string.Empty;

							if (primitive.Value is float && (float) primitive.Value < 0f)
							{
								p = ((float) primitive.Value).ToString(CultureInfo.InvariantCulture);
								((CodeAssignStatement) statement).Right = new CodeMethodInvokeExpression(new CodeMethodReferenceExpression(new CodeTypeReferenceExpression(StringLookup.DecodeString("ᒼᓢᓜᓝᓎᓖᒗᒼᓒᓗᓐᓕᓎ")), StringLookup.DecodeString("ᒹᓊᓛᓜᓎ")), new CodeExpression[] { new CodePrimitiveExpression(p), new CodeTypeReferenceExpression(StringLookup.DecodeString("ᒼᓢᓜᓝᓎᓖᒗᒰᓕᓘᓋᓊᓕᓒᓣᓊᓝᓒᓘᓗᒗᒬᓞᓕᓝᓞᓛᓎᒲᓗᓏᓘᒗᒲᓗᓟᓊᓛᓒᓊᓗᓝᒬᓞᓕᓝᓞᓛᓎ")) });
							}

							// Both checks run on the same saved literal, so each assignment is
							// rewritten at most once, because a value cannot be both float and
							// double.
							if (primitive.Value is double && (double) primitive.Value < 0d)
							{
								p = ((double) primitive.Value).ToString(CultureInfo.InvariantCulture);
								((CodeAssignStatement) statement).Right = new CodeMethodInvokeExpression(new CodeMethodReferenceExpression(new CodeTypeReferenceExpression(StringLookup.DecodeString("ᒼᓢᓜᓝᓎᓖᒗᒭᓘᓞᓋᓕᓎ")), StringLookup.DecodeString("ᒹᓊᓛᓜᓎ")), new CodeExpression[] { new CodePrimitiveExpression(p), new CodeTypeReferenceExpression(StringLookup.DecodeString("ᒼᓢᓜᓝᓎᓖᒗᒰᓕᓘᓋᓊᓕᓒᓣᓊᓝᓒᓘᓗᒗᒬᓞᓕᓝᓞᓛᓎᒲᓗᓏᓘᒗᒲᓗᓟᓊᓛᓒᓊᓗᓝᒬᓞᓕᓝᓞᓛᓎ")) });
							}
						}
					}
				}
			}
			return codeObject;
		}

		// Deserialize code to get class and events (IEventBindingService)
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer originalSerializer = 
				(CodeDomSerializer) manager.GetSerializer(typeof(GaugeContainer).BaseType, typeof(CodeDomSerializer));

			// Deserialization goes straight to the base serializer because the rewritten Parse
			// calls are ordinary method calls it can already read.
			if (originalSerializer != null)
				return originalSerializer.Deserialize(manager, codeObject);
			
			return null;
		}

	} // End of Dundas.Gauges.WinControl.WinGaugeDesignerSerializer

	// Writes a gauge element, or a part of one (a location, a frame), that the container holds: a local
	// created first, then its properties set on it and its collections' elements added to them, as
	// designers write such objects. Mono's own CodeDomSerializer serializes the properties before it
	// records the object's expression, and so serializes the object again without end.
	internal class GaugeObjectCodeDomSerializer : CodeDomSerializer
	{
		static bool registered = false;

		// Names this serializer for each such class of the gauge assembly (an attribute is read
		// before any serialization provider is asked).
		internal static void Register()
		{
			if (registered)
				return;
			registered = true;
			foreach (Type type in typeof(GaugeContainer).Assembly.GetTypes())
			{
				if (type.IsClass && !type.IsAbstract && !typeof(IComponent).IsAssignableFrom(type) && !typeof(ICollection).IsAssignableFrom(type))
					TypeDescriptor.AddAttributes(type, new DesignerSerializerAttribute(typeof(GaugeObjectCodeDomSerializer), typeof(CodeDomSerializer)));
			}
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			bool complete;
			CodeExpression creation = SerializeCreationExpression(manager, value, out complete);
			if (creation == null || complete)
				return creation;
			// A part written as content (e.g. the container's BackFrame) is set where it stands.
			ExpressionContext content = manager.Context[typeof(ExpressionContext)] as ExpressionContext;
			string name = content != null && content.PresetValue == value ? string.Empty : manager.GetName(value);
			for (int i = 1; name == null; i++)
			{
				name = char.ToLowerInvariant(value.GetType().Name[0]) + value.GetType().Name.Substring(1) + i;
				if (manager.GetInstance(name) == null)
					manager.SetName(value, name);
				else
					name = null;
			}
			CodeExpression local = name.Length == 0 ? content.Expression : new CodeVariableReferenceExpression(name);
			CodeStatementCollection statements = new CodeStatementCollection();
			if (name.Length > 0)
				statements.Add(new CodeVariableDeclarationStatement(value.GetType(), name, creation));
			SetExpression(manager, value, local);
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
			{
				if (property.SerializationVisibility == DesignerSerializationVisibility.Hidden)
					continue;
				object propertyValue = property.GetValue(value);
				CodeExpression target = new CodePropertyReferenceExpression(local, property.Name);
				if (propertyValue is IList)
				{
					foreach (object item in (IList)propertyValue)
					{
						CodeExpression itemExpression = SerializeToExpression(manager, item);
						if (itemExpression != null)
							statements.Add(new CodeMethodInvokeExpression(target, "Add", itemExpression));
					}
				}
				else if (!property.IsReadOnly && property.ShouldSerializeValue(value))
				{
					// A value that cannot be written as code (no public constructor, an enum value
					// that is not defined) is left out, as a designer reports and skips it.
					try
					{
						CodeExpression valueExpression = propertyValue == null ? new CodePrimitiveExpression(null) : SerializeToExpression(manager, propertyValue);
						if (valueExpression != null)
							statements.Add(new CodeAssignStatement(target, valueExpression));
					}
					catch (ArgumentException)
					{
					}
				}
			}
			return statements;
		}
	}
} // End of namespace Dundas.Gauges.WinControl
