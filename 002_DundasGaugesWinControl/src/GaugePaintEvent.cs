namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Represents the method that handles the gauge paint events.
	/// </summary>
	public delegate void GaugePaintEvent(object sender, GaugePaintEventArgs e);
}
