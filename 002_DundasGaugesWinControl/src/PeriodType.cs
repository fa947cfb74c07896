namespace Dundas.Gauges.WinControl
{
	using System;

	/// <summary>
	/// Period values.
	/// </summary>
    [Serializable]
	public enum PeriodType : int
	{
		/// <summary>
		/// Milliseconds.
		/// </summary>
		Milliseconds,
		/// <summary>
		/// Seconds.
		/// </summary>
		Seconds,
		/// <summary>
		/// Minutes.
		/// </summary>
		Minutes,
		/// <summary>
		/// Hours.
		/// </summary>
		Hours,
		/// <summary>
		/// Days.
		/// </summary>
		Days,
	}
}
