/*
 * Draws a live line graph of logged values. OnLoad builds one chart item and one empty value list
 * for each checked row of the owner's list view, reading name, unit, key and limits from its
 * sub-items. UpdateValues then appends each item's reading from a data row, keeps the newest 300,
 * and repaints. OnPaint scales each value between the item's Min and Max and draws the lines, with
 * a legend to the right. The owner must be a frmMain, and OnLoad must run before UpdateValues so
 * both lists line up by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo
{
	/// <summary>
	/// The real-time graph: one line for each data item checked in the owner's list when the window
	/// opens, drawn over the last rows logged or played back, each item between its GaugeMin and
	/// GaugeMax (columns 5 and 6 of the list), the newest row on the right.
	/// </summary>
	public class frmChart : Form
	{
		/// <summary>
		/// Caps each series and also fixes the horizontal step, so a short series sits at the right
		/// edge and grows leftward.
		/// </summary>
		private const int MaxPoints = 300;
		private static readonly Color[] SeriesColors = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

		internal List<Globals.ChartDataItem> ChartDataItems = new List<Globals.ChartDataItem>();
		// One list of values per chart item, in the same order; NaN where a row had no reading.
		private readonly List<List<double>> SeriesValues = new List<List<double>>();

		public frmChart()
		{
			Text = "RealTime Graph";
			ClientSize = new Size(760, 320);
			BackColor = Color.White;
			DoubleBuffered = true;
			ResizeRedraw = true;
			FormClosed += (sender, e) => Globals.lstGraphs.Remove(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			foreach (ListViewItem lvi in ((frmMain)Owner).ListView1.Items)
			{
				if (!lvi.Checked)
					continue;
				Globals.ChartDataItem item = default(Globals.ChartDataItem);
				item.ChartType = "Line";
				item.DataItem = lvi.SubItems[0].Text;
				item.SeriesName = lvi.SubItems[0].Text + " (" + lvi.SubItems[4].Text + ")";
				item.DataKey = Convert.ToString(lvi.Tag);
				item.Min = Convert.ToDouble(lvi.SubItems[5].Text);
				item.Max = Convert.ToDouble(lvi.SubItems[6].Text);
				ChartDataItems.Add(item);
				SeriesValues.Add(new List<double>());
			}
			base.OnLoad(e);
		}

		public void UpdateValues(ref DataRow dr)
		{
			for (int i = 0; i < ChartDataItems.Count; i++)
			{
				string key = ChartDataItems[i].DataKey;
				// A key missing from the row's table records NaN, and OnPaint breaks the line
				// there.
				object value = dr.Table.Columns.Contains(key) ? dr[key] : DBNull.Value;
				SeriesValues[i].Add(value is DBNull ? double.NaN : Convert.ToDouble(value));
				if (SeriesValues[i].Count > MaxPoints)
					SeriesValues[i].RemoveAt(0);
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			// 300 pixels on the right are kept for the legend, so a client area under 310 wide or
			// 30 high draws nothing.
			Rectangle plot = new Rectangle(10, 10, ClientSize.Width - 300, ClientSize.Height - 20);
			if (plot.Width < 10 || plot.Height < 10)
				return;
			g.DrawRectangle(Pens.Gray, plot);
			for (int i = 0; i < ChartDataItems.Count; i++)
			{
				Globals.ChartDataItem item = ChartDataItems[i];
				List<double> values = SeriesValues[i];
				// Colours repeat after eight items.
				Color colour = SeriesColors[i % SeriesColors.Length];
				using (Pen pen = new Pen(colour, 2f))
				{
					PointF? last = null;
					for (int n = 0; n < values.Count; n++)
					{
						if (double.IsNaN(values[n]))
						{
							last = null;
							continue;
						}
						// With Min 0 and Max 200, a value of 50 gives 0.25 and is drawn a quarter
						// of the way up. Equal limits draw at mid-height, and values outside the
						// limits are clamped to the edges.
						double share = item.Max == item.Min ? 0.5 : (values[n] - item.Min) / (item.Max - item.Min);
						share = Math.Max(0, Math.Min(1, share));
						// The newest point sits at plot.Right, and each older point is Width/299
						// further left, so the 300th lands on plot.Left.
						PointF point = new PointF(plot.Right - (values.Count - 1 - n) * (float)plot.Width / (MaxPoints - 1), plot.Bottom - (float)share * plot.Height);
						if (last.HasValue)
							g.DrawLine(pen, last.Value, point);
						last = point;
					}
				}
				string reading = values.Count > 0 && !double.IsNaN(values[values.Count - 1]) ? values[values.Count - 1].ToString("0.##") : "";
				using (Brush brush = new SolidBrush(colour))
					g.DrawString(item.SeriesName + ": " + reading + "  [" + item.Min + ".." + item.Max + "]", Font, brush, plot.Right + 8, plot.Top + i * (Font.Height + 4));
			}
		}
	}
}
