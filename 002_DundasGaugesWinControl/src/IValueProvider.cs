namespace Dundas.Gauges.WinControl
{
	using System;

    /// <summary>
    /// InputValueProvider Interface.
    /// </summary>
	internal interface IValueProvider
	{
        #region Methods

        /// <summary>
        /// Attach a provider to a consumer.
        /// </summary>
        /// <param name="consumer">Consumer object.</param>
		void AttachConsumer(IProviderConsumer consumer);
		/// <summary>
        /// Detach a provider from a consumer.
        /// </summary>
        /// <param name="consumer">Consumer object.</param>
		void DetachConsumer(IProviderConsumer consumer);
		/// <summary>
		///	Method gets current value. 
		/// </summary>
		/// <returns></returns>
		double GetValue();
		/// <summary>
		///	Method gets current date.
		/// </summary>
		/// <returns></returns>
		DateTime GetDate();
		/// <summary>
		///	Method gets value provider name.
		/// </summary>
		/// <returns></returns>
		string GetValueProviderName();
		/// <summary>
		///	Method gets data.
		/// </summary>
		/// <param name="period"></param>
		/// <param name="currentDate"></param>
		/// <returns></returns>
		HistoryCollection GetData(HistoryPeriod period, DateTime currentDate);
		/// <summary>
        /// Method is used to determine whether the GaugeMotionProvider is in playback mode.
        /// </summary>
		/// <returns>Value indicating whether the GaugeMotionProvider is in playback mode.</returns>
		bool GetPlayBackMode();
		/// <summary>
		///	Get state of provider.
		/// </summary>
		/// <returns></returns>
		ValueState GetProvderState();
		#endregion Methods
	}
}
