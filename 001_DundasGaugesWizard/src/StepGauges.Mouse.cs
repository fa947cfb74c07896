namespace Dundas.Gauges.Wizard
{
	using System.Drawing;
	using System.Windows.Forms;
	using Dundas.Gauges.WinControl;

	public partial class StepGauges
	{

		/// <summary>
		/// Starts dragging the one selected gauge when it is pressed in the preview; the wizard
		/// form has already selected the gauge under the mouse. OnGaugeMouseMove moves it and
		/// OnGaugeMouseUp ends the drag.
		/// </summary>
		private void OnGaugeMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || this.mainForm.selectedObjectsList == null || this.mainForm.selectedObjectsList.Count != 1)
				return;
			GaugeBase gauge = this.mainForm.selectedObjectsList[0] as GaugeBase;
			HitTestResult hit = this.gaugeContainer.HitTest(e.X, e.Y);
			if (gauge == null || hit == null || hit.Object != gauge)
				return;
			this.startRelPoint = new PointF(gauge.Location.X, gauge.Location.Y);
			this.mousePoint = new Point(e.X, e.Y);
			this.mainForm.currentMouseCursor = Cursors.NoMove2D;
			this.gaugeContainer.Cursor = Cursors.NoMove2D;
		}
	}
}
