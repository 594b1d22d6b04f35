using System;
using System.Threading;

namespace Galtania.Framework.Common
{
	/// <summary>
	/// Ersatz für den ContextTimer.
	/// </summary>
	public sealed class SynchronizationContextTimer : IDisposable
	{
		public TimeSpan Interval
		{
			get
			{
				return _Interval;
			}

			set
			{
				if (value.TotalMilliseconds < 0)
					throw new ArgumentOutOfRangeException("value", "Interval zu klein");

				if (value.TotalMilliseconds > Int32.MaxValue)
					throw new ArgumentOutOfRangeException("value", "Interval zu groß");

				_Interval = value;

				_InternalTimer?.Change(value, value);
			}
		}

		/// <summary>
		/// Startet den Timer, wenn er nicht bereits gestartet ist.
		/// </summary>
		public void Start()
		{
			if (!IsEnabled)
				_InternalTimer = new Timer(InternalTimer_Tick, null, Interval, Interval);
		}

		/// <summary>
		/// Stoppt den Timer, wenn er nicht bereits gestoppt ist.
		/// </summary>
		public void Stop()
		{
			_InternalTimer?.Dispose();
			_InternalTimer = null;
		}

		public bool IsEnabled
		{
			get
			{
				return _InternalTimer != null;
			}

			set
			{
				if (value)
					Start();
				else
					Stop();
			}
		}

		private void InternalTimer_Tick(object state)
		{
			var synchronizationContext = _SynchronizationContext;
			if (synchronizationContext != null)
				synchronizationContext.Post(RaiseTick, null);
			else
				RaiseTick(null);
		}

		private void RaiseTick(object state)
		{
			if (IsEnabled)
				Tick.RaiseEvent(this);
		}

		public event EventHandler Tick;

		public SynchronizationContext SynchronizationContext
		{
			get
			{
				return _SynchronizationContext;
			}

			set
			{
				_SynchronizationContext = value;
			}
		}

		private SynchronizationContext _SynchronizationContext = SynchronizationContext.Current;
		private TimeSpan _Interval;
		private Timer _InternalTimer;

		/// <summary>
		/// Stoppt den Timer und gibt den internen Timer frei.
		/// </summary>
		public void Dispose() => Stop();
	}
}
