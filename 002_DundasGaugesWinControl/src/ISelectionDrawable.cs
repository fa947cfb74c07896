namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The Selectable interface defines method that needs to be implemented by
	/// elements in order to be selectable in the gauge.
	/// </summary>
	internal interface ISelectionDrawable
	{
        #region Methods

        /// <summary>
		///	Method use for drawing selected element. 
		/// </summary>
		/// <param name="g">GaugeGraphics object.</param>
		/// <param name="designTimeSelection">Specifies whether is a designer selection.</param>
		void DrawSelection(GaugeGraphics g, bool designTimeSelection);
        #endregion Methods
    }
}
