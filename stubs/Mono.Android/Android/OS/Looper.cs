// Stands in for android.os Looper, MessageQueue, Handler and Message: a thread's queue of work, run in order on that thread.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper current;
        static Looper main;

        internal readonly MessageQueue Queue = new MessageQueue();
        internal Thread OwnerThread;

        public static Looper MainLooper { get { return main; } }

        public static Looper MyLooper()
        {
            return current;
        }

        public static void Prepare()
        {
            if (current != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper();
            current.OwnerThread = Thread.CurrentThread;
        }

        internal static Looper PrepareMainLooper()
        {
            Prepare();
            main = current;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(main));
            return main;
        }

        public static void Loop()
        {
            if (current == null)
                throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            current.Queue.Run();
        }

        public void Quit()
        {
            // Quitting only stops Run before it takes its next item, and the items still queued
            // stay in the list without running. Android's quit discards the pending messages.
            Queue.Quit();
        }

        internal bool IsCurrentThread { get { return Thread.CurrentThread == OwnerThread; } }
    }

    /// <summary>Work items ordered by due time, then by order of posting.</summary>
    internal sealed class MessageQueue
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        readonly object gate = new object();
        readonly List<Item> items = new List<Item>();
        long sequence;
        bool quitting;
        int running;

        /// <summary>Called with an exception a work item threw (the app would crash on a phone).</summary>
        internal Action<Exception> UncaughtException;

        sealed class Item
        {
            public long Due;
            public long Seq;
            public Action Action;
            public object Token;
        }

        internal static long Now { get { return clock.ElapsedMilliseconds; } }

        internal void Post(Action action, long delayMillis = 0, object token = null)
        {
            lock (gate)
            {
                var item = new Item { Due = Now + Math.Max(0, delayMillis), Seq = sequence++, Action = action, Token = token };
                int i = items.Count;
                while (i > 0 && (items[i - 1].Due > item.Due))
                    i--;
                items.Insert(i, item);
                Monitor.PulseAll(gate);
            }
        }

        internal void Quit()
        {
            lock (gate)
            {
                quitting = true;
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>True when nothing is running and nothing is due now.</summary>
        internal bool IsIdle
        {
            get
            {
                lock (gate)
                {
                    return running == 0 && (items.Count == 0 || items[0].Due > Now);
                }
            }
        }

        /// <summary>Milliseconds until the next delayed item, or -1 when there is none.</summary>
        internal long NextDueIn
        {
            get
            {
                lock (gate)
                {
                    return items.Count == 0 ? -1 : Math.Max(0, items[0].Due - Now);
                }
            }
        }

        internal void Run()
        {
            while (true)
            {
                Item next;
                lock (gate)
                {
                    while (true)
                    {
                        if (quitting)
                            return;
                        if (items.Count > 0)
                        {
                            long wait = items[0].Due - Now;
                            if (wait <= 0)
                                break;
                            Monitor.Wait(gate, (int)Math.Min(wait, int.MaxValue));
                        }
                        else
                        {
                            Monitor.Wait(gate);
                        }
                    }
                    next = items[0];
                    items.RemoveAt(0);
                    running++;
                }
                try
                {
                    next.Action();
                }
                catch (Exception e)
                {
                    // With a handler set, the loop goes on to the next item after the exception,
                    // where an Android app would crash.
                    if (UncaughtException != null)
                        UncaughtException(e);
                    else
                        throw;
                }
                finally
                {
                    lock (gate)
                    {
                        running--;
                        Monitor.PulseAll(gate);
                    }
                }
            }
        }
    }

    /// <summary>What async code awaiting on the UI thread continues on (as Xamarin installs on the main thread).</summary>
    internal sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper looper;
        internal static int PendingAsyncVoid;

        internal LooperSynchronizationContext(Looper looper)
        {
            this.looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            looper.Queue.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                looper.Queue.Post(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new System.Reflection.TargetInvocationException(error);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref PendingAsyncVoid);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref PendingAsyncVoid);
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler()
        {
            // Android throws when the creating thread has no Looper. This stub falls back to the
            // main Looper, and it throws only when that has not been prepared either.
            looper = Looper.MyLooper() ?? Looper.MainLooper;
            if (looper == null)
                throw new InvalidOperationException("Can't create handler inside thread that has not called Looper.prepare()");
        }

        public virtual void HandleMessage(Message msg)
        {
        }

        public virtual void DispatchMessage(Message msg)
        {
            if (msg.Callback != null)
                msg.Callback();
            else
                HandleMessage(msg);
        }

        public Message ObtainMessage(int what, Java.Lang.Object obj)
        {
            return new Message { Target = this, What = what, Obj = obj };
        }

        public bool SendMessage(Message msg)
        {
            return SendMessageDelayed(msg, 0);
        }

        public bool SendMessageDelayed(Message msg, long delayMillis)
        {
            msg.Target = this;
            looper.Queue.Post(() => DispatchMessage(msg), delayMillis, this);
            // True is returned even after the queue has quit, whereas Android returns false when
            // the looper is quitting.
            return true;
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Handler Target { get; set; }
        internal Action Callback;

        public void SendToTarget()
        {
            Target.SendMessage(this);
        }
    }
}
