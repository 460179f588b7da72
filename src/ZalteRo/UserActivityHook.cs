/*
 * Reports the keys typed in the application's own windows by registering itself as a message
 * filter between Start and Stop. PreFilterMessage turns key-down, key-up and character messages
 * into KeyEventArgs or KeyPressEventArgs and raises the matching event. It always returns false,
 * so the message is still delivered. isStarted keeps the filter registered at most once, and
 * Dispose calls Stop so the disposed control leaves the filter list.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Watches the keys pressed in this application: between Start and Stop every key message the
    /// application's message loop handles raises KeyDownEvent, KeyPressEvent or KeyUpEvent
    /// (hooked with an IMessageFilter; the messages still reach their controls).
    /// </summary>
    public class UserActivityHook : UserControl, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;

        private bool isStarted = false;

        public event KeyEventHandler KeyDownEvent;
        public event KeyPressEventHandler KeyPressEvent;
        public event KeyEventHandler KeyUpEvent;

        public void Start()
        {
            if (isStarted) return;
            Application.AddMessageFilter(this);
            isStarted = true;
        }

        public void Stop()
        {
            if (!isStarted) return;
            Application.RemoveMessageFilter(this);
            isStarted = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case WM_KEYDOWN:
                    case WM_SYSKEYDOWN:
                        if (KeyDownEvent != null)
                            KeyDownEvent(this, new KeyEventArgs((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys));
                        break;
                    case WM_KEYUP:
                    case WM_SYSKEYUP:
                        if (KeyUpEvent != null)
                            KeyUpEvent(this, new KeyEventArgs((Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys));
                        break;
                    case WM_CHAR:
                        if (KeyPressEvent != null)
                            KeyPressEvent(this, new KeyPressEventArgs((char)(m.WParam.ToInt64() & 0xFFFF)));
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from a subscriber is written to debug output instead of escaping
                // into the message loop.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // Returning false lets every message, including the key messages above, continue to
            // its control.
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Stop();
            base.Dispose(disposing);
        }
    }
}
