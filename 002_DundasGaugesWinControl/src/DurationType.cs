namespace Dundas.Gauges.WinControl
{
	using System;

	/// <summary>
	/// Represents the amount of time over which a unit or measurement acts.
	/// </summary>
    [Serializable]
	public enum DurationType
	{
		/// <summary>
		/// Matches infinite period.
		/// </summary>
		Infinite,
		/// <summary>
		/// Matches milliseconds period.
		/// </summary>
		Milliseconds,
		/// <summary>
		/// Matches seconds period.
		/// </summary>
		Seconds,
		/// <summary>
		/// Matches minutes period.
		/// </summary>
		Minutes,
		/// <summary>
		/// Matches hours period.
		/// </summary>
		Hours,
		/// <summary>
		/// Matches days period.
		/// </summary>
		Days,
		/// <summary>
		/// Matches count period.
		/// </summary>
		Count
	}
}
