using System;
using System.Collections;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
	/// <summary>The arguments of ValueChanged and ValueLimitOverflow; the sender is the value.</summary>
	public class ValueChangedEventArgs : EventArgs
	{
		private double value;
		private DateTime date;

		internal ValueChangedEventArgs(double value, DateTime date)
		{
			this.value = value;
			this.date = date;
		}

		/// <summary>The new value; for ValueLimitOverflow the value that was over the limit.</summary>
		public double Value
		{
			get { return value; }
		}

		/// <summary>When the value was set.</summary>
		public DateTime Date
		{
			get { return date; }
		}
	}

	/// <summary>The arguments of the pointer range and scale events; the sender is the range or scale.</summary>
	public class ValueRangeEventArgs : EventArgs
	{
		private double value;
		private string pointerName;

		internal ValueRangeEventArgs(double value, string pointerName)
		{
			this.value = value;
			this.pointerName = pointerName;
		}

		/// <summary>The pointer's value.</summary>
		public double Value
		{
			get { return value; }
		}

		/// <summary>The name of the pointer.</summary>
		public string PointerName
		{
			get { return pointerName; }
		}
	}

	/// <summary>The arguments of PlaybackStateChanged.</summary>
	public class PlaybackStateChangedEventArgs : EventArgs
	{
		private PlaybackState playbackState;

		internal PlaybackStateChangedEventArgs(PlaybackState playbackState)
		{
			this.playbackState = playbackState;
		}

		public PlaybackState PlaybackState
		{
			get { return playbackState; }
		}
	}

	/// <summary>The arguments of PointerPositionChange; the sender is the pointer.</summary>
	public class PointerPositionChangeArg : EventArgs
	{
		private double newValue;
		private bool accept = true;

		internal PointerPositionChangeArg(double newValue)
		{
			this.newValue = newValue;
		}

		/// <summary>The value the pointer is about to take.</summary>
		public double NewValue
		{
			get { return newValue; }
		}

		/// <summary>Set to false to refuse the new value; the pointer then keeps its value.</summary>
		public bool Accept
		{
			get { return accept; }
			set { accept = value; }
		}
	}

	public abstract partial class PointerBase
	{
		/// <summary>The running in-range timeouts, by range.</summary>
		private Hashtable rangeTimers = new Hashtable();

		/// <summary>
		/// Moves the pointer to a new value: PointerPositionChange may refuse it; then the scale
		/// and range events of the move are raised. While the container loads, the value is only
		/// stored.
		/// </summary>
		internal void SetPosition(double newValue)
		{
			GaugeCore core = GetGaugeCore();
			GaugeContainer container = core != null && !core.IsInitializing ? core.Container : null;
			if (container != null)
			{
				PointerPositionChangeArg arg = new PointerPositionChangeArg(newValue);
				container.RaisePointerPositionChange(this, arg);
				if (!arg.Accept)
					return;
			}
			double oldValue = value;
			value = newValue;
			if (resting)
				paintedAt = DateTime.Now;
			resting = false;
			Invalidate();
			if (container != null)
				RaiseMoveEvents(container, oldValue);
		}

		/// <summary>
		/// Raises PointerScaleEnter/Leave when the move crosses an end of the pointer's scale, and
		/// PointerRangeEnter/Leave for each range of the gauge on the same scale that the move
		/// enters or leaves; entering a range with an InRangeTimeout starts its timeout.
		/// </summary>
		private void RaiseMoveEvents(GaugeContainer container, double oldValue)
		{
			ScaleBase scale = GetScale();
			if (scale == null)
				return;
			bool wasIn = Holds(scale.Minimum, scale.Maximum, oldValue), isIn = Holds(scale.Minimum, scale.Maximum, value);
			if (wasIn != isIn)
			{
				if (isIn)
					container.RaisePointerScaleEnter(scale, new ValueRangeEventArgs(value, Name));
				else
					container.RaisePointerScaleLeave(scale, new ValueRangeEventArgs(value, Name));
			}
			GaugeBase gauge = GetGauge();
			IList ranges = gauge is CircularGauge ? (IList)((CircularGauge)gauge).Ranges : gauge is LinearGauge ? ((LinearGauge)gauge).Ranges : null;
			if (ranges == null)
				return;
			foreach (RangeBase range in ranges)
			{
				if (range.GetScale() != scale)
					continue;
				wasIn = Holds(range.StartValue, range.EndValue, oldValue);
				isIn = Holds(range.StartValue, range.EndValue, value);
				if (wasIn == isIn)
					continue;
				StopRangeTimer(range);
				if (isIn)
				{
					container.RaisePointerRangeEnter(range, new ValueRangeEventArgs(value, Name));
					StartRangeTimer(container, range);
				}
				else
				{
					container.RaisePointerRangeLeave(range, new ValueRangeEventArgs(value, Name));
				}
			}
		}

		private static bool Holds(double start, double end, double value)
		{
			return value >= Math.Min(start, end) && value <= Math.Max(start, end);
		}

		private void StartRangeTimer(GaugeContainer container, RangeBase range)
		{
			double milliseconds = range.InRangeTimeout * GetMilliseconds(range.InRangeTimeoutType);
			if (milliseconds <= 0d)
				return;
			Timer timer = new Timer();
			timer.Interval = (int)Math.Max(1d, Math.Min(int.MaxValue, milliseconds));
			timer.Tick += delegate
			{
				StopRangeTimer(range);
				if (!container.IsDisposed && Holds(range.StartValue, range.EndValue, value))
					container.RaisePointerRangeTimeOut(range, new ValueRangeEventArgs(value, Name));
			};
			rangeTimers[range] = timer;
			timer.Start();
		}

		private void StopRangeTimer(RangeBase range)
		{
			Timer timer = (Timer)rangeTimers[range];
			if (timer == null)
				return;
			rangeTimers.Remove(range);
			timer.Stop();
			timer.Dispose();
		}

		internal static double GetMilliseconds(PeriodType type)
		{
			switch (type)
			{
				case PeriodType.Seconds: return 1000d;
				case PeriodType.Minutes: return 60000d;
				case PeriodType.Hours: return 3600000d;
				case PeriodType.Days: return 86400000d;
			}
			return 1d;
		}

		/// <summary>
		/// Takes the value of the value ValueSource names, if there is one.
		/// </summary>
		internal void ShowSourceValue()
		{
			IValueProvider provider = ValueBinding.GetProvider();
			if (provider != null)
				Value = provider.GetValue();
			Invalidate();
		}
	}

	public partial class NumericIndicator
	{
		internal void ShowSourceValue()
		{
			IValueProvider provider = ValueLinkSupport.GetProvider();
			if (provider != null)
				Value = provider.GetValue();
			Invalidate();
		}
	}

	public partial class StateIndicator
	{
		internal void ShowSourceValue()
		{
			IValueProvider provider = ValueLinkSupport.GetProvider();
			if (provider != null)
				Value = provider.GetValue();
			Invalidate();
		}
	}
}
