/*
 * Produces designer code for the gauge container by delegating to the serializer registered for
 * the container's base type. On a runtime whose version starts with "1.0." it then rewrites
 * assignments of negative float or double literals. Each becomes a call that parses an
 * invariant-culture string, so the value read back does not depend on culture formatting.
 * Deserialization is delegated unchanged.
 */
namespace Dundas.Gauges.Wizard
{
	#region Using Directives

	using System;
	using System.ComponentModel.Design.Serialization;
	using System.CodeDom;
	using System.Globalization;

	#endregion

	/// <summary>
	/// Class that helps preserve culture specific information in CodeDom objects.
	/// </summary>
	public class WinGaugeDesignerSerializer : CodeDomSerializer
	{
		/// <summary>
		/// Determines if the serializer is in deserialization state for Display control.
		/// </summary>
		public static bool deSerializing = false;
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public WinGaugeDesignerSerializer()
		{
		}
		#endregion

		#region CodeDomSerializer overrides

		/// <summary>
		/// Serialize the specified object into a CodeDom object.
		/// </summary>
		/// <param name="manager">Serialization Manager.</param>
		/// <param name="value">Object to serialize.</param>
		/// <returns>CodeDom object.</returns>
		public override object Serialize(
			IDesignerSerializationManager manager,
			object value)
		{
			object codeObject = null;
			// Asking for the base type's serializer yields the default control serialization,
			// which this method then post-processes.
			CodeDomSerializer baseSerializer = (CodeDomSerializer)
				manager.GetSerializer(
					typeof(GaugeContainer).BaseType, 
					typeof(CodeDomSerializer));

			if (baseSerializer != null)
			{
				codeObject = baseSerializer.Serialize(manager, value);

				// Only this exact version prefix triggers the rewrite; on any other runtime the
				// base output is returned as is. Only top-level assignments whose right side is a
				// literal are examined.
				if (Environment.Version.ToString().StartsWith("1.0.") && codeObject is CodeStatementCollection)
				{
					CodeStatementCollection statementCollection = (CodeStatementCollection)codeObject;
					foreach(  CodeStatement statement in statementCollection )
					{
						if ( statement is CodeAssignStatement 
							&& ((CodeAssignStatement)statement).Right is CodePrimitiveExpression )
						{
							CodePrimitiveExpression primitiveExpression = (CodePrimitiveExpression)((CodeAssignStatement)statement).Right;
							string stringValue = "";
							// For example, -2.5f becomes System.Single.Parse("-2.5",
							// System.Globalization.CultureInfo.InvariantCulture), while zero and
							// positive values stay literals.
							if ( primitiveExpression.Value is float && (float)primitiveExpression.Value < 0.0f )
							{
								stringValue = ((float)primitiveExpression.Value).ToString(CultureInfo.InvariantCulture);
								CodeMethodReferenceExpression methodReference = new CodeMethodReferenceExpression(new CodeTypeReferenceExpression("System.Single"), "Parse");
								CodeExpression[] paramList = new CodeExpression[] { new CodePrimitiveExpression(stringValue), new CodeTypeReferenceExpression("System.Globalization.CultureInfo.InvariantCulture") };
								((CodeAssignStatement)statement).Right = new CodeMethodInvokeExpression(methodReference, paramList);
							}
							// The same rewrite applies to doubles, through System.Double.Parse.
							if ( primitiveExpression.Value is double && (double)primitiveExpression.Value < 0.0 )
							{
								stringValue = ((double)primitiveExpression.Value).ToString (CultureInfo.InvariantCulture);
								CodeMethodReferenceExpression methodReference = new CodeMethodReferenceExpression(new CodeTypeReferenceExpression("System.Double"), "Parse");
								CodeExpression[] paramList = new CodeExpression[] { new CodePrimitiveExpression(stringValue), new CodeTypeReferenceExpression("System.Globalization.CultureInfo.InvariantCulture") };
								((CodeAssignStatement)statement).Right = new CodeMethodInvokeExpression(methodReference, paramList);
							}
						}
					}
				}
			}

			// Null when no base serializer was found.
			return codeObject;
		}

		/// <summary>
		/// Deserialize CodeDom object.
		/// </summary>
		/// <param name="manager">Desirializatin manager.</param>
		/// <param name="codeObject">CodeDom object to deserialize.</param>
		/// <returns>Deserialized object.</returns>
		public override object Deserialize(
			IDesignerSerializationManager manager,
			object codeObject)
		{
			CodeDomSerializer baseSerializer = (CodeDomSerializer)
				manager.GetSerializer(
					typeof(GaugeContainer).BaseType, 
					typeof(CodeDomSerializer));

			// Returns null when no serializer is registered for the base type.
			if (baseSerializer != null)
				return baseSerializer.Deserialize(manager, codeObject);
			else
				return null;
		}
		#endregion
	}
}
