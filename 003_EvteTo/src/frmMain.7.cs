using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvteTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		// The wideband modes in the order of their menu items; LOG dumps the raw bytes instead of a reading.
		private static readonly string[] WidebandNames = { "LM1", "LC1", "AEM", "ZTX", "LOG" };

		private MenuItem[] WidebandMenuItems()
		{
			return new MenuItem[] { wdLM1, wdLC1, wdAEM, wdZTX, wdLog };
		}

		private MenuItem[] WidebandComPortMenuItems()
		{
			return new MenuItem[] { wdCom1, wdCom2, wdCom3, wdCom4, wdCom5, wdCom6, wdCom7, wdCom8, wdCom9 };
		}

		/// <summary>
		/// A checked item whose formula names another item as [LogReference] needs that item's value in
		/// the same row, so that item is checked too.
		/// </summary>
		private void CheckDependantDataItems()
		{
			foreach (ListViewItem lvi in ListView1.Items)
				if (lvi.Checked)
					foreach (Match match in Regex.Matches(lvi.SubItems[2].Text, "\\[(\\w+)\\]"))
						foreach (ListViewItem lviDependant in ListView1.Items)
							if (string.Equals(lviDependant.Tag, match.Groups[1].Value))
								lviDependant.Checked = true;
		}

		public string GetWideband()
		{
			MenuItem[] items = WidebandMenuItems();
			for (int i = 0; i < items.Length; i++)
				if (items[i].Checked)
					return WidebandNames[i];
			return "";
		}

		public void SetWideband(string sWideband)
		{
			MenuItem[] items = WidebandMenuItems();
			for (int i = 0; i < items.Length; i++)
				items[i].Checked = WidebandNames[i] == sWideband;
		}

		public string GetWidebandComPort()
		{
			MenuItem[] items = WidebandComPortMenuItems();
			for (int i = 0; i < items.Length; i++)
				if (items[i].Checked)
					return "COM" + (i + 1);
			return "";
		}

		public void SetWidebandComPort(string sComPort)
		{
			MenuItem[] items = WidebandComPortMenuItems();
			for (int i = 0; i < items.Length; i++)
				items[i].Checked = "COM" + (i + 1) == sComPort;
		}

		private void wdCom1_Click(object sender, EventArgs e)
		{
			SetWidebandComPort("COM" + (Array.IndexOf(WidebandComPortMenuItems(), sender) + 1));
		}

		private void wdAEM_Click(object sender, EventArgs e)
		{
			SetWideband(WidebandNames[Array.IndexOf(WidebandMenuItems(), sender)]);
		}

		// The raw dump replaces the reading, so it is one of the wideband modes; turning it off goes
		// back to the default type.
		private void wdLog_Click(object sender, EventArgs e)
		{
			SetWideband(wdLog.Checked ? "LM1" : "LOG");
		}

		private void mnuMetric_Click(object sender, EventArgs e)
		{
			SetUnits(true);
		}

		private void mnuImperial_Click(object sender, EventArgs e)
		{
			SetUnits(false);
		}

		private void SetUnits(bool bMetric)
		{
			mnuMetric.Checked = bMetric;
			mnuImperial.Checked = !bMetric;
			m_bIsMetric = bMetric;
			try
			{
				LoadDataItemsListView(cboECU.Text, m_bIsMetric);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		private void cmdPlaybackLog_Click(object sender, EventArgs e)
		{
			PlayBackDataLog();
		}

		private void mnuRecordFTDI_Click(object sender, EventArgs e)
		{
			mnuRecordFTDI.Checked = !mnuRecordFTDI.Checked;
		}

		// The background image is drawn against the visible rows, so a scroll repaints the list.
		private void ListView1_AfterScrollEvent(object sender, EventArgs e)
		{
			ListView1.Invalidate();
		}

		// The Window menu and the gauge layouts belong to the next issue; these only let frmMain build.
		private void mnuSaveLayoutAs_Click(object sender, EventArgs e) { }
		private void mnuShowHideEvteTo_Click(object sender, EventArgs e) { }
		private void mnuShowHideGauges_Click(object sender, EventArgs e) { }
		private void mnuShowHideGraphs_Click(object sender, EventArgs e) { }
		private void SaveWidgetLayout(string sFileName) { }
		private void SaveWidgetLayoutAs() { }
	}
}
