namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Specifies the style of dashed lines drawn with a System.Drawing.Pen object.
	/// </summary>
	public enum GaugeDashStyle
	{
		/// <summary>
		/// Specifies a not set GaugeDashStyle.
		/// </summary>
		NotSet,
		/// <summary>
		/// Specifies a dashed line.
		/// </summary>
		Dash,
		/// <summary>
		/// Specifies a line that alternates between dashes and dots.
		/// </summary>
		DashDot,
		/// <summary>
		/// Specifies a line that alternates between dashes and double dots.
		/// </summary>
		DashDotDot,
		/// <summary>
		/// Specifies a dotted line.
		/// </summary>
		Dot,
		/// <summary>
		/// Specifies a solid line.
		/// </summary>
		Solid
	}
}
