/*
 * Keeps process-wide state for global hotkeys: a list of form handles, the handle that currently
 * owns the hotkeys, and a dictionary from hotkey ID to GlobalHotkey. The first form registered
 * loads the saved hotkeys from settings onto its handle. When that form is deregistered, its
 * hotkeys are released and the saved set is loaded onto the first remaining form. Hotkeys can be
 * looked up, added or removed by name and sequence, and a pressed hotkey ID is dispatched as a
 * queued call to every registered form. Every field is static, so Instance serves only as an
 * access point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorvoLor.Lib.Er;

namespace DorvoLor.Lib
{
    public sealed class GlobalHotkeyRegister
    {
        private static readonly SimpleLogger logger = new SimpleLogger();
        private static readonly GlobalHotkeyRegister SingletonInstance = new GlobalHotkeyRegister();
        /// <summary>
        /// Handles in order of registration; index 0 becomes the new owner when the owning form is
        /// deregistered.
        /// </summary>
        private static List<IntPtr> _registeredForms = new List<IntPtr>();
        /// <summary>
        /// The window that LoadHotkeys last registered onto and that RegisterNewHotkey targets; it
        /// stays IntPtr.Zero until the first form is registered.
        /// </summary>
        private static IntPtr _topWindowHandle;
        /// <summary>
        /// Keyed by GlobalHotkey.ID. An entry is added only after RegisterHotKey succeeds and
        /// removed only after UnregisterHotKey succeeds.
        /// </summary>
        static Dictionary<int, GlobalHotkey> _registeredHotkeys = new Dictionary<int, GlobalHotkey>();
        public static GlobalHotkeyRegister Instance
        {
            get { return SingletonInstance; }
        }

        /// <summary>
        /// Reads the saved hotkeys and registers each one on formHandle, skipping any that fail to
        /// register. Adding a hotkey whose ID is already a key makes Dictionary.Add throw; the
        /// exception is logged and ends the loop.
        /// </summary>
        private void LoadHotkeys(IntPtr formHandle)
        {
            try
            {
                _topWindowHandle = formHandle;
                SettingsHandler.DorvoLorSettingsClass settings = SettingsHandler.OpenSettingsFromXml();
                foreach (SettingsHandler.HotkeySerializable se in settings.GlobalHotkeys)
                {
                    GlobalHotkey hotkey = new GlobalHotkey(se.Sequence, formHandle, se.Name);
                    if (hotkey.Register())
                    {
                        logger.AddLog(LogEntryType.Debug, string.Format("Hotkey: {0} successfully registered on form #{1}", se.Sequence, formHandle));
                        _registeredHotkeys.Add(hotkey.ID, hotkey);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public void RegisterNewForm(IntPtr formHandle)
        {
            try
            {
                _registeredForms.Add(formHandle);
                // The same handle added twice counts twice. Only the step from zero to one form
                // loads hotkeys; later forms get hotkey presses through GlobalHotkeyPressed
                // instead of their own registrations.
                if (_registeredForms.Count == 1)
                {
                    LoadHotkeys(formHandle);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public void DeregisterForm(IntPtr formHandle)
        {
            try
            {
                _registeredForms.Remove(formHandle);
                // Runs even when formHandle was not in the list, releasing any hotkeys registered
                // on that window.
                UnregisterFormHotkeys(formHandle);
                // Hotkeys are reloaded from settings onto the first remaining form, not copied
                // from the dictionary.
                if (formHandle == _topWindowHandle && _registeredForms.Count > 0)
                {
                    LoadHotkeys(_registeredForms[0]);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Matches by name, case-sensitively, and returns the first match's sequence in canonical
        /// form, such as "CTRL+ALT+C". Returns false with an empty sequence when nothing matches.
        /// </summary>
        public bool Lookup(string hotkey, out string sequence)
        {
            sequence = string.Empty;
            try
            {
                var result = _registeredHotkeys.Values.FirstOrDefault(x => x.Name.Equals(hotkey));
                if (result != null)
                {
                    sequence = result.GetKeySequence();
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);                
            }
            return false;
        }

        /// <summary>
        /// Registers the new hotkey on the current owner window first. Only once that succeeds does
        /// it unregister every other entry with the same name. A successful change therefore leaves
        /// one sequence per name, and a failed change leaves the old one active.
        /// </summary>
        public bool RegisterNewHotkey(string sequence, string name)
        {
            try
            {
                var newHotkey = new GlobalHotkey(sequence, _topWindowHandle, name);
                if (newHotkey.Register())
                {
                    _registeredHotkeys.Add(newHotkey.ID, newHotkey);
                    logger.AddLog(LogEntryType.Debug, string.Format("Hotkey: {0} successfully registered on form #{1}", sequence, _topWindowHandle));
                    // Materialized with ToList because UnregisterInternalHotkey removes entries
                    // from the dictionary, which would break a live enumeration.
                    var applicableForms = _registeredHotkeys.Values.Where(hk => hk.Name == name && hk.ID != newHotkey.ID).Select(k => k).ToList();
                    foreach (var target in applicableForms)
                    {
                        UnregisterInternalHotkey(target);
                    }
                    return true;
                }

                logger.AddLog(LogEntryType.Error, string.Format("Hotkey {0} Failed to register on form #{1}", sequence, _topWindowHandle));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            return false;
        }

        public bool UnregisterHotkey(string sequence, string name)
        {
            try
            {
                // Cast to a nullable pair because FirstOrDefault on the struct KeyValuePair
                // returns a default pair rather than null, so "no match" could not be told apart.
                // The sequence argument must use GetKeySequence's CTRL, ALT, SHIFT order to match.
                var entry = _registeredHotkeys.Where(e => e.Value.GetKeySequence().Equals(sequence) && e.Value.Name.Equals(name)).Select(en => (KeyValuePair<int, GlobalHotkey>?)en).FirstOrDefault();
                if (entry != null)
                {
                    KeyValuePair<int, GlobalHotkey> ent = (KeyValuePair<int,GlobalHotkey>)entry;
                    return UnregisterInternalHotkey(ent.Value);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            return false;
        }
       
        /// <summary>
        /// Leaves the entry in the dictionary when the system call fails, so a later call can try
        /// again.
        /// </summary>
        private bool UnregisterInternalHotkey(GlobalHotkey gh)
        {
            try
            {
                if (gh.Unregister())
                {
                    _registeredHotkeys.Remove(gh.ID);
                    logger.AddLog(LogEntryType.Debug, string.Format("Global Hotkey: {0} successfully unregistered from registered hotkeys on form #{1}", gh.GetKeySequence(), gh.GetForm()));
                    return true;
                }
                logger.AddLog(LogEntryType.Error, string.Format("Unable to Unregister Hotkey {0} from form {1}", gh.GetKeySequence(), gh.GetForm()));
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            return false;
        }

        /// <summary>
        /// Sends the press to every registered form, not only the owning window. Each call is
        /// queued with BeginInvoke onto that form's UI thread and returns without waiting. Unknown
        /// IDs, and names other than the four handled constants, do nothing.
        /// </summary>
        public void GlobalHotkeyPressed(int hotkeyID)
        {
            GlobalHotkey hk;
            _registeredHotkeys.TryGetValue(hotkeyID, out hk);
            if (hk != null)
            {
                logger.AddLog(LogEntryType.Debug, string.Format("Global Hotkey: {0} pressed.", hk.Name));
                foreach (IntPtr frm in _registeredForms)
                {
                    // Each registered handle is resolved back to its managed MainForm so that its
                    // methods can be queued.
                    MainForm ms = (MainForm)Control.FromHandle(frm);
                    switch (hk.Name)
                    {
                        case ApplicationConstants.Center:
                            ms.BeginInvoke((MethodInvoker)ms.CenterButtonClick);
                            break;
                        case ApplicationConstants.GlobalMute:
                            ms.BeginInvoke((MethodInvoker)ms.GlobalMute);
                            break;
                        case ApplicationConstants.Acknowledge:
                            ms.BeginInvoke((MethodInvoker)ms.AcknowledgeAlerts);
                            break;
                        case ApplicationConstants.ResetVP:
                            ms.BeginInvoke((MethodInvoker)ms.ResetVP);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the first hotkey with this name; other entries sharing the name stay
        /// registered.
        /// </summary>
        public bool UnregisterHotkey(string name)
        {
            try
            {
                var entry = _registeredHotkeys.Where(e => e.Value.Name.Equals(name)).Select(en => (KeyValuePair<int, GlobalHotkey>?)en).FirstOrDefault();
                if (entry != null)
                {
                    var ent = (KeyValuePair<int, GlobalHotkey>)entry;
                    return UnregisterInternalHotkey(ent.Value);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            return false;
        }

        private void UnregisterFormHotkeys(IntPtr form)
        {
            try
            {
                // Snapshot with ToList because the loop body removes entries from the dictionary
                // while iterating.
                foreach (GlobalHotkey gh in _registeredHotkeys.Values.Where(gh => gh.GetForm() == form).Select(gh => gh).ToList())
                {
                    UnregisterInternalHotkey(gh);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Treats two hotkeys as equal when name, modifiers and key match, ignoring window handle
        /// and ID, so the same shortcut on different forms compares equal. GetHashCode combines the
        /// same three values to stay consistent with Equals.
        /// </summary>
        public class GHKNameSequenceComparer : IEqualityComparer<GlobalHotkey>
        {
            public bool Equals(GlobalHotkey x, GlobalHotkey y)
            {
                if (x.Name == y.Name && x.Modifier == y.Modifier)
                {
                    return x.Key == y.Key;
                }
                return false;
            }

            public int GetHashCode(GlobalHotkey obj)
            {
                return obj.Modifier ^ obj.Key ^ obj.Name.GetHashCode();
            }
        }
    }
}
