using System;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using RalraVia.QualaVia;
using RalraVia.ReconstructedTapeV5;
using RalraVia.SummaryTapeV5;
using Stubs;
using Xunit;
using static QualaViaTests;

public class IndicatorTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    // The host's part: the indicator on a chart of one bar, driven through its states to realtime.
    internal static Indicator Start(Indicator indicator)
    {
        indicator.Bars = new Bars(NinjaTrader.Cbi.Instrument.GetInstrument("ES 12-26"));
        indicator.ChartControl = new ChartControl();
        foreach (State state in new[] { State.SetDefaults, State.Configure, State.DataLoaded, State.Historical })
            indicator.SetState(state);
        indicator.Bars.Add(new DateTime(2026, 12, 14, 9, 30, 0), 4500, 4501, 4499.5, 4500.5, 100, true);
        indicator.RaiseBarUpdate(true);
        indicator.SetState(State.Transition);
        indicator.SetState(State.Realtime);
        return indicator;
    }

    static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, Private).SetValue(o, value);
    }

    // A level-one event whose type is the hidden id the window compares with (the accessor stand-in gives the number as text).
    static MarketDataEventArgs LevelOne(int typeId, double price)
    {
        return new MarketDataEventArgs { MarketDataType = (MarketDataType)typeId, Time = DateTime.Now, Price = price, Volume = 5 };
    }

    internal static JTDepthAndSales StartLadder(Indicator indicator, string ladderField)
    {
        // The saved setting that names a built-in scheme, on which the ladder opens.
        indicator.GetType().GetProperty("DisplaySchemeV5").SetValue(indicator, "Default");
        Start(indicator);
        var ladder = (JTDepthAndSales)Get(indicator, ladderField);
        // Behind the licence check: the state a passed check leaves.
        Set(ladder, "licenseCheckPending", false);
        Set(ladder, "licensed", true);
        return ladder;
    }

    [Theory]
    [InlineData(typeof(JT_v5_DepthSales), "priceStrip")]
    [InlineData(typeof(JT_v5_DepthSales_Live), "ladder")]
    public void LadderIsCreatedAtRealtimeAndTakesLevelOne(Type type, string ladderField)
    {
        var indicator = (Indicator)Activator.CreateInstance(type);
        JTDepthAndSales ladder = StartLadder(indicator, ladderField);

        indicator.RaiseMarketData(LevelOne(57658, 4501.25));

        Assert.Equal(4501.25, (double)Get(ladder, "insideAsk"));
        indicator.SetState(State.Terminated);
    }

    [Theory]
    [InlineData(typeof(JT_v5_DepthSales), "priceStrip")]
    [InlineData(typeof(JT_v5_DepthSales_Live), "ladder")]
    public void AWorkingMarketOrderSitsAtTheInsideAskUntilItIsCancelled(Type type, string ladderField)
    {
        // An account both ladders list: tagged for the one, a playback account for the other.
        var account = new Account { Name = "Playback ACCOUNT_NAME_TAG_A", Provider = Provider.Playback };
        Account.Accounts.Add(account);
        var indicator = (Indicator)Activator.CreateInstance(type);
        JTDepthAndSales ladder = StartLadder(indicator, ladderField);
        try
        {
            // The inside ask moves once both sides have depth.
            indicator.Instrument.RaiseMarketDepth(new MarketDepthEventArgs { MarketDataType = MarketDataType.Bid, Operation = Operation.Add, Price = 4500.75, Volume = 25 });
            indicator.Instrument.RaiseMarketDepth(new MarketDepthEventArgs { MarketDataType = MarketDataType.Ask, Operation = Operation.Add, Price = 4501, Volume = 18 });
            Order order = account.CreateOrder(indicator.Instrument, OrderAction.Buy, OrderType.Market, TimeInForce.Day, 2, 0, 0, "", "m1", null);
            var grid = (JTGrid)Get(ladder, "jtGrid");

            account.RaiseOrderUpdate(new OrderEventArgs { Order = order, OrderState = OrderState.Working, Quantity = 2 });
            Assert.Equal(new[] { 4501.0 }, grid.OrderStructure.Keys);

            account.RaiseOrderUpdate(new OrderEventArgs { Order = order, OrderState = OrderState.Cancelled, Quantity = 2 });
            Assert.Empty(grid.OrderStructure);

            // A switch to an account no longer listed selects none, so the old account's orders stay off the grid.
            Call(indicator, "ChangeAccountDetails", account.Name);
            Call(indicator, "ChangeAccountDetails", "Gone");
            account.RaiseOrderUpdate(new OrderEventArgs { Order = order, OrderState = OrderState.Working, Quantity = 2 });
            Assert.Empty(grid.OrderStructure);
        }
        finally
        {
            indicator.SetState(State.Terminated);
            Account.Accounts.Remove(account);
        }
    }

    [Fact]
    public void ReconstructedTapeIsCreatedAtRealtimeAndTakesLevelOne()
    {
        Indicator indicator = Start(new JT_v5_RTape());
        var tape = (JTRTConsolidator)Get(indicator, "reconTape");
        Set(tape, "licenseCheckPending", false);

        indicator.RaiseMarketData(LevelOne(57678, 4500.75));

        Assert.Equal(4500.75, (double)Get(tape, "lastTickPrice"));
        indicator.SetState(State.Terminated);
    }

    [Fact]
    public void SummaryTapeIsCreatedAtRealtimeAndTakesLevelOne()
    {
        Indicator indicator = Start(new JT_v5_STape());
        var tape = (JTSummary)Get(indicator, "sumTape");
        Set(tape, "checkLicense", false);
        Set(tape, "isLicensed", true);

        indicator.RaiseMarketData(LevelOne(57658, 4501));

        Assert.True((bool)Get(tape, "isInitialized"));
        indicator.SetState(State.Terminated);
    }

    [Fact]
    public void FactoryReturnsTheCachedIndicatorPerInput()
    {
        var host = new Indicator();
        ISeries<double> input = new PriceSeries(barsAgo => 1), other = new PriceSeries(barsAgo => 2);

        JT_v5_RTape tape = host.JT_v5_RTape(input);

        Assert.Same(tape, host.JT_v5_RTape(input));
        Assert.NotSame(tape, host.JT_v5_RTape(other));
    }

    [Fact]
    public void LicenceClientLoadsFinalFromTheEmbeddedBytesAndIsRefused()
    {
        Type client = typeof(JT_v5_STape).Assembly.GetType("AssemblyBridge.LicenseClient");
        var bytes = (byte[])client.GetField("embeddedAssembly", Private).GetValue(null);
        // A copy loaded from bytes has no kernel32 map of its own; under Mono it finds the stand-in's OutputDebugString once Final
        // as the tests load it (with Final.dll.config beside it) has resolved it.
        typeof(Final.Licensing.LicenseCheck).GetMethod("ODS", Private).Invoke(null, new object[] { "", new object[0] });
        // Behind License.MachineId, whose WMI query Mono lacks: what the first construction sets from it and the embedded bytes.
        client.GetField("machineInfo", Private).SetValue(null, Environment.MachineName + "\tid");
        client.GetField("loaderType", Private).SetValue(null, Assembly.Load(bytes).GetType("Final.Licensing.LicenseCheck", true));
        LicenseServer server = new LicenseServer().Start();
        Environment.SetEnvironmentVariable("FINAL_LICENSE_SERVICE_URL", server.Url);
        try
        {
            object license = Activator.CreateInstance(client, "a", "b", "c", "d", "", "");
            object[] arguments = { null };

            Assert.False((bool)client.GetMethod("TryCheck").Invoke(license, arguments));
            Assert.False(string.IsNullOrEmpty((string)arguments[0]));
            Assert.True(server.Requests > 0);
        }
        finally
        {
            client.GetField("loaderType", Private).SetValue(null, null);
            Environment.SetEnvironmentVariable("FINAL_LICENSE_SERVICE_URL", null);
            server.Stop();
        }
    }
}
