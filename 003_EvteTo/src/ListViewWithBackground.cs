/*
 * Subclasses ListView and hooks its message handling to change how it paints backgrounds. On
 * background-erase messages it flips two paint styles only while the base handler runs, then puts
 * them back. On reflected notifications it first lets the base handler run, then reads the
 * notification header. For custom-draw notifications at the prepaint or item-prepaint stage, it
 * sets the text background colour to CLR_NONE and writes the edited structure back to the sender's
 * memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace EvteTo
{
	public class ListViewWithBackground : ListView
	{
		// Custom ListView control with a fix to make a background image work
		// With Visual Styles on and the transparent check boxes,
		// this control is not able to display a background image

		public event EventHandler AfterScrollEvent;

		/// <summary>
		/// Fields must stay in this order because Marshal.PtrToStructure copies native memory into
		/// them by position.
		/// </summary>
		private struct RECT
		{

			public int left;
			public int top;
			public int right;
			public int bottom;
			public RECT(int left, int top, int right, int bottom) : this()
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			public static RECT FromXYWH(int x, int y, int width, int height)
			{
				// Example: x=10 and width=5 give right=15. The checked sums throw
				// OverflowException instead of wrapping past int range.
				RECT rc = new RECT(x, y, checked(x + width), checked(y + height));
				return rc;
			}
		}

		private struct NMHDR
		{

			public IntPtr hwndFrom;
			public IntPtr idFrom;
			public int code;
		}

		private struct NMCUSTOMDRAW
		{

			public NMHDR nmcd;
			public int dwDrawStage;
			public IntPtr hdc;
			public RECT rc;
			public IntPtr dwItemSpec;
			public int uItemState;
			public IntPtr lItemlParam;
		}

		/// <summary>
		/// Starts with NMCUSTOMDRAW, which starts with NMHDR, so the same LParam can first be read
		/// as the smaller header.
		/// </summary>
		private struct NMLVCUSTOMDRAW
		{

			public NMCUSTOMDRAW nmcd;
			public int clrText;
			public int clrTextBk;
			public int iSubItem;
		}

		private const int WM_ERASEBKGND = 0x14;
		private const int WM_NOTIFY = 0x4E;
		/// <summary>
		/// Windows Forms sends a parent's WM_NOTIFY back to the child control with this 0x2000
		/// offset, giving 0x204E.
		/// </summary>
		private const int WM_REFLECTNOTIFY = 0x2000 + WM_NOTIFY;

		// see http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/windowing/listviews/aboutlistviewcontrols.asp
		private const int NM_CUSTOMDRAW = -12;
		private const int CDDS_PREPAINT = 0x1;
		private const int CDDS_ITEM = 0x10000;
		/// <summary>
		/// Equals 0x10001, the item bit combined with the prepaint bit.
		/// </summary>
		private const int CDDS_ITEMPREPAINT = CDDS_ITEM | CDDS_PREPAINT;
		private const int WM_HSCROLL = 276;
		private const int WM_VSCROLL = 277;

		private const int WM_KEYDOWN = 0x100;
		//KEYDOWN
		private const int WM_MOUSEWHEEL = 522;

		/// <summary>
		/// Sets every bit, which is -1 as an int. The unchecked cast is needed because 0xFFFFFFFF
		/// is outside int range.
		/// </summary>
		private const int CLR_NONE = unchecked((int)(0xFFFFFFFF));

		public ListViewWithBackground()
		{
			SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{

			// The GetStyle method retrieves the value of the specified ControlStyles flag for this control.

			if (m.Msg == WM_ERASEBKGND)
			{
				// Saves both styles so the forced values last only for the base call below.
				bool userPaint = GetStyle(ControlStyles.UserPaint);
				bool allPaintingInWmPaint = GetStyle(ControlStyles.AllPaintingInWmPaint);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.AllPaintingInWmPaint, false);
				base.WndProc(ref m);
				SetStyle(ControlStyles.UserPaint, userPaint);
				SetStyle(ControlStyles.AllPaintingInWmPaint, allPaintingInWmPaint);
			}
			else if (m.Msg == WM_REFLECTNOTIFY)
			{

				// let it do necessary painting
				base.WndProc(ref m);

				NMHDR hdr = new NMHDR();
				hdr = (NMHDR)(Marshal.PtrToStructure(
					m.LParam, hdr.GetType()) ?? Activator.CreateInstance(typeof(NMHDR)));

				// Only custom-draw codes are re-read as the larger structure. Any other code
				// leaves LParam untouched.
				if (hdr.code == NM_CUSTOMDRAW)
				{
					NMLVCUSTOMDRAW nmlvcd = new NMLVCUSTOMDRAW();
					nmlvcd = (NMLVCUSTOMDRAW)(Marshal.PtrToStructure(
						m.LParam, nmlvcd.GetType()) ?? Activator.CreateInstance(typeof(NMLVCUSTOMDRAW)));

					int switchExpr = nmlvcd.nmcd.dwDrawStage;
					switch (switchExpr)
					{
						case CDDS_PREPAINT:
						case CDDS_ITEMPREPAINT:
							// Other draw stages keep whatever text background colour the control
							// supplied.
							nmlvcd.clrTextBk = CLR_NONE;
							break;
					}

					// Copies the edited structure back to LParam. Without this, the new clrTextBk
					// would exist only in the managed copy.
					Marshal.StructureToPtr(nmlvcd, m.LParam, true);
				}
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		private void HandleCustomDraw(ref NMLVCUSTOMDRAW nmlvcd, System.Windows.Forms.Message ByRefm)
		{

			int switchExpr = nmlvcd.nmcd.dwDrawStage;
			switch (switchExpr)
			{
				case CDDS_PREPAINT:
				case CDDS_ITEMPREPAINT:
					nmlvcd.clrTextBk = CLR_NONE;
					break;
			}
		}
	}

}
