using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class ValueBase : IValueProvider
	{
		private ArrayList consumers = new ArrayList();

		void IValueProvider.AttachConsumer(IProviderConsumer consumer) { if (!consumers.Contains(consumer)) consumers.Add(consumer); }
		void IValueProvider.DetachConsumer(IProviderConsumer consumer) { consumers.Remove(consumer); }
		double IValueProvider.GetValue() { return Value; }
		DateTime IValueProvider.GetDate() { return DateTime.Now; }
		string IValueProvider.GetValueProviderName() { return Name; }
		HistoryCollection IValueProvider.GetData(HistoryPeriod period, DateTime currentDate) { return null; }
		bool IValueProvider.GetPlayBackMode() { return false; }
		ValueState IValueProvider.GetProvderState() { return ValueState.Interactive; }
		private double _valueLimit = 0d; public double ValueLimit { get { return _valueLimit; } set { _valueLimit = value; Invalidate(); } }
	}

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
		private long _historyDepth = 0; public long HistoryDepth { get { return _historyDepth; } set { _historyDepth = value; Invalidate(); } }
		private DurationType _historyDepthType = default(DurationType); public DurationType HistoryDepthType { get { return _historyDepthType; } set { _historyDepthType = value; Invalidate(); } }
	}
}
