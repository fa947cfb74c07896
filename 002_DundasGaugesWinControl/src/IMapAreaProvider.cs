namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// HTML image map interface.
	/// </summary>
    internal interface IMapAreaProvider
	{
		#region Methods
        /// <summary>
		/// Method returns tooltip.
		/// </summary>
		/// <returns>Tooltip.</returns>
		string GetToolTip(); 
        /// <summary>
		/// Method returns hyperlink reference.
		/// </summary>
		string GetHref();
        /// <summary>
		///	Method returns map area attributes. 
		/// </summary>
		/// <returns>Map area attributes.</returns>
		string GetMapAreaAttributes();
        #endregion Methods
    }
}
