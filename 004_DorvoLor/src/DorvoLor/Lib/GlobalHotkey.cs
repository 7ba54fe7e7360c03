/*
 * Wraps one system-wide keyboard shortcut registered through user32. It holds a modifier bitmask,
 * a virtual key and the window handle that receives the hotkey message, and derives its
 * registration ID from those three values. The constructors fill these fields in one of three
 * ways: directly, from a "CTRL+SHIFT+F5"-style string via Getkeys, or by copying another instance.
 * Each constructor then computes ID, which Register and Unregister pass to the system.
 * GetKeySequence turns the fields back into text. Each member logs exceptions through the shared
 * logger instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorvoLor.Lib.Er;

namespace DorvoLor.Lib
{
    public class GlobalHotkey
    {
        /// <summary>
        /// Bitmask of the user32 modifier flags that Getkeys combines: 0x0001 ALT, 0x0002 CTRL and
        /// 0x0004 SHIFT.
        /// </summary>
        private int _modifier;   //modifiers
        private int _key;    // your key
        private IntPtr _hwnd;    // window that will receive messages for hotkey
        private int _id;
        /// <summary>
        /// SetLastError lets Register and Unregister read the failure code with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int modifiers, int key);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        private static readonly SimpleLogger logger = new SimpleLogger();
        private string _name;
        /// <summary>
        /// If form is null or its handle cannot be created, the exception is logged and the object
        /// keeps whatever fields were set before the failure.
        /// </summary>
        public GlobalHotkey(int modifier, Keys key, Form form, string hkname)
        {
            try
            {
                _modifier = (int)modifier;
                _key = (int)key;
                _hwnd = form.Handle;
                // ID is computed only after the modifier, key and handle are set, because
                // GetHashCode reads them; later changes through Modifier or Key do not update ID.
                ID = GetHashCode();
                Name = hkname;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public GlobalHotkey(string sequence, IntPtr frmHandle, string hkname)
        {
            try
            {
                // Filled through out parameters, so the fields hold the parsed values before
                // GetHashCode runs a few lines later.
                Getkeys(sequence, out _modifier, out _key);
                _hwnd = frmHandle;
                ID = GetHashCode();
                Name = hkname;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Copies modifier, key, window handle and name from ghk, so the resulting ID equals ghk's
        /// ID whenever ghk's fields have not changed since it was built.
        /// </summary>
        public GlobalHotkey(GlobalHotkey ghk, IntPtr frmHandle)
        {
            try
            {
                _modifier = ghk._modifier;
                _key = ghk._key;
                _hwnd = ghk._hwnd;
                Name = ghk.Name;
                ID = GetHashCode();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public int Modifier
        {
            get
            {
                return _modifier;
            }
            set
            {
                _modifier = value;
            }
        }


        public int Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// Splits on '+' and matches tokens case-sensitively. Each modifier token adds its flag,
        /// and any other token is parsed as a Keys name, with the last such token winning. Example:
        /// "CTRL+SHIFT+F5" gives modifiers 2 + 4 = 6 and hotkey Keys.F5. A token that is not a Keys
        /// name makes Enum.Parse throw; the exception is logged and the outputs keep the values
        /// reached so far.
        /// </summary>
        public void Getkeys(string sequence, out int modifiers, out int hotkey)
        {
            modifiers = 0;
            hotkey = 0;
            try
            {
                string[] keys = sequence.Split('+');
                for (int i = 0; i < keys.Length; i++)
                {
                    string key = keys[i];
                    if (key.Equals("CTRL"))
                        modifiers += 0x0002;
                    else if (key.Equals("SHIFT"))
                        modifiers += 0x0004;
                    else if (key.Equals("ALT"))
                        modifiers += 0x0001;
                    else
                        hotkey = (int)Enum.Parse(typeof(Keys), key);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        public IntPtr GetForm()
        {
            try
            {
                return _hwnd;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Moves the modifiers into the top byte and XORs in the key and the window handle. For
        /// modifiers 6, Keys.F5 (116) and handle h this gives 100663296 ^ 116 ^ h. The result
        /// becomes ID, which RegisterHotKey receives and which keys the register's dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            try
            {
                return (_modifier << 24) ^ _key ^ _hwnd.ToInt32();
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns false rather than throwing. A failed RegisterHotKey is turned into a
        /// Win32Exception carrying the system error code so that the catch block logs it.
        /// </summary>
        public bool Register()
        {
            try
            {
                if (!RegisterHotKey(_hwnd, ID, _modifier, _key))
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error);
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }

        /// <summary>
        /// Uses the same window handle and ID as Register; a hotkey that is not currently
        /// registered makes UnregisterHotKey fail, and this method then returns false.
        /// </summary>
        public bool Unregister()
        {
            try
            {
                if (!UnregisterHotKey(_hwnd, ID))
                {
                    int error = Marshal.GetLastWin32Error();
                    throw new Win32Exception(error);
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                return false;
            }
        }
        /// <summary>
        /// Emits modifiers in the fixed order CTRL, ALT, SHIFT, so "SHIFT+ALT+X" parsed by Getkeys
        /// comes back as "ALT+SHIFT+X". Callers that compare sequences as strings depend on this
        /// form.
        /// </summary>
        public string GetKeySequence()
        {
            try
            {
                string sequence = string.Empty;
                if ((_modifier & 0x0002) == 0x0002)
                {
                    sequence += "CTRL+";
                }
                if ((_modifier & 0x0001) == 0x0001)
                {
                    sequence += "ALT+";
                }
                if ((_modifier & 0x0004) == 0x0004)
                {
                    sequence += "SHIFT+";
                }
                // The round trip through ToString and Enum.Parse yields the same Keys value, whose
                // text is appended after the modifier prefixes.
                sequence = sequence + (Keys)Enum.Parse(typeof(Keys), ((Keys)_key).ToString());
                return sequence;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            return string.Empty;
        }
    }
}
