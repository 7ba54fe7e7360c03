using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorvoLor.Lib;
using DorvoLor.Lib.Er;
using DorvoLor.Wrapper;
using Midi;
using Control = System.Windows.Forms.Control;
using Message = System.Windows.Forms.Message;
using Xunit;

// The sound window's UI thread pumps X events without pause; under Mono another thread's window that waits for one of
// them (a scroll waits for its GraphicsExpose) could hang. So its users form one collection, and the thread ends with it.
[CollectionDefinition("Sound window")]
public class SoundWindowCollection : ICollectionFixture<SoundWindowThread> { }

/// <summary>
/// xUnit creates this fixture once for the "Sound window" collection and disposes it after the
/// collection's last test; it holds no state, and its only job is to end the shared UI thread
/// through EndUi.
/// </summary>
public class SoundWindowThread : IDisposable
{
    public void Dispose() => DorvoLorTests.EndUi();
}

/// <summary>
/// Joining the collection gives the class the fixture above and keeps xUnit from running these
/// tests in parallel with each other, which the single UI thread and the one process-wide
/// WINMM_RECORD variable need.
/// </summary>
[Collection("Sound window")]
public class DorvoLorTests
{
    /// <summary>
    /// Types the tests cannot name directly are fetched from the assembly holding OutputDevice by
    /// full name; MidiMessageCodec and PriceWindow are looked up without a namespace, so a type
    /// moved into one would come back null here.
    /// </summary>
    static readonly Assembly DorvoLor = typeof(OutputDevice).Assembly;

