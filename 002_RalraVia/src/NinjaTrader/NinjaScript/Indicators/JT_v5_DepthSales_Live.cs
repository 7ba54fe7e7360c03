/*
 * Connects NinjaTrader chart data, account events and order routing to an external ladder window
 * (JTDepthAndSales), which is created when the indicator goes realtime and calls back through the
 * interfaces this class implements. Depth events from a MarketDepth subscription are copied into
 * local row lists and inside-price snapshots. Bar updates drive the session high/low and per-bar
 * resets. Order and position events from one selected account become ladder orders and positions.
 * UpdateOrders and UpdateAccounts expose the ordersReady and accountsReady flags, which are
 * cleared while those lists are rebuilt, and a one-tick BarsRequest builds a per-tick volume
 * profile of the trading day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using SharpDX;
using SharpDX.Direct2D1;
using RalraVia.QualaVia;
using System.Drawing.Design;
using NinjaTrader.Gui.Tools;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Button = System.Windows.Controls.Button;

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators
{
    [Description("Depth and Sales. Market Depth with an integrated view of the actual prints.")]
    public class JT_v5_DepthSales_Live : Indicator, RalraVia.QualaVia.IIJTWindowControl,
        RalraVia.QualaVia.IJTDataInterface, RalraVia.QualaVia.IJTAccountInterface,
        RalraVia.QualaVia.IJTTradingInterface, RalraVia.QualaVia.IJTPersistence,
        RalraVia.QualaVia.IJTPlatformData, RalraVia.QualaVia.IJTDebugger
    {
        #region Variables
        /// <summary>
        /// marketDepth is created in DataLoaded and is the source for every depth copy and inside
        /// price; its Update event is the only path into MarketDepthUpdated.
        /// </summary>
        MarketDepth<MarketDepthRow> marketDepth;                          // The market depth
        bool startingUp; bool tradeDirection;                             // Starting flag, trade direction
        Account account, defaultAccount;                                  // Accounts
        bool accountConnected; string selectedAccountName; int accountIndex; // Account detail
        /// <summary>
        /// ladder is null until CreateLadder runs in State.Realtime; the timer, depth and order
        /// handlers check ladderReady before they reach it.
        /// </summary>
        List<string> accountNames; JTDepthAndSales ladder;                // Account list, The ladder
        int accountCount; bool ladderOption, vendorMode;                  // # Accounts, flags
        /// <summary>
        /// NTDirect chooses between submitting orders directly on the account and passing them to
        /// the ladder's PlaceOrder; while it is set, OCO support and ATM strategies are also
        /// reported off.
        /// </summary>
        public bool NTDirect, ATMLicense;                                 // Licenses
        bool simulationMode; Order lastOrder; string instrumentName;      // Orders
        /// <summary>
        /// ladderReady is set by CreateLadder and cleared briefly by OnBarUpdate while the grid is
        /// reset, so handlers that check it skip the ladder during that reset.
        /// </summary>
        bool ladderReady; List<WorkingOrder> workingOrders;               // Order list

        // Market data
        double sessionHigh, sessionLow;
        /// <summary>
        /// isStock is refreshed only by GetIsStock; MarketDepthUpdated uses its value to choose
        /// between the per-market-maker LadderRow path and the JTDepthRow path.
        /// </summary>
        bool initialResetDone, levelOneEnabled, isStock;
        /// <summary>
        /// No interval is set, so hideTimer uses the Windows Forms timer default; each tick syncs
        /// the ladder's visibility with the chart.
        /// </summary>
        System.Windows.Forms.Timer hideTimer; bool isWindowVisible;
        /// <summary>
        /// insideAsk and insideBid hold the last non-zero top-of-book prices seen. The inside
        /// snapshot and side copy are refreshed only when the top price moves, and GetOrderPrice
        /// uses these prices for market orders.
        /// </summary>
        double insideAsk, insideBid, longMarketPrice, shortMarketPrice;
        bool reservedFlag1, reservedFlag2;
        /// <summary>
        /// depthCount is the book size of the side last updated on the stock path and caps that
        /// side's LadderRow list after each event.
        /// </summary>
        int depthCount; List<JTDepthRow> askDepthRows, bidDepthRows;
        List<LadderRow> askLadderRows, bidLadderRows;
        // Volume profile
        DateTime sessionBegin, sessionEnd; bool isDisposed; decimal profileBasePrice;
        /// <summary>
        /// volumeProfile has one bucket per tick. profileBasePrice is the price of bucket 0, and
        /// ticksPerPoint turns a price difference into a bucket count. askDepthUpdated and
        /// bidDepthUpdated stay set once a side has had a depth event.
        /// </summary>
        int profileIndex, insideVolume; decimal profileTickSize, ticksPerPoint; long[] volumeProfile; bool bidDepthUpdated, askDepthUpdated;
        string displayScheme; bool insideSnapshotStyle; int snapshotFilter; string atmStrategyName; bool atmStrategyState;

        /// <summary>
        /// windowPosition keeps -1 in its first slot until a stored position is assigned, and
        /// DoesIndicatorHaveStoredData reads that as no stored window.
        /// </summary>
        JTGridData currentAppearance; int[] windowPosition; string ladderSetting;
        /// <summary>
        /// hasPosition tracks whether the selected account holds a position in this instrument and
        /// keeps ATM strategies off while it is true. lastBar holds the bar index whose first tick
        /// last cleared the bid/ask totals.
        /// </summary>
        bool hasPosition; bool vendorAccountsAllowed; int lastBar;
        /// <summary>
        /// These flags are cleared while order, position or account lists are rebuilt and set again
        /// afterwards, including in the catch blocks, so a false value means a rebuild is in
        /// progress.
        /// </summary>
        bool ordersReady, accountsReady;
        List<string> accountOrderIds;
        double positionPrice;
        bool positionLong;
        /// <summary>
        /// positionDetails is one reused object; GetPositionDetails resets and refills it on every
        /// call and returns the same instance.
        /// </summary>
        JTPositionDetails positionDetails;
        /// <summary>
        /// lastClose is the latest bar close written by OnBarUpdate; it seeds the ladder grid in
        /// CreateLadder.
        /// </summary>
        bool isTDAmeritrade; double lastClose;
        /// <summary>
        /// On the non-stock path, these flags make the first depth event of each side fill its
        /// JTDepthRow list from the whole book before incremental add, remove and update operations
        /// are applied.
        /// </summary>
        bool askDepthPending, bidDepthPending;
        #endregion

        public JT_v5_DepthSales_Live()
        {
            startingUp = true;
            tradeDirection = true;
            selectedAccountName = "";
            accountIndex = -1;
            accountNames = new List<string>();
            instrumentName = "";
            workingOrders = new List<WorkingOrder>();
            hideTimer = new System.Windows.Forms.Timer();
            isWindowVisible = true;
            // Initial capacity only; the lists grow and are trimmed to the book size on every
            // depth event.
            askDepthRows = new List<JTDepthRow>(30);
            bidDepthRows = new List<JTDepthRow>(30);
            askLadderRows = new List<LadderRow>();
            bidLadderRows = new List<LadderRow>();
            displayScheme = StringTable.StringTable.Get(56740);
            insideSnapshotStyle = true;
            atmStrategyName = "";
            windowPosition = new int[] { -1, -1, -1, -1 };
            ladderSetting = StringTable.StringTable.Get(56902);
            vendorAccountsAllowed = true;
            // Both ready flags start true, so callers see no rebuild in progress before any
            // account work has happened.
            ordersReady = true;
            accountsReady = true;
            accountOrderIds = new List<string>();
            positionDetails = new JTPositionDetails();
            askDepthPending = true;
            bidDepthPending = true;
        }

        /// <summary>
        /// Builds the ladder window with this indicator as every callback interface and centres its
        /// grid on lastClose, which at Realtime holds the close of the last historical bar.
        /// levelOneEnabled and ladderReady are set only after SetUpGrid, so OnMarketData and the
        /// depth handler cannot reach the ladder before it exists.
        /// </summary>
        private void CreateLadder()
        {
            ladder = new JTDepthAndSales(Instrument.FullName, this, this, this, this, this, this,
                StringTable.StringTable.Get(56768), ladderSetting, ladderOption, this);
            ladder.SetUpGrid(lastClose);
            levelOneEnabled = true;
            ladderReady = true;
        }

        /// <summary>
        /// The depth book and volume profile come with the data, the ladder with realtime data;
        /// termination closes the ladder and drops the handlers.
        /// </summary>
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults) Name = "JT_v5_DepthSales_Live";
            else if (State == State.DataLoaded)
            {
                // There are 7002 buckets; with the base placed 2000 ticks below the session's
                // first close, the profile covers 2000 ticks below that price and about 5000 above
                // it.
                instrumentName = Instrument.FullName; volumeProfile = new long[7002];
                // The depth handler is attached here, but the ladder is created only in Realtime,
                // so until then MarketDepthUpdated finds ladderReady false.
                marketDepth = new MarketDepth<MarketDepthRow>(Instrument); marketDepth.Update += MarketDepthUpdated;
            }
            else if (State == State.Realtime)
            {
                // startingUp is cleared only after the ladder exists, which lets OnBarUpdate run
                // its one-time reset.
                CreateLadder(); startingUp = false;
                hideTimer.Tick += OnHideTimerTick; hideTimer.Start();
            }
            else if (State == State.Terminated)
            {
                // isDisposed is set first so that handlers checking it stop updating; the event
                // handlers and the grid are released after that.
                isDisposed = true; hideTimer.Stop();
                if (marketDepth != null) marketDepth.Update -= MarketDepthUpdated;
                if (account != null)
                {
                    account.OrderUpdate -= new EventHandler<OrderEventArgs>(AccountOrderUpdate);
                    account.PositionUpdate -= new EventHandler<PositionEventArgs>(AccountPositionUpdate);
                }
                // The grid is closed only if CreateLadder ran.
                if (ladderReady) ladder.CloseGrid();
            }
        }

        private void OnHideTimerTick(object sender, EventArgs e)
        {
            // Timer ticks that arrive before the ladder exists are ignored.
            if (ladderReady) windowHideProcess();
        }

        public override string ToString()
        {
            return StringTable.StringTable.Get(56848);
        }

        public string GetDatabaseDirectory() { return DB.DBDir; }

        /// <summary>
        /// Picks one of two string-table subfolder suffixes under the install directory; the 64-bit
        /// check replaces the first choice.
        /// </summary>
        public string GetInstallDirectory()
        {
            string directory = Core.Globals.InstallDir + StringTable.StringTable.Get(56372);
            if (Environment.Is64BitProcess) directory = Core.Globals.InstallDir + StringTable.StringTable.Get(56384);
            return directory;
        }

        public bool GetNTDirect() { return NTDirect; }

        #region DEPTH OF MARKET
        /// <summary>
        /// Copies the whole ask side of the book, one JTDepthRow per entry with the volume cast to
        /// int, and hands the new list to the ladder; the event argument is not read. Used on the
        /// non-stock path when the inside ask changes.
        /// </summary>
        private void CopyAskDepth(MarketDepthEventArgs e)
        {
            List<JTDepthRow> rows = new List<JTDepthRow>(); for (int i = 0; i < marketDepth.Asks.Count; i++)
                rows.Add(new JTDepthRow(marketDepth.Asks[i].Price, (int)marketDepth.Asks[i].Volume));
            ladder.CopyAskDepthList(rows);
        }
        private void CopyBidDepth(MarketDepthEventArgs e)
        {
            List<JTDepthRow> rows = new List<JTDepthRow>(); for (int i = 0; i < marketDepth.Bids.Count; i++)
                rows.Add(new JTDepthRow(marketDepth.Bids[i].Price, (int)marketDepth.Bids[i].Volume));
            ladder.CopyBidDepthList(rows);
        }
        /// <summary>
        /// Collapses runs of adjacent entries with the same price into one row with the summed
        /// volume. It is used on the stock path, where several entries can share a price. Example:
        /// bids 10.05 x 300, 10.05 x 200, 10.04 x 100 give rows 10.05 x 500 and 10.04 x 100. Only
        /// neighbouring equal prices merge, so the book's order decides the result.
        /// </summary>
        private void CopyMergedBidDepth(MarketDepthEventArgs e)
        {
            double lastPrice = 0; int rowIndex = -1; List<JTDepthRow> rows = new List<JTDepthRow>();
            for (int i = 0; i < marketDepth.Bids.Count; i++)
            {
                // lastPrice starts at 0, so the first entry with a non-zero price always opens a
                // new row.
                if (marketDepth.Bids[i].Price != lastPrice)
                {
                    rowIndex = rowIndex + 1; lastPrice = marketDepth.Bids[i].Price;
                    rows.Add(new JTDepthRow(marketDepth.Bids[i].Price, (int)marketDepth.Bids[i].Volume));
                }
                else rows[rowIndex].Volume += (int)marketDepth.Bids[i].Volume;
            }
            ladder.CopyBidDepthList(rows);
        }
        /// <summary>
        /// Same merge as CopyMergedBidDepth, applied to the ask side.
        /// </summary>
        private void CopyMergedAskDepth(MarketDepthEventArgs e)
        {
            double lastPrice = 0; int rowIndex = -1;
            List<JTDepthRow> rows = new List<JTDepthRow>();
            for (int i = 0; i < marketDepth.Asks.Count; i++)
            {
                if (marketDepth.Asks[i].Price != lastPrice)
                {
                    rowIndex = rowIndex + 1; lastPrice = marketDepth.Asks[i].Price;
                    rows.Add(new JTDepthRow(marketDepth.Asks[i].Price, (int)marketDepth.Asks[i].Volume));
                }
                else rows[rowIndex].Volume += (int)marketDepth.Asks[i].Volume;
            }
            ladder.CopyAskDepthList(rows);
        }
        /// <summary>
        /// These are substring tests on the account name. Accounts that match count as eligible in
        /// the account lists and set the ladder's trading mode to false.
        /// </summary>
        private bool IsESignalAccount(String name) { bool result = false; if (name.Contains("eSignal")) result = true; return result; }
        private bool IsQTraderAccount(String name) { bool result = false; if (name.Contains("QTrader")) result = true; return result; }
        /// <summary>
        /// OCO is reported as unsupported when orders go directly through the account API.
        /// </summary>
        public bool GetOCOSupported() { if (NTDirect) return false; return true; }
        /// <summary>
        /// ATM strategies are switched on only when licensed, flat in this instrument and not in
        /// NTDirect mode; every other case switches them off.
        /// </summary>
        private void UpdateAtmStrategyState()
        {
            if (ATMLicense && !hasPosition && !NTDirect && ladder != null) ladder.AtmStrategyOn();
            else ladder.AtmStrategyOff(); return;
        }
        #endregion
        #region ACCOUNT
        /// <summary>
        /// Counts the eligible connected accounts and loads them only if there is at least one;
        /// with none, the current list and selection are left unchanged.
        /// </summary>
        public void InitializeAccountDetails()
        {
            accountCount = CountConnectedAccounts(); if (accountCount != 0) LoadAccounts();
        }
        /// <summary>
        /// An account is eligible if vendorMode is on, its provider prints as Playback, or its name
        /// passes either name test; only connected eligible accounts are counted.
        /// </summary>
        private int CountConnectedAccounts()
        {
            int count = 0;
            for (int i = 0; i < Account.Accounts.Count; i++)
            {
                if (vendorMode || Account.Accounts[i].Provider.ToString() == "Playback"
                    || IsESignalAccount(Account.Accounts[i].Name) || IsQTraderAccount(Account.Accounts[i].Name))
                {
                    if (Account.Accounts[i].Status == ConnectionStatus.Connected) count = count + 1;
                }
            }
            return count;
        }
        /// <summary>
        /// Refreshes the accounts only when the eligible connected count or the global simulation
        /// mode has changed since the last refresh, so repeated calls with no change do nothing.
        /// vendorMode is recomputed from the license features; that check reads simulationMode
        /// before it is updated below, so it uses the mode stored by the previous change.
        /// </summary>
        public void FindAccountChanges()
        {
            if (accountCount != CountConnectedAccounts() || simulationMode != Core.Globals.TradingOptions.IsGlobalSimulationMode)
            {
                accountCount = CountConnectedAccounts(); vendorMode = false;
                foreach (LicensedFeature feature in License.LicensedFeatures)
                {
                    if (feature.ToString() == "Nt8Vendor") if (!simulationMode) vendorMode = true;
                }
                // The vendorAccountsAllowed switch overrides any license result.
                if (!vendorAccountsAllowed) vendorMode = false;
                simulationMode = Core.Globals.TradingOptions.IsGlobalSimulationMode; RefreshAccounts();
            }
        }
        /// <summary>
        /// Switches the selected account. Handlers are moved from the old account to the new one,
        /// so events arrive for exactly one account. If the name is not found, no account is
        /// selected. accountsReady is cleared during the switch.
        /// </summary>
        public void ChangeAccountDetails(string accountName)
        {
            try
            {
                accountsReady = false;
                if (account != null)
                {
                    account.OrderUpdate -= new EventHandler<OrderEventArgs>(AccountOrderUpdate);
                    account.PositionUpdate -= new EventHandler<PositionEventArgs>(AccountPositionUpdate);
                    // Positions drawn for the old account are cleared before the switch.
                    ladder.ClearGridPositions(); account = null;
                }
                selectedAccountName = accountName; accountIndex = -1;
                for (int i = 0; i < Account.Accounts.Count; i++)
                {
                    if (Account.Accounts[i].Name == accountName)
                    {
                        accountIndex = i; break;
                    }
                }
                // A name that is not found leaves no account selected and no handlers attached.
                if (accountIndex == -1) { accountsReady = true; return; }
                account = Account.Accounts[accountIndex];
                account.OrderUpdate += new EventHandler<OrderEventArgs>(AccountOrderUpdate);
                account.PositionUpdate += new EventHandler<PositionEventArgs>(AccountPositionUpdate);
                // Redraws the position and working orders from the newly selected account.
                SetCurrentPosition(false);
                // Simulator accounts and accounts that pass the name tests set the trading mode to
                // false; all others set it to true.
                if (account.Provider == Provider.Simulator || IsESignalAccount(account.Name) || IsQTraderAccount(account.Name)) ladder.ChangeTradingMode(false);
                else ladder.ChangeTradingMode(true);
                accountsReady = true;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// With no eligible accounts left, the selected account is released and the ladder gets an
        /// empty list; otherwise the list is rebuilt through InitializeAccountDetails. If the count
        /// is zero but no account is selected, the else branch still runs and only resends the
        /// existing list, because InitializeAccountDetails skips loading.
        /// </summary>
        private void RefreshAccounts()
        {
            accountsReady = false;
            if (accountCount == 0 && account != null)
            {
                accountNames.Clear(); accountIndex = -1; selectedAccountName = "";
                account.OrderUpdate -= new EventHandler<OrderEventArgs>(AccountOrderUpdate);
                account.PositionUpdate -= new EventHandler<PositionEventArgs>(AccountPositionUpdate); account = null;
                if (ladder != null && accountNames != null) ladder.UpdateAccountList(accountNames, true);
            }
            else { InitializeAccountDetails(); if (ladder != null && accountNames != null) ladder.UpdateAccountList(accountNames, true); }
            accountsReady = true;
        }
        /// <summary>
        /// Rebuilds accountNames from the connected eligible accounts and selects the first one,
        /// replaced by any later account whose name equals currentAppearance.LastAccount. Example:
        /// with eligible accounts A, B and C and LastAccount B, A is selected first and then B. The
        /// handlers of the previously selected account are detached first.
        /// </summary>
        private void LoadAccounts()
        {
            accountsReady = false; accountNames.Clear();
            if (account != null)
            {
                account.OrderUpdate -= new EventHandler<OrderEventArgs>(AccountOrderUpdate);
                account.PositionUpdate -= new EventHandler<PositionEventArgs>(AccountPositionUpdate); account = null;
            }
            bool isFirst = true; for (int c = 0; c < Account.Accounts.Count; c++)
            {
                if (vendorMode || Account.Accounts[c].Provider.ToString() == "Playback"
                    || IsESignalAccount(Account.Accounts[c].Name) || IsQTraderAccount(Account.Accounts[c].Name))
                {
                    if (Account.Accounts[c].Status == ConnectionStatus.Connected)
                    {
                        accountNames.Add(Account.Accounts[c].Name);
                        // The isFirst short-circuit means currentAppearance is read only for
                        // accounts after the first eligible one.
                        if (isFirst || currentAppearance.LastAccount == Account.Accounts[c].Name)
                        {
                            account = Account.Accounts[c]; defaultAccount = Account.Accounts[c]; selectedAccountName = Account.Accounts[c].Name;
                            accountIndex = c; account.OrderUpdate += new EventHandler<OrderEventArgs>(AccountOrderUpdate);
                            account.PositionUpdate += new EventHandler<PositionEventArgs>(AccountPositionUpdate);
                            accountConnected = true; isFirst = false;
                        }
                    }
                }
            }
            accountsReady = true;
        }
        /// <summary>
        /// Reloads the accounts on every call, which also reselects the account, then returns the
        /// shared name list.
        /// </summary>
        public List<string> GetAccountList()
        {
            LoadAccounts();
            return accountNames;
        }
        /// <summary>
        /// Clears the position display once when an account had been connected but none is selected
        /// now; accountConnected is then cleared, so the display is not cleared again.
        /// </summary>
        public void FindAccountDisconnect()
        {
            accountsReady = false; if (accountConnected && account == null)
            {
                accountConnected = false; ClearPositionDisplay();
            } accountsReady = true;
        }
        private void ClearPositionDisplay()
        {
            ladder.ClearGridPositions(); ladder.RemovePosition(true);
        }
        /// <summary>
        /// These return the flags without doing any work; false means a rebuild of orders or
        /// accounts is under way.
        /// </summary>
        public bool UpdateOrders()
        {
            return ordersReady;
        }
        public bool UpdateAccounts()
        {
            return accountsReady;
        }
        /// <summary>
        /// Returns flat (long, zero volume, zero price) when disposed, without an account, before
        /// the instrument name is known, or when the account holds no position in this instrument.
        /// Exceptions are swallowed, and the details filled so far are returned.
        /// </summary>
        public JTPositionDetails GetPositionDetails()
        {
            try
            {
                positionDetails.Direction = true; positionDetails.Volume = 0; positionDetails.Price = 0;
                if (!isDisposed && account != null && instrumentName != "")
                {
                    for (int i = 0; i < account.Positions.Count; i++)
                    {
                        if (account.Positions[i].Instrument.FullName == instrumentName)
                        {
                            positionDetails.Price = ladder.CleanPrice(account.Positions[i].AveragePrice);
                            if (account.Positions[i].MarketPosition == MarketPosition.Short) positionDetails.Direction = false;
                            positionDetails.Volume = account.Positions[i].Quantity;
                        }
                    }
                }
            }
            catch (Exception) { return positionDetails; }
            return positionDetails;
        }
        /// <summary>
        /// Collects the ids of this instrument's orders in the Working, Accepted or PartFilled
        /// states into one reused list, which is cleared on each call; an error leaves whatever was
        /// already collected.
        /// </summary>
        public List<string> GetAccountOrders()
        {
            try
            {
                accountOrderIds.Clear(); if (!isDisposed && account != null && instrumentName != "")
                {
                    for (int i = 0; i < account.Orders.Count; i++)
                    {
                        if (account.Orders[i].Instrument.FullName == instrumentName)
                        {
                            if (account.Orders[i].OrderState == OrderState.Working || account.Orders[i].OrderState == OrderState.Accepted
                                || account.Orders[i].OrderState == OrderState.PartFilled)
                                accountOrderIds.Add(account.Orders[i].Id.ToString());
                        }
                    }
                }
            }
            catch (Exception) { }
            return accountOrderIds;
        }
        /// <summary>
        /// Redraws the account's position in this instrument. With positionOnly false, it also
        /// rebuilds the working-order list and grid orders from the account's live orders.
        /// ordersReady is cleared during the rebuild and set again at the end or on an exception.
        /// </summary>
        public void SetCurrentPosition(bool positionOnly)
        {
            if (account != null)
            {
                try
                {
                    // hasPosition is reset before the scan, so it ends true only if a position in
                    // this instrument is found.
                    ordersReady = false; ladder.RemovePosition(false); hasPosition = false;
                    for (int i = 0; i < account.Positions.Count; i++)
                    {
                        if (account.Positions[i].Instrument.FullName == instrumentName)
                        {
                            positionLong = true;
                            if (account.Positions[i].MarketPosition == MarketPosition.Short) positionLong = false;
                            hasPosition = true; positionPrice = ladder.CleanPrice(account.Positions[i].AveragePrice);
                            ladder.NewPosition(positionPrice, positionLong, account.Positions[i].Quantity);
                        }
                    }
                    if (!positionOnly)
                    {
                        // Orders in the Working, Accepted or PartFilled state are drawn at the
                        // price GetOrderPrice picks, with only the unfilled quantity: 5 ordered
                        // and 2 filled draws 3. The WorkingOrder entry keeps the ordered and
                        // filled quantities separately.
                        workingOrders.Clear(); ladder.ClearOrderList(); for (int j = 0; j <= account.Orders.Count - 1; j++)
                        {
                            if (account.Orders[j].Instrument.FullName == instrumentName)
                            {
                                if (account.Orders[j].OrderState == OrderState.Working || account.Orders[j].OrderState == OrderState.Accepted
                                    || account.Orders[j].OrderState == OrderState.PartFilled)
                                {
                                    double limitPrice = ladder.CleanPrice(account.Orders[j].LimitPrice);
                                    double stopPrice = ladder.CleanPrice(account.Orders[j].StopPrice);
                                    ladder.AddOrder(GetOrderPrice(GetOrderTypeName(account.Orders[j].OrderType),
                                        limitPrice, stopPrice, account.Orders[j].IsLong), account.Orders[j].Quantity
                                        - account.Orders[j].Filled, account.Orders[j].IsLong,
                                        GetOrderTypeName(account.Orders[j].OrderType), account.Orders[j].Id.ToString(), 0);
                                    string stateText = "";
                                    // Several states share one string-table entry, so code that
                                    // compares state text treats them as one group.
                                    switch (account.Orders[j].OrderState)
                                    {
                                        case OrderState.Accepted: stateText = StringTable.StringTable.Get(54440); break;
                                        case OrderState.Cancelled: stateText = StringTable.StringTable.Get(56508); break;
                                        case OrderState.Filled: stateText = StringTable.StringTable.Get(56514); break;
                                        case OrderState.Initialized: stateText = StringTable.StringTable.Get(56520); break;
                                        case OrderState.PartFilled: stateText = StringTable.StringTable.Get(56528); break;
                                        case OrderState.Unknown: stateText = StringTable.StringTable.Get(56520); break;
                                        case OrderState.CancelSubmitted: stateText = StringTable.StringTable.Get(56520); break;
                                        case OrderState.ChangePending: stateText = StringTable.StringTable.Get(56520); break;
                                        case OrderState.Rejected: stateText = StringTable.StringTable.Get(56536); break;
                                        case OrderState.Working: stateText = StringTable.StringTable.Get(54440); break;
                                        default: stateText = StringTable.StringTable.Get(56536); break;
                                    }
                                    string typeText = "";
                                    switch (account.Orders[j].OrderType)
                                    {
                                        case OrderType.Limit: typeText = "Limit"; break;
                                        case OrderType.Market: typeText = "Market"; break;
                                        case OrderType.StopMarket: typeText = "Stop"; break;
                                        case OrderType.StopLimit: typeText = "StopLimit"; break;
                                    }
                                    // Gtd gets the same text as a limit order type, Opg and Ioc
                                    // take their text from the string table, and any other value
                                    // leaves the text empty.
                                    string tifText = "";
                                    switch (account.Orders[j].TimeInForce)
                                    {
                                        case TimeInForce.Day: tifText = "Day"; break;
                                        case TimeInForce.Gtc: tifText = "GTC"; break;
                                        case TimeInForce.Opg: tifText = StringTable.StringTable.Get(56582); break;
                                        case TimeInForce.Gtd: tifText = "Limit"; break;
                                        case TimeInForce.Ioc: tifText = StringTable.StringTable.Get(56590); break;
                                    }
                                    workingOrders.Add(new WorkingOrder(account.Orders[j].Id.ToString(),
                                        account.Orders[j].Quantity, account.Orders[j].Filled, stateText, typeText,
                                        limitPrice, stopPrice, 0, account.Orders[j].IsLong, account.Orders[j].Oco, "",
                                        tifText, account.Orders[j].Id.ToString()));
                                    ladder.AddOrderList(account.Orders[j].Id.ToString(),
                                        account.Orders[j].Quantity, account.Orders[j].Filled, stateText, typeText,
                                        limitPrice, stopPrice, 0, account.Orders[j].IsLong, account.Orders[j].Oco, "",
                                        tifText, account.Orders[j].Id.ToString());
                                }
                            }
                        }
                    }
                    if (account.Provider == Provider.Simulator || IsESignalAccount(account.Name) || IsQTraderAccount(account.Name)) ladder.ChangeTradingMode(false);
                    else ladder.ChangeTradingMode(true);
                    ordersReady = true;
                    // Re-evaluates ATM availability now that hasPosition is current.
                    UpdateAtmStrategyState();
                }
                catch (Exception) { ordersReady = true; }
            }
        }
        private long GetOwnOrderVolume(double price, bool isBid) { return 0; }
        private void TrackLimitOrder(double price, bool isLong, bool isRemoved, long quantity) { }
        private void TrackFill(double price, long quantity, bool isLong) { }
        /// <summary>
        /// Maps the ladder's side, type and time-in-force strings to platform enums, defaulting to
        /// Limit and Day when nothing matches, and submits only if ladder.OrderConflict reports no
        /// conflict. In NTDirect mode, the order is created and submitted on the account under a
        /// name made of a fixed prefix and a new GUID. Otherwise the request goes to the ladder's
        /// PlaceOrder as an OrderCreate message. accountsReady is cleared for the duration.
        /// </summary>
        public void OrderCreateAPI(bool myLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTimeInForce, string myOCOid, string myATMStrategy)
        {
            accountsReady = false; OrderAction action1 = OrderAction.Sell; if (myLong) action1 = OrderAction.Buy;
            // Only the exact text GTC selects good-till-cancelled.
            TimeInForce action2 = TimeInForce.Day; if (myTimeInForce == "GTC") action2 = TimeInForce.Gtc; String orderGuid = "";
            OrderType action3 = OrderType.Limit;
            if (myOrderType == StringTable.StringTable.Get(56598)) action3 = OrderType.StopMarket;
            else if (myOrderType == StringTable.StringTable.Get(56610)) action3 = OrderType.Limit;
            else if (myOrderType == StringTable.StringTable.Get(56624)) action3 = OrderType.StopLimit;
            else if (myOrderType == StringTable.StringTable.Get(56646)) action3 = OrderType.Market;
            if (!ladder.OrderConflict(myLong, myLimitPrice, myStopPrice))
            {
                if (account != null) { orderGuid = Guid.NewGuid().ToString(); if (NTDirect) { lastOrder = account.CreateOrder(Instrument, action1, action3, action2, (int)myOrderQty, myLimitPrice, myStopPrice, myOCOid, "TelbeMex_" + orderGuid, null); account.Submit(new Order[] { lastOrder } ); } else ladder.PlaceOrder("OrderCreate", account.Name, instrumentName, action1.ToString(), (int)myOrderQty, action3.ToString(), myLimitPrice, myStopPrice, action2.ToString(), myOCOid, "", myATMStrategy, ""); }
            }
            accountsReady = true; return;
        }
        /// <summary>
        /// Finds the order by id among this instrument's orders. In NTDirect mode, the quantity,
        /// limit and stop are set on the order and sent with Change; otherwise an OrderChange
        /// request carrying the order's own action, type and time in force goes to the ladder.
        /// Nothing is sent if the new prices conflict or no account is selected.
        /// </summary>
        public void OrderChangeAPI(bool myOrderLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTIF, string myOCOid, string myID)
        {
            accountsReady = false;
            if (account != null && !ladder.OrderConflict(myOrderLong, myLimitPrice, myStopPrice))
            {
                for (int i = 0; i <= account.Orders.Count - 1; i++)
                {
                    if (account.Orders[i].Instrument.FullName == instrumentName)
                    {
                        if (account.Orders[i].Id.ToString() == myID)
                        {
                            if (NTDirect) 
                            {
                                Order order = account.Orders[i];
                                order.QuantityChanged = (int)myOrderQty;
                                order.LimitPriceChanged = myLimitPrice;
                                order.StopPriceChanged = myStopPrice; account.Change(new Order[] { order });
                                break;
                            }
                            else ladder.PlaceOrder("OrderChange", account.Name, instrumentName, account.Orders[i].OrderAction.ToString(),
                                (int)myOrderQty, account.Orders[i].OrderType.ToString(), myLimitPrice, myStopPrice,
                                account.Orders[i].TimeInForce.ToString(), myOCOid, account.Orders[i].Id.ToString(), "", "");
                        }
                    }
                }
            }
            accountsReady = true; return;
        }
        /// <summary>
        /// In NTDirect mode, cancels the order of this instrument whose id matches, so an unknown
        /// id cancels nothing. Otherwise it sends the ladder an OrderCancel request carrying only
        /// the account name and the id.
        /// </summary>
        public void OrderCancelAPI(string myOrderID)
        {
            accountsReady = false;
            if (account != null) { if (NTDirect)
                {
                    for (int i = 0; i <= account.Orders.Count - 1; i++) { if (account.Orders[i].Instrument.FullName == instrumentName) { if (account.Orders[i].Id.ToString() == myOrderID) { Order order = account.Orders[i];
                                    account.Cancel(new Order[] { order }); break; } } }
                }
                else ladder.PlaceOrder("OrderCancel", account.Name, "", "", 0, "", 0, 0, "", "", myOrderID, "", ""); }
            accountsReady = true; return;
        }
        /// <summary>
        /// Handles updates only for orders of the selected account, matching each order to a
        /// WorkingOrder by id. A known order that reaches the filled, cancelled or rejected text is
        /// removed from the grid and the list. An unknown order with the working text is added. A
        /// known order with the working or part-filled text has its prices and quantities updated,
        /// and any other combination changes nothing.
        /// </summary>
        private void AccountOrderUpdate(object sender, OrderEventArgs e)    // OrderUpdate event handler
        {
            if (e.Order.Account == account)
            {
                try
                {
                    ordersReady = false; string stateText = "";
                    // Later steps compare states by their mapped text, so Accepted, Working and
                    // ChangePending, which share one entry, all count as working. Any state not
                    // listed maps to the rejected text and therefore removes a known order.
                    switch (e.OrderState)
                    {
                        case OrderState.Accepted: stateText = StringTable.StringTable.Get(54440); break;
                        case OrderState.ChangeSubmitted: stateText = StringTable.StringTable.Get(56520); break;
                        case OrderState.Cancelled: stateText = StringTable.StringTable.Get(56508); break;
                        case OrderState.Filled: stateText = StringTable.StringTable.Get(56514); break;
                        case OrderState.Initialized: stateText = StringTable.StringTable.Get(56716); break;
                        case OrderState.PartFilled: stateText = StringTable.StringTable.Get(56528); break;
                        case OrderState.CancelPending: stateText = StringTable.StringTable.Get(56520); break;
                        case OrderState.Unknown: stateText = StringTable.StringTable.Get(56520); break;
                        case OrderState.TriggerPending: stateText = StringTable.StringTable.Get(56520); break;
                        case OrderState.ChangePending: stateText = StringTable.StringTable.Get(54440); break;
                        case OrderState.CancelSubmitted: stateText = StringTable.StringTable.Get(56520); break;
                        case OrderState.Submitted: stateText = StringTable.StringTable.Get(56520); break;
                        case OrderState.Rejected: stateText = StringTable.StringTable.Get(56536); break;
                        case OrderState.Working: stateText = StringTable.StringTable.Get(54440); break;
                        default: stateText = StringTable.StringTable.Get(56536); break;
                    }
                    string typeText = "";
                    switch (e.Order.OrderType)
                    {
                        case OrderType.Limit: typeText = "Limit"; break;
                        case OrderType.Market: typeText = "Market"; break;
                        case OrderType.StopMarket: typeText = "Stop"; break;
                        case OrderType.StopLimit: typeText = "StopLimit"; break;
                    }
                    string tifText = "";
                    switch (e.Order.TimeInForce)
                    {
                        case TimeInForce.Day: tifText = "Day"; break;
                        case TimeInForce.Gtc: tifText = "GTC"; break;
                        case TimeInForce.Opg: tifText = StringTable.StringTable.Get(56582); break;
                        case TimeInForce.Gtd: tifText = "Limit"; break;
                        case TimeInForce.Ioc: tifText = StringTable.StringTable.Get(56590); break;
                    }
                    // Orders for other instruments, or orders arriving before the ladder is ready
                    // or after disposal, are ignored apart from the text mapping above.
                    if (!isDisposed && e.Order.Instrument.FullName == instrumentName && ladderReady)
                    {
                        bool isNewOrder = true; int i; double limitPrice = 0; double stopPrice = 0;
                        // Zero prices stay zero instead of going through CleanPrice.
                        if (e.LimitPrice != 0) limitPrice = ladder.CleanPrice(e.LimitPrice);
                        if (e.StopPrice != 0) stopPrice = ladder.CleanPrice(e.StopPrice);
                        // If no id matches, i ends equal to the list count and isNewOrder stays
                        // true; RemoveAt(i) and the indexed updates below run only when a match
                        // has left i on that entry.
                        for (i = 0; i < workingOrders.Count; i++)
                        {
                            if (workingOrders != null) { if (workingOrders[i].OrderKey == e.Order.Id.ToString()) { isNewOrder = false; break; } }
                        }
                        if (!isNewOrder && (stateText == StringTable.StringTable.Get(56514) || stateText == StringTable.StringTable.Get(56508)
                            || stateText == StringTable.StringTable.Get(56536)))
                        {
                            // i still points at the entry matched by the search loop.
                            ladder.CancelOrder(e.Order.Id.ToString(), false); workingOrders.RemoveAt(i);
                            ladder.RemoveOrderList(e.Order.Id.ToString());
                            if (typeText == "Limit") { if (stateText == StringTable.StringTable.Get(56514) || stateText == StringTable.StringTable.Get(56508)) TrackLimitOrder(e.LimitPrice, e.Order.IsLong, true, (e.Quantity - e.Filled)); }
                            if (typeText == "Market" && stateText == StringTable.StringTable.Get(56514)) TrackFill(e.AverageFillPrice, e.Filled, e.Order.IsLong);
                        }
                        else if (isNewOrder && stateText == StringTable.StringTable.Get(54440))
                        {
                            if (typeText == "Limit") TrackLimitOrder(e.LimitPrice, e.Order.IsLong, false, (e.Quantity - e.Filled));
                            // A new order is drawn with its full quantity; Filled is recorded
                            // separately in the list entry.
                            ladder.AddOrder(GetOrderPrice(typeText, limitPrice, stopPrice, e.Order.IsLong), e.Quantity, e.Order.IsLong,
                                GetOrderTypeName(e.Order.OrderType), e.Order.Id.ToString(), 0);
                            workingOrders.Add(new WorkingOrder(e.Order.Id.ToString(), e.Quantity, e.Filled, stateText, typeText,
                                limitPrice, stopPrice, 0, e.Order.IsLong, e.Order.Oco, "", tifText, e.Order.Id.ToString()));
                            ladder.AddOrderList(e.Order.Id.ToString(), e.Quantity, e.Filled, stateText, typeText,
                                limitPrice, stopPrice, 0, e.Order.IsLong, e.Order.Oco, "", tifText, e.Order.Id.ToString());
                        }
                        else if (!isNewOrder)
                        {
                            if (stateText == StringTable.StringTable.Get(54440) || stateText == StringTable.StringTable.Get(56528))
                            {
                                // The grid below is given the remaining quantity: 10 ordered and 4
                                // filled draws 6.
                                workingOrders[i].StopPrice = stopPrice; workingOrders[i].LimitPrice = limitPrice; 
                                workingOrders[i].OrderQuantity = e.Quantity; workingOrders[i].FilledQuantity = e.Filled;
                                ladder.UpdateOrderList(e.Order.Id.ToString(), stopPrice, limitPrice, e.Quantity, e.Filled);
                                // The grid price depends on the order type: limit price for Limit,
                                // the inside ask or bid for Market, otherwise the stop price
                                // (see GetOrderPrice).
                                ladder.ChangeOrderGrid(GetOrderPrice(typeText, workingOrders[i].LimitPrice,
                                    workingOrders[i].StopPrice, workingOrders[i].IsLong), (workingOrders[i].OrderQuantity
                                    - workingOrders[i].FilledQuantity), e.Order.Id.ToString());
                            }
                        }
                    }
                    ordersReady = true;
                }
                catch (Exception) { ordersReady = true; }
            }
        }
        /// <summary>
        /// Applies position events for the selected account. The average price is snapped to the
        /// nearest tick: with TickSize 0.25, 4001.30 / 0.25 = 16005.2 rounds to 16005, giving
        /// 4001.25. Update moves the drawn position, Add draws a new one and sets hasPosition, and
        /// Remove clears it. Events for other instruments only refresh the ATM state.
        /// </summary>
        private void AccountPositionUpdate(object sender, PositionEventArgs e)    // PositionUpdate event handler
        {
            if (!isDisposed && e.Position.Account == account)
            {
                try
                {
                    ordersReady = false; positionLong = true;
                    if (e.MarketPosition == MarketPosition.Short) positionLong = false;
                    positionPrice = Math.Round(e.AveragePrice / TickSize) * TickSize;
                    positionPrice = ladder.CleanPrice(positionPrice); if (e.Position.Instrument.FullName == instrumentName && ladderReady) { if (e.Operation == Operation.Update) ladder.ChangePosition(positionPrice, positionLong, e.Quantity); else if (e.Operation == Operation.Add) { ladder.NewPosition(positionPrice, positionLong, e.Quantity); hasPosition = true; } else if (e.Operation == Operation.Remove) { positionPrice = 0; ladder.RemovePosition(true); hasPosition = false; } }
                    UpdateAtmStrategyState(); ordersReady = true;
                }
                catch (Exception) { ordersReady = true; }
            }
        }
        /// <summary>
        /// Turns a platform order type into the names used by GetOrderPrice and the ladder; any
        /// other type becomes Unknown, which GetOrderPrice prices at the stop price.
        /// </summary>
        private string GetOrderTypeName(OrderType orderType)
        {
            switch (orderType)
            {
                case OrderType.Limit: return "Limit"; case OrderType.Market: return "Market";
                case OrderType.StopMarket: return "Stop"; case OrderType.StopLimit: return "StopLimit";
                case OrderType.Unknown: return "Unknown"; default: return "Unknown";
            }
        }
        private bool HasNoAccounts()
        {
            if (Account.Accounts.Count == 0) return true;
            return false;
        }
        #endregion
        #region OTHERJOBS
        /// <summary>
        /// Acts only when the chart's visibility differs from the last recorded state and the grid
        /// is open, so the ladder is hidden or shown once per change rather than on every tick.
        /// </summary>
        public void windowHideProcess()
        {
            if (isWindowVisible != ChartControl.IsVisible && ladder.GridOpen)
            {
                if (!ChartControl.IsVisible) { isWindowVisible = false; ladder.JTHide(); }
                else { isWindowVisible = true; ladder.JTAppear(); }
            }
        }
        /// <summary>
        /// Tracks the session high and low from bar highs and lows, resetting them on the session's
        /// first bar. Once the ladder exists and the newest bar is reached, it resets the ladder's
        /// high/low and redraws positions and orders exactly once. On the first tick of a session's
        /// first bar, it may reset the grid and sets an alert at the open. On the first tick of
        /// each new bar, it clears the bid/ask totals, and errors are swallowed.
        /// </summary>
        protected override void OnBarUpdate()
        {

            if (!isDisposed)
            {
                lastClose = Close[0];
                try
                {
                    if (Bars.IsFirstBarOfSession) { sessionHigh = High[0]; sessionLow = Low[0]; }
                    else
                    { if (High[0] > sessionHigh) sessionHigh = High[0]; if (Low[0] < sessionLow) sessionLow = Low[0]; }
                    // initialResetDone makes this run only once. It waits for both the last bar
                    // and the Realtime state, so sessionHigh and sessionLow cover all loaded bars.
                    if (ladderReady && CurrentBar == Bars.Count - 1
                        && !initialResetDone && !startingUp) { initialResetDone = true; ladder.JTResetHiLo(sessionHigh, sessionLow);
                        ladder.ClearGridPositions(); SetCurrentPosition(false); }
                    // ladderReady is cleared around the grid reset so the timer and depth handler
                    // leave the ladder alone in the meantime.
                    if (Bars.IsFirstBarOfSession && IsFirstTickOfBar && ladderReady && ladder.GetResetOnStartup())
                    { ladderReady = false; ladder.JTResetGrid(Close[0]); ladder.RestoreLastTradeDetails(); ladderReady = true; }
                    if (Bars.IsFirstBarOfSession && IsFirstTickOfBar && ladderReady) ladder.alertSetup(Open[0], "001");
                    // Comparing with lastBar stops the totals from being cleared twice for the
                    // same bar index.
                    if (IsFirstTickOfBar && ladderReady && CurrentBar != lastBar)
                    { ladder.ClearBidAskTotals(); ladder.RestoreLastTrade(); lastBar = CurrentBar; }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Level-one prints reach the ladder only after CreateLadder has enabled them.
        /// </summary>
        protected override void OnMarketData(MarketDataEventArgs e)
        {
            if (levelOneEnabled) ladder.OnLevelOne(e.MarketDataType.ToString(), e.Time, e.Price, (int)e.Volume);
        }
        /// <summary>
        /// Keeps the ladder's depth lists in step with the book. On each event where both sides are
        /// non-empty, a change in the top ask or bid price updates the stored inside price, the
        /// inside snapshot and a full copy of that side. The event's add, remove or update is then
        /// applied at its position to that side's own row list, which is trimmed to the side's book
        /// size. Stock instruments use LadderRow lists with merged copies; other instruments use
        /// JTDepthRow lists.
        /// </summary>
        private void MarketDepthUpdated(object sender, MarketDepthEventArgs b)          // MarketDepthUpdate event handler
        {
            try
            {
                long ownVolume = 0;
                if (!isDisposed)
                {
                    if (isStock)
                    {
                        List<LadderRow> rows = null; if (ladderReady)
                        {
                            if (marketDepth.Bids.Count != 0 && marketDepth.Asks.Count != 0)
                            {
                                // On the stock path, the inside volume is summed over every ask
                                // entry at the inside price: entries 10.05 x 300 and 10.05 x 200
                                // give 500.
                                if (b.MarketDataType == MarketDataType.Ask && marketDepth.Asks[0].Price != insideAsk
                                    && marketDepth.Asks[0].Price != 0 && b.Operation != Operation.Remove)
                                {
                                    insideAsk = marketDepth.Asks[0].Price; ladder.SetInsideAsk(insideAsk); 
                                    insideVolume = 0; for (int i = 0; i < marketDepth.Asks.Count; i++)
                                    { if (marketDepth.Asks[i].Price == insideAsk) insideVolume = insideVolume + (int)marketDepth.Asks[i].Volume; }
                                    ladder.UpdateInsideSnapshot(false, insideVolume); CopyMergedAskDepth(b);
                                }
                                else if (b.MarketDataType == MarketDataType.Bid && marketDepth.Bids[0].Price != insideBid
                                    && marketDepth.Bids[0].Price != 0 && b.Operation != Operation.Remove)
                                {
                                    insideBid = marketDepth.Bids[0].Price; ladder.SetInsideBid(insideBid); 
                                    insideVolume = 0; for (int h = 0; h < marketDepth.Bids.Count; h++)
                                    { if (marketDepth.Bids[h].Price == insideBid) insideVolume = insideVolume + (int)marketDepth.Bids[h].Volume; }
                                    ladder.UpdateInsideSnapshot(true, insideVolume); CopyMergedBidDepth(b);
                                }
                            }
                            if (b.MarketDataType == MarketDataType.Ask)
                            {
                                askDepthUpdated = true; rows = askLadderRows; depthCount = marketDepth.Asks.Count;
                            }
                            else if (b.MarketDataType == MarketDataType.Bid)
                            {
                                bidDepthUpdated = true; rows = bidLadderRows; depthCount = marketDepth.Bids.Count;
                            }
                            if (rows == null) return;
                            if (b.Operation == Operation.Add)
                            {
                                // A position at or past the end appends the row; otherwise the row
                                // is inserted and later rows shift down. Each operation swallows
                                // its own failure.
                                if (b.Position >= rows.Count)
                                   { try { rows.Add(new LadderRow(b.Price, (int)b.Volume, b.MarketMaker)); } catch { } }
                                else { try { rows.Insert(b.Position, new LadderRow(b.Price, (int)b.Volume, b.MarketMaker)); } catch { } }
                            }
                            else if (b.Operation == Operation.Remove)
                            {
                                if (b.Position < rows.Count) 
                                   { try { rows.RemoveAt(b.Position); } catch { } }
                            }
                            else if (b.Operation == Operation.Update)
                            { try { rows[b.Position].Price = b.Price; rows[b.Position].Volume 
                                            = (int)b.Volume; rows[b.Position].MarketMaker = b.MarketMaker; } catch { } }
                        }
                        // Rows past the book size are cut from the end, so the list is never
                        // longer than the side it copies.
                        if (rows.Count > depthCount) { for (int i = rows.Count - 1; i >= depthCount; i--) { try { rows.RemoveAt(i); } catch (Exception) { } } }
                    }
                    else
                    {
                        List<JTDepthRow> rows = null; int rowLimit = 0;
                        if (ladderReady)
                        {
                            if (marketDepth.Bids.Count != 0 && marketDepth.Asks.Count != 0)
                            {
                                if (b.MarketDataType == MarketDataType.Ask)
                                {
                                    if (marketDepth.Asks[0].Price != insideAsk
                                        && marketDepth.Asks[0].Price != 0 && b.Operation != Operation.Remove)
                                    {
                                        // The non-stock inside volume is the top entry's volume
                                        // plus GetOwnOrderVolume, which returns zero here, so only
                                        // the book volume is shown.
                                        ownVolume = GetOwnOrderVolume(marketDepth.Asks[0].Price, false); insideAsk = marketDepth.Asks[0].Price;
                                        ladder.SetInsideAsk(insideAsk); ladder.UpdateInsideSnapshot(false, (int)marketDepth.Asks[0].Volume + (int)ownVolume);
                                        CopyAskDepth(b);
                                    }
                                }
                                else if (b.MarketDataType == MarketDataType.Bid)
                                {
                                    if (marketDepth.Bids[0].Price != insideBid
                                        && marketDepth.Bids[0].Price != 0 && b.Operation != Operation.Remove)
                                    {
                                        ownVolume = GetOwnOrderVolume(marketDepth.Bids[0].Price, true); insideBid = marketDepth.Bids[0].Price; ladder.SetInsideBid(insideBid);
                                        ladder.UpdateInsideSnapshot(true, (int)marketDepth.Bids[0].Volume + (int)ownVolume); CopyBidDepth(b);
                                    }
                                }
                            }
                            if (b.MarketDataType == MarketDataType.Ask)
                            {
                                ownVolume = GetOwnOrderVolume(b.Price, false);
                                askDepthUpdated = true; rows = askDepthRows; rowLimit = marketDepth.Asks.Count;
                                // Filling happens once per side, on its first event, so the list
                                // starts as a full copy of the book before incremental changes are
                                // applied.
                                if (askDepthPending) { try { for (int i = 0; i < marketDepth.Asks.Count; i++) rows.Add(new JTDepthRow(marketDepth.Asks[i].Price, (int)marketDepth.Asks[i].Volume)); } catch (Exception) { } askDepthPending = false; }
                            }
                            else if (b.MarketDataType == MarketDataType.Bid)
                            {
                                ownVolume = GetOwnOrderVolume(b.Price, true); bidDepthUpdated = true; rows = bidDepthRows; rowLimit = marketDepth.Bids.Count;
                                if (bidDepthPending) { try { for (int i = 0; i < marketDepth.Bids.Count; i++) rows.Add(new JTDepthRow(marketDepth.Bids[i].Price, (int)marketDepth.Bids[i].Volume)); } catch (Exception) { } bidDepthPending = false; }
                            }
                            if (rows == null) return;
                            // On an update, a position past the list end makes the indexed write
                            // fail, and the row is inserted there instead.
                            if (b.Operation == Operation.Add)
                            {
                                if (b.Position >= rows.Count) { try { rows.Add(new JTDepthRow(b.Price, (int)b.Volume + (int)ownVolume)); } catch { } }
                                else { try { rows.Insert(b.Position, new JTDepthRow(b.Price, (int)b.Volume + (int)ownVolume)); } catch { } }
                            }
                            else if (b.Operation == Operation.Remove)
                            { if (b.Position < rows.Count) { try { rows.RemoveAt(b.Position); } catch { } } }
                            else if (b.Operation == Operation.Update)
                            { try { rows[b.Position].Price = b.Price; rows[b.Position].Volume = (int)b.Volume + (int)ownVolume; } catch (Exception) { try { rows.Insert(b.Position, new JTDepthRow(b.Price, (int)b.Volume + (int)ownVolume)); } catch (Exception) { } } }
                        }
                        // Same trim as on the stock path, against this side's book count.
                        if (rows.Count > rowLimit) { for (int i = rows.Count - 1; i >= rowLimit; i--) { try { rows.RemoveAt(i); } catch (Exception) { } } }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Requests one-tick bars for the current local trading day under the chart's trading
        /// hours; the result arrives asynchronously in OnVolumeBarsReceived. Nothing is requested
        /// after disposal.
        /// </summary>
        public void GetVolumeProfile()
        {
            if (!isDisposed) { sessionBegin = Bars.SessionIterator.GetTradingDayBeginLocal(DateTime.Now);
                sessionEnd = Bars.SessionIterator.GetTradingDayEndLocal(DateTime.Now); BarsRequest request = new BarsRequest(Instrument.GetInstrument(Instrument.FullName), 
                    sessionBegin, sessionEnd) { BarsPeriod = new BarsPeriod { BarsPeriodType = BarsPeriodType.Tick, Value = 1 } };
                request.TradingHours = TradingHours.Get(TradingHours.Name); TradingHours.Get(TradingHours.Name); 
                request.Request((barsRequest, errorCode, errorMessage) => OnVolumeBarsReceived(barsRequest, errorCode, errorMessage)); } }
        /// <summary>
        /// Adds each tick's volume into the bucket of its close price. At the session's first bar,
        /// the buckets are cleared and the base is set 2000 ticks below that bar's close. With
        /// TickSize 0.25 and a first close of 4000.00, the base is 3500.00, and a tick at 4001.25
        /// lands in bucket (4001.25 − 3500) × 4 = 2005. Indexes outside 0 to 7001 are dropped,
        /// non-empty buckets go to the ladder's ChangeBidTotals with the flag false, and the
        /// request is disposed in every case.
        /// </summary>
        private void OnVolumeBarsReceived(BarsRequest request, ErrorCode errorCode, string errorMessage)
        {
            if (!isDisposed && ladder != null) { for (int p = 0; p < request.Bars.Count; p++)
                { if (request.Bars.IsFirstBarOfSessionByIndex(p)) { Array.Clear(volumeProfile, 0, 7001); profileTickSize = Convert.ToDecimal(Instrument.MasterInstrument.TickSize); 
                        ticksPerPoint = 1 / profileTickSize; profileBasePrice = Convert.ToDecimal(request.Bars.GetClose(p)) - 2000 * profileTickSize; } 
                    int priceIndex = Convert.ToInt16((Convert.ToDecimal(request.Bars.GetClose(p)) - profileBasePrice) * ticksPerPoint);
                    if (priceIndex >= 0 && priceIndex <= 7001) volumeProfile[priceIndex] = volumeProfile[priceIndex] + request.Bars.GetVolume(p); }
                if (request.Bars.Count > 1) DebugMessages("VolBars " + request.Bars.GetTime(0) + " until " + request.Bars.GetTime(request.Bars.Count - 1) + " found " + request.Bars.Count);
                decimal price = profileBasePrice;
                for (profileIndex = 0; profileIndex < 7001; price = price + profileTickSize, profileIndex++) if (volumeProfile[profileIndex] != 0) ladder.ChangeBidTotals(false, Convert.ToDouble(price), volumeProfile[profileIndex]); } request.Dispose();
        }
        public double GetTicksize() { return Instrument.MasterInstrument.TickSize; }
        /// <summary>
        /// High and low come from the platform's CurrentDayOHL indicator, not from sessionHigh and
        /// sessionLow.
        /// </summary>
        public double GetHigh() { return CurrentDayOHL().CurrentHigh[0]; }
        public double GetLow() { return CurrentDayOHL().CurrentLow[0]; }
        public string GetFormattedPrice(double myPrice) { return Bars.Instrument.MasterInstrument.FormatPrice(myPrice, true); }
        public List<LadderRow> GetAskDepth() { return askLadderRows; }
        public List<LadderRow> GetBidDepth() { return bidLadderRows; }
        public List<JTDepthRow> GetOutBidDepth() { return bidDepthRows; }
        public List<JTDepthRow> GetOutAskDepth() { return askDepthRows; }
        public bool GetUpdateBidDepth() { return bidDepthUpdated; }
        public bool GetUpdateAskDepth() { return askDepthUpdated; }
        /// <summary>
        /// Also stores the result in isStock, which picks the depth path in MarketDepthUpdated;
        /// until this is called, the non-stock path is used.
        /// </summary>
        public bool GetIsStock() { if (Instrument.MasterInstrument.InstrumentType == InstrumentType.Stock) isStock = true; else isStock = false; return isStock; }
        public string FormatBondPrice(double price)
        {
            string formattedPrice = ""; formattedPrice = Bars.Instrument.MasterInstrument.FormatPrice(price, true);
            return formattedPrice;
        }
        public bool IsTDAmeriTrade() { return isTDAmeritrade; }
        public void DebugMessages(string myMessage) { Log(myMessage, LogLevel.Information); }
        /// <summary>
        /// Switches whether the chart control can take keyboard focus.
        /// </summary>
        public void BlockChart(bool blockState)
        {
            if (blockState) ChartControl.Focusable = false;
            else ChartControl.Focusable = true;
        }
        /// <summary>
        /// Limit orders use the limit price and market orders use the inside ask when long or the
        /// inside bid when short. Every other type, including Unknown, uses the stop price.
        /// </summary>
        public double GetOrderPrice(string thisType, double thisLimitPrice, double thisStopPrice, bool myLong)
        {
            if (thisType == "Limit") return thisLimitPrice; if (thisType == "Market")
            { if (myLong) return insideAsk; return insideBid; } return thisStopPrice;
        }
        /// <summary>
        /// Stored data exists only when an appearance object is set and the first window-position
        /// slot differs from the -1 set by the constructor.
        /// </summary>
        public bool DoesIndicatorHaveStoredData()
        {
            bool hasData = true; if (currentAppearance == null || windowPosition[0] == -1) hasData = false; return hasData;
        }
        /// <summary>
        /// Returns a new JTGridData on each call; it is not stored in currentAppearance.
        /// </summary>
        public JTGridData ConstructDataObject()
        {
            return new JTGridData();
        }
        #endregion
        #region PARAMETERS
        public string DisplaySchemeV5
        {
            get { return displayScheme; }
            set { displayScheme = value; }
        }
        /// <summary>
        /// Four values; -1 in the first slot means no stored position.
        /// </summary>
        public int[] WindowPosition
        {
            get { return windowPosition; }
            set { windowPosition = value; }
        }
        public int SnapshotFilter
        {
            get { return snapshotFilter; }
            set { snapshotFilter = value; }
        }
        public bool InsideSnapshotStyle
        {
            get { return insideSnapshotStyle; }
            set { insideSnapshotStyle = value; }
        }
        public string ATMStrategyName
        {
            get { return atmStrategyName; }
            set { atmStrategyName = value; }
        }
        public bool ATMStrategyState
        {
            get { return atmStrategyState; }
            set { atmStrategyState = value; }
        }
        /// <summary>
        /// The LastAccount value of this object chooses the selected account in LoadAccounts.
        /// </summary>
        public JTGridData CurrentAppearance
        {
            get { return currentAppearance; }
            set { currentAppearance = value; }
        }
        #endregion

        /// <summary>
        /// Local record of one working order. OrderKey is filled with the order id, and the list
        /// follows the orders drawn on the grid, so later events can find, update or remove them by
        /// index.
        /// </summary>
        private class WorkingOrder
        {
            public string OrderId; public int OrderQuantity; public int FilledQuantity; public string OrderState;
            public string OrderType; public double LimitPrice; public double StopPrice; public int SourceCode;
            public bool IsLong; public string OcoId; public string Comment; public string TimeInForce;
            public string RowTag; public string OrderKey;
            public WorkingOrder(string orderId, int orderQuantity, int filledQuantity, string orderState, string orderType, double limitPrice, double stopPrice, int sourceCode,
                bool isLong, string ocoId, string comment, string timeInForce, string orderKey)
            {
                OrderId = orderId; OrderQuantity = orderQuantity; FilledQuantity = filledQuantity; OrderState = orderState; OrderType = orderType;
                LimitPrice = limitPrice; StopPrice = stopPrice; SourceCode = sourceCode; IsLong = isLong; OcoId = ocoId;
                Comment = comment; TimeInForce = timeInForce; OrderKey = orderKey;
            }
        }
        /// <summary>
        /// A plain pair of a price and a volume.
        /// </summary>
        private class PriceLevel2
        {
            public double Price; public int Volume;
            public PriceLevel2(double price, int volume) { Price = price; Volume = volume; }
        }
    }
}
