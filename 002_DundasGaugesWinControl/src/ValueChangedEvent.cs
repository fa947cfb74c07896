namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Represents the method that handles the value changed events.
	/// </summary>
	public delegate void ValueChangedEvent(object sender, ValueChangedEventArgs e);
}
