namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// LinearPointerType values.
	/// </summary>
	public enum LinearPointerType
	{
		/// <summary>
		///	Marker pointer type.
		/// </summary>
		Marker, 
		/// <summary>
		///	Bar pointer type.
		/// </summary>
		Bar, 
		/// <summary>
		///	Thermometer pointer type.
		/// </summary>
		Thermometer
	}
}
