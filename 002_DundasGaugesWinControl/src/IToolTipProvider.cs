namespace Dundas.Gauges.WinControl
{
    /// <summary>
    /// Provides a tooltip on a per-element basis.
    /// </summary>
	internal interface IToolTipProvider
	{
        #region Methods

        /// <summary>
		///	Method returns tooltip. 
		/// </summary>
		/// <param name="ht">Hit test result object.</param>
		/// <returns>Tooltip.</returns>
		string GetToolTip(HitTestResult ht);
        #endregion Methods
    }
}
