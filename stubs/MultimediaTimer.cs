// Stand-in for the outside multimedia timer Multimedia.Timer: a periodic timer that raises Tick
// every Period milliseconds on its SynchronizingObject's thread.
using System;
using System.ComponentModel;
using System.Threading;

namespace Multimedia
{
    public enum TimerMode { Periodic }

    public class Timer : Component
    {
        private System.Threading.Timer timer;

        public Timer(IContainer container)
        {
            container.Add(this);
        }

        public TimerMode Mode { get; set; }
        public int Period { get; set; } = 1;
        public int Resolution { get; set; }
        public ISynchronizeInvoke SynchronizingObject { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(OnTimer, null, Period, Period);
        }

        public void Stop()
        {
            System.Threading.Timer old = Interlocked.Exchange(ref timer, null);
            if (old != null)
                old.Dispose();
        }

        private void OnTimer(object state)
        {
            if (timer == null)
                return;
            ISynchronizeInvoke target = SynchronizingObject;
            if (target != null && target.InvokeRequired)
            {
                try { target.BeginInvoke(new EventHandler(RaiseTick), new object[] { this, EventArgs.Empty }); }
                catch (InvalidOperationException) { } // the target window is gone
            }
            else
                RaiseTick(this, EventArgs.Empty);
        }

        private void RaiseTick(object sender, EventArgs e)
        {
            EventHandler handler = Tick;
            if (handler != null)
                handler(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Stop();
            base.Dispose(disposing);
        }
    }
}
