/*
 * Formats each log line with the current time and level, appends it to a ListBox and scrolls to it
 * so the newest line shows.
 */
using System;
using System.Windows.Forms;

namespace Config_RFM_RPT3.utils
{
    /// <summary>
    /// Log a video su una ListBox; Log si può chiamare da qualsiasi thread.
    /// </summary>
    public class ListBoxLog
    {
        private readonly ListBox listBox;

        public ListBoxLog(ListBox listBox)
        {
            this.listBox = listBox;
        }

        public void Log(Level level, string text)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " [" + level + "] " + text;
            // With a handle, BeginInvoke queues the add on the UI thread and Log returns without
            // waiting; before that, locking the ListBox serializes callers.
            if (listBox.IsHandleCreated)
            {
                listBox.BeginInvoke((MethodInvoker)(() => add(line)));
            }
            else
            {
                lock (listBox) add(line);
            }
        }

        private void add(string line)
        {
            listBox.Items.Add(line);
            listBox.TopIndex = listBox.Items.Count - 1;
        }
    }
}
