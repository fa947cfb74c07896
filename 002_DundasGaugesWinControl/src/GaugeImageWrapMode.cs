namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// GaugeImageWrapMode values.
	/// </summary>
	/// <remarks>
	/// Each member of the <see cref="Dundas.Gauges.WinControl.GaugeImageWrapMode"/> enumeration indicates how to fill an area with the image.
	/// </remarks>
	public enum GaugeImageWrapMode
	{
		/// <summary>
		/// Image is tiled.
		/// </summary>
		Tile = 0,
		/// <summary>
		/// Image is tiled and flipped horizontally. 
		/// </summary>
		TileFlipX = 1,
		/// <summary>
		/// Image is tiled and flipped horizontally and vertically.
		/// </summary>
		TileFlipXY = 3,
		/// <summary>
		/// Image is tiled and flipped vertically.
		/// </summary>
		TileFlipY = 2,
		/// <summary>
		/// Image is scaled.
		/// </summary>
		Scaled = 4,
		/// <summary>
		/// Image is unscaled.
		/// </summary>
		Unscaled = 100,
	}
}
