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
			NumericIndicator indicator = StepGauges.StartDrag<NumericIndicator>(m_form, m_gaugeContainer, e);
			if (indicator == null)
				return;
			m_initialLocation = new PointF(indicator.Location.X, indicator.Location.Y);
			m_moveCursorPosition = new Point(e.X, e.Y);
		}
	}
}
