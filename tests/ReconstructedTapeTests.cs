/*
 * Tests JTRTConsolidator through ReconstructedTapeHost, which answers every host interface with
 * fixed prices and a 0.25 tick, records alert texts and counts settings saves. Start opens the
 * tape behind its licence check and seeds a quote of 100 bid and 101 ask, so later Last prints are
 * classified against it. Pump runs the WinForms message loop, so timer work such as merging prints
 * and aging totals happens before the assertions. Every test closes the view, and the sound-window
 * test runs on the UI thread that DorvoLorTests provides.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalraVia.ReconstructedTapeV5;
using Xunit;
using static QualaViaTests;

// The host's part, as JT_v5_RTape plays it: every interface the consolidator is handed.
public class ReconstructedTapeHost : IJTRTData, IJTRTAlert, IJTRTPersistence, IJTPlatformData, IJTDorvoLor, IJTDorvoLorData
{
    public List<string> Alerts = new List<string>();
    public int Saves;
    private JTRTData settings;

    public double GetTickSize() { return 0.25; }
    public double GetHigh(bool hLSession) { return 110; }
    public double GetLow(bool hLSession) { return 90; }
    public string GetFormattedPrice(double price) { return price.ToString("0.00"); }
    public void AlertAPI(string alertText, Color fore, Color back, double price, DateTime time, bool marker, string drawType) { Alerts.Add(alertText); }
    /// <summary>
    /// ConstructDataObject returns this same instance, so a test sets its fields before Start and
    /// the tape opens with them.
    /// </summary>
    public JTRTData Defaults = new JTRTData();
    public JTRTData ConstructDataObject() { return Defaults; }
    public JTRTData ComposeDataObject() { return new JTRTData(); }
    /// <summary>
    /// Each assignment counts as a save, so a test can see exactly one save per change made in the
    /// form.
    /// </summary>
    public JTRTData Settings { get { return settings; } set { settings = value; Saves++; } }
    public int[] WindowPosition { get; set; } = { -1, -1, -1, -1 };
    /// <summary>
    /// Stored data exists only once the tape has saved settings.
    /// </summary>
    public bool DoesIndicatorHaveStoredData() { return settings != null; }
    public double GetPSTickSize() { return 0.25; }
    public double GetTickPrice() { return 100; }
    public double GetCloses() { return 100; }
    public string GetInstrument() { return "ES 03-27"; }
    public bool IsHistorical() { return false; }
    public bool DoesIndicatorHaveDorvoLorSettings() { return PSSettings != null; }
    public JTDorvoLorSettingsWrapper ConstructSettingsObject() { return new JTDorvoLorSettingsWrapper(); }
    public JTDorvoLorSettingsWrapper ComposeSettingsObject() { return new JTDorvoLorSettingsWrapper(); }
    public JTDorvoLorSettingsWrapper PSSettings { get; set; }
}

[Collection("Sound window")]
public class ReconstructedTapeTests
{
    static readonly string Ask = StringTable.Get(57658), Bid = StringTable.Get(57668), Last = StringTable.Get(57678);

    // Starts the tape behind its licence check: the state a passed check sets.
    static JTRTConsolidator Start(ReconstructedTapeHost host)
    {
        var tape = new JTRTConsolidator(host, host, host, "ES 03-27", "JT_v5_STape", host, host, host);
        typeof(JTRTConsolidator).GetField("licenseCheckPending", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tape, false);
        typeof(JTRTConsolidator).GetField("isLicensed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tape, true);
        // With 100 bid and 101 ask, prints at 101 count at the ask, prints at 100 at the bid, and
        // 100.5 falls between them.
        tape.OnLevelOne(Bid, DateTime.Now, 100, 20);
        tape.OnLevelOne(Ask, DateTime.Now, 101, 30);
        tape.OnLevelOne(Bid, DateTime.Now, 100, 20);
        return tape;
    }

    static void Pump(int ms)
    {
        var clock = Stopwatch.StartNew();
        // DoEvents lets WinForms timers on this thread fire while the test waits, and Sleep keeps
        // the loop from spinning.
        while (clock.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
    }

    [Fact]
    public void TradesAreClassifiedAndMergedWithinTheGap()
    {
        var host = new ReconstructedTapeHost();
        var tape = Start(host);
        // The 2 and 3 at the ask arrive back to back and merge into one print, while the 4 at the
        // bid and the 1 between the quotes stay separate.
        tape.OnLevelOne(Last, DateTime.Now, 101, 2);
        tape.OnLevelOne(Last, DateTime.Now, 101, 3);
        tape.OnLevelOne(Last, DateTime.Now, 100, 4);
        tape.OnLevelOne(Last, DateTime.Now, 100.5, 1);
        // Merging waits out a time gap, so the pump lets it pass before the display list is read.
        Pump(300);
        var prints = new List<JTRTTrade>();
        foreach (JTRTTrade t in (JTCircularList)Get(tape, "displayList")) prints.Add(t);
        Assert.Equal(new[] { Color.White.ToArgb(), Color.Red.ToArgb(), Color.Chartreuse.ToArgb() }, prints.ConvertAll(t => t.ForColor.ToArgb()));
        // The print between the quotes counts toward neither side: 2 + 3 = 5 at the ask and 4 at
        // the bid.
        Assert.Equal(new[] { 5, 4 }, new[] { (int)Get(tape, "totalTradesAtAsk"), (int)Get(tape, "totalTradesAtBid") });
        tape.CloseView();
    }

    [Fact]
    public void BlockTradeRaisesAnAlert()
    {
        var host = new ReconstructedTapeHost();
        // With a threshold of 10, only the 12 at 101 is large enough, and the 4s before and after
        // it raise nothing.
        host.Defaults.BlockTrade = 10;
        host.Defaults.BlockTradeAlert = true;
        var tape = Start(host);
        tape.OnLevelOne(Last, DateTime.Now, 100, 4);
        tape.OnLevelOne(Last, DateTime.Now, 101, 12);
        tape.OnLevelOne(Last, DateTime.Now, 100, 4);
        // The expected text is a table prefix, the price formatted to two places, a second table
        // part, and the size.
        Assert.Equal(new[] { StringTable.Get(105112) + "101.00" + StringTable.Get(105152) + "12" }, host.Alerts);
        tape.CloseView();
    }

    [Fact]
    public void TurnPowerMeterTotalsFollowTradesAndAgeOut()
    {
        var host = new ReconstructedTapeHost();
        host.Defaults.ShortTermTurnPowerMeterOn = true;
        // With a one-second window, the 5 at the ask and the 3 at the bid count at once, then drop
        // out as they age.
        host.Defaults.ShortTermTurnPowerMeterSecond = 1;
        var tape = Start(host);
        tape.OnLevelOne(Last, DateTime.Now, 101, 5);
        tape.OnLevelOne(Last, DateTime.Now, 100, 3);
        Assert.Equal(new long[] { 5, 3 }, new[] { tape.ShortTermAskLevelOrders, tape.ShortTermBidLevelOrders });
        // 2.3 seconds gives the one-second window and the meter's timer room to drop both trades.
        Pump(2300);
        Assert.Equal(new long[] { 0, 0 }, new[] { tape.ShortTermAskLevelOrders, tape.ShortTermBidLevelOrders });
        tape.CloseView();
    }

    [Fact]
    public void SettingsChangedInTheFormAreSaved()
    {
        var host = new ReconstructedTapeHost();
        var tape = Start(host);
        var view = (JTRTMainView)Get(tape, "mainView");
        ((ToolStripButton)Get(view, "settingsButton")).PerformClick();
        // The pump lets the settings form open before its controls are used.
        Pump(200);
        // Saves made while the form opens become the baseline, so only the checkbox change is
        // counted.
        int saves = host.Saves;
        ((CheckBox)Get(view.Settings, "reconstructTradesCheck")).Checked = false;
        Assert.Equal(saves + 1, host.Saves);
        Assert.False(host.Settings.ReconstructTrades);
        tape.CloseView();
    }

    [Fact]
    public void WithTheSoundWindowOnATradeReachesTheMidiDevice()
    {
        // A unique file per run keeps another run's record out of this one.
        string record = Path.Combine(Path.GetTempPath(), "winmm-" + Guid.NewGuid().ToString("N") + ".txt");
        Environment.SetEnvironmentVariable("WINMM_RECORD", record);
        // The sound window begins behind its own licence check too: the state a passed check sets.
        Type psLicense = typeof(DorvoLor.Wrapper.Host).Assembly.GetType("DorvoLor.Lib.PsLicense");
        psLicense.GetField("licensed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
        psLicense.GetField("lastChecked", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.UtcNow);
        var host = new ReconstructedTapeHost();
        // This turns the sound window on in the settings the tape opens with.
        host.Defaults.PSWindowState = true;
        // On the sound window tests' UI thread: under Mono one thread runs the windows that scroll.
        var tape = DorvoLorTests.OnUi(() => Start(host));
        // The window gets 2.5 seconds to open and play its start before the record is emptied.
        Thread.Sleep(2500);
        File.Delete(record);
        DorvoLorTests.OnUi(() => tape.OnLevelOne(Last, DateTime.Now, 101, 5));
        // This gives the trade's note time to reach the device.
        Thread.Sleep(1500);
        // A missing file means nothing was played, and the assertion then finds no match.
        string[] played = File.Exists(record) ? File.ReadAllLines(record) : new string[0];
        DorvoLorTests.OnUi(() => tape.CloseView());
        File.Delete(record);
        // The start chime is over and cleared: what the device got since is the trade's note on (status 9n, velocity not 0).
        Assert.Contains(played, line => line[6] == '9' && line.Substring(2, 2) != "00");
    }
}
