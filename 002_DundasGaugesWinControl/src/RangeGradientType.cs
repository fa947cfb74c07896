namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// RangeGradientType values.
	/// </summary>
	public enum RangeGradientType
	{
		/// <summary>
		/// 	No gradient selected.
		/// </summary>
		None, 
		/// <summary>
		/// 	Gradient from StartColor to EndColor in an area of the range.
		/// </summary>
		StartToEnd, 
		/// <summary>
		///		Gradient from left to right.
		/// </summary>
		LeftRight, 
		/// <summary>
		///		Gradient from top to bottom.
		/// </summary>
		TopBottom, 
		/// <summary>
		///		The center of the gradient is at the center of the range.
		/// </summary>
		Center, 
		/// <summary>
		///		Gradient from left to right with additional vertical projection.
		/// </summary>
		DiagonalLeft, 
		/// <summary>
		///		Gradient from right to left with additional vertical projection.
		/// </summary>
		DiagonalRight, 
		/// <summary>
		///		Gradient from left to right horizontal centered.
		/// </summary>
		HorizontalCenter, 
		/// <summary>
		///		Gradient from top to bottom horizontal centered.
		/// </summary>
		VerticalCenter
	}
}