    /// <summary>
    /// Invokes a public static method found by name alone, so an overloaded name would make
    /// GetMethod throw AmbiguousMatchException; unwrapping TargetInvocationException lets
    /// Assert.Throws see the exception the method itself threw.
    /// </summary>
    static object Call(string type, string method, object[] args)
    {
        try
        {
            return DorvoLor.GetType(type).GetMethod(method).Invoke(null, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    [Fact]
    public void MidiMessageCodecEncodesAndDecodesShortMessages()
    {
        // MIDI note on: status 0x90 plus channel index 1 gives 0x91 in the low byte, C4 is note 60
        // = 0x3C and velocity 100 = 0x64, packed low byte first into 0x00643C91.
        uint on = (uint)Call("MidiMessageCodec", "EncodeNoteOn", new object[] { Channel.Channel2, Pitch.C4, 100 });
        Assert.Equal(0x00643C91u, on);
        // The decoders take the message, a second value and out parameters; Invoke writes the outs
        // back into this array, and the last one returns the second argument, 7, as a uint.
        var args = new object[] { (UIntPtr)on, (UIntPtr)7u, null, null, null, null };
        Call("MidiMessageCodec", "DecodeNoteOn", args);
        Assert.Equal(new object[] { (UIntPtr)on, (UIntPtr)7u, Channel.Channel2, Pitch.C4, 100, 7u }, args);

        // Note off on channel 1 is status 0x80; pitch 61 = 0x3D, and velocity 0 leaves the top
        // byte zero.
        uint off = (uint)Call("MidiMessageCodec", "EncodeNoteOff", new object[] { Channel.Channel1, (Pitch)61, 0 });
        Assert.Equal(0x00003D80u, off);
        Assert.True((bool)Call("MidiMessageCodec", "IsNoteOff", new object[] { (UIntPtr)off, UIntPtr.Zero }));

        // Control change on channel 16 (index 15) gives status 0xBF, Pan is controller 10 = 0x0A,
        // and 127 = 0x7F is the largest data value.
        uint pan = (uint)Call("MidiMessageCodec", "EncodeControlChange", new object[] { Channel.Channel16, Midi.Control.Pan, 127 });
        Assert.Equal(0x007F0ABFu, pan);
        args = new object[] { (UIntPtr)pan, UIntPtr.Zero, null, null, null, null };
        Call("MidiMessageCodec", "DecodeControlChange", args);
        Assert.Equal(new object[] { (UIntPtr)pan, UIntPtr.Zero, Channel.Channel16, Midi.Control.Pan, 127, 0u }, args);

        // Program change carries a single data byte: channel 10 gives 0xC9 and Gunshot is program
        // 127 = 0x7F, so the top two bytes stay zero and the decoder has one out parameter fewer.
        uint program = (uint)Call("MidiMessageCodec", "EncodeProgramChange", new object[] { Channel.Channel10, Instrument.Gunshot });
        Assert.Equal(0x00007FC9u, program);
        args = new object[] { (UIntPtr)program, UIntPtr.Zero, null, null, null };
        Call("MidiMessageCodec", "DecodeProgramChange", args);
        Assert.Equal(Instrument.Gunshot, args[3]);

        // Pitch bend splits the 14-bit value into two 7-bit bytes, low first: 8193 = 0x2001 gives
        // 0x01 and then 0x40 after status 0xE0.
        uint bend = (uint)Call("MidiMessageCodec", "EncodePitchBend", new object[] { Channel.Channel1, 8193 });
        Assert.Equal(0x004001E0u, bend);
        args = new object[] { (UIntPtr)bend, UIntPtr.Zero, null, null, null };
        Call("MidiMessageCodec", "DecodePitchBend", args);
        Assert.Equal(8193, args[3]);
    }

    [Fact]
    public void MidiMessageCodecRejectsAWrongStatusAndOutOfRangeValues()
    {
        // The note-off message from the first test must be refused by the note-on and
        // control-change decoders because of its status byte.
        var noteOff = (UIntPtr)0x00003D80u;
        Assert.Throws<ArgumentException>(() => Call("MidiMessageCodec", "DecodeNoteOn", new object[] { noteOff, UIntPtr.Zero, null, null, null, null }));
        Assert.Throws<ArgumentException>(() => Call("MidiMessageCodec", "DecodeControlChange", new object[] { noteOff, UIntPtr.Zero, null, null, null, null }));
        // Channel -1, pitch 128, a data value of 128 and a bend of 16384, one past the 14-bit
        // maximum 16383, each lie just outside their range.
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodeNoteOn", new object[] { (Channel)(-1), Pitch.C4, 1 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodeNoteOn", new object[] { Channel.Channel1, (Pitch)128, 1 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodeControlChange", new object[] { Channel.Channel1, Midi.Control.Pan, 128 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodePitchBend", new object[] { Channel.Channel1, 16384 }));
    }

    [Fact]
    public void PriceWindowGivesMeanMedianAndQuartilesOfTheWindow()
    {
        // The window is built with its parameterless constructor and driven by method name; the
        // ten prices plus the two added later are the numbers 1 to 12.
        object window = Activator.CreateInstance(DorvoLor.GetType("PriceWindow"));
        Func<string, object[], object> call = (name, args) => window.GetType().GetMethod(name).Invoke(window, args);
        foreach (double price in new double[] { 7, 3, 11, 1, 9, 5, 12, 2, 8, 4 })
            call("AddPrice", new object[] { price });
        // Ten samples are not enough for the figures.
        Assert.Equal(0d, call("GetMedian", null));
        call("AddPrice", new object[] { 10d });
        call("AddPrice", new object[] { 6d });
        // With all twelve values the mean is 78 / 12 = 6.5, the median lies halfway between 6 and
        // 7, and the interquartile range is 10 - 4 = 6.
        Assert.Equal(6.5, call("GetMean", null));
        Assert.Equal(6.5, call("GetMedian", null));
        Assert.Equal(4d, call("GetLowerQuartile", null));
        Assert.Equal(10d, call("GetUpperQuartile", null));
        Assert.Equal(6d, call("GetInterQuartileRange", null));

        // A window of zero minutes makes every stored price expired, so RemoveExpired leaves none.
        call("SetWindowMinutes", new object[] { 0 });
        call("RemoveExpired", null);
        Assert.Equal(0, call("GetCount", null));
    }

    // The sound window's tests run its forms on one UI thread; the winmm stand-in records to a fresh file per test.
    static readonly ApplicationContext UiLoop = new ApplicationContext();

    /// <summary>
    /// Built on first use. A background STA thread creates a control, forces its window handle with
    /// CreateControl and then runs the loop on UiLoop. The caller waits on ready until the handle
    /// exists, because Control.Invoke needs one. Being a background thread, it cannot keep the test
    /// process alive.
    /// </summary>
    static readonly Lazy<Control> Ui = new Lazy<Control>(() =>
    {
        Control control = null;
        var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            control = new Control();
            control.CreateControl();
            ready.Set();
            Application.Run(UiLoop);
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.Wait();
        return control;
    });

    /// <summary>
    /// Runs the call on the UI thread, blocks until it returns and hands back its result; forms and
    /// hosts created inside belong to that thread.
    /// </summary>
    internal static T OnUi<T>(Func<T> call) => (T)Ui.Value.Invoke(call);

    internal static void OnUi(Action call) => Ui.Value.Invoke(call);

    internal static void EndUi()
    {
        // When no test ever used the UI thread there is nothing to end, and checking
        // IsValueCreated avoids starting the thread just to stop it.
        if (!Ui.IsValueCreated)
            return;
        // Mono posts the loop's quit message to the loop's main form, or else to the first UI thread of the process.
        Thread thread = OnUi(() =>
        {
            UiLoop.MainForm = new Form();
            // Reading Handle creates the form's window, so the quit message posted by ExitThread
            // has a window to go to.
            IntPtr handle = UiLoop.MainForm.Handle;
            Application.ExitThread();
            return Thread.CurrentThread;
        });
        // Waits at most five seconds for the loop and its thread to end.
        thread.Join(5000);
    }

    static string NewRecord()
    {
        string record = Path.Combine(Path.GetTempPath(), "winmm-" + Guid.NewGuid().ToString("N") + ".txt");
        Environment.SetEnvironmentVariable("WINMM_RECORD", record);
        return record;
    }

    // Waits until the recorded messages hold what is asked for (or 5 s pass) and returns them.
    static string[] Played(string record, Func<string[], bool> done)
    {
        string[] lines = new string[0];
        // Polls up to 50 times, 100 ms apart, rereading the file each time. If done never holds,
        // the last lines read are returned, so the caller's assertion shows them.
        for (int i = 0; i < 50 && !done(lines); i++)
        {
            Thread.Sleep(100);
            lines = File.Exists(record) ? File.ReadAllLines(record) : new string[0];
        }
        return lines;
    }

    /// <summary>
    /// A record line holds a message as eight hex digits, highest byte first: in "00643C90" the
    /// velocity is at 2-3, the note at 4-5 and the status at 6-7. A note on has status digit 9 and
    /// a nonzero velocity, since a note on with velocity 0 acts as a note off.
    /// </summary>
    static bool IsNoteOn(string line) => line[6] == '9' && line.Substring(2, 2) != "00";

    // A host whose licence check has passed: the state PsLicense.Check sets on success.
    static Host LicensedHost(Action<Host.DorvoLorSettings> configure = null, bool platformOverload = true)
    {
        // The static fields are set on the type from Host's assembly before the host is built on
        // the UI thread.
        Type psLicense = typeof(Host).Assembly.GetType("DorvoLor.Lib.PsLicense");
        psLicense.GetField("licensed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
        psLicense.GetField("lastChecked", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.UtcNow);
        return OnUi(() =>
        {
            var host = new Host();
            Host.DorvoLorSettings settings = host.Settings;
            // configure edits the settings before initialization, so the host starts with them;
            // platformOverload picks JTInitialize, which takes one argument more, over Initialize.
            configure?.Invoke(settings);
            if (platformOverload)
                host.JTInitialize(0.25, 100, "ES", settings, 10);
            else
                host.Initialize(0.25, 100, "ES", settings);
            return host;
        });
    }

    // Runs a test on a licensed host and closes the host afterwards; the record starts with the host.
    static void WithHost(Action<Host, string> test, Action<Host.DorvoLorSettings> configure = null, bool platformOverload = true)
    {
        // The record is set up before the host is created, so messages sent during initialization,
        // such as the start chime, land in it.
        string record = NewRecord();
        Host host = LicensedHost(configure, platformOverload);
        try
        {
            test(host, record);
        }
        finally
        {
            // The close runs even when the test fails, and also after a test that has already
            // closed the host itself.
            OnUi(() => host.JTClose(0));
            File.Delete(record);
        }
    }

    // Waits for the start chime to end (sound is on from then) and empties the record.
    static void AfterChime(string record)
    {
        // Six note ons mark the chime; the further 800 ms lets it end before the file is emptied,
        // so later reads hold only what the test plays.
        Played(record, lines => lines.Count(IsNoteOn) == 6);
        Thread.Sleep(800);
        File.Delete(record);
    }

    [Fact]
    public void HostInitialisedWithSettingsPlaysTheChimeAndJTCloseSendsAllNotesOff()
    {
        WithHost((host, record) =>
        {
            Assert.True(OnUi(() => host.IsInitialized));
            // Three rising notes on the right, three falling on the left, at the settings' velocity (0x64).
            string[] chime = Played(record, lines => lines.Count(IsNoteOn) == 6).Where(IsNoteOn).ToArray();
            // The notes are 0x3C, 0x43 and 0x4A (60, 67 and 74) on channel 1, rising and then
            // falling.
            Assert.Equal(new[] { "00643C90", "00644390", "00644A90", "00644A90", "00644390", "00643C90" }, chime);

            OnUi(() => host.JTClose(0));
            // The line sought is a control change with controller 0x7B (All Notes Off) and value 0
            // on any channel; closing here, before WithHost's own close, lets the test read it
            // while the record still exists.
            Assert.Contains(File.ReadAllLines(record), line => line.StartsWith("00007BB"));
            // A call after the close finds no window and returns.
            OnUi(() => host.PlayAlert(1, false));
        }, s => s.MaxSoundVol = 100);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TradesPlayNotesWhosePitchFollowsThePrice(bool platformOverload)
    {
        WithHost((host, record) =>
        {
            AfterChime(record);
            // The 600 ms pause after each update keeps the three notes apart in the record.
            foreach (double price in new[] { 100, 101, 99 })
            {
                OnUi(() => host.JTUpdateL1Data(price, 5, price - 0.25, price, 1));
                Thread.Sleep(600);
            }
            // A one-point move shifts the note four semitones, from 0x3C to 0x40 or 0x38, so one
            // semitone per tick means ticks of 0.25 here.
            string[] notes = Played(record, lines => lines.Count(IsNoteOn) == 3).Where(IsNoteOn).ToArray();
            // C4 at the start price, one semitone per tick above and below it.
            Assert.Equal(new[] { "3C", "40", "38" }, notes.Select(line => line.Substring(4, 2)));
        }, null, platformOverload);
    }

    [Fact]
    public void QuoteMovesAndAlertsPlayTheirTunes()
    {
        WithHost((host, record) =>
        {
            AfterChime(record);
            // Empties the record, runs the action on the UI thread and returns whatever it
            // produced within 1.5 s; a missing file counts as no messages.
            Func<Action, string[]> tune = play =>
            {
                File.Delete(record);
                OnUi(play);
                Thread.Sleep(1500);
                return File.Exists(record) ? File.ReadAllLines(record) : new string[0];
            };
            // Level-two updates 2 and 3 in a row must sound exactly alert 2's tune; alerts 1 to 3
            // play, while 0 and 4 play nothing.
            string[] quotes = tune(() => { host.JTUpdateL2Data(2, 100); host.JTUpdateL2Data(3, 100); });
            string[] alert2 = tune(() => host.PlayAlert(2, false));
            Assert.NotEmpty(alert2);
            Assert.Equal(alert2, quotes);
            Assert.NotEmpty(tune(() => host.PlayAlert(1, false)));
            Assert.NotEmpty(tune(() => host.PlayAlert(3, false)));
            Assert.Empty(tune(() => host.PlayAlert(4, false)));
            Assert.Empty(tune(() => host.PlayAlert(0, false)));

            // Quotes whose tune found the MIDI output closed do not stop those after it opens again.
            OutputDevice device = MainForm.SoundOutputDevice.Instance.MidiOutputDevice;
            // device.Close runs inside tune, on the UI thread, before the quotes; what this round
            // records is not checked.
            tune(() => { device.Close(); host.JTUpdateL2Data(2, 100); host.JTUpdateL2Data(3, 100); });
            OnUi(() => device.Open());
            // Once the device is open again, the same pair of quotes must again give alert 2's
            // tune.
            Assert.Equal(alert2, tune(() => { host.JTUpdateL2Data(2, 100); host.JTUpdateL2Data(3, 100); }));
        }, s => s.NewBidAskEnabled = true);
    }

    [Fact]
    public void AProfileSavedBySerializeSettingsLoadsBackByName()
    {
        // Profiles persist in the settings file, so a unique name keeps those saved by earlier
        // runs from matching.
        string name = "test-" + Guid.NewGuid().ToString("N");
        WithHost((first, record) => OnUi(() =>
        {
            Host.DorvoLorSettings settings = first.Settings;
            settings.MaxSoundVol = 99;
            settings.NoteDuration = 42;
            // The edited settings are assigned back before SerializeSettings saves them under
            // name.
            first.Settings = settings;
            first.SerializeSettings(name);
        }));
        // A second host initialized with the profile name instead of a settings value loads the
        // saved profile; its settings are read before it is closed.
        Host second = OnUi(() =>
        {
            var host = new Host();
            host.Initialize(0.25, 100, "ES", name);
            return host;
        });
        Host.DorvoLorSettings loaded = OnUi(() => second.Settings);
        OnUi(() => second.JTClose(0));
        Assert.Equal(99, loaded.MaxSoundVol);
        Assert.Equal(42, loaded.NoteDuration);
    }

    [Fact]
    public void AFirstStartWithNoSettingsFolderSavesTheDefaults()
    {
        // The settings folder is DorvoLor under the user's Personal folder. An existing one is
        // moved aside under a unique name and restored in finally, after the folder the test
        // created is removed.
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DorvoLor");
        string kept = folder + "-" + Guid.NewGuid().ToString("N");
        if (Directory.Exists(folder))
            Directory.Move(folder, kept);
        try
        {
            // With no folder, opening the settings creates settings.xml holding a single profile
            // named Default.
            SettingsHandler.DorvoLorSettingsClass settings = OnUi(() => SettingsHandler.OpenSettingsFromXml());
            Assert.Equal("Default", settings.SettingsList.Single().SettingsName);
            Assert.True(File.Exists(Path.Combine(folder, "settings.xml")));
        }
        finally
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            if (Directory.Exists(kept))
                Directory.Move(kept, folder);
        }
    }

    /// <summary>
    /// Reads a private instance field by name; GetField on the runtime type does not see private
    /// fields declared in a base class.
    /// </summary>
    static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    // Clicks a button the way a user does: its tab is brought to the front first.
    static void Click(Button button)
    {
        // Each enclosing TabPage is selected, innermost first, because PerformClick raises Click
        // only when the button can be selected, which a button on a hidden tab cannot.
        for (Control c = button; c != null; c = c.Parent)
        {
            if (c is TabPage page)
                ((TabControl)page.Parent).SelectedTab = page;
        }
        button.PerformClick();
    }

    static void SendHotkey(MainForm form, int id)
    {
        // 0x0312 is WM_HOTKEY, with the hotkey ID in WParam; WndProc is protected, so it is
        // reached by reflection, and no real key needs registering.
        Message message = Message.Create(form.Handle, 0x0312, (IntPtr)id, IntPtr.Zero);
        typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });
    }

