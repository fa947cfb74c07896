namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// FontUnit values.
	/// </summary>
	public enum FontUnit
	{
		/// <summary>
		///	Font size measured in percent value of element size.  
		/// </summary>
		Percent,
		/// <summary>
		///	Font size measured in pixels. 
		/// </summary>
		Default
	}
}
