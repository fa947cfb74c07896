namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Typed item XML comment builder information class.
	/// </summary>
	internal class	ItemInfo
	{
		/// <summary>Item name.</summary>
		public string		name = "";

		/// <summary>Applies to all entity properties.</summary>
		public bool			any = false;

		/// <summary>Applies only to entities which starts with this entity.</summary>
		public bool			startsWith = false;

		/// <summary>Applies only to entities which ends with this entity.</summary>
		public bool			endsWith = false;
	}
}
