using System;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// A tool strip that lets the first click on an inactive window reach its buttons instead of
    /// only activating the window.
    /// </summary>
    public class ToolStripEx : System.Windows.Forms.ToolStrip
    {
		private bool focusCausesActivation = true;
		private bool activateOnMouseDown   = false;
		
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// focusCausesActivation is always true, so mouse moves are never dropped.
			if ((m.Msg == WinConst.WM_MOUSEMOVE) && (focusCausesActivation == false) && !this.TopLevelControl.ContainsFocus)
			{
				// ignore the mouse move message
			}
			else
			{
				// process the message
				base.WndProc(ref m);

				// ovverride the return value of the WM_MOUSEACTIVATE message if it is set to 
				// MA_ACTIVATEANDEAT and acticateOnMouseDown is set to false
				if (
					(m.Msg == WinConst.WM_MOUSEACTIVATE)
					&& (activateOnMouseDown == false)
					&& (m.Result == (IntPtr)WinConst.MA_ACTIVATEANDEAT)
					)
				{
					// MA_ACTIVATE still activates the window but passes the click on to the strip.
					m.Result = (IntPtr)WinConst.MA_ACTIVATE;
				}
			}
		}
    }

	public class WinConst
	{
		public const uint WM_MOUSEMOVE = 0x0200;
		public const uint WM_MOUSEACTIVATE = 0x0021;
		public const uint MA_ACTIVATE = 1;
		public const uint MA_ACTIVATEANDEAT = 2;
		public const uint MA_NOACTIVATE = 3;
		public const uint MA_NOACTIVATEANDEAT = 4;
	}

}
