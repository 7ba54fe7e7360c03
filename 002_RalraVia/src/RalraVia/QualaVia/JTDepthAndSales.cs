/*
 * Connects a host trading platform to a JTGrid ladder window for one instrument. The host pushes
 * level one quotes and trades into OnLevelOne, and order and position events into the order list
 * and position methods. A Windows Forms timer drives StartChartInUse. Its first tick checks the
 * licence. Once SetUpGrid has built the grid, each tick flushes batched trade volume, pulls depth,
 * moves the displayed price and periodically reconciles orders and positions. The order-editing
 * methods search the local orderList and send changes through the trading interface, guarded by
 * OrderConflict. Most remaining public methods forward straight to the grid, so SetUpGrid must
 * have succeeded first.
 */
namespace RalraVia.QualaVia
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AssemblyBridge;

    /// <summary>
    /// DepthAndSales is the main class for building and controlling the entrypoint for interacting with the trading software
    /// </summary>
    public class JTDepthAndSales : IDisposable
    {
        /// <summary>
        /// The ladder window. It is null until SetUpGrid builds it and again after Dispose, which
        /// is why the timer path tests it before most grid calls.
        /// </summary>
        private JTGrid jtGrid;
        /// <summary>
        /// Read only in the timer's price step. When newHighPrice exceeds highPrice and the
        /// displayed price is below it, the grid is first moved to newHighPrice and highPrice is
        /// raised to match. The low pair works the same way downwards.
        /// </summary>
        private double highPrice;
        private double newHighPrice;
        private double lowPrice;
        private double newLowPrice;
        /// <summary>
        /// Index into orderList of the last order matched by ChangeOrdersAtPrice. The add path
        /// reuses that order's side, type, prices, time in force and token.
        /// </summary>
        private int lastMatchIndex;
        private string reservedText;
        /// <summary>
        /// Both are set from the grid's MarketDepth in SetUpGrid. depthRows is one more than the
        /// depth and depthLastIndex one less, e.g. a depth of 10 gives 11 and 9.
        /// </summary>
        private int depthLastIndex;
        private int depthRows;
        /// <summary>
        /// Set on the first ready timer tick so the volume profile is requested once. It is reset
        /// to false if that request throws, so the next tick retries.
        /// </summary>
        private bool volumeProfileLoaded;
        /// <summary>
        /// Both become true together only at the end of a successful SetUpGrid. gridOpen blocks a
        /// second build; gridReady gates quote handling, trade handling and the timer's per-tick
        /// work.
        /// </summary>
        private bool gridOpen;
        private bool gridReady;
        /// <summary>
        /// Tick size from the data interface. The decimal copy keeps the tick-count arithmetic in
        /// PlaceS2P in decimal rather than binary floating point.
        /// </summary>
        private double tickSize;
        private decimal tickSizeDecimal;
        /// <summary>
        /// Trades applied to the grid at once since the last timer tick. Once it passes the grid's
        /// UpdateIntervalPrints, further trades at the inside are batched into the pending fields
        /// instead. Bid and ask trades share this single counter.
        /// </summary>
        private int printsThisInterval;
        /// <summary>
        /// Format string built by BuildPriceFormat from decimalPlaces and the starting price.
        /// </summary>
        private string priceFormat;
        /// <summary>
        /// pendingPrice is the last traded price waiting to be shown; displayedPrice is the price
        /// the grid was last moved to by the timer. The timer only moves the grid when they differ.
        /// </summary>
        private double pendingPrice;
        private double displayedPrice;
        /// <summary>
        /// Scratch values for merging stock depth rows by price in the timer. depthIndex is the
        /// position in the list being built and starts at -1 before each merge.
        /// </summary>
        private double depthPrice;
        /// <summary>
        /// Best ask and bid as last changed by level one quotes, or by outlier trades when
        /// PrintOutliners is on. Trades are classified against these two values, and the limit
        /// orders in ExecuteImmediateTrade are priced from them. Both start at zero.
        /// </summary>
        private double insideAsk;
        private double insideBid;
        private int depthIndex;
        /// <summary>
        /// Counts outlier trades beyond the inside since the last tick; the timer resets both to
        /// zero on each ready tick.
        /// </summary>
        private int newAskCount;
        private int newBidCount;
        /// <summary>
        /// Set by each trade once the grid is ready and cleared by the timer after its price step.
        /// As a result, many trades in one interval lead to a single price decision.
        /// </summary>
        private bool priceChanged;
        /// <summary>
        /// Loop index kept as a field and shared by ChangeOrder and ChangeOrdersAtPrice; each of
        /// them starts it at zero before looping.
        /// </summary>
        private int orderIndex;
        /// <summary>
        /// decimalPlaces is chosen in SetUpGrid from the tick size. priceWidth starts at zero,
        /// which makes BuildPriceFormat size the width from the price itself.
        /// </summary>
        private int decimalPlaces;
        private int priceWidth;
        /// <summary>
        /// Latest values returned by the grid's ask and bid trade updates, stored per side.
        /// </summary>
        private long bidTradeResult;
        private long askTradeResult;
        /// <summary>
        /// Started in the constructor. Its elapsed milliseconds time the one-second visuals step,
        /// the three-second order and position refresh, and the three-second flatten retry window.
        /// </summary>
        private Stopwatch stopwatch;
        /// <summary>
        /// A Windows Forms timer, so StartChartInUse runs on the UI thread between other window
        /// messages. It runs at the default interval until ChangeCatchUpTimerInterval sets another.
        /// </summary>
        private Timer catchUpTimer;        //manages the catch-up routine

        /// <summary>
        /// Depth lists handed to the grid. For stocks, the ladder lists hold the raw rows from the
        /// data interface, and these are merged by price into the depth lists. Other instruments
        /// receive the depth lists ready-made.
        /// </summary>
        private List<JTDepthRow> askDepth;
        private List<JTDepthRow> bidDepth;
        private List<LadderRow> askLadder;
        private List<LadderRow> bidLadder;

        /// <summary>
        /// Trade volume held back once the per-interval print limit is passed. Volume adds up
        /// across trades, but the price is overwritten each time, so a flush books the whole batch
        /// at the latest price seen on that side.
        /// </summary>
        private double pendingAskPrice;
        private long pendingAskVolume;
        private double pendingBidPrice;
        private long pendingBidVolume;
        /// <summary>
        /// Stopwatch readings of the last visuals calculation and the last order and position
        /// refresh; zero means the step has not run yet.
        /// </summary>
        private long lastVisualsUpdate;
        private long lastRefresh;

        /// <summary>
        /// While true, quotes, trades and all timer work after the licence step are skipped; it
        /// starts false.
        /// </summary>
        private bool catchingUp = false;
        /// <summary>
        /// Instrument name passed to the grid constructor.
        /// </summary>
        private string instrumentName;
        private IIJTWindowControl windowControl;
        private IJTDataInterface dataInterface;
        private IJTAccountInterface accountInterface;
        private IJTTradingInterface tradingInterface;
        private IJTPersistence persistence;
        private IJTPlatformData platformData;

        //Debugger
        private IJTDebugger JTDebugger;

        /// <summary>
        /// Raw last trade price, recorded even before the grid is ready. RestoreLastTrade snaps it
        /// to the tick before passing it on.
        /// </summary>
        double lastTradePrice = 0;  //last trade price
        /// <summary>
        /// Volume and side of the last trade. True marks a trade at the bid or below it, false one
        /// at the ask or above it, apart from the locked-market case in OnLevelOne.
        /// </summary>
        public long LastTradeVolume;
        public bool LastTradeDirection;

        /// <summary>
        /// Set by the constructor so the first timer tick checks the licence. It is cleared before
        /// the check runs, so the check happens once.
        /// </summary>
        bool licenseCheckPending = false;
        private List<string> textList = null;
        private List<string> extraTextList = null;

        /// <summary>
        /// Local copy of the account's working orders. It is filled by AddOrderList and kept
        /// current by UpdateOrderList and RemoveOrderList. Every order-editing method here searches
        /// this list, not the account.
        /// </summary>
        private List<OrderList> orderList;

        /// <summary>
        /// Last strategy name passed to ExecuteImmediateTrade.
        /// </summary>
        string atmStrategy;
        /// <summary>
        /// Position mirror kept by NewPosition, ChangePosition and RemovePosition.
        /// ChangeOrdersToPrice and the flatten path of ExecuteImmediateTrade read it.
        /// </summary>
        bool hasPosition;
        long positionQty;
        double positionPrice;
        bool positionLong;
        bool gridOption;

        /// <summary>
        /// State of a flatten order sent by ExecuteImmediateTrade type 6: its side, quantity, fill
        /// count and stopwatch time. While panicInProgress is true, a new type 6 request is
        /// honoured only after three seconds. RemovePosition with check set clears the flag.
        /// </summary>
        public bool NTDirect = false;
        public bool ATMLicense = false;
        public bool panicInProgress = false;
        public long panicQty = 0;
        public long panicFill = 0;
        public bool panicLong = false;
        public double panicPrice = 0.0;
        public long panicTime = 0;

        /// <summary>
        /// Settings name passed on to the grid, and host name, which Initialize compares to choose
        /// the licence host type.
        /// </summary>
        string settingsName;
        string hostName;
        /// <summary>
        /// Records whether the most recent changed quote was on the bid. It breaks ties when bid
        /// and ask are equal at a trade.
        /// </summary>
        bool lastQuoteWasBid;
        /// <summary>
        /// Last position fetched from the account by ComparePositions.
        /// </summary>
        JTPositionDetails positionDetails;
        /// <summary>
        /// Becomes true only after a successful licence check. Until then, OnLevelOne and all timer
        /// work after the licence step do nothing.
        /// </summary>
        bool licensed = false;

        /// <summary>
        /// Created by Initialize on the first timer tick.
        /// </summary>
        private LicenseClient licenseClient = null;

        /// <summary>
        /// Windows API call that writes text to an attached debugger; used here for licence
        /// messages.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void OutputDebugString(string lpOutputString);

        /// <summary>
        /// Keeps the host's interfaces and starts the catch-up timer; the grid is built later by
        /// SetUpGrid, and the first timer tick checks the licence.
        /// </summary>
        public JTDepthAndSales(string instrument, IIJTWindowControl window, IJTDataInterface data, IJTAccountInterface account,
            IJTTradingInterface trading, IJTPersistence persist, IJTPlatformData platform, string settings, string host,
            bool option, IJTDebugger debugger)
        {
            instrumentName = instrument;
            windowControl = window;
            dataInterface = data;
            accountInterface = account;
            tradingInterface = trading;
            persistence = persist;
            platformData = platform;
            settingsName = settings;
            hostName = host;
            gridOption = option;
            JTDebugger = debugger;

            // The stopwatch starts now, so every interval measured from it counts from
            // construction.
            orderList = new List<OrderList>();
            stopwatch = new Stopwatch();
            stopwatch.Start();
            // The grid sets the timer's interval while it is built, so the timer exists first.
            catchUpTimer = new Timer();
            catchUpTimer.Tick += StartChartInUse;
            catchUpTimer.Start();
            // Makes the first tick run the licence check before any other timer work.
            licenseCheckPending = true;
        }

        /// <summary>
        /// Destructor or class
        /// </summary>
        ~JTDepthAndSales()
        {
            
        }

        /// <summary>
        /// Handles level one quotes and trades
        /// </summary>
        /// <param name="l1Type"></param>
        /// <param name="l1Time"></param>
        /// <param name="l1Price"></param>
        /// <param name="l1Volume"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLevelOne(string l1Type, DateTime l1Time, double l1Price, int l1Volume)
        {
            // Exceptions raised while handling the event are caught here, so the host's feed call
            // returns normally and the event is lost.
            try
            {
                // Events are dropped entirely while catching up or before the licence check
                // succeeds. Nothing is queued for later.
                if (!catchingUp && licensed)
                {
                    // Branch for the quote type that moves insideAsk. It needs gridReady, and a
                    // quote repeating the current ask does nothing.
                    if (l1Type == StringTable.uEfjyDnp8I(57658) && gridReady)
                    {
                        if (l1Price != insideAsk)
                        {
                            lastQuoteWasBid = false;
                            insideAsk = l1Price;
                            // A changed ask first flushes trade volume batched at the ask, so that
                            // batch is booked before the clear step at the new level.
                            if (pendingAskVolume > 0 && pendingAskPrice > 0)
                            {
                                askTradeResult = UpdateAskCurrentTrades(pendingAskPrice, pendingAskVolume);
                                pendingAskVolume = 0;
                            }

                            try
                            {
                                // Passes false, used for the ask side throughout this method, with
                                // the new price to the grid's clear step. A failure there is
                                // caught on its own, so insideAsk stays updated.
                                CurrentTradeClearProcess(false, l1Price);
                            }
                            catch (Exception e)
                            {
                                string error = e.ToString();
                            }
                        }
                    }
                    else if (l1Type == StringTable.uEfjyDnp8I(57668) && gridReady)
                    {
                        // Mirror of the ask branch for the quote type that moves insideBid.
                        // lastQuoteWasBid records that the latest changed quote was on the bid.
                        if (l1Price != insideBid)
                        {
                            lastQuoteWasBid = true;
                            insideBid = l1Price;
                            if (pendingBidVolume > 0 && pendingBidPrice > 0)
                            {
                                bidTradeResult = UpdateBidCurrentTrades(pendingBidPrice, pendingBidVolume);
                                pendingBidVolume = 0;
                            }

                            try
                            {
                                CurrentTradeClearProcess(true, l1Price);
                            }
                            catch (Exception e)
                            {
                                string error = e.ToString();
                            }
                        }
                    }
                    else if (l1Type == StringTable.uEfjyDnp8I(57678))
                    {
                        lastTradePrice = l1Price;
                        LastTradeVolume = l1Volume;
                        // Grid row of the traded price. It indexes the queue estimates:
                        // epiqVolume[row, 0] for the ask side and epiqVolume[row, 1] for the bid
                        // side.
                        int row = jtGrid.GetRowFromPrice(l1Price);
                        if (gridReady)
                        {
                            priceChanged = true;
                            pendingPrice = l1Price;
                            // A trade at the bid counts as a bid-side trade and is booked into the
                            // bid trade totals.
                            if (l1Price == insideBid)
                            {
                                LastTradeDirection = true;

                                // With bid and ask locked at one price, the side comes from
                                // whichever quote changed last. A last change on the bid gives
                                // direction false, a last change on the ask gives true. The volume
                                // is still booked to the bid side.
                                if (l1Price == insideBid && l1Price == insideAsk)
                                {
                                    if (lastQuoteWasBid)
                                    {
                                        LastTradeDirection = false;
                                    }
                                    else
                                    {
                                        LastTradeDirection = true;
                                    }
                                }
                                // The test is <= and the counter starts at zero, so up to
                                // UpdateIntervalPrints plus one trades go to the grid per
                                // interval. For example, with a limit of 5 the first six trades
                                // are applied and the seventh onward waits in the pending bid
                                // fields.
                                if (printsThisInterval <= jtGrid.Data.UpdateIntervalPrints)
                                {
                                    bidTradeResult = UpdateBidCurrentTrades(l1Price, l1Volume);
                                    printsThisInterval++;
                                }
                                else
                                {
                                    pendingBidPrice = l1Price;
                                    pendingBidVolume += l1Volume;
                                }
                                // Running bid total grows by every trade at the bid, whether
                                // applied now or batched.
                                jtGrid.TotalTradesAtBid += l1Volume;
                                // With queue positions on, a bid trade at a row with a non-zero
                                // estimate lowers that estimate by the traded volume, but not
                                // below 1. For example, 30 ahead and 50 traded leaves 1. A zero
                                // estimate is left alone and is never produced here.
                                if (jtGrid.Data.QueuePosition && (jtGrid.epiqVolume[row, 1] != 0))
                                {
                                    jtGrid.epiqVolume[row, 1] = jtGrid.epiqVolume[row, 1] - l1Volume;
                                    if (jtGrid.epiqVolume[row, 1] < 1)
                                    {
                                        jtGrid.epiqVolume[row, 1] = 1;
                                    }
                                }
                            }
                            else if (l1Price == insideAsk)
                            {
                                LastTradeDirection = false;

                                if (l1Price == insideBid && l1Price == insideAsk)
                                {
                                    if (lastQuoteWasBid)
                                    {
                                        LastTradeDirection = false;
                                    }
                                    else
                                    {
                                        LastTradeDirection = true;
                                    }
                                }
                                if (printsThisInterval <= jtGrid.Data.UpdateIntervalPrints)
                                {
                                    askTradeResult = UpdateAskCurrentTrades(l1Price, l1Volume);
                                    printsThisInterval++;
                                }
                                else
                                {
                                    pendingAskPrice = l1Price;
                                    pendingAskVolume += l1Volume;
                                }

                                jtGrid.TotalTradesAtAsk += l1Volume;
                                if (jtGrid.Data.QueuePosition && (jtGrid.epiqVolume[row, 0] != 0))
                                {
                                    jtGrid.epiqVolume[row, 0] = jtGrid.epiqVolume[row, 0] - l1Volume;
                                    if (jtGrid.epiqVolume[row, 0] < 1)
                                    {
                                        jtGrid.epiqVolume[row, 0] = 1;
                                    }
                                }
                            }
                            else if (l1Price < insideBid)
                            {
                                LastTradeDirection = true;
                                if (jtGrid.Data.PrintOutliners)
                                {
                                    insideBid = l1Price;
                                    // Batched bid volume is flushed first, so it is booked at its
                                    // own price before the clear step at the lower bid.
                                    if (pendingBidVolume > 0 && pendingBidPrice > 0)
                                    {
                                        bidTradeResult = UpdateBidCurrentTrades(pendingBidPrice, pendingBidVolume);
                                        pendingBidVolume = 0;
                                    }
                                    CurrentTradeClearProcess(true, l1Price);
                                    bidTradeResult = UpdateBidCurrentTrades(l1Price, l1Volume);
                                    printsThisInterval++;
                                    newBidCount++;
                                    ChangePrice(l1Price);
                                    jtGrid.TotalTradesAtBid += l1Volume;
                                    if (jtGrid.Data.QueuePosition && (jtGrid.epiqVolume[row, 1] != 0))
                                    {
                                        jtGrid.epiqVolume[row, 1] = jtGrid.epiqVolume[row, 1] - l1Volume;
                                        if (jtGrid.epiqVolume[row, 1] < 1)
                                        {
                                            jtGrid.epiqVolume[row, 1] = 1;
                                        }
                                    }
                                }
                            }
                            else if (l1Price > insideAsk)
                            {
                                LastTradeDirection = false;
                                if (jtGrid.Data.PrintOutliners)
                                {
                                    insideAsk = l1Price;
                                    if (pendingAskVolume > 0 && pendingAskPrice > 0)
                                    {
                                        askTradeResult = UpdateAskCurrentTrades(pendingAskPrice, pendingAskVolume);
                                        pendingAskVolume = 0;
                                    }
                                    CurrentTradeClearProcess(false, l1Price);//clear
                                    askTradeResult = UpdateAskCurrentTrades(l1Price, l1Volume);
                                    printsThisInterval++;
                                    newAskCount++;
                                    ChangePrice(l1Price);
                                    jtGrid.TotalTradesAtAsk += l1Volume;
                                    if (jtGrid.Data.QueuePosition && (jtGrid.epiqVolume[row, 0] != 0))
                                    {
                                        jtGrid.epiqVolume[row, 0] = jtGrid.epiqVolume[row, 0] - l1Volume;
                                        if (jtGrid.epiqVolume[row, 0] < 1)
                                        {
                                            jtGrid.epiqVolume[row, 0] = 1;
                                        }
                                    }
                                }
                            }//End of else inside
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string errorMessage = e.ToString();
            }

        }

        /// <summary>
        /// This is the update routine called by the timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartChartInUse(object sender, EventArgs args)
        {
            // Filled by the licence client with a message when a check fails.
            string licenseMessage;

            try
            {
                // The licence check runs on the first tick only. On failure the tick returns and
                // licensed stays false; the flag is already cleared, so no later tick checks again
                // and all quotes and timer work stay off.
                if (licenseCheckPending)
                {
                    licenseCheckPending = false;
                    //Initialize the class if this has not been done already
                    if (licenseClient == null)
                        Initialize();

                    //Check the licence
                    if (!licenseClient.TryCheck(out licenseMessage))
                    {
                        // A failure with an empty message returns without output. Otherwise the
                        // message goes to the debug output, and a dialog shows it unless it equals
                        // one of the two table strings compared below.
                        if (!string.IsNullOrEmpty(licenseMessage))
                        {
                            OutputDebugString(string.Format(StringTable.uEfjyDnp8I(57690), licenseMessage));
                            if (licenseMessage != StringTable.uEfjyDnp8I(57764) && licenseMessage != StringTable.uEfjyDnp8I(57854))
                                MessageBox.Show(string.Format(StringTable.uEfjyDnp8I(57690), licenseMessage));
                            licensed = false;
                        }
                        return;
                    }
                    // Success makes this same tick go on into the regular work.
                    licensed = true;
                    //we're good, continue
                }

                // The regular work needs a licence, no catch-up in progress and a ready grid.
                if (!catchingUp && licensed)
                {
                    if (gridReady)
                    {
                        // Starts a new print-limit interval, so OnLevelOne may again apply trades
                        // to the grid immediately.
                        printsThisInterval = 0;
                        if (newAskCount > 0 || newBidCount > 0)
                        {
                            newAskCount = 0;
                            newBidCount = 0;
                        }

                        // Flushes volume batched by OnLevelOne straight to the grid at the last
                        // batched price for each side. A pending price of zero keeps the volume
                        // waiting.
                        if (pendingAskVolume > 0 && pendingAskPrice > 0)
                        {
                            if (jtGrid != null)
                            {
                                askTradeResult = jtGrid.UpdateAskCurrentTrades(pendingAskPrice, pendingAskVolume);
                                pendingAskVolume = 0;
                            }
                        }
                        if (pendingBidVolume > 0 && pendingBidPrice > 0)
                        {
                            if (jtGrid != null)
                            {
                                bidTradeResult = jtGrid.UpdateBidCurrentTrades(pendingBidPrice, pendingBidVolume);
                                pendingBidVolume = 0;
                            }
                        }

                        if (stopwatch != null)
                        {

                            // Visuals and queue positions are recalculated on the first ready tick
                            // and then at most about once a second. For example, a last run at
                            // 5000 ms means the next run is on the first tick after 6000 ms.
                            if (lastVisualsUpdate == 0 || (lastVisualsUpdate + 1000) < stopwatch.ElapsedMilliseconds)
                            {
                                if (jtGrid != null)
                                {
                                    jtGrid.CalculateVolumeVisuals();
                                    jtGrid.CalculateQueuePositions();
                                }
                                lastVisualsUpdate = stopwatch.ElapsedMilliseconds;
                            }


                            // Order and position reconciliation follows the same pattern every
                            // three seconds. With lastRefresh starting at zero, it first runs once
                            // the stopwatch passes 3000 ms.
                            if ((lastRefresh + 3000) < stopwatch.ElapsedMilliseconds)
                            {
                                if (jtGrid != null)
                                {
                                    OrderRefresh();
                                    PositionRefresh();
                                }
                                lastRefresh = stopwatch.ElapsedMilliseconds;
                            }

                        }

                        // Order book histograms are recalculated on every ready tick.
                        if(jtGrid != null)
                        jtGrid.CalculateOrderBookHistograms(true);

                        // The volume profile is requested once. The chart is blocked around the
                        // request, and the position is set again with true after the profile
                        // arrives. If anything throws, the flag is cleared so the next tick tries
                        // again.
                        if (!volumeProfileLoaded)
                        {
                            volumeProfileLoaded = true;
                            if (jtGrid != null)
                            {
                                try
                                {
                                    if (windowControl != null)
                                        windowControl.BlockChart(true);
                                    if (dataInterface != null)
                                    {
                                        dataInterface.GetVolumeProfile();
                                        accountInterface.SetCurrentPosition(true);
                                    }
                                    if (jtGrid != null && !catchingUp && licensed)
                                        jtGrid.CalculateVolumeVisuals();
                                    if (windowControl != null)
                                        windowControl.BlockChart(false);
                                }
                                catch (System.Exception e)
                                {
                                    volumeProfileLoaded = false; //can't use grid now
                                }
                            }
                        }

                        // When the data interface reports new bid depth, stock rows are merged so
                        // each price appears once with summed volume. For example, rows 10.00x100,
                        // 10.00x50 and 9.99x200 become 10.00x150 and 9.99x200. Only neighbouring
                        // rows of equal price are joined, so the ladder must arrive grouped by
                        // price.
                        if (dataInterface != null)
                        {
                            if (dataInterface.GetUpdateBidDepth())
                            {
                                if (dataInterface.GetIsStock())
                                {
                                    bidLadder = dataInterface.GetBidDepth();
                                    depthPrice = 0;
                                    depthIndex = -1;
                                    bidDepth = null;
                                    bidDepth = new List<JTDepthRow>();
                                    for (int i = 0; i < bidLadder.Count; i++)
                                    {
                                        if (bidLadder[i].Price != depthPrice)
                                        {
                                            depthIndex++;
                                            depthPrice = bidLadder[i].Price;
                                            bidDepth.Add(new JTDepthRow(bidLadder[i].Price, (long)bidLadder[i].Volume));
                                        }
                                        else
                                        {
                                            bidDepth[depthIndex].Volume += bidLadder[i].Volume;
                                        }
                                    }
                                }
                                else
                                {
                                    bidDepth = dataInterface.GetOutBidDepth();
                                }

                                if (jtGrid != null)
                                {
                                    jtGrid.UpdateBidDepth(bidDepth);
                                }

                            }
                        }
                        else
                        {
                            // A missing data interface is logged only here, once per tick, and not
                            // again for the ask side.
                            JTLogger.Log(StringTable.uEfjyDnp8I(57936));
                        }

                        // Ask-side mirror of the bid depth step, rebuilding askDepth the same way
                        // before handing it to the grid.
                        if (dataInterface != null)
                        {
                            if (dataInterface.GetUpdateAskDepth())
                            {
                                if (dataInterface.GetIsStock())
                                {
                                    askLadder = dataInterface.GetAskDepth();
                                    depthPrice = 0;
                                    depthIndex = -1;
                                    askDepth = null;
                                    askDepth = new List<JTDepthRow>();
                                    for (int i = 0; i < askLadder.Count; i++)
                                    {
                                        if (askLadder[i].Price != depthPrice)
                                        {
                                            depthIndex++;
                                            depthPrice = askLadder[i].Price;
                                            askDepth.Add(new JTDepthRow(askLadder[i].Price, (long)askLadder[i].Volume));
                                        }
                                        else
                                        {
                                            askDepth[depthIndex].Volume += askLadder[i].Volume;
                                        }
                                    }
                                }
                                else
                                {
                                    askDepth = dataInterface.GetOutAskDepth();
                                }

                                if (jtGrid != null)
                                {
                                    jtGrid.UpdateAskDepth(askDepth);
                                }

                            }
                        }

                        // Moves the grid when a trade has changed the pending price. If a new high
                        // or low beyond the stored extreme is waiting, the grid is first moved to
                        // that extreme and the extreme is stored; then the grid is moved to the
                        // latest trade price.
                        if (priceChanged)
                        {
                            if (displayedPrice != pendingPrice)
                            {
                                if (newHighPrice > highPrice)
                                {
                                    if (displayedPrice < newHighPrice)
                                    {
                                        if (jtGrid != null)
                                        {
                                            jtGrid.ChangePrice(newHighPrice);
                                        }

                                        highPrice = newHighPrice;
                                    }
                                }
                                if (newLowPrice < lowPrice)
                                {
                                    if (displayedPrice > newLowPrice)
                                    {
                                        if (jtGrid != null)
                                        {
                                            jtGrid.ChangePrice(newLowPrice);
                                        }

                                        lowPrice = newLowPrice;
                                    }
                                }

                                displayedPrice = pendingPrice;

                                if (jtGrid != null)
                                {
                                    jtGrid.ChangePrice(pendingPrice);
                                }
                            }
                            // Cleared even when the price matched, so a trade at the price already
                            // shown causes no move.
                            priceChanged = false;
                        }

                        // Account changes and disconnects are checked on every ready tick, not on
                        // the three-second cycle.
                        if (accountInterface != null)
                        accountInterface.FindAccountChanges();

                        if (accountInterface != null)
                        accountInterface.FindAccountDisconnect();


                        // Trade, level and snapshot strength figures are recalculated every ready
                        // tick. The strength meter, when present, is then redrawn.
                        if (jtGrid != null)
                        jtGrid.CalculateTradeStrength();

                        if (jtGrid != null)
                        jtGrid.CalculateLevelsStrength();

                        if (jtGrid != null)
                        jtGrid.CalculateSnapshotStrength();

                        if (jtGrid != null && jtGrid.StrengthMeter != null)
                        {
                            jtGrid.StrengthMeter.MyRefresh();
                        }

                        // Once the grid's clear timer passes two billion milliseconds, about 23
                        // days, it restarts from zero, so anything timing against it sees its
                        // elapsed value drop back.
                        if (jtGrid.clearLevelTimer.ElapsedMilliseconds > 2000000000)                           //reset clear when about to overflow as 2,000,000,000
                        {
                            jtGrid.clearLevelTimer.Reset();                           //reset to 0
                            jtGrid.clearLevelTimer.Start();                           //start again
                        }

                    }
                }
            }
            catch (NullReferenceException n)
            {
                // Null references during a tick are swallowed without logging; any other exception
                // is logged with a table prefix. Either way the timer keeps running and the next
                // tick starts fresh.
                string abc = n.ToString();
            }
            catch (System.Exception m)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(57968) + m.ToString());
            }
        }

        /// <summary>
        /// Create our objects 
        /// </summary>
        /// <param name="myPrice"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUpGrid(double myPrice)
        {
            // Logs the current gridOpen state, then builds the grid at most once. The lock on this
            // instance and the gridOpen flag stop a second build.
            JTLogger.Log(StringTable.uEfjyDnp8I(58036) + gridOpen.ToString());
            lock (this)
            {
                if (!gridOpen)
                {
                    JTLogger.Log(StringTable.uEfjyDnp8I(58064));
                    // Tick size must be read before the decimal places and the grid constructor
                    // use it.
                    tickSize = dataInterface.GetTicksize();
                    //Tick size as decimal for order price arithmetic
                    tickSizeDecimal = System.Convert.ToDecimal(tickSize);
                    dataInterface.GetIsStock();

                    // This section calculates the number of decimal places we pass to the grid;
                    // some instruments have fractional tick sizes that need a fixed value.
                    if ((tickSize == 0.015625) || (tickSize == 0.0078125))
                    {
                        // Binary-fraction ticks get fixed places: 0.015625 and 0.0078125 use 3,
                        // and 0.0625 and 0.03125 use 2.
                        decimalPlaces = 3;
                    }
                    else if ((tickSize == 0.0625) || (tickSize == 0.03125))
                    {
                        decimalPlaces = 2;
                    }
                    else
                    {
                        // Other ticks are counted, e.g. 0.25 gives 2 and 1 gives 0.
                        decimalPlaces = CountDecimalPlaces(tickSize);
                    }
                                        
                    // Builds priceFormat from the starting price and the places just chosen, so
                    // decimalPlaces must be set first.
                    BuildPriceFormat(myPrice);

                    try
                    {
                        // The grid is first built with false as its thirteenth argument. If that
                        // constructor throws, it is retried once with true; a second failure is
                        // logged and leaves jtGrid as it was.
                        jtGrid = new JTGrid(instrumentName, tickSize, myPrice, true, gridOption, tradingInterface, this, dataInterface, accountInterface, persistence, platformData, settingsName, false, JTDebugger);
                    }
                    catch (Exception e)
                    {
                        string firstError = e.ToString();

                        try
                        {
                            jtGrid = new JTGrid(instrumentName, tickSize, myPrice, true, gridOption, tradingInterface, this, dataInterface, accountInterface, persistence, platformData, settingsName, true, JTDebugger);
                        }
                        catch (Exception g)
                        {
                            string secondError = g.ToString();
                            JTLogger.Log(StringTable.uEfjyDnp8I(58088) + secondError);
                        }
                    }


                    // If the grid is null or any step below throws, the error is logged and
                    // gridOpen and gridReady stay false. A later SetUpGrid call then attempts the
                    // whole build again.
                    try
                    {
                        jtGrid.Show();      //Show Us
                        // The trading window and strength meter are activated after Show, and the
                        // trading window only if the grid's saved state asks for it.
                        if (jtGrid.Data.TradingWindowState)
                        {
                            jtGrid.JTTradingInterface.Activate();
                        }
                        if (jtGrid.StrengthMeter != null)
                        {
                            jtGrid.StrengthMeter.Activate();
                        }
                        // The OCO button on the trading window follows the account's OCO support.
                        if (!accountInterface.GetOCOSupported())
                        {
                            jtGrid.JTTradingInterface.OCOButtonState(false);
                        }
                        else
                        {
                            jtGrid.JTTradingInterface.OCOButtonState(true);
                        }

                        // Depth sizes derive from the grid's MarketDepth setting, e.g. 10 gives 11
                        // rows and a last index of 9.
                        depthRows = jtGrid.Data.MarketDepth + 1;
                        depthLastIndex = jtGrid.Data.MarketDepth - 1;

                        // Account details and the position are loaded before gridReady is set, so
                        // the timer's ready work and trade handling begin only after them.
                        accountInterface.InitializeAccountDetails();
                        accountInterface.SetCurrentPosition(false);
                        gridReady = true;
                        gridOpen = true;
                    }
                    catch (Exception e)
                    {
                        string showError = e.ToString();
                        JTLogger.Log(StringTable.uEfjyDnp8I(58116) + showError);
                    }
                }
            }
        }

        /// <summary>
        /// Change the Catch Up Timer Interval
        /// </summary>
        /// <param name="interval"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeCatchUpTimerInterval(int interval)
        {
            // Stopping, setting and restarting begins a fresh full interval. A Windows Forms timer
            // rejects intervals below 1 with an exception, which reaches the caller.
            catchUpTimer.Stop();
            catchUpTimer.Interval = interval;
            catchUpTimer.Start();
        }

        /// <summary>
        /// Initalize the licensing object
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Initialize()
        {
            // Writes a table message to the debug output, then chooses one of two host-type
            // strings by comparing hostName with a table string. It then builds the licence client
            // from that choice and fixed table strings. StartChartInUse calls it when no client
            // exists yet.
            OutputDebugString(StringTable.uEfjyDnp8I(58164));
            string hostType = "";

            //Decide the parent host type

            if (hostName == StringTable.uEfjyDnp8I(56902))
            {
                hostType = StringTable.uEfjyDnp8I(58216);
            }
            else
            {
                hostType = StringTable.uEfjyDnp8I(58254);
            }

            licenseClient = new LicenseClient(StringTable.uEfjyDnp8I(58284), hostType, StringTable.uEfjyDnp8I(58314),
                                      StringTable.uEfjyDnp8I(58368), "", "");
        }

        /// <summary>
        /// Set up an alert
        /// </summary>
        /// <param name="alertPrice"></param>
        /// <param name="alertText"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void alertSetup(double alertPrice, string alertText)
        {
            // Snaps the price to the grid's tick first, so it needs the grid. A cleaned price of
            // zero or a null text adds no alert.
            alertPrice = CleanPrice(alertPrice);
            if (alertPrice != 0 && alertText != null)
            {
                jtGrid.AppendAlert(alertPrice, alertText);
            }
        }

        //----------------------------------------------------------
        //JT Method: CompareOrderLists
        //
        //Comapres the Account Order List with the Screen Display
        /// <summary>
        /// After a period compare the two order lists to 
        /// determine if they are the same
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CompareOrderLists()
        {
            bool equal = false;

            try
            {
                // Compares the grid's orders with the account's orders as sets of strings. Except
                // ignores order and duplicates, so [a, a, b] and [b, a] count as equal. Any
                // exception is logged and returns false.
                List<string> dpgOrders = jtGrid.CloneScreenStructure();
                List<string> accountOrders = accountInterface.GetAccountOrders();
                List<string> accountDifferences = accountOrders.Except(dpgOrders).ToList();
                List<string> dpgDifferences = dpgOrders.Except(accountOrders).ToList();
                if (accountDifferences.Count == 0 && dpgDifferences.Count == 0)
                {
                    equal = true;
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58428) + e.ToString());
            }
            return equal;
        }

        /// <summary>
        /// Compares the account position to the grid position
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ComparePositions()
        {
            // Starts true and turns false at the first differing field, tested as price, then
            // direction, then volume. The account fetch sits before the try, so its exceptions
            // reach the caller. An exception inside the try is logged and the result reached so
            // far is returned.
            bool equal = true;
            positionDetails = accountInterface.GetPositionDetails();

            try
            {
                if (positionDetails.Price != jtGrid.PositionPrice)
                {
                    equal = false;
                }
                else
                    if (positionDetails.Direction != jtGrid.PositionDirection)
                    {
                        equal = false;
                    }
                    else
                        if (positionDetails.Volume != jtGrid.PositionVolume)
                        {
                            equal = false;
                        }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58496) + e.ToString());
            }
            return equal;
        }

        /// <summary>
        /// Refresh the order and positions displays if they are incorrect
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OrderRefresh()
        {
            try
            {
                if (accountInterface != null)
                {
                    // Skips all work when neither the grid nor the account holds orders. Otherwise
                    // both account updates must succeed and the grid must allow order refresh.
                    // Only then does a mismatch clear the grid's orders and send the position
                    // again with false.
                    if (jtGrid.OrderStructure.Count != 0 || accountInterface.GetAccountOrders().Count != 0)
                    {
                        if (accountInterface.UpdateOrders())
                        {
                            if (accountInterface.UpdateAccounts())
                            {
                                if (jtGrid.OrderRefresh)
                                {
                                    if (!CompareOrderLists())
                                    {
                                        jtGrid.ClearOrderStructure();
                                        accountInterface.SetCurrentPosition(false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58562) + e.ToString());
            }
        }

        /// <summary>
        /// Refresh the positions display if they differ
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PositionRefresh()
        {
            try
            {
                if (accountInterface != null)
                {
                    // Needs UpdateOrders to succeed. A position mismatch sends the current
                    // position again with true, but only when the grid allows position refresh.
                    if (accountInterface.UpdateOrders())
                    {
                        if (!ComparePositions())
                        {
                            if (jtGrid.PositionRefresh)
                            {
                                accountInterface.SetCurrentPosition(true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58562) + e.ToString());
            }
        }

        /// <summary>
        /// Counts the decimal places of a value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CountDecimalPlaces(double value)
        {
            int places = 0;

            // Multiplies by ten until no fraction is left, e.g. 0.25 becomes 2.5, then 25, giving
            // 2. A negative value gives 0, since its remainder is never positive.
            while (value % 1 > 0)
            {
                value *= 10;
                places++;
            }

            return places;
        }

        /// <summary>
        /// Prepares string formatting for the display
        /// </summary>
        /// <param name="price"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildPriceFormat(double price)
        {
            int decimals = decimalPlaces;
            int width = 0;

            // The width counts the digits before the point. For example, 1234.5 floors to 1234,
            // which is four characters, so the width is 5.
            string integerPart = Convert.ToString(System.Math.Floor(price));
            int integerLength = integerPart.Length;

            // A fixed width no larger than the decimal count drops the decimals and uses that
            // width. Otherwise a fixed width gets one extra character.
            if (decimals >= priceWidth && priceWidth != 0)
            {
                decimals = 0;
                width = priceWidth;
            }
            else
            {
                if (priceWidth != 0)
                {
                    width = priceWidth + 1;
                }
                else
                {
                    width = integerLength + 1;
                }
            }
            // Joins width and decimals with three table strings and appends the result to
            // priceFormat.
            priceFormat += StringTable.uEfjyDnp8I(58624) + Convert.ToString(width) + StringTable.uEfjyDnp8I(58634) + decimals.ToString() + StringTable.uEfjyDnp8I(58642);
        }

        /// <summary>
        /// Place the level 2 order
        /// </summary>
        /// <param name="newLimitPrice"></param>
        /// <param name="alwaysOn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlaceL2P(double newLimitPrice, bool alwaysOn)
        {
            try
            {
                // Each order whose type and state match the two table strings checked is moved to
                // the new limit price, keeping its other details. The move is skipped when
                // OrderConflict finds an opposite-side order there; the stop goes to that test as
                // 0.
                for (int i = 0; i <= orderList.Count - 1; i++)
                {
                    if ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56542)) && (orderList[i].OrderState == StringTable.uEfjyDnp8I(54440)))
                    {
                        if (!OrderConflict(orderList[i].Long, newLimitPrice, 0))
                        {
                            tradingInterface.OrderChangeAPI(orderList[i].Long, orderList[i].Quantity, orderList[i].OrderType, newLimitPrice, orderList[i].StopPrice, orderList[i].TIF, orderList[i].OCOid, orderList[i].OrderToken);

                        }
                    }
                }
                // With alwaysOn false, the trading window's L2P switch is turned off once the loop
                // has run.
                if (!alwaysOn)//if off then switch off
                {
                    jtGrid.JTTradingInterface.SwitchOffL2P();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58648) + e.ToString());
            }
        }

        /// <summary>
        /// Place the stop 2 point order
        /// </summary>
        /// <param name="newStopPrice"></param>
        /// <param name="alwaysOn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlaceS2P(double newStopPrice, bool alwaysOn)
        {
            try
            {
                for (int i = 0; i <= orderList.Count - 1; i++)
                {
                    // Distance from limit to stop in ticks, in decimal so whole ticks compare
                    // exactly. For example, stop 100.50, limit 100.25 and tick 0.25 give 1.
                    decimal stoptargetdif = System.Convert.ToDecimal(orderList[i].StopPrice - orderList[i].LimitPrice) / (tickSizeDecimal);
                    // Selects working orders of the first type, and orders of the second type only
                    // when stop and limit are equal or exactly 20 ticks apart in either direction.
                    if (((orderList[i].OrderType == StringTable.uEfjyDnp8I(56554)) || ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56560)) && (stoptargetdif == new decimal(0))) || ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56560)) && (Math.Abs(stoptargetdif) == new decimal(20)))) && (orderList[i].OrderState == StringTable.uEfjyDnp8I(54440)))
                    {
                        // For the second type, the limit keeps its tick distance from the new
                        // stop: new limit = new stop minus ticks times tick. With the example
                        // above, a new stop of 101.00 gives 100.75. Other matched orders are sent
                        // with a limit of 0.
                        decimal newLimitPrice = new decimal(0);
                        if (orderList[i].OrderType == StringTable.uEfjyDnp8I(56560))
                        {
                            newLimitPrice = Convert.ToDecimal(newStopPrice) - (stoptargetdif * tickSizeDecimal);
                        }
                        // The conflict test uses the new stop only, with the limit given as 0.
                        if (!OrderConflict(orderList[i].Long, 0, newStopPrice))
                            tradingInterface.OrderChangeAPI(orderList[i].Long, orderList[i].Quantity, orderList[i].OrderType, Convert.ToDouble(newLimitPrice), newStopPrice, orderList[i].TIF, orderList[i].OCOid, orderList[i].OrderToken);
                    }
                }
                if (!alwaysOn)//if off then switch off
                {
                    jtGrid.JTTradingInterface.SwitchOffS2P();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58692) + e.ToString());
            }
        }

        /// <summary>
        /// Change the price of the grid order
        /// </summary>
        /// <param name="oldPrice"></param>
        /// <param name="newPrice"></param>
        /// <param name="bidAsk"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeOrder(double oldPrice, double newPrice, bool bidAsk)
        {
            decimal limitPrice = new decimal(0);
            decimal stopPrice = new decimal(0);
            try
            {

                // Matches working orders on the given side at oldPrice, compared as decimals.
                // StopPrice is compared for the two types tested on it, and LimitPrice for the
                // type tested on it. Every match is moved, so several orders at oldPrice all
                // follow.
                orderIndex = 0;
                for (orderIndex = 0; orderIndex <= orderList.Count - 1; orderIndex++)
                {

                    if (((((orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56554)) ||
                          (orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56560)))
                          && (Convert.ToDecimal(orderList[orderIndex].StopPrice) == Convert.ToDecimal(oldPrice)))
                          || ((orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56542))
                          && (Convert.ToDecimal(orderList[orderIndex].LimitPrice) == Convert.ToDecimal(oldPrice))))
                          && ((orderList[orderIndex].OrderState == StringTable.uEfjyDnp8I(54440))
                          || (orderList[orderIndex].OrderState == StringTable.uEfjyDnp8I(56528)))
                          && (orderList[orderIndex].Long == bidAsk))
                    {
                        limitPrice = new decimal(0);
                        stopPrice = new decimal(0);

                        // The type carrying both prices moves its stop to newPrice and keeps the
                        // limit's offset. For example, limit 99.75 and stop 100.00 moved to 101.00
                        // give limit 100.75. The other two types move only their one price; the
                        // unused price goes out as 0.
                        if (orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56560))
                        {
                            decimal offset = Convert.ToDecimal(orderList[orderIndex].LimitPrice - orderList[orderIndex].StopPrice);
                            stopPrice = Convert.ToDecimal(newPrice);
                            limitPrice = stopPrice + offset;
                        }
                        else if (orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56542))
                        {
                            limitPrice = Convert.ToDecimal(newPrice);
                        }
                        else if (orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56554))
                        {
                            stopPrice = Convert.ToDecimal(newPrice);
                        }


                        // An order whose new prices would meet an opposite-side working order is
                        // left where it is.
                        if (!OrderConflict(orderList[orderIndex].Long, Convert.ToDouble(limitPrice), Convert.ToDouble(stopPrice)))
                        {
                            tradingInterface.OrderChangeAPI(orderList[orderIndex].Long,
                                orderList[orderIndex].Quantity, orderList[orderIndex].OrderType, Convert.ToDouble(limitPrice),
                                Convert.ToDouble(stopPrice), orderList[orderIndex].TIF, orderList[orderIndex].OCOid, orderList[orderIndex].OrderToken);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58736) + e.ToString());
            }
        }

        /// <summary>
        /// Cancels all orders at a particular price
        /// </summary>
        /// <param name="myPrice"></param>
        /// <param name="myBidAsk"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelAllOrdersAtPrice(double myPrice, bool myBidAsk)
        {
            try
            {
                for (int i = 0; i <= orderList.Count - 1; i++)
                {
                    // For the given side, cancels working orders at myPrice under the same price
                    // rule as ChangeOrder. Every working order of the fourth type checked is also
                    // cancelled, whatever its price.
                    if (orderList[i].Long == myBidAsk)
                    {
                        if (((orderList[i].OrderType == StringTable.uEfjyDnp8I(56554)) || (orderList[i].OrderType == StringTable.uEfjyDnp8I(56560))) && (Convert.ToDecimal(orderList[i].StopPrice) == Convert.ToDecimal(myPrice))
                            || ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56542)) && (Convert.ToDecimal(orderList[i].LimitPrice) == Convert.ToDecimal(myPrice)))
                            || ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56548))))
                            if ((orderList[i].OrderState == StringTable.uEfjyDnp8I(54440))
                            || (orderList[i].OrderState == StringTable.uEfjyDnp8I(56528)))
                            {
                                tradingInterface.OrderCancelAPI(orderList[i].OrderToken);
                            }
                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58786) + e.ToString());
            }
        }

        /// <summary>
        /// Cancels quantity at a price
        /// </summary>
        /// <param name="myPrice"></param>
        /// <param name="myQuantityShift"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeOrdersAtPrice(double myPrice, long myQuantityShift)
        {
            long totalQuantity = 0;
            bool reducing = false;
            long removedQuantity = 0;
            long reduceBy = 0;

            try
            {

                if (myQuantityShift < 0)
                {
                    reducing = true; //Negative Quantity shift means we are dealing with sell orders
                    myQuantityShift = myQuantityShift * -1; //Convert to positive for easier calculations
                }
                // Matching uses the same price and state rule as ChangeOrder but ignores the side.
                lastMatchIndex = 0;
                for (orderIndex = 0; orderIndex <= orderList.Count - 1; orderIndex++)
                {
                    if (((((orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56560)) ||
                          (orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56554)))
                          && (Convert.ToDecimal(orderList[orderIndex].StopPrice) == Convert.ToDecimal(myPrice)))
                          || ((orderList[orderIndex].OrderType == StringTable.uEfjyDnp8I(56542))
                          && (Convert.ToDecimal(orderList[orderIndex].LimitPrice) == Convert.ToDecimal(myPrice))))
                          && ((orderList[orderIndex].OrderState == StringTable.uEfjyDnp8I(54440))
                          || (orderList[orderIndex].OrderState == StringTable.uEfjyDnp8I(56528))))
                    {
                        // totalQuantity only serves as a found-anything test for the add path
                        // below. lastMatchIndex ends on the last match, or on the match that ended
                        // a reduction.
                        totalQuantity = totalQuantity + orderList[orderIndex].Quantity;
                        lastMatchIndex = orderIndex; //need the last line for the order type paramter in case we need to
                        if (reducing)
                        {
                            // Reducing by 3 with remaining quantities 2 then 5: the first order is
                            // cancelled (2 removed), the second is changed to 5 - 0 - 1 = 4, and
                            // the next match breaks the loop.
                            if (removedQuantity >= myQuantityShift)//done
                            {
                                break;
                            }
                            else
                            {
                                reduceBy = Math.Min(orderList[orderIndex].Quantity - orderList[orderIndex].FilledQty, myQuantityShift - removedQuantity);

                                if ((reduceBy) == (orderList[orderIndex].Quantity - orderList[orderIndex].FilledQty))
                                {
                                    //Easy, cancel this one, no need to replace
                                    tradingInterface.OrderCancelAPI(orderList[orderIndex].OrderToken);
                                }
                                else
                                {
                                    //Reduce the quantity of this one
                                    tradingInterface.OrderChangeAPI(orderList[orderIndex].Long, orderList[orderIndex].Quantity - orderList[orderIndex].FilledQty - (myQuantityShift - removedQuantity),
                                        orderList[orderIndex].OrderType, orderList[orderIndex].LimitPrice,
                                        orderList[orderIndex].StopPrice, orderList[orderIndex].TIF,
                                        orderList[orderIndex].OCOid, orderList[orderIndex].OrderToken);
                                }

                                removedQuantity += reduceBy;
                            }

                        }
                    }
                }
                // When adding, a last match of the limit-tested type gets a separate new order for
                // the shift, with no OCO or strategy. Any other type has its remaining quantity
                // raised by the shift, e.g. 5 with 1 filled plus 2 gives 6. With no match at the
                // price, nothing is added.
                if ((totalQuantity > (long)0) && !reducing)
                {

                    if ((orderList[lastMatchIndex].OrderType == StringTable.uEfjyDnp8I(56542)))
                    {
                        tradingInterface.OrderCreateAPI(orderList[lastMatchIndex].Long, myQuantityShift, orderList[lastMatchIndex].OrderType, orderList[lastMatchIndex].LimitPrice, orderList[lastMatchIndex].StopPrice, orderList[lastMatchIndex].TIF, "", "");
                    }
                    else
                    {
                        tradingInterface.OrderChangeAPI(orderList[lastMatchIndex].Long, orderList[lastMatchIndex].Quantity - orderList[lastMatchIndex].FilledQty + myQuantityShift, orderList[lastMatchIndex].OrderType, orderList[lastMatchIndex].LimitPrice, orderList[lastMatchIndex].StopPrice, orderList[lastMatchIndex].TIF, orderList[lastMatchIndex].OCOid, orderList[lastMatchIndex].OrderToken);
                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58864) + e.ToString());
            }
        }

        /// <summary>
        /// Makes immediate market trade
        /// </summary>
        /// <param name="myType"></param>
        /// <param name="myAccountID"></param>
        /// <param name="myOrderQty"></param>
        /// <param name="myTimeInForce"></param>
        /// <param name="myOcoString"></param>
        /// <param name="myAtmStrategy"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteImmediateTrade(int myType, string myAccountID, int myOrderQty, string myTimeInForce, string myOcoString, string myAtmStrategy)
        {
            try
            {
                // The OCO argument is always replaced by an empty string, so none of these orders
                // is linked.
                myOcoString = "";
                // Types 0 and 1 buy and sell with one order type at prices 0 and 0. Types 2 to 5
                // use another type priced at the inside: 2 buys at the ask, 3 sells at the bid, 4
                // sells at the ask and 5 buys at the bid. The grid pre-calculates their queue
                // position before sending.
                if (myType == 0)
                {
                    tradingInterface.OrderCreateAPI(true, myOrderQty, StringTable.uEfjyDnp8I(56646), 0, 0, myTimeInForce, myOcoString, myAtmStrategy);
                    atmStrategy = myAtmStrategy;
                }
                if (myType == 1)
                {
                    tradingInterface.OrderCreateAPI(false, myOrderQty, StringTable.uEfjyDnp8I(56646), 0, 0, myTimeInForce, myOcoString, myAtmStrategy);
                    atmStrategy = myAtmStrategy;
                }
                if (myType == 2)
                {
                    jtGrid.PreCalculateQueuePosition(insideAsk, true, StringTable.uEfjyDnp8I(56610), myOrderQty);
                    tradingInterface.OrderCreateAPI(true, myOrderQty, StringTable.uEfjyDnp8I(56610), insideAsk, 0, myTimeInForce, myOcoString, myAtmStrategy);
                    atmStrategy = myAtmStrategy;
                }
                if (myType == 3)
                {
                    jtGrid.PreCalculateQueuePosition(insideBid, false, StringTable.uEfjyDnp8I(56610), myOrderQty);
                    tradingInterface.OrderCreateAPI(false, myOrderQty, StringTable.uEfjyDnp8I(56610), insideBid, 0, myTimeInForce, myOcoString, myAtmStrategy);
                    atmStrategy = myAtmStrategy;
                }
                if (myType == 4)
                {
                    jtGrid.PreCalculateQueuePosition(insideAsk, false, StringTable.uEfjyDnp8I(56610), myOrderQty);
                    tradingInterface.OrderCreateAPI(false, myOrderQty, StringTable.uEfjyDnp8I(56610), insideAsk, 0, myTimeInForce, myOcoString, myAtmStrategy);
                    atmStrategy = myAtmStrategy;
                }
                if (myType == 5)
                {
                    jtGrid.PreCalculateQueuePosition(insideBid, true, StringTable.uEfjyDnp8I(56610), myOrderQty);
                    tradingInterface.OrderCreateAPI(true, myOrderQty, StringTable.uEfjyDnp8I(56610), insideBid, 0, myTimeInForce, myOcoString, myAtmStrategy);
                    atmStrategy = myAtmStrategy;
                }
                // Type 6 runs only when no flatten is in progress or the last one is over three
                // seconds old; type 7 always runs. Both cancel working orders. The scan stops at
                // the first live order of the fourth type matching the flatten side and quantity
                // in progress.
                if ((myType == 6 && (panicInProgress == false || panicTime < stopwatch.ElapsedMilliseconds - 3000)) || myType == 7)
                {
                    //Determine if we already have an exit order on the book
                    bool exitOrderFound = false;
                    List<string> cancelledOcoIds = new List<string>();
                    for (int i = 0; i <= orderList.Count - 1; i++)//check to see if we have already reached our goal
                    {
                        if (panicInProgress && orderList[i].Quantity == panicQty && orderList[i].Long == panicLong && orderList[i].OrderState != StringTable.uEfjyDnp8I(56508) && orderList[i].OrderState != StringTable.uEfjyDnp8I(56520)
                            && orderList[i].OrderState != StringTable.uEfjyDnp8I(56536) && orderList[i].OrderState != StringTable.uEfjyDnp8I(56514)
                            && orderList[i].OrderType == StringTable.uEfjyDnp8I(56548))
                        {
                            exitOrderFound = true;
                            break;
                        }

                        if ((orderList[i].OrderState == StringTable.uEfjyDnp8I(54440))
                            || (orderList[i].OrderState == StringTable.uEfjyDnp8I(56716))
                            || (orderList[i].OrderState == StringTable.uEfjyDnp8I(56528)))
                        {
                            bool cancelOrder = true;

                            // Only the first order met for each OCO id is cancelled. For example,
                            // two orders sharing one id lead to a single cancel request.
                            if (orderList[i].OCOid != null && orderList[i].OCOid != "")
                            {
                                for (int j = 0; j < cancelledOcoIds.Count(); j++)
                                {
                                    if (cancelledOcoIds[j] == orderList[i].OCOid && orderList[i].OCOid != "")
                                    {
                                        cancelOrder = false;
                                    }
                                }
                                if (cancelOrder)
                                    cancelledOcoIds.Add(orderList[i].OCOid);
                            }

                            if (cancelOrder)
                                tradingInterface.OrderCancelAPI(orderList[i].OrderToken);

                        }


                    }
                    cancelledOcoIds = null;
                    // Type 6 with no matching flatten order and an open position sends an order on
                    // the opposite side for the full position. It uses prices 0 and 0 and a table
                    // time in force. For example, long 3 sends a sell of 3 and stores panicLong
                    // false, quantity 3 and the send time.
                    if (!exitOrderFound && myType == 6)  //no orders and we need to send market order for flat as previous attempt failed
                    {
                        if (hasPosition)
                        {
                            if (positionLong)
                            {
                                //Long, need to sell
                                panicLong = false;
                            }
                            else
                            {
                                //Short, need to buy
                                panicLong = true;
                            }
                            panicInProgress = true;
                            panicQty = positionQty;
                            panicFill = 0;
                            panicTime = stopwatch.ElapsedMilliseconds;
                            tradingInterface.OrderCreateAPI(panicLong, positionQty, StringTable.uEfjyDnp8I(56646), 0, 0, StringTable.uEfjyDnp8I(2510), "", "");
                        }

                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(58934) + e.ToString());
            }
        }

        /// <summary>
        /// This method is only used in position sync
        /// It clears down the grid when we are syncing to account via fill or manual repair
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearGridPositions()
        {
            // Empties both the grid's order structure and the local list, so later comparisons
            // start from two empty sides.
            jtGrid.ClearOrderStructure();
            orderList.Clear();
        }

        /// <summary>
        /// Checks whether an opposite-side working order already sits at the given limit or stop price
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OrderConflict(bool myLong, double myLimitPrice, double myStopPrice)
        {
            bool finalresult = false;
            try
            {
                // Returns true if any opposite-side working order sits at either given price:
                // LimitPrice for one type, StopPrice for the other two. For example, moving a buy
                // stop to 100.00 while a sell limit rests there returns true, and the caller skips
                // the change. An exception returns what was found so far.
                for (int i = 0; i <= orderList.Count - 1; i++)
                {
                    if ((orderList[i].OrderState == StringTable.uEfjyDnp8I(54440)) || (orderList[i].OrderState == StringTable.uEfjyDnp8I(56528)))
                    {
                        if (myLong != orderList[i].Long) //Opposite Sides
                        {
                            if ((((orderList[i].OrderType == StringTable.uEfjyDnp8I(56542))
                                && ((Convert.ToDecimal(orderList[i].LimitPrice) == Convert.ToDecimal(myLimitPrice)) || (Convert.ToDecimal(orderList[i].LimitPrice) == Convert.ToDecimal(myStopPrice))))
                                || ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56554))
                                && ((Convert.ToDecimal(orderList[i].StopPrice) == Convert.ToDecimal(myLimitPrice)) || (Convert.ToDecimal(orderList[i].StopPrice) == Convert.ToDecimal(myStopPrice))))
                                || ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56560))
                                && ((Convert.ToDecimal(orderList[i].StopPrice) == Convert.ToDecimal(myLimitPrice)) || (Convert.ToDecimal(orderList[i].StopPrice) == Convert.ToDecimal(myStopPrice))))))
                            {
                                finalresult = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.uEfjyDnp8I(59006) + e.ToString());
            }
            return finalresult;
        }

        /// <summary>
        /// Add an order record to the list
        /// </summary>
        /// <param name="myOrderid"></param>
        /// <param name="myOrderType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOrderList(string myOrderid, int myQty, int myFilled, string myOrderState, string myOrderType, double myLimitPrice, double myStopPrice, int myStopQty, bool myLong, string myOCOid, string myATMStrategy, string myTIF, string myToken)
        {
            // Appends without checking for an existing OrderId. With a repeated id,
            // RemoveOrderList and UpdateOrderList act only on the later entry.
            orderList.Add(new OrderList(myOrderid, myQty, myFilled, myOrderState, myOrderType, myLimitPrice, myStopPrice, myStopQty, myLong, myOCOid, myATMStrategy, myTIF, myToken));
        }

        /// <summary>
        /// Remove the order record from the list by orderid
        /// </summary>
        /// <param name="orderId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveOrderList(string orderId)
        {
            // Scans from the end and removes only the last entry with the id; an unknown id
            // changes nothing.
            for (int i = orderList.Count - 1; i >= 0; i--)
            {
                if (orderList[i].OrderId == orderId)
                {
                    orderList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Update the order list if there is a change needed
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="myStopPrice"></param>
        /// <param name="myLimitPrice"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateOrderList(string orderId, double myStopPrice, double myLimitPrice, int myQuantity, int myFilledQty)
        {
            // Overwrites prices, quantity and filled quantity of the last entry with the id.
            // State, type, side and OCO id are kept, and an unknown id is ignored.
            for (int i = orderList.Count - 1; i >= 0; i--)
            {
                if (orderList[i].OrderId == orderId)
                {
                    orderList[i].StopPrice = myStopPrice;
                    orderList[i].LimitPrice = myLimitPrice;
                    orderList[i].Quantity = myQuantity;
                    orderList[i].FilledQty = myFilledQty;
                    return;
                }
            }
        }

        /// <summary>
        /// Empty the orderlist - so would only be used as a double up check on order state
        /// i.e. orderlist should always be in sync with gridlist
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearOrderList()
        {
            orderList.Clear();
        }

        /// <summary>
        /// Move the opposite-side order closest to the position price to the given price
        /// </summary>
        /// <param name="price"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeOrdersToPrice(double price)
        {

            // Does nothing without an open, non-zero position.
            if (hasPosition && positionQty != 0)
            {

                // Reads as (long and price at or above the bid) or (short and price at or below
                // the ask). That case moves the opposite-side limit-tested order closest to the
                // entry price; any other case moves the closest opposite-side stop-tested order.
                // For example, long from 100 with targets 101 and 102 at price 101.5 moves the 101
                // order.
                if (positionLong && price >= insideBid || !positionLong && price <= insideAsk)
                {
                    try
                    {
                        double closestPrice = 0;
                        double priceDifference = 99999999;
                        for (int i = 0; i <= orderList.Count - 1; i++)
                        {
                            if (orderList[i].OrderType == StringTable.uEfjyDnp8I(56542) && (orderList[i].OrderState == StringTable.uEfjyDnp8I(54440) || orderList[i].OrderState == StringTable.uEfjyDnp8I(56528)) && orderList[i].Long != positionLong)
                            {
                                if (priceDifference > Math.Abs(orderList[i].LimitPrice - positionPrice))
                                {
                                    priceDifference = Math.Abs(orderList[i].LimitPrice - positionPrice);
                                    closestPrice = orderList[i].LimitPrice;
                                }
                            }
                        }

                        // A closest price of 0 means no candidate was found. ChangeOrder then
                        // moves every opposite-side working order at that price, and any error is
                        // dropped.
                        if (closestPrice != 0)
                        {
                            ChangeOrder(closestPrice, price, !positionLong);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    try
                    {
                        // Same closest-to-entry search as above, over the two stop-tested types
                        // and their StopPrice.
                        double closestPrice = 0;
                        double priceDifference = 99999999;
                        for (int i = 0; i <= orderList.Count - 1; i++)
                        {

                            if ((orderList[i].OrderType == StringTable.uEfjyDnp8I(56554) || orderList[i].OrderType == StringTable.uEfjyDnp8I(56560)) && (orderList[i].OrderState == StringTable.uEfjyDnp8I(54440) || orderList[i].OrderState == StringTable.uEfjyDnp8I(56528)) && orderList[i].Long != positionLong)
                            {
                                if (priceDifference > Math.Abs(orderList[i].StopPrice - positionPrice))
                                {
                                    priceDifference = Math.Abs(orderList[i].StopPrice - positionPrice);
                                    closestPrice = orderList[i].StopPrice;
                                }
                            }
                        }

                        if (closestPrice != 0)
                        {
                            ChangeOrder(closestPrice, price, !positionLong);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Hides the grid window when one exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JTHide()
        {
            if (jtGrid != null) jtGrid.JTHide();
        }

        /// <summary>
        /// Shows the grid window again when one exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JTAppear()
        {
            if (jtGrid != null) jtGrid.JTAppear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string msg)
        {
            JTLogger.Log(msg);
        }

        /// <summary>
        /// Forwards the mode to the grid; it needs SetUpGrid to have built the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeTradingMode(bool mode)
        {
            jtGrid.ChangeTradingMode(mode);
        }

        /// <summary>
        /// Closes the grid and frees its resources but keeps the reference, so GridOpen stays true.
        /// The timer stops either way, ending all periodic work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseGrid()
        {
            if (jtGrid != null)
            {
                jtGrid.Close();
                jtGrid.ReleaseGridResources();
            }
            catchUpTimer.Stop();
        }

        /// <summary>
        /// Releases the grid and the timer, then drops the host interfaces and names, so any later
        /// call finds those fields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            jtGrid.Dispose();
            jtGrid = null;
            catchUpTimer.Dispose();
            stopwatch.Stop();
            stopwatch = null;
            instrumentName = null;
            windowControl = null;
            dataInterface = null;
            accountInterface = null;
            tradingInterface = null;
            persistence = null;
            platformData = null;
            settingsName = null;
            hostName = null;
            JTDebugger = null;
        }

        /// <summary>
        /// Draws an order on the grid at a price and side with its queue position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOrder(double price, int quantity, bool bidAsk, string orderType, string orderID, int queuePos)
        {
            jtGrid.AddOrder(price, quantity, bidAsk, orderType, orderID, queuePos);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeOrderGrid(double newPrice, int newQty, string orderID)
        {
            jtGrid.ChangeOrder(newPrice, newQty, orderID);
        }

        /// <summary>
        /// Removes the order from the grid by id; skipBuildODC is not passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelOrder(string orderID, bool skipBuildODC)
        {
            jtGrid.CancelOrder(orderID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeOrderDisplay(double oldPrice, double newPrice, bool bidAsk)
        {
            jtGrid.JTTradingInterface.ChangeOrder(oldPrice, newPrice, bidAsk);
        }

        /// <summary>
        /// Stores the side, a tick-snapped price and the quantity for ChangeOrdersToPrice and the
        /// flatten path, then forwards the raw price to the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewPosition(double price, bool bidAsk, int qty)
        {
            positionLong = bidAsk;
            hasPosition = true;
            positionPrice = jtGrid.CleanUpPrice(price);
            positionQty = qty;
            jtGrid.NewPosition(price, bidAsk, qty);
        }

        /// <summary>
        /// With check set, the flatten state and quantities are reset. If the grid's
        /// close-outstanding-orders option is on and a position was held, a type 7 call then
        /// cancels working orders. hasPosition is cleared only afterwards, so that test still sees
        /// the old position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemovePosition(bool check)
        {
            if (check)
            {
                panicInProgress = false;
                positionQty = panicQty = 0;
                if (jtGrid.CloseOutstandingOrdersState())
                {
                    if (hasPosition)
                    {
                        ExecuteImmediateTrade(7, jtGrid.JTTradingInterface.selectedAccountName, 0, "", "", "");
                    }
                }
            }
            hasPosition = false;
            jtGrid.RemovePosition();
        }

        /// <summary>
        /// Same bookkeeping as NewPosition for a changed position, then the grid is updated with
        /// the raw price.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangePosition(double newPrice, bool bidAsk, int newQty)
        {
            hasPosition = true;
            positionPrice = jtGrid.CleanUpPrice(newPrice);
            positionQty = newQty;
            positionLong = bidAsk;
            jtGrid.ChangePosition(newPrice, bidAsk, newQty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAccountList(List<string> accounts, bool strategy)
        {
            jtGrid.JTTradingInterface.UpdateAccountList(accounts, strategy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AtmStrategyOn()
        {
            jtGrid.JTTradingInterface.AtmStrategyOn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AtmStrategyOff()
        {
            jtGrid.JTTradingInterface.AtmStrategyOff();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlaceOrder(string myCommand, string myAccount, string myInstrument, string myAction, int myQuantity, string myOrderType, double myLimitPrice, double myStopPrice, string myTimeInForce, string myOco, string myOrderId, string myATMStrategy, string myStrategyId)
        {
            jtGrid.JTTradingInterface.PlaceOrder(myCommand, myAccount, myInstrument, myAction, myQuantity, myOrderType, myLimitPrice, myStopPrice, myTimeInForce, myOco, myOrderId, myATMStrategy, myStrategyId);
        }

        /// <summary>
        /// Reports the grid's option that RemovePosition uses to decide whether working orders are
        /// cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CloseOutstandingOrdersState()
        {
            return jtGrid.CloseOutstandingOrdersState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JTResetHiLo(double hi, double lo)
        {
            jtGrid.JTResetHiLo(hi, lo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetResetOnStartup()
        {
            return jtGrid.GetResetOnStartup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JTResetGrid(double myPrice)
        {
            jtGrid.JTResetGrid(myPrice);
        }

        /// <summary>
        /// Books ask-side trade volume on the grid. OnLevelOne stores the returned value in
        /// askTradeResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long UpdateAskCurrentTrades(double tradedPrice, long tradedQuantity)
        {
            return jtGrid.UpdateAskCurrentTrades(tradedPrice, tradedQuantity);
        }

        /// <summary>
        /// Bid-side counterpart, whose result OnLevelOne stores in bidTradeResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long UpdateBidCurrentTrades(double tradedPrice, long tradedQuantity)
        {
            return jtGrid.UpdateBidCurrentTrades(tradedPrice, tradedQuantity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CurrentTradeClearProcess(bool bidAsk, double price)
        {
            jtGrid.CurrentTradeClearProcess(bidAsk, price);
        }

        /// <summary>
        /// Snaps the price to the grid's tick before moving; OnLevelOne calls this for outlier
        /// trades.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangePrice(double newPrice)
        {
            jtGrid.ChangePrice(jtGrid.CleanUpPrice(newPrice));
        }

        /// <summary>
        /// Sets only the grid's inside ask. The insideAsk field used by OnLevelOne and
        /// ExecuteImmediateTrade is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInsideAsk(double iAsk)
        {
            jtGrid.SetInsideAsk(jtGrid.CleanUpPrice(iAsk));
        }

        /// <summary>
        /// Sets only the grid's inside bid; the insideBid field here is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInsideBid(double iBid)
        {
            jtGrid.SetInsideBid(jtGrid.CleanUpPrice(iBid));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateInsideSnapshot(bool bidAsk, int contents)
        {
            jtGrid.UpdateInsideSnapshot(bidAsk, contents);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeBidTotals(bool replaceAdd, double price, long quantity)
        {
            jtGrid.ChangeBidTotals(replaceAdd, price, quantity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyAskDepthList(List<JTDepthRow> contents)
        {
            jtGrid.CopyAskDepthList(contents);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyBidDepthList(List<JTDepthRow> contents)
        {
            jtGrid.CopyBidDepthList(contents);
        }

        /// <summary>
        /// True only after SetUpGrid has fully succeeded; CloseGrid does not reset it.
        /// </summary>
        public bool GridOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return gridOpen;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearBidAskTotals()
        {
            jtGrid.ClearBidAskTotals();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogMessage(string message)
        {
            JTLogger.Log(message);
        }

        /// <summary>
        /// Hands the recorded last trade back to the grid with its price snapped to the tick.
        /// Before any trade, the values are false, 0 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreLastTrade()
        {
            jtGrid.RestoreLastTrade(LastTradeDirection, LastTradeVolume, jtGrid.CleanUpPrice(lastTradePrice));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreLastTradeDetails()
        {
            jtGrid.RestoreLastTradeDetails(LastTradeDirection, LastTradeVolume, jtGrid.CleanUpPrice(lastTradePrice));
        }

        /// <summary>
        /// Snaps a price to the grid's tick through the grid, so it needs SetUpGrid to have built
        /// one; alertSetup relies on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CleanPrice(double dirtyPrice)
        {
            double i = jtGrid.CleanUpPrice(dirtyPrice);
            return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearOrderStructure()
        {
            jtGrid.ClearOrderStructure();
        }

        /// <summary>
        /// Returns the live list itself, so changes made by a caller affect every order method in
        /// this class.
        /// </summary>
        public List<OrderList> OrderList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return orderList;
            }
        }
    }
}
