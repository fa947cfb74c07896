namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// AntiAliasing values.
	/// </summary>
	public enum AntiAlias
	{
		/// <summary>
		/// AntiAliasing is on.
		/// </summary>
		On,
		/// <summary>
		/// AntiAliasing is off.
		/// </summary>
		Off,
	}
}
