namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// CircularPointerType values.
	/// </summary>
	public enum CircularPointerType
	{
		/// <summary>
		/// 	Needle pointer type.
		/// </summary>
		Needle,
		/// <summary>
		///		Marker pointer type.
		/// </summary>
		Marker,
		/// <summary>
		///		Bar pointer type.
		/// </summary>
		Bar
	}
}
