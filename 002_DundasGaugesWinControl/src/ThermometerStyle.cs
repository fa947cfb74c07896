namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// ThermometerStyle values.
	/// </summary>
	public enum ThermometerStyle
	{
		/// <summary>
		///	Standard thermometer. 
		/// </summary>
		Standard, 
		/// <summary>
		///	Flask thermometer with big bulb.
		/// </summary>
		/// <remarks>
		///	Flask thermometer with big bulb. In this case the bulb overlaps a bigger part of the thermometer. </remarks>
		Flask
	}
}
