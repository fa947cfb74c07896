namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Represents the method that handles the pointer position change events.
	/// </summary>
	public delegate void PointerPositionChangeEvent(object sender, PointerPositionChangeArg e);
}
