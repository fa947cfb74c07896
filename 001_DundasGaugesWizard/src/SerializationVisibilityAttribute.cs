using System;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Represents the SerializationVisibilityAttribute.
	/// </summary>
	[AttributeUsage(
		AttributeTargets.All & ~AttributeTargets.GenericParameter, 
		AllowMultiple = false, 
		Inherited = true)]
	internal sealed class SerializationVisibilityAttribute : Attribute
	{
		#region Private fields

		/// <summary>
		/// Attribute is the default level, used until the constructor overwrites it.
		/// </summary>
		private SerializationVisibility		visibility = SerializationVisibility.Attribute;				
		#endregion

		#region Constructor
		/// <summary>
		/// SerializationVisibilityAttribute class default constructor.
		/// </summary>
		/// <param name="visibility">Visibility level.</param>
		public SerializationVisibilityAttribute( SerializationVisibility visibility )
		{
			this.visibility = visibility;
		}
		#endregion // Constructor

		#region Properties
		/// <summary>Gets or sets the visibility level.</summary>
		/// <value>The new visibility.</value>
		public SerializationVisibility Visibility
		{
			// Visibility is settable as well as passed to the constructor, so it can also be given
			// as a named argument where the attribute is applied.
			get 
			{
				return this.visibility;		
			}
			set 
			{
				this.visibility = value;	
			}
		}
		#endregion // Properties

	}//class SerializationVisibilityAttribute

}//namespace Dundas.Gauges.Wizard
