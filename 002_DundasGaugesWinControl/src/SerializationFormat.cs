namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// SerializationFormat values.
	/// </summary>
	public enum SerializationFormat
	{
		/// <summary>
		/// Xml formatter.
		/// </summary>
		Xml,
		/// <summary>
		/// Binary Formatter.
		/// </summary>
		Binary
	}
}
