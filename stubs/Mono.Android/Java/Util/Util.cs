// Stand-in for Mono.Android's java.util types (no JVM): Timer/TimerTask really schedule, Calendar and Date hold real time.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Util {

	[Register ("java/util/Observable", DoNotGenerateAcw=true)]
	public partial class Observable : Java.Lang.Object {

		protected Observable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public partial class Date : Java.Lang.Object {

		public virtual long Time { get; set; }

		public override string ToString ()
		{
			// Omits the time-zone field that Java's Date.toString prints between the time and the
			// year.
			return DateTimeOffset.FromUnixTimeMilliseconds (Time).LocalDateTime.ToString ("ddd MMM dd HH:mm:ss yyyy");
		}
	}

	[Register ("java/util/Locale", DoNotGenerateAcw=true)]
	public sealed partial class Locale : Java.Lang.Object {

		public string Language { get; }

		public string Country { get; }

		public override string ToString ()
		{
			return Country.Length == 0 ? Language : Language + "_" + Country;
		}
	}

	[Register ("java/util/TimerTask", DoNotGenerateAcw=true)]
	public abstract partial class TimerTask : Java.Lang.Object, Java.Lang.IRunnable {

		internal global::System.Threading.Timer timer;
		internal bool cancelled;

		protected TimerTask () {}

		public abstract void Run ();
	}

	[Register ("java/util/Timer", DoNotGenerateAcw=true)]
	public partial class Timer : Java.Lang.Object {

		readonly List<TimerTask> tasks = new List<TimerTask> ();
		bool cancelled;

		public Timer () {}

		public virtual void Schedule (TimerTask task, long delay)
		{
			Start (task, delay, -1);
		}

		void Start (TimerTask task, long delay, long period)
		{
			if (task == null)
				throw new Java.Lang.NullPointerException ();
			if (delay < 0)
				throw new Java.Lang.IllegalArgumentException ("Negative delay.");
			lock (tasks) {
				if (cancelled)
					throw new Java.Lang.IllegalStateException ("Timer already cancelled.");
				lock (task) {
					if (task.timer != null || task.cancelled)
						throw new Java.Lang.IllegalStateException ("Task already scheduled or cancelled");
					tasks.Add (task);
					// Each task gets its own thread-pool timer, so tasks can run at once, where a
					// Java Timer runs them in turn on one thread.
					task.timer = new global::System.Threading.Timer (_ => Fire (task, period), null, delay, period > 0 ? period : global::System.Threading.Timeout.Infinite);
				}
			}
		}

		void Fire (TimerTask task, long period)
		{
			lock (task)
				if (task.cancelled)
					return;
			task.Run ();
			if (period <= 0)
				lock (tasks)
					tasks.Remove (task);
		}
	}

	public enum CalendarField {
		Era = 0,
		Year = 1,
		Month = 2,
		WeekOfYear = 3,
		WeekOfMonth = 4,
		Date = 5,
		DayOfYear = 6,
		DayOfWeek = 7,
		AmPm = 9,
		Hour = 10,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}

	[Register ("java/util/Calendar", DoNotGenerateAcw=true)]
	public partial class Calendar : Java.Lang.Object {

		DateTime time;

		protected Calendar () { time = DateTime.Now; }

		public static Calendar Instance {
			get { return new Calendar (); }
		}

		public int Get (CalendarField field)
		{
			switch (field) {
			case CalendarField.Era: return 1;
			case CalendarField.Year: return time.Year;
			case CalendarField.Month: return time.Month - 1;
			case CalendarField.Date: return time.Day;
			case CalendarField.DayOfYear: return time.DayOfYear;
			case CalendarField.DayOfWeek: return (int) time.DayOfWeek + 1;
			case CalendarField.AmPm: return time.Hour < 12 ? 0 : 1;
			case CalendarField.Hour: return time.Hour % 12;
			case CalendarField.HourOfDay: return time.Hour;
			case CalendarField.Minute: return time.Minute;
			case CalendarField.Second: return time.Second;
			case CalendarField.Millisecond: return time.Millisecond;
			// ISO weeks here, and WeekOfMonth counts seven-day blocks from the 1st, where Java
			// follows the locale's first day of the week.
			case CalendarField.WeekOfYear: return global::System.Globalization.ISOWeek.GetWeekOfYear (time);
			case CalendarField.WeekOfMonth: return (time.Day - 1) / 7 + 1;
			}
			return 0;
		}
	}
}
