namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// GaugeImageFormat values.
	/// </summary>
	public enum GaugeImageFormat
	{
		/// <summary>
		/// 	Jpeg image format.
		/// </summary>
		Jpeg,
		/// <summary>
		/// 	Png image format.
		/// </summary>
		Png,
		/// <summary>
		/// 	Bmp image format.
		/// </summary>
		Bmp,
		/// <summary>
		/// 	Tiff image format.
		/// </summary>
		Tiff,
		/// <summary>
		/// 	Gif image format.
		/// </summary>
		Gif,
		/// <summary>
		/// 	Svg vector image format.
		/// </summary>
		Svg,
		/// <summary>
		/// 	Emf vector image format.
		/// </summary>
		Emf,
		/// <summary>
		/// 	Flash vector image format.
		/// </summary>
		Flash,
	}
}
