namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// SerializationContent values.
	/// </summary>
	public enum SerializationContent
	{
		/// <summary>
		/// Appearance properties.
		/// </summary>
		Appearance = 1,
		/// <summary>
		/// All properties.
		/// </summary>
		All = 2,
		/// <summary>
		/// Non-serializable properties.
		/// </summary>
		NonSerializable = 4
	}
}
