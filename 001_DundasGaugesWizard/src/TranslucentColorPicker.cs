namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Colour dialog of the wizard pages: a colour with its transparency (alpha). The caller sets
	/// <see cref="color"/>, calls ShowDialog and reads <see cref="color"/> back; Cancel leaves it
	/// unchanged.
	/// </summary>
	public class TranslucentColorPicker : Form
	{
		public Color color = Color.Empty;
		private Panel sample = new Panel();
		private TrackBar alpha = new TrackBar();
		private Color picked;

		public TranslucentColorPicker()
		{
			this.Text = "Color";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = this.MaximizeBox = this.ShowInTaskbar = false;
			this.ClientSize = new Size(260, 130);
			this.sample.SetBounds(10, 10, 60, 40);
			this.sample.BorderStyle = BorderStyle.FixedSingle;
			this.sample.Click += new EventHandler(this.sample_Click);
			Button choose = new Button();
			choose.SetBounds(80, 18, 170, 24);
			choose.Text = "Color...";
			choose.Click += new EventHandler(this.sample_Click);
			this.alpha.SetBounds(10, 56, 240, 30);
			this.alpha.Minimum = 0;
			this.alpha.Maximum = 255;
			this.alpha.TickFrequency = 16;
			this.alpha.ValueChanged += new EventHandler(this.alpha_ValueChanged);
			Button ok = new Button();
			ok.SetBounds(94, 98, 75, 24);
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.SetBounds(175, 98, 75, 24);
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { this.sample, choose, this.alpha, ok, cancel });
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// picked holds the working colour, so Cancel leaves color untouched and OK without a
			// change returns it as it was.
			this.picked = this.color;
			this.alpha.Value = this.color.A;
			// The sample always shows the colour opaque, because the track bar carries the alpha.
			// Color.Empty shows as opaque black with the track bar at 0.
			this.sample.BackColor = Color.FromArgb(255, this.color);
		}

		protected override void OnClosed(EventArgs e)
		{
			// Only OK copies picked back. Cancel, Escape or closing the window keeps the caller's
			// colour.
			if (this.DialogResult == DialogResult.OK)
				this.color = this.picked;
			base.OnClosed(e);
		}

		private void sample_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				// The system colour dialog has no alpha, so it gets the opaque colour, and the
				// track bar's alpha is put back on return.
				dialog.Color = Color.FromArgb(255, this.picked);
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.picked = Color.FromArgb(this.alpha.Value, dialog.Color);
					this.sample.BackColor = dialog.Color;
				}
			}
		}

		private void alpha_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the red, green and blue of picked and replaces only the alpha.
			this.picked = Color.FromArgb(this.alpha.Value, this.picked);
		}
	}
}
