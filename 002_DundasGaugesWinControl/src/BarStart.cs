namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// BarStart values.
	/// </summary>
	public enum BarStart
	{
		/// <summary>
		///	The bar starts at 0 value.
		/// </summary>
		Zero,
		/// <summary>
		///	The bar starts at the scale StartValue. 
		/// </summary>
		ScaleStart
	}
}
