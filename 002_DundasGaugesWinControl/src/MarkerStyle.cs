namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Defines pointer marker styles.
	/// </summary>
	public enum MarkerStyle
	{
		/// <summary>
		/// No marker.
		/// </summary>
		None, 
		/// <summary>
		/// Rectangular marker.
		/// </summary>
		Rectangle, 
		/// <summary>
		/// Triangular marker.
		/// </summary>
		Triangle, 
		/// <summary>
		/// Circular marker.
		/// </summary>
		Circle, 
		/// <summary>
		/// Diamond marker.
		/// </summary>
		Diamond, 
		/// <summary>
		/// Trapezoidal marker.
		/// </summary>
		Trapezoid, 
		/// <summary>
		/// Star marker.
		/// </summary>
		Star, 
		/// <summary>
		/// Wedged marker.
		/// </summary>
		Wedge, 
		/// <summary>
		/// Pentagon marker.
		/// </summary>
		Pentagon
	}
}
