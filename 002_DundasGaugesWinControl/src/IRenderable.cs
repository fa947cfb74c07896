namespace Dundas.Gauges.WinControl
{
	using System.Drawing;

    /// <summary>
    /// The Renderable interface defines methods that need to be implemented by
	/// elements of circular and linear scales in order to render correctly.
    /// </summary>
	internal interface IRenderable
	{
        #region Methods

        /// <summary>
		///	Method use for drawing static elements. 
		/// </summary>
		/// <param name="g">GaugeGraphics object.</param>
		void RenderStaticElements(GaugeGraphics g);
        /// <summary>
		///	Method use for drawing dynamic elements. 
		/// </summary>
		/// <param name="g">GaugeGraphics object.</param>
		void RenderDynamicElements(GaugeGraphics g);
		/// <summary>
		///	Method use for getting Z order. 
		/// </summary>
		/// <returns>Z order.</returns>
		int GetZOrder();
		/// <summary>
		///	Method use for getting rectangle coordinates and size. 
		/// </summary>
		/// <param name="g">GaugeGraphics object.</param>
		/// <returns>Rectangle coordinates and size.</returns>
		RectangleF GetBoundRect(GaugeGraphics g);
		/// <summary>
		///	Method use for getting parent renderable. 
		/// </summary>
		/// <returns>Parent renderable object.</returns>
		object GetParentRenderable();
		/// <summary>
		///	Method use for getting parent renderable name. 
		/// </summary>
		/// <returns>Parent renderable name.</returns>
		string GetParentRenderableName();

        #endregion Methods
    }
}
