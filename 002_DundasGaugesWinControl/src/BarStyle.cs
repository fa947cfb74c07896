namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Specifies how a bar is displayed around a circular scale
	/// </summary>
	public enum BarStyle
	{
		/// <summary>
		/// BarStyle1.
		/// </summary>
		BarStyle1,
	}
}
