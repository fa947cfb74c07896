namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// GaugeOrientation values.
	/// </summary>
	public enum GaugeOrientation
	{
		/// <summary>
		///	Horizontal orientation. 
		/// </summary>
		Horizontal, 
		/// <summary>
		///	Vertical orientation. 
		/// </summary>
		Vertical,
		/// <summary>
		/// Orientation that is selected by the gauge automatically. 
		/// </summary>
		Auto
	}
}
