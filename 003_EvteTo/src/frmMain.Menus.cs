using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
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

		private void mnuShowHideEvteTo_Click(object sender, EventArgs e)
		{
			WindowState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : FormWindowState.Minimized;
		}

		private void mnuShowHideGauges_Click(object sender, EventArgs e)
		{
			ShowHide(Globals.lstGauges);
		}

		private void mnuShowHideGraphs_Click(object sender, EventArgs e)
		{
			ShowHide(Globals.lstGraphs);
		}

		// Hides every window of the list while any of them shows, else shows them all.
		private static void ShowHide(ArrayList lstForms)
		{
			bool bShow = true;
			foreach (Form frm in lstForms)
				bShow &= !frm.Visible;
			foreach (Form frm in lstForms)
				frm.Visible = bShow;
		}

		// The hot keys that the system registered, by their id; WndProc hands WM_HOTKEY on by it.
		private readonly Dictionary<short, string> HotKeyNames = new Dictionary<short, string>();

		private void HotKeyPressed(string sName)
		{
			switch (sName)
			{
				case "STARTSTOP": mnuStartStopDataLoggerHotKey_Click(this, EventArgs.Empty); break;
				case "SHOWHIDEEVTETO": mnuShowHideEvteTo_Click(this, EventArgs.Empty); break;
				case "SHOWHIDEGAUGES": mnuShowHideGauges_Click(this, EventArgs.Empty); break;
				case "SHOWHIDEGRAPHS": mnuShowHideGraphs_Click(this, EventArgs.Empty); break;
			}
		}

		private void mnuSaveLayoutAs_Click(object sender, EventArgs e)
		{
			SaveWidgetLayoutAs();
		}

		private void SaveWidgetLayoutAs()
		{
			SaveFileDialog aDialog = new SaveFileDialog();
			aDialog.InitialDirectory = Application.StartupPath + @"\GaugeLayouts\";
			aDialog.Filter = "Gauge Layouts (*.xml)|*.xml";
			if (DialogResult.OK == aDialog.ShowDialog())
				SaveWidgetLayout(aDialog.FileName);
		}

		/// <summary>
		/// A layout holds the table Gauges (one row per open gauge window: template, place, size,
		/// refresh rate) and the table DataItems (each window's bindings, by GaugeID), written with
		/// their schema so that LoadWidgetLayout reads the same types back.
		/// </summary>
		private void SaveWidgetLayout(string sFileName)
		{
			try
			{
				DataSet ds = new DataSet("GaugeLayout");
				DataTable gauges = ds.Tables.Add("Gauges");
				gauges.Columns.Add("GaugeID", typeof(int));
				gauges.Columns.Add("TemplateName", typeof(string));
				foreach (string sColumn in new[] { "Top", "Left", "Height", "Width" })
					gauges.Columns.Add(sColumn, typeof(int));
				gauges.Columns.Add("RefreshRate", typeof(double));
				DataTable items = ds.Tables.Add("DataItems");
				items.Columns.Add("GaugeID", typeof(int));
				foreach (string sColumn in new[] { "GaugeType", "GaugeName", "GaugePointerName", "DataItem", "DataKey" })
					items.Columns.Add(sColumn, typeof(string));
				items.Columns.Add("Min", typeof(double));
				items.Columns.Add("Max", typeof(double));
				foreach (frmGauge aGauge in Globals.lstGauges)
				{
					int iGaugeID = gauges.Rows.Count;
					gauges.Rows.Add(iGaugeID, Path.GetFileNameWithoutExtension(aGauge.GaugeTemplateFileName), aGauge.Top, aGauge.Left, aGauge.Height, aGauge.Width, aGauge.GaugeRefreshRate);
					foreach (Globals.GaugeDataItem d in aGauge.DataRequestItems)
						items.Rows.Add(iGaugeID, d.GaugeType.ToString(), d.GaugeName, d.GaugePointerName, d.DataItem, d.DataKey, d.Min, d.Max);
				}
				ds.WriteXml(sFileName, XmlWriteMode.WriteSchema);
				m_sWidgetLayoutFile = sFileName;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		// Opens the gauge window of one row of a layout's Gauges table with its rows of DataItems.
		private void OpenLayoutGauge(DataRow row, DataTable items)
		{
			ArrayList arrDataRequestItems = new ArrayList();
			foreach (DataRow item in items.Rows)
			{
				if (!Equals(item["GaugeID"], row["GaugeID"]))
					continue;
				Globals.GaugeDataItem d = default(Globals.GaugeDataItem);
				d.GaugeType = (Globals.gType)Enum.Parse(typeof(Globals.gType), (string)item["GaugeType"]);
				d.TemplateName = (string)row["TemplateName"];
				d.GaugeName = (string)item["GaugeName"];
				d.GaugePointerName = (string)item["GaugePointerName"];
				d.DataItem = (string)item["DataItem"];
				d.DataKey = item["DataKey"] as string;
				d.Min = (double)item["Min"];
				d.Max = (double)item["Max"];
				arrDataRequestItems.Add(d);
			}
			frmMain frmOwner = this;
			string sTemplateFile = Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar + row["TemplateName"] + ".xml";
			frmGauge frmG = new frmGauge(sTemplateFile, (int)row["Top"], (int)row["Left"], (int)row["Height"], (int)row["Width"], (double)row["RefreshRate"], arrDataRequestItems, ref frmOwner);
			Globals.lstGauges.Add(frmG);
			frmG.Show();
		}
	}
}
