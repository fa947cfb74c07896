namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Selects which elements a drawing pass covers: all, static or dynamic.
	/// </summary>
	internal enum RenderContent
	{
		/// <summary>
		/// 	Draw all elements.
		/// </summary>
		All, 
		/// <summary>
		///		Draw only static elements.
		/// </summary>
		Static, 
		/// <summary>
		///		Draw only dynamic elements.
		/// </summary>
		Dynamic,
	}
}
