namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Knob styles.
	/// </summary>
	public enum KnobStyle
	{
		/// <summary>
		/// KnobStyle1.
		/// </summary>
		KnobStyle1,
		/// <summary>
		/// KnobStyle2.
		/// </summary>
		KnobStyle2,
		/// <summary>
		/// KnobStyle3.
		/// </summary>
		KnobStyle3,
	}
}
