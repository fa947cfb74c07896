using System;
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
				codeObject = originalSerializer.Serialize(manager, value);
				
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
} // End of namespace Dundas.Gauges.WinControl
