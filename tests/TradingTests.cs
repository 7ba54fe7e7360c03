using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using RalraVia.QualaVia;
using Xunit;
using static QualaViaTests;

// Order entry on the ladder of JT_v5_DepthSales, through the indicator to the NinjaTrader stand-in's account.
public class TradingTests : IDisposable
{
    // The indicator shows accounts whose names carry its tag.
    readonly Account account = new Account { Name = "Sim ACCOUNT_NAME_TAG_A" };
    readonly JT_v5_DepthSales indicator = new JT_v5_DepthSales();
    readonly JTDepthAndSales ladder;
    readonly JTGrid grid;

    // The host's message loop: what the account posts waits there until the test runs it.
    class MessageLoop : SynchronizationContext
    {
        readonly Queue<Action> posted = new Queue<Action>();
        public override void Post(SendOrPostCallback callback, object state) { posted.Enqueue(() => callback(state)); }
        public void Run() { while (posted.Count > 0) posted.Dequeue()(); }
    }

    // Runs an action in the loop, then what it posted.
    static void InTheLoop(Action action)
    {
        SynchronizationContext previous = SynchronizationContext.Current;
        var loop = new MessageLoop();
        SynchronizationContext.SetSynchronizationContext(loop);
        try { action(); loop.Run(); }
        finally { SynchronizationContext.SetSynchronizationContext(previous); }
    }

    public TradingTests()
    {
        Account.Accounts.Add(account);
        // Direct routing to the account is a licensed feature: the state that licence sets.
        indicator.NTDirect = true;
        ladder = IndicatorTests.StartLadder(indicator, "priceStrip");
        grid = (JTGrid)Get(ladder, "jtGrid");
        // Bid and ask, as the hidden level-one type ids the ladder compares with.
        indicator.RaiseMarketData(new MarketDataEventArgs { MarketDataType = (MarketDataType)57668, Time = DateTime.Now, Price = 4500.25, Volume = 5 });
        indicator.RaiseMarketData(new MarketDataEventArgs { MarketDataType = (MarketDataType)57658, Time = DateTime.Now, Price = 4500.5, Volume = 5 });
    }

    public void Dispose()
    {
        indicator.SetState(State.Terminated);
        ladder.Dispose();
        Account.Accounts.Remove(account);
    }

    // The account's events come through the message loop, after the call that caused them.
    void Click(string handler, double price, int column, MouseButtons button = MouseButtons.Left)
    {
        int row = (int)Call(grid, "GetRowFromPrice", price);
        var cell = ((JTCell[,])Get(grid, "cells"))[row, grid.Data.ColumnPositions[column] - 1].Coordinates;
        InTheLoop(() => Call(grid, handler, grid, new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + (int)Get(grid, "scrollOffset") + cell.Height / 2, 0)));
    }

    // The ladder compares the indicator's order types and states with hidden ids: the ids a decoded build's text matches.
    void ShowAsWorkingLimits()
    {
        foreach (OrderList entry in ladder.OrderList)
        {
            entry.OrderType = StringTable.Get(56542);
            entry.OrderState = StringTable.Get(54440);
        }
    }

    static string Describe(Order order)
    {
        return order.OrderAction + " " + order.OrderType + " " + order.Quantity + " limit " + order.LimitPrice + " stop " + order.StopPrice + " " + order.OrderState;
    }

    [Fact]
    public void ALadderClickPlacesALimitOrderThatMovesAndCancelsAtItsPrice()
    {
        // A click in the bid column below the ask buys at a limit.
        Click("HandleMouseDown", 4500.0, 5);
        Order order = account.Orders.Single();
        Assert.Equal("Buy Limit 10 limit 4500 stop 0 Working", Describe(order));

        ShowAsWorkingLimits();
        // A click on the order's price picks it up, a second click puts it down.
        Click("HandleMouseClick", 4500.0, 1);
        Click("HandleMouseClick", 4499.75, 1);
        Assert.Equal("Buy Limit 10 limit 4499.75 stop 0 Working", Describe(order));

        // A right click in the order column cancels the orders at that price.
        Click("HandleMouseClick", 4499.75, 2, MouseButtons.Right);
        Assert.Equal(OrderState.Cancelled, order.OrderState);
        Assert.Empty(grid.OrderStructure);
        // A cancel of an order that the ladder does not show leaves its order sync running.
        ladder.CancelOrder("unknown", false);
        Assert.True(grid.OrderRefresh);

        // Above the ask a buy is a stop, sent in its stop price.
        Click("HandleMouseDown", 4501.0, 5);
        Assert.Equal("Buy StopMarket 10 limit 0 stop 4501 Working", Describe(account.Orders.Last()));
    }

    [Fact]
    public void AFillShowsThePositionAndFlattenClosesIt()
    {
        var position = new Position { Instrument = indicator.Instrument };
        account.RaisePositionUpdate(new PositionEventArgs { Position = position, MarketPosition = MarketPosition.Long, Quantity = 2, AveragePrice = 4500.25, Operation = Operation.Add });
        Assert.Equal("True 2 4500.25", grid.PositionDirection + " " + grid.PositionVolume + " " + grid.PositionPrice);
        Assert.Equal("+2", ((TextBox)Get(grid.JTTradingInterface, "textBoxPosition")).Text);

        InTheLoop(() => Call(grid.JTTradingInterface, "FlattenButton"));
        Order exit = account.Orders.Single();
        Assert.Equal("Sell 2", exit.OrderAction + " " + exit.Quantity);

        // The host fills it.
        account.RaiseOrderUpdate(new OrderEventArgs { Order = exit, OrderState = OrderState.Filled, Quantity = 2, Filled = 2, AverageFillPrice = 4500.25 });
        account.RaisePositionUpdate(new PositionEventArgs { Position = position, MarketPosition = MarketPosition.Long, Operation = Operation.Remove });
        Assert.False((bool)Get(ladder, "hasPosition"));
        Assert.Equal("0", ((TextBox)Get(grid.JTTradingInterface, "textBoxPosition")).Text);
    }

    [Fact]
    public void CancelAllCancelsEveryWorkingOrder()
    {
        foreach (double price in new[] { 4500.0, 4499.75, 4499.5 })
            Click("HandleMouseDown", price, 5);
        ShowAsWorkingLimits();
        InTheLoop(() => Call(grid.JTTradingInterface, "CancelAllButton"));
        Assert.Equal("Cancelled Cancelled Cancelled", string.Join(" ", account.Orders.Select(o => o.OrderState)));
    }

    [Fact]
    public void TheQuantityEditorChangesTheQuantityAtItsPrice()
    {
        Click("HandleMouseDown", 4500.0, 5);
        ShowAsWorkingLimits();
        // A left click in the order column opens the editor on the orders at that price; up adds a step, then add.
        Click("HandleMouseClick", 4500.0, 2);
        object editor = Get(grid, "displayOptions");
        // An emptied box is left as it is by the step buttons.
        var box = (TextBox)Get(editor, "quantityTextBox");
        string typed = box.Text;
        box.Text = "";
        Call(editor, "UpButton_Click", editor, EventArgs.Empty);
        Call(editor, "DownButton_Click", editor, EventArgs.Empty);
        Assert.Equal("", box.Text);
        box.Text = typed;
        Call(editor, "UpButton_Click", editor, EventArgs.Empty);
        InTheLoop(() => Call(editor, "AddButton_Click", editor, EventArgs.Empty));
        Assert.Null(Get(grid, "displayOptions"));
        Assert.Equal(10 + grid.Data.OrderQtyStep, account.Orders.Where(o => o.OrderState == OrderState.Working).Sum(o => o.Quantity));
    }
}
