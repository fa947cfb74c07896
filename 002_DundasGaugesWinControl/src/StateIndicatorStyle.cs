namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// StateIndicatorStyle values.
	/// </summary>
	public enum StateIndicatorStyle
	{
		/// <summary>
		///	Rectangular LED state indicator.
		/// </summary>
		RectangularLed, 
		/// <summary>
		///	Circular LED state indicator.
		/// </summary>
		CircularLed, 
		/// <summary>
		///	Rounded rectangular LED state indicator.
		/// </summary>
		RoundedRectangularLed, 
		/// <summary>
		///	Text state indicator.
		/// </summary>
		Text
	}
}
