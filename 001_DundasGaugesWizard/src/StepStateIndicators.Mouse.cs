namespace Dundas.Gauges.Wizard
{
	using System.Drawing;
	using System.Windows.Forms;
	using Dundas.Gauges.WinControl;

	public partial class StepStateIndicators
	{
		/// <summary>
		/// Starts moving the one selected state indicator when it is pressed in the preview;
		/// gaugeContainer_MouseMove moves it and gaugeContainer_MouseUp ends the move.
		/// </summary>
		private void gaugeContainer_MouseDown(object sender, MouseEventArgs e)
		{
			StateIndicator indicator = StepGauges.StartDrag<StateIndicator>(this.alriTorForm, this.gaugeContainer, e);
			if (indicator == null)
				return;
			this.pointStartPosition = new PointF(indicator.Location.X, indicator.Location.Y);
			this.ptMouseDown = new Point(e.X, e.Y);
		}
	}
}
