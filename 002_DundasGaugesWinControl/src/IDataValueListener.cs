namespace Dundas.Gauges.WinControl
{
    /// <summary>
    /// Represents an element which can be moved by an InputValueProvider.
    /// </summary>
    /// <remarks>
    /// The IDataValueListener interface defines methods that need to be implemented by
    /// elements that are move-able by InputValueProvider.
    /// </remarks>
	internal interface IDataValueListener
	{
        #region Methods

        /// <summary>
		///	Method use for notification when new value has been assigned. 
		/// </summary>
		/// <param name="initialize">Specifies whether is an initialize position.</param>
		void DataValueChanged(bool initialize);
		/// <summary>
		///	Property gets value of provider position. 
		/// </summary>
		double Position{ get; set;}
        #endregion Methods
    }
}
