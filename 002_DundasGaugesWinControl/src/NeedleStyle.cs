namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Specifies how a needle is displayed in a circular scale.
	/// </summary>
	public enum NeedleStyle
	{
		/// <summary>
		/// NeedleStyle1.
		/// </summary>
		NeedleStyle1,
		/// <summary>
		/// NeedleStyle2.
		/// </summary>
		NeedleStyle2,
		/// <summary>
		/// NeedleStyle3.
		/// </summary>
		NeedleStyle3,
		/// <summary>
		/// NeedleStyle4.
		/// </summary>
		NeedleStyle4,
		/// <summary>
		/// NeedleStyle5.
		/// </summary>
		NeedleStyle5,
		/// <summary>
		/// NeedleStyle6.
		/// </summary>
		NeedleStyle6,
		/// <summary>
		/// NeedleStyle7.
		/// </summary>
		NeedleStyle7,
		/// <summary>
		/// NeedleStyle8.
		/// </summary>
		NeedleStyle8,
		/// <summary>
		/// NeedleStyle9.
		/// </summary>
		NeedleStyle9,
		/// <summary>
		/// NeedleStyle10.
		/// </summary>
		NeedleStyle10,
		/// <summary>
		/// NeedleStyle11.
		/// </summary>
		NeedleStyle11
	}
}
