namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// ScaleType values.
	/// </summary>
	public enum ScaleType
	{
		/// <summary>
		///	Linear scale type. 
		/// </summary>
		Linear, 
		/// <summary>
		///	Logarithmic scale type. 
		/// </summary>
		Logarithmic
	}
}
