using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class InputValue
	{
		private double fedValue = double.NaN;

		/// <summary>
		/// Each new Value also reaches the calculated values of this input value.
		/// </summary>
		internal override void Invalidate()
		{
			if (Value != fedValue)
			{
				fedValue = Value;
				foreach (CalculatedValue calculated in CalculatedValues)
					calculated.Feed(Value, DateTime.Now);
			}
			base.Invalidate();
		}
		private CalculatedValueCollection _calculatedValues; public CalculatedValueCollection CalculatedValues { get { if (_calculatedValues == null) _calculatedValues = new CalculatedValueCollection(this, null); return _calculatedValues; } set { _calculatedValues = value; Invalidate(); } }
	}
}
