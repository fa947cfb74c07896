namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Represents the method that handles the playback state changed events.
	/// </summary>
	public delegate void PlaybackStateChangedEvent(object sender, PlaybackStateChangedEventArgs e);
}
