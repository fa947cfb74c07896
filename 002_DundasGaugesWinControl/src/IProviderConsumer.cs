namespace Dundas.Gauges.WinControl
{
    /// <summary>
	/// An object implements the IProviderConsumer interface and will be able to handle the
	/// ProviderRemoved, ProviderNameChanged, InputValueChanged, Reset, and Refresh events.
	/// </summary>
	internal interface IProviderConsumer
	{
        #region Methods

        /// <summary>
        /// Method call when value provider has been removed from the gauge.
        /// </summary>
        /// <param name="provider">The value provider removed from the gauge.</param>
		void ProviderRemoved(IValueProvider provider);
		/// <summary>
        /// Method call when value provider name changed.
        /// </summary>
        /// <param name="provider">Value provider.</param>
		void ProviderNameChanged(IValueProvider provider);
        /// <summary>
		///	Method call when value is changed. 
		/// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event data.</param>
		void InputValueChanged(object sender, ValueChangedEventArgs e);
		/// <summary>
		///	Method call when value provider is assigned and property changed.
		/// </summary>
		void Reset();
		/// <summary>
		///	Method call when value is calculated.
		/// </summary>
		void Refresh();
		/// <summary>
		///	Method call for getting an assigned provider. 
		/// </summary>
        /// <returns>Value provider object.</returns>
		IValueProvider GetProvider();
        #endregion Methods
	}
}