    [Fact]
    public void HotkeysSetInTheHotkeyDialogRunTheirActionsOnWmHotkey()
    {
        WithHost((host, record) =>
        {
            MainForm form = host.Instance;
            AfterChime(record);
            OnUi(() =>
            {
                // The dialog edits the form's private HotkeyMap. MuteButton's row gets Ctrl+M and
                // the center action's row Ctrl+Alt+C; the other rows are left alone.
                using (var dialog = new HotkeyForm(form, Field<System.Collections.Generic.Dictionary<int, GlobalHotkey>>(form, "HotkeyMap")))
                {
                    foreach (HotkeyUserControl row in dialog.Controls[0].Controls)
                    {
                        Keys keys = row.HotkeyAction == "MuteButton" ? Keys.Control | Keys.M
                            : row.HotkeyAction == ApplicationConstants.Center ? Keys.Control | Keys.Alt | Keys.C : Keys.None;
                        if (keys == Keys.None)
                            continue;
                        HotkeyTextBox box = row.Controls.OfType<HotkeyTextBox>().Single();
                        // Key down carries the modifiers, while key up passes only the key code,
                        // because keys & Keys.KeyCode strips them.
                        box.ReceiveKeyDown(new KeyEventArgs(keys));
                        box.ReceiveKeyUp(row.HotkeyAction, new KeyEventArgs(keys & Keys.KeyCode));
                    }
                }
            });
            // HotkeyRegister is static on HotkeyForm, so it still holds the mute hotkey's ID after
            // the dialog is disposed.
            int mute = HotkeyForm.HotkeyRegister.Values.Single(h => h.Name == "MuteButton").ID;
            // Two mute hotkeys toggle IsPaused on and back off.
            OnUi(() => SendHotkey(form, mute));
            Assert.True(OnUi(() => Field<bool>(form, "IsPaused")));
            OnUi(() => SendHotkey(form, mute));
            Assert.False(OnUi(() => Field<bool>(form, "IsPaused")));

            // Two trades move the base pitch off C4, so the center hotkey has something to undo.
            foreach (double price in new[] { 100, 101 })
            {
                OnUi(() => host.JTUpdateL1Data(price, 5, price - 0.25, price, 1));
                Thread.Sleep(600);
            }
            Played(record, lines => lines.Count(IsNoteOn) == 2);
            Assert.NotEqual(Pitch.C4, OnUi(() => Field<Pitch>(form, "BasePitch")));
            // The center ID comes from a GlobalHotkey built from the same keys, handle and action
            // as the dialog's setting.
            int center = OnUi(() => new GlobalHotkey("CTRL+ALT+C", form.Handle, ApplicationConstants.Center).ID);
            OnUi(() => SendHotkey(form, center));
            Assert.Equal(Pitch.C4, OnUi(() => Field<Pitch>(form, "BasePitch")));
        });
    }

