namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// AutoBool values.
	/// </summary>
	public enum AutoBool
	{
		/// <summary>
		/// Gauge defines the value automatically during the runtime. 
		/// </summary>
		Auto,
		/// <summary>
		/// Boolean true value.
		/// </summary>
		True,
		/// <summary>
		/// Boolean false value.
		/// </summary>
		False,
	}
}
