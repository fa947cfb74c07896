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
			if (e.Button != MouseButtons.Left || this.alriTorForm.seletedElements == null || this.alriTorForm.seletedElements.Count != 1)
				return;
			StateIndicator indicator = this.alriTorForm.seletedElements[0] as StateIndicator;
			HitTestResult hit = this.gaugeContainer.HitTest(e.X, e.Y);
			if (indicator == null || hit == null || hit.Object != indicator)
				return;
			this.pointStartPosition = new PointF(indicator.Location.X, indicator.Location.Y);
			this.ptMouseDown = new Point(e.X, e.Y);
			this.alriTorForm.selectedCursor = Cursors.NoMove2D;
			this.gaugeContainer.Cursor = Cursors.NoMove2D;
		}
	}
}
