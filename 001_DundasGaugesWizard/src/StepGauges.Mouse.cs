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
			GaugeBase gauge = StartDrag<GaugeBase>(this.mainForm, this.gaugeContainer, e);
			if (gauge == null)
				return;
			this.startRelPoint = new PointF(gauge.Location.X, gauge.Location.Y);
			this.mousePoint = new Point(e.X, e.Y);
		}

		/// <summary>
		/// The drag start of the gauge, label, numeric indicator and state indicator pages: when
		/// the left button presses the one selected element, of type T, in the preview, shows the
		/// move cursor and returns the element (the page keeps where the drag starts); else null.
		/// </summary>
		internal static T StartDrag<T>(AlriTorForm form, GaugeContainer container, MouseEventArgs e) where T : NamedElement
		{
			if (e.Button != MouseButtons.Left || form.SelectedElements == null || form.SelectedElements.Count != 1)
				return null;
			T element = form.SelectedElements[0] as T;
			HitTestResult hit = container.HitTest(e.X, e.Y);
			if (element == null || hit == null || hit.Object != element)
				return null;
			form.MouseCursor = Cursors.NoMove2D;
			container.Cursor = Cursors.NoMove2D;
			return element;
		}
	}
}
