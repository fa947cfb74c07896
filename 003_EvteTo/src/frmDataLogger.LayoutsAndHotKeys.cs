/*
 * Loads gauge layouts from XML files and chooses between saving to the last loaded file or asking
 * for a new path. It also registers system-wide hot keys and sends each one pressed to
 * HotKeyPressed by its name. Hot key setup shares two pieces of state: hotkeyID is a single slot
 * that RegisterGlobalHotKey fills and UnregisterGlobalHotKey clears, and HotKeyNames maps each
 * registered ID to its name. WndProc reads HotKeyNames, and closing the form walks it to release
 * every key.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvteTo;
namespace EvteTo
{
	public partial class frmMain : Form
	{

		private void LoadWidgetLayout(string sFileName)
		{
			try
			{
                // The existing gauges are disposed before the file is read, so if reading fails
                // the form is left with no gauges.
                foreach (frmGauge aGauge in Globals.lstGauges) {
					aGauge.Dispose();
				}

                Globals.lstGauges.Clear();

				System.Data.DataSet ds = new System.Data.DataSet();
				System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
				// With DTDs prohibited and no resolver, the reader neither processes DTDs nor
				// fetches external resources.
				settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(sFileName, settings))
				{
					ds.ReadXml(reader);
				}
                if (ds.Tables.Count == 0)
                {
					System.Windows.Forms.MessageBox.Show("No Gauges to load.");
					return;
				}

				System.Data.DataTable Gauges = ds.Tables[0];
				foreach (System.Data.DataRow row in Gauges.Rows) {
					// Each row of the first table becomes one gauge, and every row gets the whole
					// "DataItems" table, which is null if the file has no such table.
					OpenLayoutGauge(row, ds.Tables["DataItems"]);
				}


				// This is set only after a successful load, and it is the path that
				// mnuSaveLayout_Click later saves to.
				m_sWidgetLayoutFile = sFileName;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
        }




		private void mnuSaveLayout_Click(object sender, System.EventArgs e)
		{
			if (string.IsNullOrEmpty(m_sWidgetLayoutFile))
			{
				SaveWidgetLayoutAs();
			}
			else
			{
				SaveWidgetLayout(m_sWidgetLayoutFile);
			}
        }



		private void mnuLoadLayout_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog aDialog = new OpenFileDialog();

			aDialog.InitialDirectory = Application.StartupPath + @"\GaugeLayouts\";

            if (DialogResult.OK == aDialog.ShowDialog()) {
				LoadWidgetLayout(aDialog.FileName);
			}
        }


		public void RegisterGlobalHotKey(Keys hotkey, int modifiers, string name)
		{
			try
			{
				// The atom name carries the hot key's name and the thread ID as eight hex digits, so
				// each hot key of each thread gets its own atom. For example, STARTSTOP on thread 1234
				// gives "EvteToSTARTSTOP000004D2".
				string atomName = "EvteTo" + name + AppDomain.GetCurrentThreadId().ToString("X8");
				this.hotkeyID = GlobalAddAtom(ref atomName);

                if (this.hotkeyID == 0) {
					throw new Exception("Unable to generate unique hotkey ID. Error code: " + Marshal.GetLastWin32Error().ToString());
				}
                if (RegisterHotKey(this.Handle, this.hotkeyID, modifiers, (int)hotkey) == 0) {
					throw new Exception("Unable to register hotkey. Error code: " + Marshal.GetLastWin32Error().ToString());
				}
				HotKeyNames[this.hotkeyID] = name;

			}
			catch(Exception ex)
			{
				// If GlobalAddAtom returned 0, hotkeyID is 0 here and nothing is released. If
				// registration failed, the atom is deleted.
				UnregisterGlobalHotKey();
			}

		}

		public void UnregisterGlobalHotKey()
		{
            if (this.hotkeyID != 0) {
				UnregisterHotKey(this.Handle, this.hotkeyID);
				GlobalDeleteAtom(this.hotkeyID);
				this.hotkeyID = 0;
			}
		}


		private void Form1_Closed(object sender, System.EventArgs e)
		{
			foreach (short id in HotKeyNames.Keys) {
				// Each stored ID is copied into the single hotkeyID slot so that
				// UnregisterGlobalHotKey can release it.
				this.hotkeyID = id;
				UnregisterGlobalHotKey();
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);

            // 786 is WM_HOTKEY (0x312), its WParam the id of the hot key. The base handler runs first,
            // then the hot key's menu handler.
            if (m.Msg == 786 && HotKeyNames.ContainsKey((short)m.WParam.ToInt32())) {
				HotKeyPressed(HotKeyNames[(short)m.WParam.ToInt32()]);
			}
		}

		private void mnuStartStopDataLoggerHotKey_Click(object sender, System.EventArgs e)
		{
			StartStopDataLogger();
		}


		private void mnuLoggingColor_Click(object sender, EventArgs e)
		{
			mnuLoggingColor.Checked = !mnuLoggingColor.Checked;
		}

        public enum LogType
        {
			Info,
			Err,
			Request,
			Response,
			Debug
        }

        delegate void CommEventUpdate(Rs232 source, Rs232.EventMasks mask);

        public enum InterfaceType
        {
			ComPort,
			FTDI,
        }

	}


}
