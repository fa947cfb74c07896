namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// TextAntiAliasingQuality
	/// </summary>
	public enum TextAntiAliasingQuality
	{
		/// <summary>
		/// Normal is faster and has a negative effect on the text quality: alphabets are blurred e.g. "O - o", "I - i" look the same.
		/// </summary>
		Normal,
		/// <summary>
		/// High provides the best quality texts for all browsers. It is a slower quality: it requires more memory and CPU resources
		/// </summary>
		High,
		/// <summary>
		/// SystemDefault not recommended. Acceptable quality texts are for browsers with newer operational systems: Windows 7, Windows Vista and higher.
		/// </summary>
		SystemDefault
	}
}
