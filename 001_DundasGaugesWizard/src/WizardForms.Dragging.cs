namespace Dundas.Gauges.Wizard
{
	using System.Drawing;
	using System.Windows.Forms;

	public partial class GaugeResetForm
	{
		/// <summary>
		/// Starts dragging the borderless form with the left button; MouseMove moves it and
		/// MouseUp ends the drag.
		/// </summary>
		private void AlriTorForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				this.dragCursor = new Point(e.X, e.Y);
		}
	}

	public partial class TemplateSaveForm
	{
		private void TemplateSaveForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				this.mousePos = new Point(e.X, e.Y);
		}
	}

	/// <summary>
	/// Where the wizard's settings stand in the registry (the key AlriTorForm reads).
	/// </summary>
	internal static class WizardTypeDescriptionProvider
	{
		internal static string GetRegistryKeyBasePath()
		{
			return @"SOFTWARE\Example\GaugeWizard\";
		}

		internal static string GetRegistryKeyName(bool webControl)
		{
			return webControl ? "WebControl" : "WinControl";
		}
	}
}
