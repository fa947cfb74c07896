namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Label placement.
	/// </summary>
	public enum Placement
	{
		/// <summary>
		/// Inside pointer placement.
		/// </summary>
		Inside, 
		/// <summary>
		/// Outside pointer placement.
		/// </summary>
		Outside,
		/// <summary>
		/// Cross placement.
		/// </summary>
		Cross
	}
}
