using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace EvteTo
{
	[StandardModule()]
	sealed class Globals
	{

		#region New stuff pertaining to better scaling

		/// <summary>
		/// These are marked serializable so values can pass through the SoapFormatter in ObjToXml
		/// and XmlToObj.
		/// </summary>
		[Serializable()]
		public enum gType
		{
			CircularGauge,
			LinearGauge,
			StateIndicator,
			NumericIndicator
		}

		[Serializable()]
		public struct ChartDataItem
		{
			//'In order to Serialize our gauge data we had to create this structure
			//'That tells the program whether an item is a gauge, what the data item is
			//'and the keyname needed to access a particular item in our log dataset
			public string ChartType;
			public string SeriesName;
			public string DataItem;
			public string DataKey;
			public double Min;
			public double Max;
		}

		[Serializable()]
		public struct GaugeDataItem
		{
			//'In order to Serialize our gauge data we had to create this structure
			//'That tells the program whether an item is a gauge, what the data item is
			//'and the keyname needed to access a particular item in our log dataset
			public gType GaugeType;
			public string TemplateName;
			public string GaugeName;
			public string GaugePointerName;
			public string DataItem;
			public string DataKey;
			public double Min;
			public double Max;
		}

		public static XMLSettings xSettings = new XMLSettings("");
		//'CommonGauges.xgc file containing pre-defined preferred gauges
		public static ArrayList lstGauges = new ArrayList();
		//'List of instantiated gauges, for usage in a collection
		public static ArrayList lstGraphs = new ArrayList();
		//'List of instantiated graphs, for usage in a collection
		public static ArrayList lstCharts = new ArrayList();
		//'List of instantiated charts, for usage in a collection
		public static ArrayList lstAlerts = new ArrayList();
		//'List of instantiated alert light configurations, for usage in a collection
		public static bool bIsErrorLog = false;

		#endregion
		//'Flag for when data error log has been written

		public const int ICC_LISTVIEW_CLASSES = 0x1;

		/// <summary>
		/// All bits set, the same bit pattern as 0xFFFFFFFF.
		/// </summary>
		public const int CLR_NONE = unchecked((int)(-1L));

		public const int LVM_FIRST = 4096;

		public const int LVBKIF_SOURCE_NONE = 0x0;
		public const int LVBKIF_SOURCE_HBITMAP = 0x1;
		public const int LVBKIF_SOURCE_URL = 0x2;
		public const int LVBKIF_SOURCE_MASK = 0x3;
		public const int LVBKIF_STYLE_NORMAL = 0x0;
		public const int LVBKIF_STYLE_TILE = 0x10;
		public const int LVBKIF_STYLE_MASK = 0x10;

		public const int LVM_SETBKIMAGEA = LVM_FIRST + 68;
		public const int LVM_SETBKIMAGEW = LVM_FIRST + 138;

		public const int LVM_GETBKIMAGEA = LVM_FIRST + 69;
		public const int LVM_GETBKIMAGEW = LVM_FIRST + 139;

		/// <summary>
		/// Equal to the ANSI variants LVM_SETBKIMAGEA and LVM_GETBKIMAGEA.
		/// </summary>
		public const int LVM_SETBKIMAGE = LVM_FIRST + 68;
		public const int LVM_GETBKIMAGE = LVM_FIRST + 69;

		public const int LVM_SETTEXTBKCOLOR = LVM_FIRST + 38;
		public const int LVM_SETITEMSTATE = LVM_FIRST + 43;
		public const int LVM_GETITEMSTATE = LVM_FIRST + 44;
		public const int LVM_GETITEMTEXT = LVM_FIRST + 45;
		public const int LVM_SETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 54;
		public const int LVM_GETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 55;
		public const int LVS_EX_GRIDLINES = 0x1;
		public const int LVS_EX_CHECKBOXES = 0x4;
		public const int LVS_EX_FULLROWSELECT = 0x20;

		public const long LVIF_STATE = 0x8L;

		public const long LVIS_STATEIMAGEMASK = 0xF000L;
		public const long SW_NORMAL = 1L;
		public const long SW_SHOWMAXIMIZED = 3L;
		public const long SW_SHOWDEFAULT = 10L;
		public const long SW_SHOWNOACTIVATE = 4L;
		public const long SW_SHOWNORMAL = 1L;
		public const long SHGFI_TYPENAME = 0x400L;
		public const long MAX_PATH = 260L;

		private const long LOCALE_SDECIMAL = 14L;

		[DllImport("user32", EntryPoint = "LockWindowUpdate", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool LockWindowUpdate(IntPtr hWndLock);
		[DllImport("kernel32.dll", EntryPoint = "GetLocaleInfoA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		static extern int GetLocaleInfo(int Locale, int LCType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLCData, int cchData);

		// Structure for setting the ListView background image
		private struct LVBKIMAGE
		{
			public int ulFlags;
			public IntPtr hbm;
			public string pszImage;
			public int cchImageMax;
			public int xOffsetPercent;
			public int yOffsetPercent;
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool SendMessage(IntPtr hWnd, int wMsg, int wParam, ref LVBKIMAGE lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern long SendMessage(IntPtr hWnd, int wMsg, int wParam, object lParam);

		public static DataSet dsLogData;
		//Dataset holding the last log file completely loaded
		public static DataSet dsPlayback; //Dataset holding the current play-back being seen

		public static string LocalizedDecimal(string sString)
		{
			// Sets the decimal point in a string to the users system setting for this locale
			return Strings.Replace(sString, ".", Strings.Replace(winlocaleinfo(LOCALE_SDECIMAL), "\0", ""), 1, -1, 0);
		}

		public static string winlocaleinfo(long infotype)
		{
			// Obtains user locale settings.
			string lpLCData = default;
			// A first call with cchData 0 returns the needed length including the terminating NUL,
			// and the second call fills a buffer of that length. The kept text still ends in that
			// NUL. If either call returns 0, the result is null.
			long wRet = GetLocaleInfo(Locale: 0, LCType: (int)infotype, lpLCData: ref lpLCData, cchData: 0);
			string winlocaleinfoRet = default;
			if (wRet != 0)
			{
				lpLCData = Strings.Space(checked((int)wRet));
				wRet = GetLocaleInfo(Locale: 0, LCType: (int)infotype, lpLCData: ref lpLCData, cchData: Strings.Len(lpLCData));
				if (wRet != 0)
					winlocaleinfoRet = Strings.Left(lpLCData, checked((int)wRet));
			}
			return winlocaleinfoRet;
		}

		public static byte[] ConcatBytes(byte[] a, byte[] b)
		{
			// A null operand returns the other array itself, not a copy, and two nulls give null.
			// For lengths 3 and 2 the result has 5 bytes, with b starting at index 3.
			if (a == null)
				return b;
			else
			{
				if (b == null)
					return a;
				else
				{
					var RetBytes = new byte[a.Length + b.Length];
					Array.Copy(a, RetBytes, a.Length);
					Array.Copy(b, 0, RetBytes, a.Length, b.Length);
					return RetBytes;
				}
			}
		}

		public struct tagINITCOMMONCONTROLSEX
		{
			public long dwSize;
			public long dwICC;
		}

		private struct LVCOLUMN
		{
			public long mask;
			public long fmt;
			public long cx;
			public string pszText;
			public long cchTextMax;
			public long iSubItem;
			public long iImage;
			public long iOrder;
		}

		public struct LV_ITEM
		{
			public long mask;
			public long iItem;
			public long iSubItem;
			public long state;
			public long stateMask;
			public string pszText;
			public long cchTextMax;
			public long iImage;
			public long lParam;
			public long iIndent;
		}

		public static bool SetListViewBackgroundImage(ListView ListView, string BackgroundImageFileName)
		{
			// Background Image On ListView
			var MyLVBKIMAGE = new LVBKIMAGE() { ulFlags = LVBKIF_SOURCE_URL };

			// With LVBKIF_SOURCE_URL the control loads the image from this string rather than from
			// a bitmap handle.
			MyLVBKIMAGE.pszImage = BackgroundImageFileName;
			MyLVBKIMAGE.cchImageMax = Strings.Len(MyLVBKIMAGE.pszImage);
			MyLVBKIMAGE.ulFlags = LVBKIF_SOURCE_URL;

			// The text background is cleared first so item text draws with no filled box over the
			// image.
			SendMessage(ListView.Handle, (int)Globals.LVM_SETTEXTBKCOLOR, 0, CLR_NONE);

			// A nonzero result from the control means the image was set.
			return SendMessage(ListView.Handle, (int)Globals.LVM_SETBKIMAGEA, 0, ref MyLVBKIMAGE);
		}

		public static string StreamToString(Stream st)
		{
			// Reset Stream position to begin of Stream reading
			st.Position = 0L;
			if (st.CanRead & st.CanSeek)
			{
				// Dimension target Byte() Array and read Stream into it
				byte[] buffer = new byte[System.Convert.ToInt32(st.Length - 1L) + 1];
				st.Read(buffer, 0, buffer.Length);
				// Set Stream position back to its begin
				st.Position = 0L;

				// Convert and Return Byte() Array to String
				return System.Text.Encoding.UTF8.GetString(buffer);
			}
			else
			{
				// Stream status doesn't permit reading
				return null;
			}
		}

		public static Stream StringToStream(string s)
		{
			// Convert the String into a Byte() Array
			byte[] buffer = new byte[s.Length - 1 + 1];
			// GetBytes replaces the array allocated above. The MemoryStream capacity is only a
			// starting size and grows when UTF-8 needs more bytes than there are characters.
			buffer = System.Text.Encoding.UTF8.GetBytes(s);

			// Dimension the Stream
			Stream st = new MemoryStream(s.Length);

			// Write the Byte() Array into the Stream
			st.Write(buffer, 0, buffer.Length);

			// Set Stream position to begin, so it can be read from the start
			st.Position = 0L;

			// Return Stream to the caller function
			return st;
		}

		public static string ObjToXml(object obj)
		{
			// Serializes an object to a SOAP (XML) string.
			Stream st = new MemoryStream();
			var bf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
			// The object graph must be marked serializable. XmlToObj reverses this through the
			// same UTF-8 text.
			bf.Serialize(st, RuntimeHelpers.GetObjectValue(obj));
			string s = StreamToString(st);
			st.Close();
			st = null;

			return s;
		}

		public static object XmlToObj(string Xml)
		{
			// Deserializes a SOAP (XML) string to an object
			object obj;

			// GetSettingsObject
			var bf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
			Stream st = StringToStream(Xml);
			// Deserialize it
			obj = RuntimeHelpers.GetObjectValue(bf.Deserialize(st));
			st.Close();
			st = null;

			return obj;
		}

		public static object WriteErrorLog(string FunctionLocation, string ErrorMessage, string MsgBoxText = "", string MsgBoxCaption = "")
		{
			// Error log writing routine for tracking of errors

			//'Set a flag that an error log has been written -used for later access of this log file
			bIsErrorLog = true;

			object WriteErrorLogRet = default;
			// There is one file per day in the startup folder, opened in append mode and closed
			// after the line is written, so nothing stays open between calls.
			string LogFilePath = Application.StartupPath + @"\EvteToErrorLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd") + ".csv";
			StreamWriter FileNum;
			//File Handle for use by writing to the log
			FileNum = new StreamWriter(LogFilePath, true);
			FileNum.WriteLine(Microsoft.VisualBasic.Strings.Format(DateAndTime.Now, "yyyy-MM-dd") + "," + Microsoft.VisualBasic.Strings.Format(DateAndTime.Now, "HH:mm:ss.fffff") + "," + FunctionLocation + "," + ErrorMessage + "," + MsgBoxText + "," + MsgBoxCaption);
			FileNum.Close();
			if (!string.IsNullOrEmpty(MsgBoxText))
			{
				//Not empty
				if (string.IsNullOrEmpty(MsgBoxCaption))
					MsgBoxCaption = "EvteTo";
				MessageBox.Show(MsgBoxText, MsgBoxCaption);
			}
			// Always returns null.
			return WriteErrorLogRet;
		}

		public static StreamWriter objWideBandLog;

		public static object WriteWideBandLog(string sValue)
		{
			//NOTE: DO NOT LOG THIS FUNCTION
			//It is called repeatedly, logging would create a huge amount of data, and not necessarily have any value

			object WriteWideBandLogRet = default;
			// The writer is opened once on first use and kept open. Its file name uses the date of
			// that first call, so later lines go to the same file even after midnight.
			if ((objWideBandLog == null))
			{
				string LogFilePath = Application.StartupPath + @"\EvteToWideBandLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd") + ".csv";
				objWideBandLog = new StreamWriter(LogFilePath, true);
			}
			var line = Microsoft.VisualBasic.Strings.Format(DateAndTime.Now, "HH:mm:ss.fffff") + "," + sValue;
			objWideBandLog.WriteLine(line);
			// Flushing after each line puts data on disk without closing the shared writer.
			objWideBandLog.Flush();
			return WriteWideBandLogRet;
		}
	}

}
