namespace Dundas.Gauges.Wizard
{
	using System.Windows.Forms;

	/// <summary>
	/// Label of the wizard that shows the current step's description.
	/// </summary>
	public class Text3D : Label
	{
	}
}
