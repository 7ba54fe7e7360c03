using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorvoLor.Lib.Er;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The hotkey dialog: one HotkeyUserControl per action, the sound window's own actions first, then the
    /// global ones. Hotkeys of the window's actions go into HotkeyRegister, registered on the window;
    /// global ones go to GlobalHotkeyRegister.
    /// </summary>
    public class HotkeyForm : Form
    {
        private static readonly string[] LocalActions = { "CenterButton", "MuteButton", "AcknowledgeButton", "ResetButton" };
        private static readonly string[] GlobalActions = { ApplicationConstants.Center, ApplicationConstants.GlobalMute, ApplicationConstants.Acknowledge, ApplicationConstants.ResetVP };
        private static MainForm owner;

        /// <summary>
        /// The sound window's hotkeys by id, as edited in the dialog.
        /// </summary>
        public static Dictionary<int, GlobalHotkey> HotkeyRegister { get; private set; } = new Dictionary<int, GlobalHotkey>();

        public HotkeyForm(MainForm mainForm, Dictionary<int, GlobalHotkey> hotkeys)
        {
            owner = mainForm;
            HotkeyRegister = hotkeys;
            Text = "Hotkeys";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var rows = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
            foreach (string action in LocalActions.Concat(GlobalActions))
                rows.Controls.Add(new HotkeyUserControl { HotkeyAction = action, HotkeyDescription = action });
            Controls.Add(rows);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// The key sequence of a sound-window action, if it has one.
        /// </summary>
        public static bool GetSettingsHotkey(string action, out string sequence)
        {
            GlobalHotkey hotkey = HotkeyRegister.Values.FirstOrDefault(h => h.Name == action);
            sequence = hotkey != null ? hotkey.GetKeySequence() : string.Empty;
            return hotkey != null;
        }

        /// <summary>
        /// Registers the key sequence for the action, in place of its earlier one.
        /// </summary>
        public static bool SetHotkey(string action, string sequence)
        {
            if (GlobalActions.Contains(action))
                return GlobalHotkeyRegister.Instance.RegisterNewHotkey(sequence, action);
            ClearHotkey(action);
            var hotkey = new GlobalHotkey(sequence, owner.Handle, action);
            if (!hotkey.Register())
                return false;
            HotkeyRegister[hotkey.ID] = hotkey;
            return true;
        }

        /// <summary>
        /// Unregisters the action's hotkey.
        /// </summary>
        public static void ClearHotkey(string action)
        {
            if (GlobalActions.Contains(action))
            {
                GlobalHotkeyRegister.Instance.UnregisterHotkey(action);
                return;
            }
            foreach (GlobalHotkey hotkey in HotkeyRegister.Values.Where(h => h.Name == action).ToList())
            {
                hotkey.Unregister();
                HotkeyRegister.Remove(hotkey.ID);
            }
        }
    }
}
