namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// NumericIndicatorStyle values
	/// </summary>
	public enum NumericIndicatorStyle
	{
		/// <summary>
		///	Digital 7 segment type. 
		/// </summary>
		Digital7Segment,
		/// <summary>
		///	Digital 14 segment type. 
		/// </summary>
		Digital14Segment, 
		/// <summary>
		///	Mechanical type.
		/// </summary>
		Mechanical
	}
}