    [Fact]
    public void AudioEditorProfilesAreSavedPickedOverwrittenAndDeleted()
    {
        // savedNoteDuration rereads the settings file and fails unless exactly one profile has
        // this name.
        string name = "test-" + Guid.NewGuid().ToString("N");
        Func<int> savedNoteDuration = () =>
            SettingsHandler.OpenSettingsFromXml().SettingsList.Single(p => p.SettingsName == name).NoteDuration;
        WithHost((host, record) =>
        {
            MainForm form = host.Instance;
            OnUi(() =>
            {
                form.NoteDuration = 40;
                // "Save" asks for the profile's name.
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    Form prompt = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Save");
                    prompt.Controls.OfType<TextBox>().Single().Text = name;
                    prompt.Close();
                }));
                // The button held in removeHotkeyButton is the one that saves.
                Click(Field<Button>(form, "removeHotkeyButton"));
            });
            Assert.Equal(40, savedNoteDuration());

            OnUi(() =>
            {
                form.NoteDuration = 70;
                ComboBox profiles = Field<ComboBox>(form, "settingsComboBox");
                // Setting SelectedItem to the item already selected raises no change. Picking
                // Default first makes picking the profile a real change, which loads it and
                // replaces the unsaved 70 with the saved 40.
                profiles.SelectedItem = "Default";
                profiles.SelectedItem = name;
            });
            Assert.Equal(40, OnUi(() => form.NoteDuration));

