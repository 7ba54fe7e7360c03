using System.Windows.Forms;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The text box of a HotkeyUserControl: it shows the keys pressed as a sequence such as "CTRL+ALT+M"
    /// (the form GlobalHotkey reads) and registers the sequence for its action when a key other than a
    /// modifier is let go.
    /// </summary>
    public class HotkeyTextBox : TextBox
    {
        private string savedText = string.Empty;

        public void ReceiveKeyDown(KeyEventArgs e)
        {
            string sequence = (e.Control ? "CTRL+" : string.Empty) + (e.Alt ? "ALT+" : string.Empty) + (e.Shift ? "SHIFT+" : string.Empty);
            if (!IsModifier(e.KeyCode))
                sequence += e.KeyCode;
            Text = sequence;
            e.SuppressKeyPress = true;
        }

        public void ReceiveKeyUp(string action, KeyEventArgs e)
        {
            if (IsModifier(e.KeyCode) || Text.Length == 0 || Text.EndsWith("+"))
                return;
            if (HotkeyForm.SetHotkey(action, Text))
                savedText = Text;
            else
                Text = savedText;
        }

        public void ReceiveFocus(string action)
        {
            savedText = Text;
        }

        public void ReceiveLeave(string action)
        {
            // An unfinished sequence (modifiers only) gives way to the registered one.
            if (Text.EndsWith("+"))
                Text = savedText;
        }

        public void ClearHotkey(string action)
        {
            HotkeyForm.ClearHotkey(action);
            Text = savedText = string.Empty;
        }

        private static bool IsModifier(Keys key)
        {
            return key == Keys.ControlKey || key == Keys.ShiftKey || key == Keys.Menu;
        }
    }
}
