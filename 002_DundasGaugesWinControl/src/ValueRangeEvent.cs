namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Represents the method that handles the value range events.
	/// </summary>
	public delegate void ValueRangeEvent(object sender, ValueRangeEventArgs e);
}