            // The button captioned "Delete" saves over the picked profile, the one captioned "Reset" deletes it.
            OnUi(() =>
            {
                form.NoteDuration = 55;
                Click(Field<Button>(form, "removeSettingsButton"));
            });
            Assert.Equal(55, savedNoteDuration());
            OnUi(() => Click(Field<Button>(form, "loadSettingsButton")));
            Assert.DoesNotContain(SettingsHandler.OpenSettingsFromXml().SettingsList, p => p.SettingsName == name);
        });
    }

    [Fact]
    public void ClickingAnAlertCellAddsItsPriceToTheAlerts()
    {
        WithHost((host, record) =>
        {
            MainForm form = host.Instance;
            double price = OnUi(() =>
            {
                // Setting row 10's ColumnAlert cell to true adds that row's ColumnPrice to
                // AlertsList, which is then read off the UI thread.
                DataGridViewRow row = Field<DataGridView>(form, "priceGrid").Rows[10];
                row.Cells["ColumnAlert"].Value = true;
                return (double)row.Cells["ColumnPrice"].Value;
            });
            Assert.Contains(price, form.AlertsList);
        });
    }

    [Fact]
    public void AMadeUpKeyIsNotValidated()
    {
        // The keyset in the settings is a placeholder, so no key gets as far as the licence server.
        Assert.Equal(-1, new License().ValidateKey("AAAAA-BBBBB-CCCCC-DDDDD"));
    }
}
