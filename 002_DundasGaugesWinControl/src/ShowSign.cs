namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// ShowSign values.
	/// </summary>
	public enum ShowSign
	{
		/// <summary>
		/// 	Numeric indicator never displays the sign.
		/// </summary>
		None, 
		/// <summary>
		///		Numeric indicator displays the sign if measured value is negative only.
		/// </summary>
		NegativeOnly, 
		/// <summary>
		///		Numeric indicator always displays the sign.
		/// </summary>
		Both
	}
}
