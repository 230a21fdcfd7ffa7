// Stand-in for Mono.Android's java.util types (no JVM): Timer/TimerTask really schedule, Calendar and Date hold real time.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Util {

	[Register ("java/util/Observable", DoNotGenerateAcw=true)]
	public partial class Observable : Java.Lang.Object {

		public Observable () {}

		protected Observable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public partial class Date : Java.Lang.Object {

		public Date () : this (Java.Lang.JavaSystem.CurrentTimeMillis ()) {}

		public Date (long milliseconds) { Time = milliseconds; }

		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual long Time { get; set; }

		public override string ToString ()
		{
			return DateTimeOffset.FromUnixTimeMilliseconds (Time).LocalDateTime.ToString ("ddd MMM dd HH:mm:ss yyyy");
		}
	}

	[Register ("java/util/Locale", DoNotGenerateAcw=true)]
	public sealed partial class Locale : Java.Lang.Object {

		public Locale (string language) : this (language, "") {}

		public Locale (string language, string country)
		{
			Language = language ?? "";
			Country = country ?? "";
		}

		public Locale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public string Language { get; }

		public string Country { get; }

		public static Locale Default {
			get {
				var c = global::System.Globalization.CultureInfo.CurrentCulture;
				var parts = c.Name.Split ('-');
				return new Locale (parts [0], parts.Length > 1 ? parts [1] : "");
			}
		}

		public static Locale Us {
			get { return new Locale ("en", "US"); }
		}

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

		protected TimerTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract void Run ();

		public virtual bool Cancel ()
		{
			lock (this) {
				bool pending = !cancelled && timer != null;
				cancelled = true;
				timer?.Dispose ();
				timer = null;
				return pending;
			}
		}
	}

	[Register ("java/util/Timer", DoNotGenerateAcw=true)]
	public partial class Timer : Java.Lang.Object {

		readonly List<TimerTask> tasks = new List<TimerTask> ();
		bool cancelled;

		public Timer () {}

		public Timer (bool isDaemon) {}

		public Timer (string name) {}

		protected Timer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual void Schedule (TimerTask task, long delay)
		{
			Start (task, delay, -1);
		}

		public virtual void Schedule (TimerTask task, long delay, long period)
		{
			Start (task, delay, period);
		}

		public virtual void ScheduleAtFixedRate (TimerTask task, long delay, long period)
		{
			Start (task, delay, period);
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

		public virtual void Cancel ()
		{
			lock (tasks) {
				cancelled = true;
				foreach (var t in tasks)
					t.Cancel ();
				tasks.Clear ();
			}
		}

		public virtual int Purge ()
		{
			lock (tasks)
				return tasks.RemoveAll (t => t.cancelled);
		}
	}

	public enum CalendarField {
		Era = 0,
		Year = 1,
		Month = 2,
		WeekOfYear = 3,
		WeekOfMonth = 4,
		Date = 5,
		DayOfMonth = 5,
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

		protected Calendar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static Calendar Instance {
			get { return new Calendar (); }
		}

		public long TimeInMillis {
			get { return new DateTimeOffset (time).ToUnixTimeMilliseconds (); }
			set { time = DateTimeOffset.FromUnixTimeMilliseconds (value).LocalDateTime; }
		}

		public Date Time {
			get { return new Date (TimeInMillis); }
			set { TimeInMillis = value.Time; }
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
			case CalendarField.WeekOfYear: return global::System.Globalization.ISOWeek.GetWeekOfYear (time);
			case CalendarField.WeekOfMonth: return (time.Day - 1) / 7 + 1;
			}
			return 0;
		}

		public void Set (CalendarField field, int value)
		{
			switch (field) {
			case CalendarField.Year: time = time.AddYears (value - time.Year); break;
			case CalendarField.Month: time = time.AddMonths (value - (time.Month - 1)); break;
			case CalendarField.Date: time = time.AddDays (value - time.Day); break;
			case CalendarField.HourOfDay: time = time.AddHours (value - time.Hour); break;
			case CalendarField.Minute: time = time.AddMinutes (value - time.Minute); break;
			case CalendarField.Second: time = time.AddSeconds (value - time.Second); break;
			case CalendarField.Millisecond: time = time.AddMilliseconds (value - time.Millisecond); break;
			}
		}

		public void Set (int year, int month, int date)
		{
			time = new DateTime (year, 1, 1, time.Hour, time.Minute, time.Second).AddMonths (month).AddDays (date - 1);
		}
	}
}
