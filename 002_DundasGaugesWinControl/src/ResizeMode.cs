namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// ResizeMode values.
	/// </summary>
	public enum ResizeMode
	{
		/// <summary>
		/// Gauge does not resize.
		/// </summary>
		None,
		/// <summary>
		/// Gauge resize in response to size changes.
		/// </summary>
		AutoFit
	}
}
