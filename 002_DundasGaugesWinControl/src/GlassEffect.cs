namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// GlassEffect values.
	/// </summary>
	public enum GlassEffect
	{
		/// <summary>
		///	The glass effect is not selected. 
		/// </summary>
		None, 
		/// <summary>
		///	The glass effect is selected.  
		/// </summary>
		Simple
	}
}
