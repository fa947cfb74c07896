namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// ImageType values.
	/// </summary>
	public enum ImageType
	{
		/// <summary>
		/// 	Bmp image type.
		/// </summary>
		Bmp,
		/// <summary>
		/// 	Jpeg image type.
		/// </summary>
		Jpeg,
		/// <summary>
		/// 	Png image type.
		/// </summary>
		Png,
		/// <summary>
		/// 	Emf image type.
		/// </summary>
		Emf
	}
}
