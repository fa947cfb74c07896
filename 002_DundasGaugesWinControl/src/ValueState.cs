namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Provider state returned by IValueProvider.GetProvderState; Suspended is the default, zero,
	/// value.
	/// </summary>
	internal enum ValueState
	{
        /// <summary>
        /// Load user interface is Suspended.
        /// </summary>
        Suspended,
        /// <summary>
        /// User interface is in playback mode.
        /// </summary>
		Playback,
        /// <summary>
        /// Load user interface is Data loading.
        /// </summary>
        DataLoading,
        /// <summary>
        /// Load user interface is Interactive.
        /// </summary>
		Interactive
	}
}
