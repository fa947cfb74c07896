using System.Resources;

using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EvteTo
{
	public partial class frmMain : Form
	{
		internal virtual MenuItem mnuShowHideEvteTo
		{
			get
			{
				return _mnuShowHideEvteTo;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_mnuShowHideEvteTo != null)
				{
					_mnuShowHideEvteTo.Click -= mnuShowHideEvteTo_Click;
				}
				_mnuShowHideEvteTo = value;
				if (_mnuShowHideEvteTo != null)
				{
					_mnuShowHideEvteTo.Click += mnuShowHideEvteTo_Click;
				}
			}
		}


		internal virtual MenuItem mnuShowHideGauges
		{
			get
			{
				return _mnuShowHideGauges;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_mnuShowHideGauges != null)
				{
					_mnuShowHideGauges.Click -= mnuShowHideGauges_Click;
				}
				_mnuShowHideGauges = value;
				if (_mnuShowHideGauges != null)
				{
					_mnuShowHideGauges.Click += mnuShowHideGauges_Click;
				}
			}
		}


		internal virtual MenuItem mnuShowHideGraphs
		{
			get
			{
				return _mnuShowHideGraphs;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_mnuShowHideGraphs != null)
				{
					_mnuShowHideGraphs.Click -= mnuShowHideGraphs_Click;
				}
				_mnuShowHideGraphs = value;
				if (_mnuShowHideGraphs != null)
				{
					_mnuShowHideGraphs.Click += mnuShowHideGraphs_Click;
				}
			}
		}

		internal virtual MenuItem mnuLoggingColor
		{
			get
			{
				return _mnuLoggingColor;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_mnuLoggingColor != null)
				{
					_mnuLoggingColor.Click -= mnuLoggingColor_Click;
				}
				_mnuLoggingColor = value;
				if (_mnuLoggingColor != null)
				{
					_mnuLoggingColor.Click += mnuLoggingColor_Click;
				}
			}
		}

		internal virtual MenuItem wdLog
		{
			get
			{
				return _wdLog;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_wdLog != null)
				{
					_wdLog.Click -= wdLog_Click;
				}
				_wdLog = value;
				if (_wdLog != null)
				{
					_wdLog.Click += wdLog_Click;
				}
			}
		}
		internal virtual MenuItem wdLC1
		{
			get
			{
				return _wdLC1;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_wdLC1 != null)
				{
					_wdLC1.Click -= wdAEM_Click;
				}
				_wdLC1 = value;
				if (_wdLC1 != null)
				{
					_wdLC1.Click += wdAEM_Click;
				}
			}
		}

		internal virtual MenuItem mnuMetric
		{
			get
			{
				return _mnuMetric;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_mnuMetric != null)
				{
					_mnuMetric.Click -= mnuMetric_Click;
				}
				_mnuMetric = value;
				if (_mnuMetric != null)
				{
					_mnuMetric.Click += mnuMetric_Click;
				}
			}
		}

		internal virtual MenuItem mnuImperial
		{
			get
			{
				return _mnuImperial;
			}

			[MethodImpl(MethodImplOptions.Synchronized) ]
			set
			{
				if (_mnuImperial != null)
				{
					_mnuImperial.Click -= mnuImperial_Click;
				}
				_mnuImperial = value;
				if (_mnuImperial != null)
				{
					_mnuImperial.Click += mnuImperial_Click;
				}
			}
		}

		internal virtual MenuItem MenuItem10
		{
			get
			{
				return _MenuItem10;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MenuItem10 = value;
			}
		}
		internal virtual MenuItem MenuItem6
		{
			get
			{
				return _MenuItem6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MenuItem6 = value;
			}
		}
	}
}
