using System;
using System.Collections;
using System.ComponentModel;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// One value an input value was set to, and when.
	/// </summary>
	public class HistoryEntry
	{
		private DateTime timeStamp = DateTime.Now;
		private double value = 0d;

		public HistoryEntry()
		{
		}

		internal HistoryEntry(DateTime timeStamp, double value)
		{
			this.timeStamp = timeStamp;
			this.value = value;
		}

		[Description("When the value was set.")]
		public DateTime TimeStamp
		{
			get { return timeStamp; }
			set { timeStamp = value; }
		}

		[DefaultValue(0d), Description("The value.")]
		public double Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}

	public partial class HistoryCollection
	{
		public HistoryEntry this[int index]
		{
			get { return (HistoryEntry)List[index]; }
		}

		public int Add(HistoryEntry entry)
		{
			return List.Add(entry);
		}

		/// <summary>
		/// The length of a period of a time DurationType; Infinite and Count have none.
		/// </summary>
		internal static TimeSpan GetSpan(long period, DurationType type)
		{
			switch (type)
			{
				case DurationType.Milliseconds: return TimeSpan.FromMilliseconds(period);
				case DurationType.Seconds: return TimeSpan.FromSeconds(period);
				case DurationType.Minutes: return TimeSpan.FromMinutes(period);
				case DurationType.Hours: return TimeSpan.FromHours(period);
				case DurationType.Days: return TimeSpan.FromDays(period);
			}
			return TimeSpan.MaxValue;
		}

		/// <summary>
		/// Drops the oldest entries beyond the depth: beyond depth entries (Count), or older than
		/// depth time units before the newest entry; Infinite keeps everything.
		/// </summary>
		internal void Truncate(long depth, DurationType type)
		{
			if (type == DurationType.Infinite || Count == 0)
				return;
			if (type == DurationType.Count)
			{
				while (Count > Math.Max(0L, depth))
					RemoveAt(0);
				return;
			}
			DateTime oldest = this[Count - 1].TimeStamp - GetSpan(depth, type);
			while (Count > 0 && this[0].TimeStamp < oldest)
				RemoveAt(0);
		}

		/// <summary>
		/// The entries of the period that ends at date, oldest first.
		/// </summary>
		internal HistoryCollection Select(HistoryPeriod period, DateTime date)
		{
			HistoryCollection result = new HistoryCollection();
			foreach (HistoryEntry entry in this)
			{
				if (entry.TimeStamp > date)
					continue;
				if (period.Type != DurationType.Infinite && period.Type != DurationType.Count && entry.TimeStamp < date - GetSpan(period.Period, period.Type))
					continue;
				result.Add(entry);
			}
			if (period.Type == DurationType.Count)
				result.Truncate(period.Period, DurationType.Count);
			return result;
		}
	}

	public partial class HistoryPeriod
	{
		private long period;
		private DurationType type;

		internal HistoryPeriod(long period, DurationType type)
		{
			this.period = period;
			this.type = type;
		}

		internal long Period
		{
			get { return period; }
		}

		internal DurationType Type
		{
			get { return type; }
		}
	}

	public abstract partial class ValueBase : IValueProvider
	{
		private double valueLimit = double.NaN;
		private DateTime date = DateTime.Now;
		private ArrayList consumers = new ArrayList();

		[DefaultValue(double.NaN), Category("Value"), Description("A value above this is held at it and raises ValueLimitOverflow; NaN for no limit.")]
		public double ValueLimit
		{
			get { return valueLimit; }
			set { valueLimit = value; }
		}

		/// <summary>
		/// Sets the value as of the given time. A value above ValueLimit raises ValueLimitOverflow
		/// and is held at the limit; the value is recorded (RecordValue), and when it changed,
		/// ValueChanged is raised and every element whose ValueSource names this value shows it.
		/// Outside a container, and while the container loads, the value is only stored.
		/// </summary>
		internal void SetValue(double newValue, DateTime timeStamp)
		{
			GaugeCore core = GetGaugeCore();
			if (core == null || core.IsInitializing)
			{
				value = newValue;
				date = timeStamp;
				return;
			}
			GaugeContainer container = core.Container;
			if (!double.IsNaN(valueLimit) && newValue > valueLimit)
			{
				if (container != null)
					container.RaiseValueLimitOverflow(this, new ValueChangedEventArgs(newValue, timeStamp));
				newValue = valueLimit;
			}
			bool changed = !value.Equals(newValue);
			value = newValue;
			date = timeStamp;
			RecordValue();
			if (!changed)
				return;
			ValueChangedEventArgs e = new ValueChangedEventArgs(newValue, timeStamp);
			if (container != null)
				container.RaiseValueChanged(this, e);
			foreach (IProviderConsumer consumer in consumers.ToArray())
				consumer.InputValueChanged(this, e);
			core.ShowValue(this);
			Invalidate();
		}

		/// <summary>
		/// Keeps the value just set; an input value adds it to its history.
		/// </summary>
		internal virtual void RecordValue()
		{
		}

		/// <summary>
		/// The values this one was set to, oldest first; null when it keeps none.
		/// </summary>
		internal virtual HistoryCollection GetHistory()
		{
			return null;
		}

		void IValueProvider.AttachConsumer(IProviderConsumer consumer) { if (!consumers.Contains(consumer)) consumers.Add(consumer); }
		void IValueProvider.DetachConsumer(IProviderConsumer consumer) { consumers.Remove(consumer); }
		double IValueProvider.GetValue() { return Value; }
		DateTime IValueProvider.GetDate() { return date; }
		string IValueProvider.GetValueProviderName() { return Name; }

		HistoryCollection IValueProvider.GetData(HistoryPeriod period, DateTime currentDate)
		{
			HistoryCollection history = GetHistory();
			return history != null ? history.Select(period, currentDate) : new HistoryCollection();
		}

		bool IValueProvider.GetPlayBackMode()
		{
			GaugeCore core = GetGaugeCore();
			return core != null && core.PlaybackActive;
		}

		ValueState IValueProvider.GetProvderState()
		{
			return ((IValueProvider)this).GetPlayBackMode() ? ValueState.Playback : ValueState.Interactive;
		}
	}

	public partial class InputValue
	{
		private HistoryCollection history = new HistoryCollection();
		private long historyDepth = 10;
		private DurationType historyDepthType = DurationType.Seconds;

		[Category("Data"), Description("The values set so far, oldest first, as deep as HistoryDepth.")]
		public HistoryCollection History
		{
			get { return history; }
		}

		[DefaultValue(10L), Category("Data"), Description("How much history is kept, in HistoryDepthType units.")]
		public long HistoryDepth
		{
			get { return historyDepth; }
			set { historyDepth = value; history.Truncate(historyDepth, historyDepthType); }
		}

		[DefaultValue(DurationType.Seconds), Category("Data"), Description("The unit of HistoryDepth: a time unit, a count of values, or Infinite.")]
		public DurationType HistoryDepthType
		{
			get { return historyDepthType; }
			set { historyDepthType = value; history.Truncate(historyDepth, historyDepthType); }
		}

		/// <summary>
		/// Hands the value, as of its time, to the calculated values, and adds it to the history,
		/// except while the history is played back.
		/// </summary>
		internal override void RecordValue()
		{
			foreach (CalculatedValue calculated in CalculatedValues)
				calculated.Feed(Value, ((IValueProvider)this).GetDate());
			if (GetGaugeCore().PlaybackActive)
				return;
			history.Add(new HistoryEntry(((IValueProvider)this).GetDate(), Value));
			history.Truncate(historyDepth, historyDepthType);
		}

		internal override HistoryCollection GetHistory()
		{
			return history;
		}
	}
}
