/*
 * Shared helpers and tests for the ladder: price mapping, scheme copying, cell updates and order
 * entry. Host is passed as every host argument of the ladder constructor and returns fixed answers
 * except for the tick size, the depth lists and the last order, which tests set or read. Get and
 * Call reach private members by reflection. Open builds a ladder centred at 100, and License sets
 * the two fields that let trades and depth reach the cells. Cell reads a cell's text by price and
 * column, and Click presses the centre of a cell. Other test classes reuse these through a static
 * import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using RalraVia.QualaVia;
using Xunit;

public class QualaViaTests
{
    // The host's side of the ladder: the seven interfaces the indicators implement.
    internal class Host : IIJTWindowControl, IJTDataInterface, IJTAccountInterface, IJTTradingInterface, IJTPersistence, IJTPlatformData, IJTDebugger
    {
        /// <summary>
        /// Returned by GetTicksize; tests set it before Open to build a grid with another tick.
        /// </summary>
        public double Tick = 0.25;
        /// <summary>
        /// Tests replace these lists to change depth; the ladder gets them through GetOutAskDepth
        /// and GetOutBidDepth.
        /// </summary>
        public List<JTDepthRow> Asks = new List<JTDepthRow>(), Bids = new List<JTDepthRow>();
        /// <summary>
        /// The last order passed to OrderCreateAPI, written as direction, type, limit and stop;
        /// tests compare it as text, with True for a long order.
        /// </summary>
        public string Order;
        public void BlockChart(bool blockState) { }
        public void FindAccountChanges() { }
        public void FindAccountDisconnect() { }
        public bool GetOCOSupported() { return true; }
        public void ChangeAccountDetails(string accountName) { }
        public void InitializeAccountDetails() { }
        public void SetCurrentPosition(bool positionOnly) { }
        public List<string> GetAccountList() { return new List<string> { "Sim101" }; }
        public bool UpdateOrders() { return false; }
        public bool UpdateAccounts() { return false; }
        public List<string> GetAccountOrders() { return new List<string>(); }
        public JTPositionDetails GetPositionDetails() { return null; }
        public double GetTicksize() { return Tick; }
        public double GetHigh() { return 0; }
        public double GetLow() { return 0; }
        /// <summary>
        /// Two decimal places, so 100.25 shows as "100.25" and 100 as "100.00".
        /// </summary>
        public string GetFormattedPrice(double price) { return price.ToString("0.00"); }
        public void GetVolumeProfile() { }
        public bool GetIsStock() { return false; }
        /// <summary>
        /// The b prefix lets a test tell this formatter's output from GetFormattedPrice's.
        /// </summary>
        public string FormatBondPrice(double price) { return "b" + price; }
        public List<LadderRow> GetAskDepth() { return null; }
        public List<LadderRow> GetBidDepth() { return null; }
        /// <summary>
        /// An empty list reports no depth update for that side.
        /// </summary>
        public bool GetUpdateBidDepth() { return Bids.Count > 0; }
        public bool GetUpdateAskDepth() { return Asks.Count > 0; }
        public List<JTDepthRow> GetOutAskDepth() { return Asks; }
        public List<JTDepthRow> GetOutBidDepth() { return Bids; }
        public void DebugMessages(string myMessage) { }
        // A scheme the grid builds; the stand-in accessor's default scheme name matches none.
        public string DisplaySchemeV5 { get; set; } = "Default";
        public JTGridData CurrentAppearance { get; set; }
        public int[] WindowPosition { get; set; } = { -1, -1, -1, -1 };
        public int SnapshotFilter { get; set; }
        public string ATMStrategyName { get; set; } = "";
        public bool ATMStrategyState { get; set; }
        public bool InsideSnapshotStyle { get; set; } = true;
        public string GetDatabaseDirectory() { return Path.GetTempPath(); }
        public string GetInstallDirectory() { return Path.GetTempPath(); }
        public JTGridData ConstructDataObject() { return new JTGridData(); }
        public bool DoesIndicatorHaveStoredData() { return false; }
        public bool IsTDAmeriTrade() { return false; }
        public void OrderCreateAPI(bool myLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTimeInForce, string myOCOid, string myATMStrategy)
        {
            Order = myLong + " " + myOrderType + " limit " + myLimitPrice + " stop " + myStopPrice;
        }
        public void OrderChangeAPI(bool myOrderLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTIF, string myOCOid, string myToken) { }
        public void OrderCancelAPI(string myToken) { }
    }

    /// <summary>
    /// Public and non-public instance members, so Get and Call reach private fields and methods but
    /// not static ones.
    /// </summary>
    internal const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// GetField returns null for an unknown name, so a wrong field name throws
    /// NullReferenceException here.
    /// </summary>
    internal static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
    /// <summary>
    /// The method is looked up by name alone, so args must match its parameters for Invoke to
    /// succeed; a value-type result comes back boxed.
    /// </summary>
    internal static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

    // Opens the ladder the way the indicators do, at an opening price of 100.
    internal static JTDepthAndSales Open(Host host)
    {
        var ladder = new JTDepthAndSales("ES 12-26", host, host, host, host, host, host, "56768", "host", true, host);
        // Centres the grid on 100, which the tests then find at row 3500.
        ladder.SetUpGrid(100.0);
        return ladder;
    }

    // The state a passed licence check sets.
    internal static void License(JTDepthAndSales ladder)
    {
        // Without both, level-one events leave the cells empty, as the first part of
        // TradesAndDepthLandInTheirCellsOnceLicensed shows.
        typeof(JTDepthAndSales).GetField("licensed", Any).SetValue(ladder, true);
        typeof(JTDepthAndSales).GetField("licenseCheckPending", Any).SetValue(ladder, false);
    }

    internal static string Cell(JTGrid grid, double price, int column)
    {
        int row = (int)Call(grid, "GetRowFromPrice", price);
        // ColumnPositions values are one more than the index into the cells array, hence the - 1.
        return ((JTCell[,])Get(grid, "cells"))[row, grid.Data.ColumnPositions[column] - 1].Contents;
    }

    [Fact]
    public void PricesMapToRowsAndBackAcrossTheGrid()
    {
        // A decimal tick and the binary fraction 1/64 run the same checks.
        foreach (double tick in new[] { 0.25, 0.015625 })
        {
            var ladder = Open(new Host { Tick = tick });
            var grid = (JTGrid)Get(ladder, "jtGrid");
            // Prices fall as rows rise from row 0: with tick 0.25, row 0 is 100 + 875 = 975 and
            // row 7000 is 100 - 875 = -775.
            Assert.Equal(3500, Call(grid, "GetRowFromPrice", 100.0));
            Assert.Equal(100.0 + 3500 * tick, Call(grid, "GetPriceFromRow", 0));
            Assert.Equal(100.0 - 3500 * tick, Call(grid, "GetPriceFromRow", 7000));
            // A round trip through both mappings at row 3463 returns the same row. Next, 100 + 0.6
            // tick lies 0.4 tick from row 3499 and 0.6 from row 3500, so it lands on 3499.
            Assert.Equal(3500 - 37, Call(grid, "GetRowFromPrice", Call(grid, "GetPriceFromRow", 3500 - 37)));
            // Prices between ticks snap to the nearest row.
            Assert.Equal(3499, Call(grid, "GetRowFromPrice", 100.0 + tick * 0.6));
            // The price column shows the host's formatting, bond formatting for binary ticks.
            Assert.Equal(tick == 0.25 ? "100.25" : "b100.015625", Cell(grid, 100.0 + tick, 1));
            ladder.Dispose();
        }
    }

    [Fact]
    public void SchemesSurviveDeepCloneAndTheSettingsFile()
    {
        var data = new JTGridData();
        data.AlertDictionary[100.25] = "breakout";
        data.ShortcutDictionary["F5"] = "Buy";
        data.S2pAlwaysOn = true;
        // The clone must get its own AlertDictionary while keeping its entries and flags.
        JTGridData clone = data.DeepClone();
        Assert.NotSame(data.AlertDictionary, clone.AlertDictionary);
        Assert.True(clone.S2pAlwaysOn);
        Assert.Equal("breakout", clone.AlertDictionary[100.25]);

        var schemes = new SerializableDictionary<string, JTGridData> { { "Default", clone } };
        // Round-trips the scheme dictionary, keyed by scheme name, through XML; the nested alert
        // and shortcut dictionaries must come back intact.
        var serializer = new XmlSerializer(typeof(SerializableDictionary<string, JTGridData>));
        var text = new StringWriter();
        serializer.Serialize(text, schemes);
        var read = (SerializableDictionary<string, JTGridData>)serializer.Deserialize(new StringReader(text.ToString()));
        Assert.Equal("breakout", read["Default"].AlertDictionary[100.25]);
        Assert.Equal("Buy", read["Default"].ShortcutDictionary["F5"]);
    }

    [Fact]
    public void TradesAndDepthLandInTheirCellsOnceLicensed()
    {
        var host = new Host();
        var ladder = Open(host);
        var grid = (JTGrid)Get(ladder, "jtGrid");
        // The accessor stand-in's type names: 57658 ask, 57668 bid, 57678 last.
        ladder.OnLevelOne(StringTable.Get(57658), DateTime.Now, 100.5, 10);
        ladder.OnLevelOne(StringTable.Get(57678), DateTime.Now, 100.5, 3);
        Assert.Equal("", Cell(grid, 100.5, 7));

        // Once licensed, the same events fill the ladder: the 7 lands in columns 7 and 10 at
        // 100.5, and the 4 lands in columns 6 and 3 at 100.25.
        License(ladder);
        ladder.OnLevelOne(StringTable.Get(57658), DateTime.Now, 100.5, 10);
        ladder.OnLevelOne(StringTable.Get(57668), DateTime.Now, 100.25, 12);
        ladder.OnLevelOne(StringTable.Get(57678), DateTime.Now, 100.5, 7);
        ladder.OnLevelOne(StringTable.Get(57678), DateTime.Now, 100.25, 4);
        Assert.Equal("7", Cell(grid, 100.5, 7));
        Assert.Equal("7", Cell(grid, 100.5, 10));
        Assert.Equal("4", Cell(grid, 100.25, 6));
        Assert.Equal("4", Cell(grid, 100.25, 3));

        host.Asks = new List<JTDepthRow> { new JTDepthRow(100.5, 30), new JTDepthRow(100.75, 40) };
        host.Bids = new List<JTDepthRow> { new JTDepthRow(100.25, 31), new JTDepthRow(100.0, 41) };
        // Invoked as an event handler with no sender; afterwards ask column 8 and bid column 5
        // show the host's sizes.
        Call(ladder, "StartChartInUse", null, EventArgs.Empty);
        Assert.Equal("40", Cell(grid, 100.75, 8));
        Assert.Equal("41", Cell(grid, 100.0, 5));

        // With depth history on, an ask that moved up empties the rows below it.
        host.Asks = new List<JTDepthRow> { new JTDepthRow(100.75, 20), new JTDepthRow(101.0, 25) };
        host.Bids = new List<JTDepthRow>();
        // 100.5 is gone from the new ask list, so its cell clears while 100.75 takes the new 20.
        Call(ladder, "StartChartInUse", null, EventArgs.Empty);
        Assert.Equal("", Cell(grid, 100.5, 8));
        Assert.Equal("20", Cell(grid, 100.75, 8));
        ladder.Dispose();
    }

    // A click in a cell of the grid, as the user makes it.
    internal static void Click(JTGrid grid, double price, int column)
    {
        int row = (int)Call(grid, "GetRowFromPrice", price);
        var cell = ((JTCell[,])Get(grid, "cells"))[row, grid.Data.ColumnPositions[column] - 1].Coordinates;
        // Aims at the centre of the cell, with Y shifted by the grid's scrollOffset, and passes a
        // left press to HandleMouseDown.
        var click = new MouseEventArgs(MouseButtons.Left, 1,
            cell.X + cell.Width / 2, cell.Y + (int)Get(grid, "scrollOffset") + cell.Height / 2, 0);
        Call(grid, "HandleMouseDown", grid, click);
    }

    [Fact]
    public void AClickInABidDepthCellSendsABuyOrderAtItsPrice()
    {
        var host = new Host();
        var ladder = Open(host);
        var grid = (JTGrid)Get(ladder, "jtGrid");
        License(ladder);
        // Before a level-one bid, a sell at the depth's inside bid is a limit.
        ladder.OnLevelOne(StringTable.Get(57658), DateTime.Now, 100.5, 10);
        ladder.SetInsideAsk(100.5);
        ladder.SetInsideBid(100.25);
        // Column 8 at the inside bid sends a limit at 100.25 recorded as False.
        Click(grid, 100.25, 8);
        Assert.Equal("False Limit limit 100.25 stop 0", host.Order);

        ladder.OnLevelOne(StringTable.Get(57668), DateTime.Now, 100.25, 12);
        // Trading lost with the market data comes back armed with it.
        grid.JTTradeSwitch(false);
        // After trading is switched off and on again, a click must still send an order.
        grid.JTTradeSwitch(true);
        Click(grid, 100.0, 5);
        // Below the ask the default order type is a limit, sent in the limit price.
        Assert.Equal("True Limit limit 100 stop 0", host.Order);
        ladder.Dispose();
    }

    static T Captioned<T>(Form window, string caption) where T : Control
    {
        // Single throws unless exactly one control of type T carries the caption.
        return window.Controls.OfType<T>().Single(c => c.Text == caption);
    }

    [Fact]
    public void TheTradingWindowSendsWhatItsCaptionsSay()
    {
        var host = new Host();
        var ladder = Open(host);
        var grid = (JTGrid)Get(ladder, "jtGrid");
        License(ladder);
        ladder.OnLevelOne(StringTable.Get(57668), DateTime.Now, 100.25, 12);
        ladder.OnLevelOne(StringTable.Get(57658), DateTime.Now, 100.5, 10);
        JTTradingInterface window = grid.JTTradingInterface;
        // Each button sends one order; BUY MKT, LIFT and JOIN BID record True, and the other three
        // record False.
        foreach (string caption in new[] { "BUY MKT", "SELL MKT", "LIFT", "HIT", "JOIN BID", "JOIN ASK" })
        {
            Call(Captioned<Button>(window, caption), "OnClick", EventArgs.Empty);
            Assert.StartsWith(caption == "BUY MKT" || caption == "LIFT" || caption == "JOIN BID" ? "True" : "False", host.Order);
        }
        // Above the ask a buy goes out as the order type picked.
        Captioned<RadioButton>(window, "LMT").Checked = true;
        // 100.75 is above the 100.5 ask, so with LMT checked the buy is a limit at 100.75.
        Click(grid, 100.75, 5);
        Assert.Equal("True Limit limit 100.75 stop 0", host.Order);

        // OCO turned off after one leg and on again starts a new pair: the next order is a first leg.
        Call(window, "OcoButton");
        Click(grid, 100.0, 5);
        // Off, then on again; the following order counts as the first leg of a new pair, so
        // ocoActive stays true.
        Call(window, "OcoButton");
        Call(window, "OcoButton");
        Click(grid, 99.75, 5);
        Assert.True((bool)Get(window, "ocoActive"));
        ladder.Dispose();
    }
}
