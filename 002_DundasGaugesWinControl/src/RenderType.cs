namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Render types values.
	/// </summary>
	public enum RenderType
	{
		/// <summary>
		/// Render using the "img" tag.
		/// </summary>
		ImageTag,
		/// <summary>
		/// Render using the "input" tag.
		/// </summary>
		InputTag, 
		/// <summary>
		/// Render using the binary streaming.
		/// </summary>
		BinaryStreaming, 
		/// <summary>
		/// Render using the HTML image map.
		/// </summary>
		ImageMap, 
		/// <summary>
		/// Render using the streaming.
		/// </summary>
		RealTimeStreaming
	}
}
