namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// IntervalTypes values.
	/// </summary>
	internal enum IntervalTypes
	{
		/// <summary>
		/// 	Main marks.
		/// </summary>
		Main, 
		/// <summary>
		///		Minor marks.
		/// </summary>
		Minor, 
		/// <summary>
		///		Major marks.
		/// </summary>
		Major,
		/// <summary>
		/// 	Labels.
		/// </summary>
		Labels,
	}
}
