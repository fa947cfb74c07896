namespace Dundas.Gauges.Wizard
{
	using System.Drawing;
	using System.Windows.Forms;
	using Dundas.Gauges.WinControl;

	public partial class StepNumericIndicators
	{
		/// <summary>
		/// Starts moving the one selected numeric indicator when it is pressed in the preview;
		/// GaugeContainer_MouseMove moves it and GaugeContainer_MouseUp ends the move.
		/// </summary>
		void GaugeContainer_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || m_form.SelectedElements == null || m_form.SelectedElements.Count != 1)
				return;
			NumericIndicator indicator = m_form.SelectedElements[0] as NumericIndicator;
			HitTestResult hit = m_gaugeContainer.HitTest(e.X, e.Y);
			if (indicator == null || hit == null || hit.Object != indicator)
				return;
			m_initialLocation = new PointF(indicator.Location.X, indicator.Location.Y);
			m_moveCursorPosition = new Point(e.X, e.Y);
			m_form.MouseCursor = Cursors.NoMove2D;
			m_gaugeContainer.Cursor = Cursors.NoMove2D;
		}
	}
}
