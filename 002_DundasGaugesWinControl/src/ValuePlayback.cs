using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Values shown through ValueSource, and the playback of the input values' history.
	/// </summary>
	public partial class GaugeCore
	{
		private Timer playbackTimer;
		private ArrayList playbackSteps;
		private int playbackIndex;
		private DateTime playbackStarted;

		/// <summary>
		/// Every pointer, knob and indicator whose ValueSource names the value takes its value.
		/// </summary>
		internal void ShowValue(IValueProvider provider)
		{
			foreach (CircularGauge gauge in circularGauges)
			{
				foreach (PointerBase pointer in gauge.Pointers)
					ShowValue(provider, pointer);
				foreach (PointerBase knob in gauge.Knobs)
					ShowValue(provider, knob);
			}
			foreach (LinearGauge gauge in linearGauges)
			{
				foreach (PointerBase pointer in gauge.Pointers)
					ShowValue(provider, pointer);
			}
			foreach (NumericIndicator indicator in numericIndicators)
			{
				if (indicator.ValueLinkSupport.GetProvider() == provider)
					indicator.Value = provider.GetValue();
			}
			foreach (StateIndicator indicator in stateIndicators)
			{
				if (indicator.ValueLinkSupport.GetProvider() == provider)
					indicator.Value = provider.GetValue();
			}
		}

		private static void ShowValue(IValueProvider provider, PointerBase pointer)
		{
			if (pointer.ValueBinding.GetProvider() == provider)
				pointer.Value = provider.GetValue();
		}

		/// <summary>
		/// Starts or stops the playback. Starting replays every input value's history in time
		/// order, with the recorded time between the values, and raises PlaybackStateChanged with
		/// Started, then Complete after the last value; stopping before that raises Stopped.
		/// Played values are not recorded again.
		/// </summary>
		private void SetPlaybackActive(bool active)
		{
			if (active == playbackActive)
				return;
			if (!active)
			{
				EndPlayback(PlaybackState.Stopped);
				return;
			}
			ArrayList steps = new ArrayList();
			foreach (InputValue value in values)
			{
				foreach (HistoryEntry entry in value.History)
					steps.Add(new DictionaryEntry(value, entry));
			}
			// OrderBy is stable: values recorded at the same time keep their order.
			playbackSteps = new ArrayList(steps.Cast<DictionaryEntry>().OrderBy(step => ((HistoryEntry)step.Value).TimeStamp).ToArray());
			playbackIndex = 0;
			playbackStarted = DateTime.Now;
			playbackActive = true;
			RaisePlaybackStateChanged(PlaybackState.Started);
			if (playbackTimer == null)
			{
				playbackTimer = new Timer();
				playbackTimer.Tick += delegate { PlayDueValues(); };
			}
			PlayDueValues();
		}

		/// <summary>
		/// Sets every value whose time since the first recorded value has passed since the start,
		/// then waits for the next one, or completes.
		/// </summary>
		private void PlayDueValues()
		{
			playbackTimer.Stop();
			if (!playbackActive || container == null || container.IsDisposed)
				return;
			double elapsed = (DateTime.Now - playbackStarted).TotalMilliseconds;
			while (playbackActive && playbackIndex < playbackSteps.Count)
			{
				DictionaryEntry step = (DictionaryEntry)playbackSteps[playbackIndex];
				HistoryEntry entry = (HistoryEntry)step.Value;
				double due = (entry.TimeStamp - GetPlaybackStart()).TotalMilliseconds;
				if (due > elapsed)
				{
					playbackTimer.Interval = (int)Math.Max(1d, Math.Min(int.MaxValue, due - elapsed));
					playbackTimer.Start();
					return;
				}
				playbackIndex++;
				((InputValue)step.Key).SetValue(entry.Value, entry.TimeStamp);
			}
			if (playbackActive)
				EndPlayback(PlaybackState.Complete);
		}

		private DateTime GetPlaybackStart()
		{
			return ((HistoryEntry)((DictionaryEntry)playbackSteps[0]).Value).TimeStamp;
		}

		private void EndPlayback(PlaybackState state)
		{
			if (playbackTimer != null)
				playbackTimer.Stop();
			playbackActive = false;
			RaisePlaybackStateChanged(state);
		}

		private void RaisePlaybackStateChanged(PlaybackState state)
		{
			if (container != null)
				container.RaisePlaybackStateChanged(this, new PlaybackStateChangedEventArgs(state));
		}
	}
}
