namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The playback state.
	/// </summary>
	public enum PlaybackState
	{	
		/// <summary>
		/// Playback started.
		/// </summary>
		Started,
		/// <summary>
		/// Playback stopped.
		/// </summary>
		Stopped,
		/// <summary>
		/// Playback paused.
		/// </summary>
		Paused,
		/// <summary>
		/// Playback resumed.
		/// </summary>
		Resumed,
		/// <summary>
		/// Playback finished.
		/// </summary>
		Complete,
	}
}
