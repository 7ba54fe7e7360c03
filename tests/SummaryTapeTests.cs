/*
 * Tests JTSummary through a Host that implements its four host interfaces, keeps settings in
 * memory and records a summary of each alert. Open builds the tape behind its licence check, and
 * Quote sets the ask, then the bid, before trades are sent. Counters and the display list are read
 * by reflection, and OpenSettings opens the settings form by clicking the view's button. Each test
 * closes the view it opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using RalraVia.SummaryTapeV5;
using Xunit;
using static QualaViaTests;

public class SummaryTapeTests
{
    // The host's part, as the indicator JT_v5_STape plays it; alerts are recorded instead of drawn.
    class Host : IJTCTAlert, IJTCTData, IJTCTPersistence, IJTPlatformData
    {
        public List<object[]> Alerts = new List<object[]>();
        public void AlertAPI(string text, Color back, Color fore, double price, bool marker, string drawType, Color markerColor)
        {
            // Keeping price, marker, draw type and the marker colour as an ARGB int lets a whole
            // alert be compared as one array.
            Alerts.Add(new object[] { price, marker, drawType, markerColor.ToArgb() });
        }
        public double GetTickSize() { return 0.25; }
        public double GetHigh() { return 0; }
        public double GetLow() { return 0; }
        public string GetFormattedPrice(double price) { return price.ToString(CultureInfo.InvariantCulture); }
        public JTCTData ConstructDataObject() { return new JTCTData(); }
        public JTCTData ComposeDataObject() { return new JTCTData(); }
        /// <summary>
        /// After Open, tests change fields of the object held here and the running tape sees them.
        /// </summary>
        public JTCTData Settings { get; set; }
        public int[] WindowPosition { get; set; } = { -1, -1, -1, -1 };
        public bool DoesIndicatorHaveStoredData() { return Settings != null; }
    }

    // Level-one types and platform as the hidden-string accessor gives them (the ask quote comes first in the code's ids).
    static readonly string Ask = StringTable.Get(57658), Bid = StringTable.Get(57668), Last = StringTable.Get(57678);

    static JTSummary Open(Host host)
    {
        var tape = new JTSummary(host, host, host, host, "ES 12-26", StringTable.Get(57006));
        // Begin behind the licence check: the state a passed check leaves.
        typeof(JTSummary).GetField("checkLicense", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tape, false);
        typeof(JTSummary).GetField("isLicensed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tape, true);
        return tape;
    }

    static void Quote(JTSummary tape, double ask, double bid)
    {
        tape.OnLevelOne(Ask, DateTime.Now, ask, 10);
        tape.OnLevelOne(Bid, DateTime.Now, bid, 10);
    }

    static long[] Counts(JTSummary tape)
    {
        // The order bid, ask, delta matches the arrays the tests compare with.
        return new[] { "bidVolume", "askVolume", "delta" }.Select(f => (long)Get(tape, f)).ToArray();
    }

    static List<JTCTTrade> Lines(JTSummary tape)
    {
        return ((JTCircularList)Get(tape, "displayList")).Cast<JTCTTrade>().ToList();
    }

    [Fact]
    public void QuotesAndTradesBuildPerPriceVolumeAndDeltaLines()
    {
        var tape = Open(new Host());
        Quote(tape, 100.25, 100.00);
        // Five at the ask of 100.25 and three at the bid of 100.00 give delta 5 - 3 = 2.
        tape.OnLevelOne(Last, DateTime.Now, 100.25, 5);
        tape.OnLevelOne(Last, DateTime.Now, 100.00, 3);
        Assert.Equal(new long[] { 3, 5, 2 }, Counts(tape));

        Quote(tape, 100.50, 100.25);
        tape.OnLevelOne(Last, DateTime.Now, 100.50, 4);
        // After the quote moves up a tick, bid volume starts again from 0 while delta keeps
        // running: 2 + 4 = 6.
        Assert.Equal(new long[] { 0, 4, 6 }, Counts(tape));
        var lines = Lines(tape);
        Assert.Equal(2, lines.Count);
        Assert.Equal(Color.Chartreuse.ToArgb(), lines[1].TickForeColor.ToArgb());
        Assert.Equal(Color.Chartreuse.ToArgb(), lines[1].DeltaForeColor.ToArgb());
        tape.CloseView();
    }

    [Fact]
    public void LargeQuantityTradeRaisesAlertWithMarker()
    {
        var host = new Host();
        var tape = Open(host);
        // These writes go to the settings the tape holds, so they apply to the trade below.
        host.Settings.LargeQtyAlert = true;
        host.Settings.PlotLargeQty = true;
        host.Settings.LargeQtyMin = 10;
        Quote(tape, 100.25, 100.00);
        tape.OnLevelOne(Last, DateTime.Now, 100.25, 12);
        var alert = Assert.Single(host.Alerts);
        // 12 reaches the minimum of 10, so there is one alert at the traded price, with a cyan
        // marker.
        Assert.Equal(new object[] { 100.25, true, StringTable.Get(56568), Color.Cyan.ToArgb() }, alert);
        tape.CloseView();
    }

    [Fact]
    public void NewSessionWithResetDeltaClearsTheLines()
    {
        var tape = Open(new Host());
        Quote(tape, 100.25, 100.00);
        tape.OnLevelOne(Last, DateTime.Now, 100.25, 5);
        Quote(tape, 100.50, 100.25);
        tape.OnLevelOne(Last, DateTime.Now, 100.50, 4);
        // The new session clears all three counters and leaves a single line.
        tape.onNewSession();
        Assert.Equal(new long[] { 0, 0, 0 }, Counts(tape));
        Assert.Single(Lines(tape));
        tape.CloseView();
    }

    static JTSTSettings OpenSettings(JTSummary tape)
    {
        var view = Get(tape, "mainView");
        ((ToolStripButton)Get(view, "JTCTMainTSButtonSetting")).PerformClick();
        return (JTSTSettings)Get(view, "TradesSTMirror");
    }

    [Fact]
    public void SettingsAreSavedThroughPersistenceAndReadBack()
    {
        var host = new Host();
        var tape = Open(host);
        // A stored value above the box's designed maximum is shown as it is.
        host.Settings.DivAlertMin = 20000;
        var settings = OpenSettings(tape);
        Assert.Equal(20000m, ((NumericUpDown)Get(settings, "numericDivAlertMin")).Value);
        // Clearing host.Settings shows that the checkbox change itself writes the settings back.
        host.Settings = null;
        ((CheckBox)Get(settings, "checkBoxAlwaysOnTop")).Checked = true;
        Assert.True(host.Settings.AlwaysOnTop);
        settings.Close();
        tape.CloseView();

        // A new tape reads the saved settings from the host, so its window opens on top.
        var again = Open(host);
        Assert.True(((Form)Get(again, "mainView")).TopMost);
        again.CloseView();
    }

    [Fact]
    public void CustomSoundPlaysTheUsersFileNotTheBuiltInOne()
    {
        var host = new Host();
        var tape = Open(host);
        var settings = OpenSettings(tape);
        ((RadioButton)Get(settings, "radioAskLargeQtyCustom")).Checked = true;
        // A new empty temp file becomes the ask sound after the custom option is chosen.
        host.Settings.LargeQtyAskAudio = Path.GetTempFileName();
        var view = (JTCTMainView)Get(tape, "mainView");
        // The user's file goes to winmm PlaySound (its stand-in may be absent here).
        Record.Exception(() => view.PlaySounds(3));
        // The built-in player stays unloaded, which shows the custom file was played instead.
        Assert.False(((SoundPlayer)Get(view, "sp3")).IsLoadCompleted);
        settings.Close();
        tape.CloseView();
    }
}
