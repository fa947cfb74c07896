using System.Data;
using System.Windows.Forms;

namespace EvteTo
{
	/// <summary>
	/// The real-time graph window belongs to the next issue; this holds only what frmMain and DataLogger
	/// call, so that they build.
	/// </summary>
	public class frmChart : Form
	{
		public void UpdateValues(ref DataRow dr)
		{
		}
	}
}
