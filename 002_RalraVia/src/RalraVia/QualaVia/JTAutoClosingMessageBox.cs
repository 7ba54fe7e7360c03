using System;
using System.Windows.Forms;
using System.Threading;
namespace RalraVia.QualaVia
{
    /// <summary>
    /// This class shows a messagebox that closes automatically after some time (timeout)
    /// </summary>
    public class JTAutoClosingMessageBox
    {
        /// <summary>
        /// The timer is kept in a field so it stays reachable while the box is open, and so the
        /// callback can dispose it.
        /// </summary>
        System.Threading.Timer timeoutTimer;
        string caption;
        /// <summary>
        /// Native FindWindow function.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string className, string windowName);
        /// <summary>
        /// Native SendMessage function.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// JTAutoClosingMessageBox constructor
        /// </summary>
        /// <param name="text">Message text.</param>
        /// <param name="cap">Message box caption.</param>
        /// <param name="timeout">Time in milliseconds before the box is closed.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        JTAutoClosingMessageBox(string text, string cap, int timeout)
        {
            caption = cap;
            // The timer fires once, because its period is Timeout.Infinite. It must be started
            // before MessageBox.Show, since Show blocks this thread until the box closes. The
            // timer callback runs on a thread-pool thread.
            timeoutTimer = new System.Threading.Timer(OnTimerElapsed, null, timeout, Timeout.Infinite);
            MessageBox.Show(text, caption);
        }
        /// <summary>
        /// Called when the timeout elapses; closes the message box.
        /// </summary>
        /// <param name="state">Unused timer state.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnTimerElapsed(object state)
        {
            // The box is found by its window title, so the caption passed to Show is what ties the
            // timer to the box. If the user has already closed the box, no window is found and
            // nothing is sent.
            IntPtr mbWnd = FindWindow(null, caption);
            if (mbWnd != IntPtr.Zero)
                SendMessage(mbWnd, 0X0010, IntPtr.Zero, IntPtr.Zero);
            // The timer is disposed whether or not a window was found, so it never fires a second
            // time.
            timeoutTimer.Dispose();
        }
        /// <summary>
        /// Static Show method that creates an auto-closing message box.
        /// </summary>
        /// <param name="text">Message text.</param>
        /// <param name="caption">Message box caption.</param>
        /// <param name="timeout">Time in milliseconds before the box is closed.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Show(string text, string caption, int timeout)
        {
            // The call returns only after the box has been closed, by the user or by the timer.
            new JTAutoClosingMessageBox(text, caption, timeout);
        }
    }
}
