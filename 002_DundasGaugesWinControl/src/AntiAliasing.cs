namespace Dundas.Gauges.WinControl
{
    using System;

    /// <summary>
    /// AntiAliasing values.
    /// </summary>
    [Flags]
	public enum AntiAliasing
	{
		/// <summary>
		/// AntiAliasing is off.
		/// </summary>
		None = 0,
		/// <summary>
		/// AntiAliasing is on for the texts.
		/// </summary>
		Text = 1,
		/// <summary>
		/// AntiAliasing is on for the graphics.
		/// </summary>
		Graphics = 2,
		/// <summary>
		/// AntiAliasing is on for the texts and graphics.
		/// </summary>
		All = 3
	}
}
