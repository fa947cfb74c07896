namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// BackFrameStyle values.
	/// </summary>
	public enum BackFrameStyle
	{
		/// <summary>
		///	Back frame is not selected.
		/// </summary>
		None,
		/// <summary>
		///	Small back frame with one border line. 
		/// </summary>
		Simple,
		/// <summary>
		///	Small back frame with two border lines and a 3D effect. 
		/// </summary>
		Edged
	}
}
