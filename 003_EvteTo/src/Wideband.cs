namespace EvteTo
{
	/// <summary>
	/// The wideband oxygen controllers that DataLogger reads; one protocol serves the Innovate LM1 and LC1.
	/// </summary>
	public enum WidebandType
	{
		AEM_Uego,
		LM1_LC1,
		Zeitronix
	}

	/// <summary>
	/// The wideband controller that DataLogger reads, and the number of the COM port it is on.
	/// </summary>
	public class Wideband
	{
		public WidebandType Type;
		public int ComPort;
	}
}
