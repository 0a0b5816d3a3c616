// Stand-in for Windows' WMI process traces: Win32_ProcessStartTrace and Win32_ProcessStopTrace
// are answered by watching /proc for process ids that appear or go away.
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }
        public ManagementBaseObject NewEvent { get; private set; }
    }

    public class ManagementEventWatcher
    {
        readonly bool m_watchStart;
        SynchronizationContext m_context;
        Timer m_timer;
        Dictionary<int, string> m_known;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            m_watchStart = query.ClassName.Equals("Win32_ProcessStartTrace", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Events are raised on the SynchronizationContext current here (the UI thread of a form).
        /// </summary>
        public void Start()
        {
            m_context = SynchronizationContext.Current;
            m_known = Snapshot();
            m_timer = new Timer(Poll, null, 200, 200);
        }

        public void Stop()
        {
            if (m_timer != null)
                m_timer.Dispose();
            m_timer = null;
        }

        static Dictionary<int, string> Snapshot()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                try
                {
                    result[pid] = File.ReadAllText(Path.Combine(dir, "comm")).Trim();
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            return result;
        }

        void Poll(object state)
        {
            lock (this)
            {
                if (m_timer == null)
                    return;
                Dictionary<int, string> now = Snapshot();
                Dictionary<int, string> from = m_watchStart ? now : m_known;
                Dictionary<int, string> other = m_watchStart ? m_known : now;
                foreach (KeyValuePair<int, string> p in from)
                {
                    if (!other.ContainsKey(p.Key))
                        Raise(new ManagementBaseObject("ProcessID", (uint)p.Key, "ProcessName", p.Value));
                }
                m_known = now;
            }
        }

        void Raise(ManagementBaseObject e)
        {
            EventArrivedEventHandler handler = EventArrived;
            if (handler == null)
                return;
            // WMI raises EventArrived on a worker thread. This stub instead posts to the context
            // captured in Start, and calls the handler on the timer thread only when there was
            // none.
            if (m_context != null)
                m_context.Post(_ => handler(this, new EventArrivedEventArgs(e)), null);
            else
                handler(this, new EventArrivedEventArgs(e));
        }
    }
}
