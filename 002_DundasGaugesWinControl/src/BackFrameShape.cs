namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// BackFrameShape values.
	/// </summary>
	public enum BackFrameShape
	{
		/// <summary>
		///	Large back frame, wrapping all label text.
		/// </summary>
		Circular,
		/// <summary>
		///	 Large back frame, with a rectangle
		/// </summary>
		/// <remarks>
		///	Large back frame, with a rectangle or rounded rectangle frame and solid colored fill for highlighting to a label. </remarks>
		Rectangular,
		/// <summary>
		/// Large back frame, with a rounded rectangle frame and solid colored fill for highlighting to a label
		/// </summary>
		RoundedRectangular,
		/// <summary>
		/// Automatic shape selection.
		/// </summary>
		AutoShape
	}
}
