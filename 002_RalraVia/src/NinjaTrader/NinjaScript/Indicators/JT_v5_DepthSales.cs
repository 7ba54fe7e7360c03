using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using System.Windows.Forms;
using RalraVia.QualaVia;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Linq;

namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// The class implements the strip's callback interfaces itself, so CreatePriceStrip passes this
    /// one instance for each of them.
    /// </summary>
    [Description("Depth and Sales. Market Depth with an integrated view of the actual prints.")]
    public class JT_v5_DepthSales : Indicator, IIJTWindowControl, IJTDataInterface, IJTAccountInterface, IJTTradingInterface, IJTPersistence, IJTPlatformData, IJTDebugger
    {
        //Market depth data objects
        private MarketDepth<MarketDepthRow> depthData;

        /// <summary>
        /// Stays true through historical loading and is cleared in the Realtime state; OnBarUpdate
        /// waits for it to be false before its one-time resync of the strip.
        /// </summary>
        private bool isLoadingAsReset = true;

        private bool indContinue = true;

        /// <summary>
        /// Set when initializeAccounts binds an account; FindAccountDisconnect uses it together
        /// with a null currentAccount to clear the shown position once, then resets it.
        /// </summary>
        private bool accountFeature;

        /// <summary>
        /// Assigned alongside currentAccount in initializeAccounts; the order methods in this class
        /// place, change and cancel through currentAccount.
        /// </summary>
        private Account orderAccount;

        /// <summary>
        /// The account whose OrderUpdate and PositionUpdate events are subscribed; the paths that
        /// replace or drop it unsubscribe the previous account first, so its events stop reaching
        /// this strip.
        /// </summary>
        private Account currentAccount;

        private string currentAccountName = "";

        /// <summary>
        /// Index into Account.Accounts of the bound account, or -1 when no name matched.
        /// </summary>
        private int selectedAccount = -1;

        private List<string> accountList = new List<string>();

        /// <summary>
        /// Number of eligible connected accounts at the last check; 0 means none.
        /// FindAccountChanges compares it with a fresh count to notice connects and disconnects.
        /// </summary>
        private int gridOpenStatus;
        private bool showBondStats = false;
        /// <summary>
        /// The depth and sales window. It is created in CreatePriceStrip at Realtime, so it is null
        /// while historical bars are processed.
        /// </summary>
        private JTDepthAndSales priceStrip;
        private bool priceStripCreated = false;

        /// <summary>
        /// Bar index last handled on a first tick, so per-bar totals are cleared once for each new
        /// bar.
        /// </summary>
        private int lastOpen;
        /// <summary>
        /// When true, orders go straight to the account through CreateOrder/Submit, Change and
        /// Cancel, OCO is reported as unsupported and the ATM button stays off; when false,
        /// requests are handed to the strip's PlaceOrder.
        /// </summary>
        public bool NTDirect = false;
        public bool ATMLicense = false;
        /// <summary>
        /// Cleared while accounts or orders are being changed and set again afterwards;
        /// UpdateAccounts returns it so callers can hold UI refreshes during those windows.
        /// </summary>
        private bool cancelPositionOnly = true;

        /// <summary>
        /// When true, every connected account passes the eligibility filter, regardless of its
        /// provider or name.
        /// </summary>
        private bool notShowingTDAmeriTrade = false;

        /// <summary>
        /// Last seen value of the platform's global simulation setting; a change forces an account
        /// rebuild in FindAccountChanges.
        /// </summary>
        private bool globalSimulationMode = false;

        /// <summary>
        /// Holds the order most recently created, changed or cancelled through the direct path.
        /// </summary>
        private Order orderToTrade;

        /// <summary>
        /// Full instrument name, set at DataLoaded. Positions and orders count only when their
        /// instrument's full name equals it, and while it is empty the position and order getters
        /// report nothing.
        /// </summary>
        private string accountInstrument = "";

        /// <summary>
        /// Set once the strip exists. The depth, order, position and bar handlers skip strip work
        /// until then, and the new-day reset clears it for the duration of the grid reset.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Set on termination; every handler that checks it stops touching the strip and the
        /// account from then on.
        /// </summary>
        private bool cancelOrders = false;

        /// <summary>
        /// Local copy of the working orders shown on the strip. OnAccountOrderUpdate finds entries
        /// by order id to decide whether to add, update or remove an order.
        /// </summary>
        private List<WorkingOrder> snapShotOrders = new List<WorkingOrder>();

        /// <summary>
        /// Guards the one-time resync of high/low, positions and orders that runs when the latest
        /// bar is processed in realtime.
        /// </summary>
        private bool justStarted = false;
        /// <summary>
        /// Session high and low, restarted on the first bar of each session and widened by every
        /// later bar.
        /// </summary>
        private double highVal;
        private double lowVal;
        private bool stockOverride = false;
        private bool tdameritrade = false;

        /// <summary>
        /// Scroll timer to handle weird occurances.
        /// </summary>
        private Timer scrollCatch = new Timer();
        private bool scrollVisible = true;
        /// <summary>
        /// Last inside ask and bid sent to the strip. A depth update pushes a new inside price only
        /// when the top row differs from these, and market orders are drawn at these prices.
        /// </summary>
        private double oceAsk;
        private double insideAskPrice;
        private double insideBidPrice;
        private double oceBid;
        private bool weGotOceAsk = false;
        private bool weGotOceBid = false;
        private int depthCount;//how many depth rows the ladder holds
        List<JTDepthRow> newBids = new List<JTDepthRow>(30);//new array made so no access errors are made.
        List<JTDepthRow> newAsks = new List<JTDepthRow>(30);//new array made so no access errors are made.
        /// <summary>
        /// Stock ladders, one row per market maker entry, edited in place by OnDepthUpdate and
        /// exposed through GetAskDepth and GetBidDepth.
        /// </summary>
        private List<LadderRow> oceAsks = new List<LadderRow>();//new array made so no access errors are made.
        private List<LadderRow> oceBids = new List<LadderRow>();//new array made so no access errors are made.

        /// <summary>
        /// Begin and end of the current trading day.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Selects the stock branch in OnDepthUpdate. Only GetIsStock sets it, so depth updates
        /// take the non-stock branch until that method has run.
        /// </summary>
        private bool isStock;
        /// <summary>
        /// Volume profile grid: bidCurrent is the price of slot 0, windowSize is the tick size and
        /// tickSize is its inverse, so a price maps to slot (price - bidCurrent) * tickSize.
        /// </summary>
        private decimal bidCurrent;
        private int bidOffSet;
        /// <summary>
        /// Total size at the inside price, summed over every stock ladder row at that price.
        /// </summary>
        private int snapshotRunningTotal;
        private decimal tickSize;
        private decimal windowSize;
        /// <summary>
        /// Volume per price slot for the volume profile; allocated with 7002 slots at DataLoaded.
        /// </summary>
        private long[] rawBars;
        /// <summary>
        /// Become true after the first bid or ask depth event and are reported through
        /// GetUpdateBidDepth and GetUpdateAskDepth; nothing in this class sets them back to false.
        /// </summary>
        private bool stockDispBidAvailable = false;
        private bool stockDispOceAvailable = false;
        /// <summary>
        /// Means that the position should be green one.
        /// </summary>
        private bool greenPos = false;
        private double positionPrice;
        private string displayStyle = "DefaultScheme";
        private int snapshotFilter;
        private bool showInsideStyle = true;
        private string autoATMStrategy = "";
        private bool atmStrategyOn = false;

        /// <summary>
        /// Stored appearance and settings object; initializeAccounts reads its LastAccount to
        /// reselect the account that was used before.
        /// </summary>
        private JTGridData myData;
        /// <summary>
        /// Window placement. A -1 in the first slot means no placement was stored, which
        /// DoesIndicatorHaveStoredData treats as having no stored data.
        /// </summary>
        private int[] windowPosition = new int[] { -1, -1, -1, -1 };
        private string stripNameLabel = "DepthSaleStrip";

        /// <summary>
        /// Cleared while order or position changes are being applied, and set again on both the
        /// success path and the catch path, so an exception does not leave it false.
        /// </summary>
        private bool updatedOrders = true;

        /// <summary>
        /// Ids of the working orders of the current account.
        /// </summary>
        private List<string> currentAccountOrders = new List<string>();
        /// <summary>
        /// A single object that GetPositionDetails overwrites and returns on every call, so callers
        /// share it.
        /// </summary>
        private JTPositionDetails currentPositionDetails = new JTPositionDetails();

        /// <summary>
        /// True while a position is drawn on the strip; a shown position turns the ATM strategy
        /// button off.
        /// </summary>
        private bool posShow;

        /// <summary>
        /// Close of the latest bar; CreatePriceStrip centers the new strip on it.
        /// </summary>
        private double lastClose;

        /// <summary>
        /// Make the first ask and bid depth event in the non-stock branch copy the whole book into
        /// the ladder before incremental changes are applied.
        /// </summary>
        private bool initialAskLoad = true;
        private bool initialBidLoad = true;

        /// <summary>
        /// Shows or hides the window when the chart visibility changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChartVisibilityChanged(object sender, EventArgs e)
        {
            // The timer only starts after the strip is built, but initialized is still checked
            // because the new-day reset clears it for a moment.
            if (initialized)
                windowHideProcess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "JT Depth & Sales";
        }

        /// <summary>
        /// Method to return the directory for NT's database based on platform
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDatabaseDirectory()
        {
            return DB.DBDir;
        }

        /// <summary>
        /// Method to return the directory for NT's install based on the platform
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetInstallDirectory()
        {
            // The 64-bit install runs from bin64, so the folder follows the process bitness.
            string file = Globals.InstallDir + "/bin";
            if (Environment.Is64BitProcess)
                file = Globals.InstallDir + "/bin64";

            return file;
        }

        /// <summary>
        /// Returns if NTDirect is ON.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetNTDirect()
        {
            return NTDirect;
        }

        /// <summary>
        /// Sends the ask depth to the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyAskDepth(MarketDepthEventArgs e)
        {
            // Rebuilds the full ask list from the current depth book on each call, one row per
            // book entry in book order; volume is narrowed to int before being widened to long.
            List<JTDepthRow> rows = new List<JTDepthRow>();
            for (int i = 0; i < depthData.Asks.Count; i++)
                rows.Add(new JTDepthRow(depthData.Asks[i].Price, (long)(int)depthData.Asks[i].Volume));
            priceStrip.CopyAskDepthList(rows);
        }

        /// <summary>
        /// Sends the bid depth to the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyBidDepth(MarketDepthEventArgs e)
        {
            // Bid counterpart of CopyAskDepth: the full book, one row per entry, with no merging.
            List<JTDepthRow> rows = new List<JTDepthRow>();
            for (int i = 0; i < depthData.Bids.Count; i++)
                rows.Add(new JTDepthRow(depthData.Bids[i].Price, (long)(int)depthData.Bids[i].Volume));
            priceStrip.CopyBidDepthList(rows);
        }

        /// <summary>
        /// Sends the bid depth to the strip, with the volume of equal prices added up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyAggregatedBidDepth(MarketDepthEventArgs e)
        {
            // Only adjacent entries with the same price merge, and rowIndex tracks the last row
            // added. Example: bids 100.25 x 5, 100.25 x 3, 100.00 x 7 become rows 100.25 x 8 and
            // 100.00 x 7.
            double lastPrice = 0;
            int rowIndex = -1;
            List<JTDepthRow> rows = new List<JTDepthRow>();
            for (int i = 0; i < depthData.Bids.Count; i++)
            {
                if (depthData.Bids[i].Price != lastPrice)
                {
                    rowIndex++;
                    lastPrice = depthData.Bids[i].Price;
                    rows.Add(new JTDepthRow(depthData.Bids[i].Price, (long)(int)depthData.Bids[i].Volume));
                }
                else
                    rows[rowIndex].Volume += (int)depthData.Bids[i].Volume;
            }
            priceStrip.CopyBidDepthList(rows);
        }

        /// <summary>
        /// Sends the ask depth to the strip, with the volume of equal prices added up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyAggregatedAskDepth(MarketDepthEventArgs e)
        {
            // Same merge as the bid version, applied to the ask side: consecutive equal prices add
            // their volume into one row.
            double lastPrice = 0;
            int rowIndex = -1;
            List<JTDepthRow> rows = new List<JTDepthRow>();
            for (int i = 0; i < depthData.Asks.Count; i++)
            {
                if (depthData.Asks[i].Price != lastPrice)
                {
                    rowIndex++;
                    lastPrice = depthData.Asks[i].Price;
                    rows.Add(new JTDepthRow(depthData.Asks[i].Price, (long)(int)depthData.Asks[i].Volume));
                }
                else
                    rows[rowIndex].Volume += (int)depthData.Asks[i].Volume;
            }
            priceStrip.CopyAskDepthList(rows);
        }

        /// <summary>
        /// Checks the account name for the first account tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckSubString(string accountName)
        {
            bool found = false;
            // A plain, case-sensitive substring test. Names carrying this tag make an account
            // eligible and put the strip in trading mode false, the same as Playback accounts.
            if (accountName.Contains("ACCOUNT_NAME_TAG_A"))
                found = true;
            return found;
        }

        /// <summary>
        /// Checks the account name for the second account tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OkayByAccountName(string accountName)
        {
            bool found = false;
            if (accountName.Contains("ACCOUNT_NAME_TAG_B"))
                found = true;
            return found;
        }

        /// <summary>
        /// OCO orders are supported unless orders go directly to the account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetOCOSupported()
        {
            if (NTDirect) return false;
            return true;
        }

        /// <summary>
        /// Turns the ATM strategy button of the strip on or off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAtmStrategyState()
        {
            // The button is on only with the ATM license, no position shown and orders routed
            // through the strip; any other combination turns it off.
            if (ATMLicense && !posShow && !NTDirect && priceStrip != null)//Operational Logic Change.
                priceStrip.AtmStrategyOn();
            else
                priceStrip.AtmStrategyOff();
        }

        /// <summary>
        /// Called when after bind all commands are bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeAccountDetails()
        {
            // Counts eligible accounts first, so nothing is bound when none are connected.
            gridOpenStatus = FindAccountCount();
            if (gridOpenStatus != 0)
                initializeAccounts();
        }

        /// <summary>
        /// Counts the connected accounts that can be shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindAccountCount()
        {
            // Uses the same filter as initializeAccounts, so the count equals the number of names
            // that method lists.
            int count = 0;
            //get the account info
            for (int i = 0; i < Account.Accounts.Count; i++)
            {
                // An account is eligible when the filter flag is set, its provider text matches,
                // or its name carries either tag; it is counted only when it is also connected.
                if (notShowingTDAmeriTrade || Account.Accounts[i].Provider.ToString() == "NinjaTrader Brokerage" || CheckSubString(Account.Accounts[i].Name) || OkayByAccountName(Account.Accounts[i].Name))
                {
                    if (Account.Accounts[i].Status == ConnectionStatus.Connected)
                    {
                        count = count + 1;
                    }
                    
                }
            }
            return count;
        }

        /// <summary>
        /// Finds new accounts added to the NT Platform.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindAccountChanges()
        {
            // A rebuild happens only when the number of eligible connected accounts or the global
            // simulation setting changes.
            if (gridOpenStatus != FindAccountCount() || globalSimulationMode != Globals.TradingOptions.IsGlobalSimulationMode)
            {
                // The count is taken again before the reset, because resetAccountDetails drops the
                // binding only when this value is 0.
                gridOpenStatus = FindAccountCount();

                notShowingTDAmeriTrade = false;
                // The flag is recomputed from the licensed features: a feature whose text is "TD"
                // sets it outside global simulation, and it is forced off again when showBondStats
                // is false.
                foreach (LicensedFeature lf in License.LicensedFeatures)
                {
                    if (lf.ToString() == "TD")
                        if (!globalSimulationMode)
                            notShowingTDAmeriTrade = true;
                }
                if (!showBondStats)
                    notShowingTDAmeriTrade = false;

                globalSimulationMode = Globals.TradingOptions.IsGlobalSimulationMode;

                resetAccountDetails();
            }


        }

        /// <summary>
        /// Called when account list changed and we need to reset the account list.
        /// </summary>
        /// <param name="accountName">Account to set to.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeAccountDetails(string accountName)
        {
            try
            {
                cancelPositionOnly = false;
                if (currentAccount != null)
                {
                    // Detach from the previous account before switching, so its events no longer
                    // update this strip, and clear its grid positions.
                    currentAccount.OrderUpdate -= new System.EventHandler<OrderEventArgs>(OnAccountOrderUpdate);
                    currentAccount.PositionUpdate -= new System.EventHandler<PositionEventArgs>(OnAccountPositionUpdate);
                    priceStrip.ClearGridPositions();
                    currentAccount = null;
                }
                currentAccountName = accountName;
                // Reset first, so a failed lookup leaves no stale index behind.
                selectedAccount = -1;
                for (int i = 0; i < Account.Accounts.Count; i++)
                {
                    if (Account.Accounts[i].Name == accountName)
                    {
                        selectedAccount = i;
                        break;
                    }
                }
                // The account is picked by index from the loop above. If no name matches, no
                // account is selected.
                if (selectedAccount == -1)
                {
                    cancelPositionOnly = true;
                    return;
                }
                // Subscribe first, then load the current position and orders, so the strip starts
                // from a full snapshot that later events keep up to date.
                currentAccount = Account.Accounts[selectedAccount];
                currentAccount.OrderUpdate += new System.EventHandler<OrderEventArgs>(OnAccountOrderUpdate);
                currentAccount.PositionUpdate += new System.EventHandler<PositionEventArgs>(OnAccountPositionUpdate);

                SetCurrentPosition(false);
                // Playback accounts and accounts whose names carry either tag put the strip in
                // trading mode false; all other accounts put it in true.
                if (currentAccount.Provider == Provider.Playback || CheckSubString(currentAccount.Name) || OkayByAccountName(currentAccount.Name))
                    priceStrip.ChangeTradingMode(false);
                else
                    priceStrip.ChangeTradingMode(true);

                cancelPositionOnly = true;
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// Used only if the Account Provider List changes at runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetAccountDetails()
        {
            // With no eligible accounts left, the binding is dropped and the strip gets an empty
            // list; otherwise the list and binding are rebuilt and the list is resent.
            cancelPositionOnly = false;
            if (gridOpenStatus == 0 && currentAccount != null)
            {
                accountList.Clear();
                selectedAccount = -1;
                currentAccountName = "";
                currentAccount.OrderUpdate -= new System.EventHandler<OrderEventArgs>(OnAccountOrderUpdate);
                currentAccount.PositionUpdate -= new System.EventHandler<PositionEventArgs>(OnAccountPositionUpdate);
                currentAccount = null;
                if (priceStrip != null && accountList != null)
                    priceStrip.UpdateAccountList(accountList, true);
            }
            else
            {
                InitializeAccountDetails();
                if (priceStrip != null && accountList != null)
                    priceStrip.UpdateAccountList(accountList, true);
            }
            cancelPositionOnly = true;
        }

        /// <summary>
        /// This will generate with all accounts are available for this platform.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initializeAccounts()
        {
            // Clears the list and any existing binding before rescanning, so a repeated call, such
            // as the one in GetAccountList, does not leave the old account subscribed.
            cancelPositionOnly = false;
            accountList.Clear();
            if (currentAccount != null)
            {
                currentAccount.OrderUpdate -= new System.EventHandler<OrderEventArgs>(OnAccountOrderUpdate);
                currentAccount.PositionUpdate -= new System.EventHandler<PositionEventArgs>(OnAccountPositionUpdate);
                currentAccount = null;
            }
            bool firstOneOnly = true;


            for (int i = 0; i < Account.Accounts.Count; i++)
            {
                if (notShowingTDAmeriTrade || Account.Accounts[i].Provider.ToString() == "NinjaTrader Brokerage" || CheckSubString(Account.Accounts[i].Name) || OkayByAccountName(Account.Accounts[i].Name))
                {
                    if (Account.Accounts[i].Status == ConnectionStatus.Connected)
                    {
                        accountList.Add(Account.Accounts[i].Name);
                        // The first eligible account is bound. A later one whose name equals the
                        // stored LastAccount takes the binding instead, so a saved choice wins
                        // while it is still connected.
                        if ((firstOneOnly) || (myData.LastAccount == Account.Accounts[i].Name))
                        {
                            currentAccount = Account.Accounts[i];
                            orderAccount = Account.Accounts[i];
                            currentAccountName = Account.Accounts[i].Name;
                            selectedAccount = i;

                            currentAccount.OrderUpdate += new System.EventHandler<OrderEventArgs>(OnAccountOrderUpdate);
                            currentAccount.PositionUpdate += new System.EventHandler<PositionEventArgs>(OnAccountPositionUpdate);

                            accountFeature = true;
                            firstOneOnly = false;
                        }

                    }
                }

            }

            cancelPositionOnly = true;
        }

        /// <summary>
        /// Gets the List of accounts on this platform.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public List<string> GetAccountList()
        {
            // Rescans and rebinds on every call, so the returned list is current but the selection
            // goes back to the first or saved account.
            initializeAccounts();
            return accountList;
        }


        /// <summary>
        /// Checks for whether to reset the indicator when the account is disconnected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindAccountDisconnect()
        {
            // Clears the shown position once when an account had been bound but currentAccount is
            // now null.
            cancelPositionOnly = false;
            if (accountFeature && (currentAccount == null))
            {
                accountFeature = false;
                ClearAccountPosition();
            }
            cancelPositionOnly = true;
        }

        /// <summary>
        /// If the only account disconnected, remove the position and reset the position and the account lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearAccountPosition()
        {
            priceStrip.ClearGridPositions();
            priceStrip.RemovePosition(true);
        }

        /// <summary>
        /// Returns whether the UI can update to show incoming orders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateOrders()
        {
            return updatedOrders;
        }


        /// <summary>
        /// Gets Platform settings about if the UI should update.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateAccounts()
        {
            // Returns cancelPositionOnly, which is false while account or order changes are in
            // progress.
            return cancelPositionOnly;
        }

        /// <summary>
        /// Returns the selected accounts position.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTPositionDetails GetPositionDetails()
        {

            try
            {
                // The defaults describe no position: long, zero volume and zero price. They are
                // what is returned when trading has stopped, no account is bound or no instrument
                // is set.
                currentPositionDetails.Direction = true;
                currentPositionDetails.Volume = 0;
                currentPositionDetails.Price = 0;

                if (!cancelOrders && currentAccount != null && accountInstrument != "")
                {
                    for (int i = 0; i < currentAccount.Positions.Count; i++)
                    {
                        // If several positions share the instrument, the last one in the account's
                        // list is reported; a short position sets Direction to false.
                        if (currentAccount.Positions[i].Instrument.FullName == accountInstrument)
                        {
                            currentPositionDetails.Price = priceStrip.CleanPrice(currentAccount.Positions[i].AveragePrice);
                            if (currentAccount.Positions[i].MarketPosition == MarketPosition.Short)
                            {
                                currentPositionDetails.Direction = false;
                            }
                            currentPositionDetails.Volume = currentAccount.Positions[i].Quantity;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return currentPositionDetails;
            }
            return currentPositionDetails;
        }

        /// <summary>
        /// Gets a list of all account orders on the indicator.
        /// </summary>
        /// <returns>List of current valid account orders.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetAccountOrders()
        {
            try
            {
                // Lists, by id, only the orders on this instrument in the Working, Accepted or
                // PartFilled state. The same list object is cleared and refilled on each call.
                currentAccountOrders.Clear();

                if (!cancelOrders && currentAccount != null && accountInstrument != "")
                {

                    for (int i = 0; i < currentAccount.Orders.Count; i++)
                    {
                        if (currentAccount.Orders[i].Instrument.FullName == accountInstrument)
                        {
                            if ((currentAccount.Orders[i].OrderState == OrderState.Working) || (currentAccount.Orders[i].OrderState == OrderState.Accepted) || (currentAccount.Orders[i].OrderState == OrderState.PartFilled))
                            {
                                currentAccountOrders.Add(currentAccount.Orders[i].Id.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Ignore
            }
            return currentAccountOrders;
        }

        /// <summary>
        /// Shows the position and, unless positionOnly is set, the working orders of the current account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCurrentPosition(bool positionOnly)
        {

            if (currentAccount != null)
            {

                try
                {
                    // updatedOrders stays false for the whole rebuild; the catch sets it back so
                    // an exception does not leave it cleared.
                    updatedOrders = false;
                    // The old position marker is removed before scanning, so when no position
                    // matches, posShow stays false and nothing is drawn.
                    priceStrip.RemovePosition(false);
                    posShow = false;

                    for (int i = 0; i < currentAccount.Positions.Count; i++)
                    {
                        if (currentAccount.Positions[i].Instrument.FullName == accountInstrument)
                        {

                            // greenPos marks a long position; a Short position turns it false.
                            greenPos = true;
                            if (currentAccount.Positions[i].MarketPosition == MarketPosition.Short)
                            {
                                greenPos = false;
                            }
                            posShow = true;

                            positionPrice = priceStrip.CleanPrice(currentAccount.Positions[i].AveragePrice);

                            priceStrip.NewPosition(positionPrice, greenPos, currentAccount.Positions[i].Quantity);

                        }
                    }

                    // With positionOnly the order list is left as it is; otherwise both the local
                    // snapshot and the strip's list are rebuilt from the account.
                    if (!positionOnly)
                    {
                        //reset list
                        snapShotOrders.Clear();
                        priceStrip.ClearOrderList();


                        
                        for (int o = 0; o <= currentAccount.Orders.Count - 1; o++)
                        {
                            if (currentAccount.Orders[o].Instrument.FullName == accountInstrument)
                            {
                                if ((currentAccount.Orders[o].OrderState == OrderState.Working) || (currentAccount.Orders[o].OrderState == OrderState.Accepted) || (currentAccount.Orders[o].OrderState == OrderState.PartFilled))
                                {
                                    // The strip cleans the prices before display. The drawn size
                                    // is what is left to fill: 5 ordered with 2 filled shows 3.
                                    double lPrice = priceStrip.CleanPrice(currentAccount.Orders[o].LimitPrice);
                                    double sPrice = priceStrip.CleanPrice(currentAccount.Orders[o].StopPrice);
                                    priceStrip.AddOrder(GetOrderPrice(GetOrderTypeName(currentAccount.Orders[o].OrderType), lPrice, sPrice, currentAccount.Orders[o].IsLong), currentAccount.Orders[o].Quantity - currentAccount.Orders[o].Filled, currentAccount.Orders[o].IsLong, GetOrderTypeName(currentAccount.Orders[o].OrderType), currentAccount.Orders[o].Id.ToString(), 0);

                                    // Translates the platform state into the strip's state names.
                                    // Several in-flight states share ChangePending, and any state
                                    // not listed reads as Rejected.
                                    string tRay = "";
                                    switch (currentAccount.Orders[o].OrderState)
                                    {
                                        case OrderState.Accepted:
                                            tRay = "Accepted";
                                            break;
                                        case OrderState.Cancelled:
                                            tRay = "Cancelled";
                                            break;
                                        case OrderState.Filled:
                                            tRay = "Filled";
                                            break;
                                        case OrderState.Initialized:
                                            tRay = "ChangePending";
                                            break;
                                        case OrderState.PartFilled:
                                            tRay = "PartFilled";
                                            break;
                                        case OrderState.ChangeSubmitted:
                                            tRay = "ChangePending";
                                            break;
                                        case OrderState.TriggerPending:
                                            tRay = "ChangePending";
                                            break;
                                        case OrderState.ChangePending:
                                            tRay = "ChangePending";
                                            break;
                                        case OrderState.Rejected:
                                            tRay = "Rejected";
                                            break;
                                        case OrderState.Working:
                                            tRay = "Accepted";
                                            break;
                                        default:
                                            tRay = "Rejected";
                                            break;
                                    }


                                    string newTypeY = "";
                                    switch (currentAccount.Orders[o].OrderType)
                                    {
                                        case OrderType.Limit:
                                            newTypeY = "Limit";
                                            break;
                                        case OrderType.Market:
                                            newTypeY = "Market";
                                            break;
                                        case OrderType.StopMarket:
                                            newTypeY = "StopMarket";
                                            break;
                                        case OrderType.StopLimit:
                                            newTypeY = "StopLimit";
                                            break;
                                    }



                                    // Day maps to "0" and Gtc to "1", the same codes
                                    // OrderCreateAPI reads back; the other values get the strings
                                    // shown here.
                                    string newTimey = "";
                                    switch (currentAccount.Orders[o].TimeInForce)
                                    {
                                        case TimeInForce.Day:
                                            newTimey = "0";
                                            break;
                                        case TimeInForce.Gtc:
                                            newTimey = "1";
                                            break;
                                        case TimeInForce.Opg:
                                            newTimey = "GTD";
                                            break;
                                        case TimeInForce.Gtd:
                                            newTimey = "Limit";
                                            break;
                                        case TimeInForce.Ioc:
                                            newTimey = "IOC";
                                            break;
                                    }


                                    //add to the order holders
                                    snapShotOrders.Add(new WorkingOrder(currentAccount.Orders[o].Id.ToString(), currentAccount.Orders[o].Quantity, currentAccount.Orders[o].Filled, tRay, newTypeY, lPrice, sPrice, 0, currentAccount.Orders[o].IsLong, currentAccount.Orders[o].Oco, "", newTimey, currentAccount.Orders[o].Id.ToString()));
                                    priceStrip.AddOrderList(currentAccount.Orders[o].Id.ToString(), currentAccount.Orders[o].Quantity, currentAccount.Orders[o].Filled, tRay, newTypeY, lPrice, sPrice, 0, currentAccount.Orders[o].IsLong, currentAccount.Orders[o].Oco, "", newTimey, currentAccount.Orders[o].Id.ToString());

                                }
                            }
                        }
                    }

                    // Trading mode and the ATM button are refreshed after the rebuild, because the
                    // position may have changed.
                    if (currentAccount.Provider == Provider.Playback || CheckSubString(currentAccount.Name) || OkayByAccountName(currentAccount.Name))
                        priceStrip.ChangeTradingMode(false);
                    else
                        priceStrip.ChangeTradingMode(true);

                    updatedOrders = true;

                    UpdateAtmStrategyState();
                }
                catch (Exception)
                {
                    updatedOrders = true;
                }
            }
        }

        /// <summary>
        /// Volume of own orders at a price; not tracked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long GetOrderVolumeAtPrice(double price, bool isBid)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RecordOrderAtPrice(double price, bool isLong, bool isRemoved, long quantity)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RecordFill(double price, long quantity, bool isLong)
        {
        }

        /// <summary>
        /// Creates an order on the current account.
        /// </summary>
        /// <param name="myLong"></param>
        /// <param name="myOrderQty"></param>
        /// <param name="myOrderType"></param>
        /// <param name="myLimitPrice"></param>
        /// <param name="myStopPrice"></param>
        /// <param name="myTimeInForce"></param>
        /// <param name="myOCOid"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OrderCreateAPI(bool myLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTimeInForce, string myOCOid, string myATMStrategy)
        {

            cancelPositionOnly = false;

            // Direction defaults to Sell and time in force to Day; only the code "1" selects Gtc.
            OrderAction orderDirection = OrderAction.Sell;
            if (myLong)
                orderDirection = OrderAction.Buy;

            TimeInForce timeIsForce = TimeInForce.Day;
            if (myTimeInForce == "1")
                timeIsForce = TimeInForce.Gtc;

            // Type names that are not recognized fall through to Limit, and "Stop" and
            // "StopMarket" both become StopMarket.
            OrderType orderType = OrderType.Limit;
            switch (myOrderType)
            {
                case "Market":
                    orderType = OrderType.Market;
                    break;
                case "Limit":
                    orderType = OrderType.Limit;
                    break;
                case "StopLimit":
                    orderType = OrderType.StopLimit;
                    break;
                case "Stop":
                case "StopMarket":
                    orderType = OrderType.StopMarket;
                    break;
            }


            // The strip's OrderConflict check runs before anything is sent; a conflict drops the
            // request without notice.
            if (priceStrip.OrderConflict(myLong, myLimitPrice, myStopPrice) == false)
            {

                if (currentAccount != null)
                {

                    // The direct path names the order "JT" plus a fresh GUID and submits it on the
                    // bound account. The strip path forwards the account, instrument and ATM
                    // strategy name; the direct path does not pass the strategy name.
                    string orderID = System.Guid.NewGuid().ToString();
                    if (NTDirect)
                    {
                        //Create order object
                        orderToTrade = currentAccount.CreateOrder(Instrument, orderDirection, orderType, timeIsForce, (int)myOrderQty, myLimitPrice, myStopPrice, myOCOid, "JT" + orderID, (CustomOrder)null);
                        //Submit order
                        currentAccount.Submit(new[] { orderToTrade });
                    }
                    else
                    {
                        priceStrip.PlaceOrder("OrderCreate", currentAccount.Name, accountInstrument, orderDirection.ToString(), (int)myOrderQty, orderType.ToString(), myLimitPrice, myStopPrice, timeIsForce.ToString(), myOCOid, "", myATMStrategy, "");
                    }
                }
            }
            cancelPositionOnly = true;

        }

        /// <summary>
        /// Modifies an order on the current account.
        /// </summary>
        /// <param name="myOrderLong"></param>
        /// <param name="myOrderQty"></param>
        /// <param name="myOrderType"></param>
        /// <param name="myLimitPrice"></param>
        /// <param name="myStopPrice"></param>
        /// <param name="myTIF"></param>
        /// <param name="myOCOid"></param>
        /// <param name="myID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OrderChangeAPI(bool myOrderLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTIF, string myOCOid, string myID)
        {

            cancelPositionOnly = false;

            if (currentAccount != null)
            {
                // Orders are matched by id string within this instrument. The direct path writes
                // the requested quantity and prices into the Changed fields and calls Change; the
                // strip path keeps the order's existing action, type and time in force.
                if (priceStrip.OrderConflict(myOrderLong, myLimitPrice, myStopPrice) == false)
                {
                    for (int o = 0; o <= currentAccount.Orders.Count - 1; o++)
                    {
                        if (currentAccount.Orders[o].Instrument.FullName == accountInstrument)
                        {
                            if (currentAccount.Orders[o].Id.ToString() == myID)
                            {
                                if (NTDirect)
                                {
                                    orderToTrade = currentAccount.Orders[o];
                                    orderToTrade.QuantityChanged = (int)myOrderQty;
                                    orderToTrade.LimitPriceChanged = myLimitPrice;
                                    orderToTrade.StopPriceChanged = myStopPrice;
                                    currentAccount.Change(new[] { orderToTrade });
                                    break;
                                }
                                else
                                {
                                    priceStrip.PlaceOrder("OrderModify", currentAccount.Name, accountInstrument, currentAccount.Orders[o].OrderAction.ToString(), (int)myOrderQty, currentAccount.Orders[o].OrderType.ToString(), myLimitPrice, myStopPrice, currentAccount.Orders[o].TimeInForce.ToString(), myOCOid, currentAccount.Orders[o].Id.ToString(), "", "");
                                }
                            }

                        }
                    }
                }
            }

            cancelPositionOnly = true;

        }

        /// <summary>
        /// Cancels an order on the current account.
        /// </summary>
        /// <param name="myOrderID"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OrderCancelAPI(string myOrderID)
        {

            cancelPositionOnly = false;
            if (currentAccount != null)
            {
                // A direct cancel needs the order object, so the account's orders are searched by
                // id; the strip path only needs the id and the account name.
                if (NTDirect)
                {
                    for (int o = 0; o <= currentAccount.Orders.Count - 1; o++)
                    {
                        if (currentAccount.Orders[o].Instrument.FullName == accountInstrument)
                        {
                            if (currentAccount.Orders[o].Id.ToString() == myOrderID)
                            {
                                orderToTrade = currentAccount.Orders[o];
                                currentAccount.Cancel(new[] { orderToTrade });
                                break;
                            }
                        }
                    }
                }
                else
                {
                    priceStrip.PlaceOrder("OrderCancel", currentAccount.Name, "", "", 0, "", 0, 0, "", "", myOrderID, "", "");
                }
            }

            cancelPositionOnly = true;

        }

        /// <summary>
        /// Handles order updates of the current account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAccountOrderUpdate(object sender, OrderEventArgs e)
        {
            // Events from any account other than the bound one are ignored.
            if (e.Order.Account == currentAccount)
            {
                try
                {
                    updatedOrders = false;
                    string tRay = "";
                    // This mapping differs from the one in SetCurrentPosition: here ChangePending
                    // reads as Accepted, Initialized keeps its own name, and Unknown reads as
                    // ChangePending.
                    switch (e.OrderState)
                    {
                        case OrderState.Accepted:
                            tRay = "Accepted";
                            break;
                        case OrderState.Unknown:
                            tRay = "ChangePending";
                            break;
                        case OrderState.Cancelled:
                            tRay = "Cancelled";
                            break;
                        case OrderState.Filled:
                            tRay = "Filled";
                            break;
                        case OrderState.Initialized:
                            tRay = "Initialized";
                            break;
                        case OrderState.PartFilled:
                            tRay = "PartFilled";
                            break;
                        case OrderState.CancelPending:
                            tRay = "ChangePending";
                            break;
                        case OrderState.ChangeSubmitted:
                            tRay = "ChangePending";
                            break;
                        case OrderState.CancelSubmitted:
                            tRay = "ChangePending";
                            break;
                        case OrderState.ChangePending:
                            tRay = "Accepted";
                            break;
                        case OrderState.TriggerPending:
                            tRay = "ChangePending";
                            break;
                        case OrderState.Submitted:
                            tRay = "ChangePending";
                            break;
                        case OrderState.Rejected:
                            tRay = "Rejected";
                            break;
                        case OrderState.Working:
                            tRay = "Accepted";
                            break;
                        default:
                            tRay = "Rejected";
                            break;
                    }


                    string newType = "";
                    switch (e.Order.OrderType)
                    {
                        case OrderType.Limit:
                            newType = "Limit";
                            break;
                        case OrderType.Market:
                            newType = "Market";
                            break;
                        case OrderType.StopMarket:
                            newType = "StopMarket";
                            break;
                        case OrderType.StopLimit:
                            newType = "StopLimit";
                            break;
                    }



                    string newTime = "";
                    switch (e.Order.TimeInForce)
                    {
                        case TimeInForce.Day:
                            newTime = "0";
                            break;
                        case TimeInForce.Gtc:
                            newTime = "1";
                            break;
                        case TimeInForce.Opg:
                            newTime = "GTD";
                            break;
                        case TimeInForce.Gtd:
                            newTime = "Limit";
                            break;
                        case TimeInForce.Ioc:
                            newTime = "IOC";
                            break;
                    }




                    // Changes are applied only while running, after the strip exists, and for this
                    // instrument.
                    if (cancelOrders == false && e.Order.Instrument.FullName == accountInstrument && initialized)
                    {
                        bool orderAdded = true;

                        // Zero limit or stop prices stay zero instead of going through CleanPrice.
                        double lPrice = 0;
                        if (e.LimitPrice != 0)
                            lPrice = priceStrip.CleanPrice(e.LimitPrice);

                        double sPrice = 0;
                        if (e.StopPrice != 0)
                            sPrice = priceStrip.CleanPrice(e.StopPrice);


                        // Searches the snapshot by id. If the order is found, orderAdded becomes
                        // false and orderLocation points to it; otherwise orderLocation ends at
                        // Count.
                        int orderLocation = 0;
                        for (; orderLocation < snapShotOrders.Count; orderLocation++)
                        {
                            if (snapShotOrders != null)
                            {
                                if (snapShotOrders[orderLocation].clientOrderId == e.Order.Id.ToString())
                                {
                                    orderAdded = false;
                                    break;
                                }
                            }
                        }

                        // Three cases follow: a known order in a final state is removed from the
                        // grid, the snapshot and the list; an unknown order that is accepted is
                        // added; a known order that is accepted or partly filled has its prices
                        // and sizes updated.
                        if (orderAdded == false && (tRay == "Filled" || tRay == "Cancelled" || tRay == "Rejected"))
                        {
                            //removeOrderListVisual
                            priceStrip.CancelOrder(e.Order.Id.ToString(), false);

                            //remove selected position or order
                            snapShotOrders.RemoveAt(orderLocation);
                            priceStrip.RemoveOrderList(e.Order.Id.ToString());

                            if (newType == "Limit")
                            {
                                if (tRay == "Filled" || tRay == "Cancelled")
                                    RecordOrderAtPrice(e.LimitPrice, e.Order.IsLong, true, e.Quantity - e.Filled);
                            }

                            if (newType == "Market" && tRay == "Filled")
                            {
                                RecordFill(e.AverageFillPrice, e.Filled, e.Order.IsLong);
                            }
                        }
                        else if (orderAdded && tRay == "Accepted")
                        {
                            // A new order is drawn with its full quantity, whereas an update draws
                            // quantity minus filled.
                            if (newType == "Limit")
                                RecordOrderAtPrice(e.LimitPrice, e.Order.IsLong, false, e.Quantity - e.Filled);

                            priceStrip.AddOrder(GetOrderPrice(newType, lPrice, sPrice, e.Order.IsLong), e.Quantity, e.Order.IsLong, GetOrderTypeName(e.Order.OrderType), e.Order.Id.ToString(), 0);

                            //add to the order holders
                            snapShotOrders.Add(new WorkingOrder(e.Order.Id.ToString(), e.Quantity, e.Filled, tRay, newType, lPrice, sPrice, 0, e.Order.IsLong, e.Order.Oco, "", newTime, e.Order.Id.ToString()));
                            priceStrip.AddOrderList(e.Order.Id.ToString(), e.Quantity, e.Filled, tRay, newType, lPrice, sPrice, 0, e.Order.IsLong, e.Order.Oco, "", newTime, e.Order.Id.ToString());
                        }
                        else if (orderAdded == false && (tRay == "Accepted" || tRay == "PartFilled"))
                        {
                            snapShotOrders[orderLocation].stopPrice = sPrice;
                            snapShotOrders[orderLocation].limitPrice = lPrice;
                            snapShotOrders[orderLocation].quantity = e.Quantity;
                            snapShotOrders[orderLocation].filledQuantity = e.Filled;
                            priceStrip.UpdateOrderList(e.Order.Id.ToString(), sPrice, lPrice, e.Quantity, e.Filled);
                            // Example: a buy limit of 10 with 4 filled is redrawn at its limit
                            // price with a size of 6.
                            priceStrip.ChangeOrderGrid(GetOrderPrice(newType, snapShotOrders[orderLocation].limitPrice, snapShotOrders[orderLocation].stopPrice, snapShotOrders[orderLocation].isLong), snapShotOrders[orderLocation].quantity - snapShotOrders[orderLocation].filledQuantity, e.Order.Id.ToString());
                        }
                    }


                    updatedOrders = true;
                }
                catch (Exception)
                {
                    updatedOrders = true;
                }
            }
        }

        /// <summary>
        /// Shows position changes of the current account on the strip.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAccountPositionUpdate(object sender, PositionEventArgs e)
        {
            if (cancelOrders == false && e.Position.Account == currentAccount)
            {
                try
                {
                    updatedOrders = false;
                    greenPos = true;
                    if (e.MarketPosition == MarketPosition.Short)
                    {
                        greenPos = false;
                    }

                    // Snaps the average price to the tick grid: 4000.30 with a tick of 0.25 gives
                    // 16001.2, which rounds to 16001, so 4000.25.
                    positionPrice = Math.Round(e.AveragePrice / TickSize) * (TickSize);

                    positionPrice = priceStrip.CleanPrice(positionPrice);

                    if (e.Position.Instrument.FullName == accountInstrument && initialized)
                    {

                        // Update moves the marker, Add draws a new one and sets posShow, and
                        // Remove clears it; the ATM button then follows posShow.
                        if (e.Operation == Operation.Update)
                        {
                            priceStrip.ChangePosition(positionPrice, greenPos, e.Quantity);
                        }
                        else if (e.Operation == Operation.Add)
                        {
                            priceStrip.NewPosition(positionPrice, greenPos, e.Quantity);
                            posShow = true;
                        }
                        else if (e.Operation == Operation.Remove)
                        {
                            positionPrice = 0;
                            priceStrip.RemovePosition(true);
                            posShow = false;
                        }
                    }

                    UpdateAtmStrategyState();

                    updatedOrders = true;
                }
                catch (Exception)
                {
                    updatedOrders = true;
                }
            }
        }


        /// <summary>
        /// Converts an order type to the name used by the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetOrderTypeName(OrderType orderType)
        {
            switch (orderType)
            {
                case OrderType.Limit:
                    return "Limit";
                case OrderType.Market:
                    return "Market";
                case OrderType.StopMarket:
                    return "StopMarket";
                case OrderType.StopLimit:
                    return "StopLimit";
                case OrderType.Unknown:
                    return "Unknown";
                default:
                    return "Unknown";
            }

        }


        /// <summary>
        /// Returns true when the platform has no accounts.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool NoAccountsAvailable()
        {
            bool pass = false;

            if (Account.Accounts.Count == 0)
            {
                pass = true;
            }
            return pass;

        }


        /// <summary>
        /// Shows or hides window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void windowHideProcess()
        {
            // Acts only when the chart's visibility differs from the last value seen and the grid
            // is open, so the timer's repeated calls do nothing while the state holds.
            if ((scrollVisible != ChartControl.IsVisible) && (priceStrip.GridOpen == true))
            {
                if (ChartControl.IsVisible == false)
                {
                    scrollVisible = false;
                    priceStrip.JTHide();
                }
                else
                {
                    scrollVisible = true;

                    priceStrip.JTAppear();
                }

            }
        }



        /// <summary>
        /// Tracks the session high and low and resets the strip on a new session or bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnBarUpdate()
        {
            if (cancelOrders)
                return;

            // Recorded before the try block, so CreatePriceStrip can center the strip on the
            // latest close.
            lastClose = Close[0];


            try
            {
                // High and low restart on the first bar of each session and only widen after that.
                if (Bars.IsFirstBarOfSession)
                {
                    highVal = High[0];
                    lowVal = Low[0];
                }
                else
                {
                    if (High[0] > highVal)
                    {
                        highVal = High[0];
                    }

                    if (Low[0] < lowVal)
                    {
                        lowVal = Low[0];
                    }
                }


                // Runs once, on the latest bar after the Realtime state has cleared
                // isLoadingAsReset: it pushes high and low, clears positions and reloads the
                // position and orders.
                if (initialized && CurrentBar == Bars.Count - 1 && justStarted == false && isLoadingAsReset == false)
                {
                    justStarted = true;
                    priceStrip.JTResetHiLo(highVal, lowVal);
                    priceStrip.ClearGridPositions();
                    SetCurrentPosition(false);
                }

                //new day
                if (Bars.IsFirstBarOfSession && IsFirstTickOfBar && initialized && priceStrip.GetResetOnStartup() == true)
                {
                    // initialized is cleared during the grid reset so the handlers that check it
                    // skip strip work meanwhile; it is set again once the last trade details are
                    // restored.
                    initialized = false;

                    priceStrip.JTResetGrid(Close[0]);

                    priceStrip.RestoreLastTradeDetails();

                    initialized = true;
                }

                // The new-day alert uses the session's opening price and runs after any reset
                // above.
                if (Bars.IsFirstBarOfSession && IsFirstTickOfBar && initialized)
                    priceStrip.alertSetup(Open[0], "New Day");

                if (IsFirstTickOfBar && initialized)
                {
                    // Per-bar bid and ask totals are cleared, and the last trade restored, once
                    // for each new bar index.
                    if (CurrentBar != lastOpen)
                    {
                        priceStrip.ClearBidAskTotals();
                        priceStrip.RestoreLastTrade();

                        lastOpen = CurrentBar;
                    }


                }
            } 
            catch (Exception)
            {
                //Ignore
            }

        }

        /// <summary>
        /// Forwards the level one data to the strip.
        /// </summary>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMarketData(MarketDataEventArgs e)
        {
            if (priceStripCreated)
            {
                // Level one events go straight to the strip as type name, time, price and volume
                // narrowed to int; nothing is forwarded before the strip exists.
                priceStrip.OnLevelOne(e.MarketDataType.ToString(), e.Time, e.Price, (int)e.Volume);
            }
        }

        /// <summary>
        /// Reformat the incoming message and send to correct method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDepthUpdate(object sender, MarketDepthEventArgs e)
        {
            try
            {
                // orderVolume is the size of own orders to add at a price; GetOrderVolumeAtPrice
                // returns 0, so ladder volumes equal the book's.
                long orderVolume = 0;
                if (!cancelOrders)
                {
                    
                    // Stocks keep one ladder row per market maker entry; other instruments keep
                    // the rows as the book reports them and can add own order volume.
                    if (isStock)
                    {
                        List<LadderRow> updateLadder = null;

                        if (initialized)
                        {
                            if (depthData.Bids.Count != 0 && depthData.Asks.Count != 0)
                            {
                                // A new inside ask is pushed only when the top row's price has
                                // changed, is non-zero and the event is not a removal; the
                                // snapshot then sums every row at that price.
                                if (e.MarketDataType == MarketDataType.Ask && (depthData.Asks[0].Price != oceAsk) && (depthData.Asks[0].Price != 0) && e.Operation != Operation.Remove)
                                {
                                    oceAsk = depthData.Asks[0].Price;
                                    priceStrip.SetInsideAsk(oceAsk);
                                    snapshotRunningTotal = 0;
                                    // Example: asks 10.01 x 200, 10.01 x 300 and 10.02 x 100 give
                                    // an inside ask of 10.01 and a snapshot of 500.
                                    for (int askPrice = 0; askPrice < depthData.Asks.Count; askPrice++)
                                    {
                                        if (depthData.Asks[askPrice].Price == oceAsk)
                                            snapshotRunningTotal = snapshotRunningTotal + (int)depthData.Asks[askPrice].Volume;
                                    }
                                    priceStrip.UpdateInsideSnapshot(false, snapshotRunningTotal);
                                    CopyAggregatedAskDepth(e);
                                }
                                else if (e.MarketDataType == MarketDataType.Bid && (depthData.Bids[0].Price != oceBid) && (depthData.Bids[0].Price != 0) && e.Operation != Operation.Remove)
                                {
                                    oceBid = depthData.Bids[0].Price;
                                    priceStrip.SetInsideBid(oceBid);
                                    snapshotRunningTotal = 0;
                                    for (int bidPrice = 0; bidPrice < depthData.Bids.Count; bidPrice++)
                                    {
                                        if (depthData.Bids[bidPrice].Price == oceBid)
                                            snapshotRunningTotal = snapshotRunningTotal + (int)depthData.Bids[bidPrice].Volume;
                                    }
                                    priceStrip.UpdateInsideSnapshot(true, snapshotRunningTotal);
                                    CopyAggregatedBidDepth(e);

                                }
                            }

                            // The event's side picks the ladder to edit, and depthCount is taken
                            // from the book so the ladder can be trimmed to it afterwards.
                            if (e.MarketDataType == MarketDataType.Ask)
                            {
                                stockDispOceAvailable = true;
                                updateLadder = oceAsks;
                                depthCount = depthData.Asks.Count;
                            }
                            else if (e.MarketDataType == MarketDataType.Bid)
                            {
                                stockDispBidAvailable = true;
                                updateLadder = oceBids;
                                depthCount = depthData.Bids.Count;
                            }
                            // Events for any other data type stop here.
                            if (updateLadder == null)
                                return;

                            // An Add at a position past the end appends; otherwise it inserts at
                            // that position and shifts later rows down.
                            if (e.Operation == Operation.Add)
                            {
                                if (e.Position >= updateLadder.Count)
                                {
                                    try
                                    {
                                        updateLadder.Add(new LadderRow(e.Price, (int)e.Volume, e.MarketMaker));
                                    }
                                    catch { } // ignore exception on thread race
                                }
                                else
                                {
                                    try
                                    {
                                        updateLadder.Insert(e.Position, new LadderRow(e.Price, (int)e.Volume, e.MarketMaker));
                                    }
                                    catch { } // ignore exception on thread race
                                }

                            }
                            else if (e.Operation == Operation.Remove)
                            {
                                // Removes are ignored when the position is outside the ladder.
                                if (e.Position < updateLadder.Count)
                                {
                                    try
                                    {
                                        updateLadder.RemoveAt(e.Position);
                                    }
                                    catch { } // ignore exception on thread race
                                }


                            }
                            else if (e.Operation == Operation.Update)
                            {
                                // An Update overwrites the row in place; an out-of-range position
                                // throws and is ignored.
                                try
                                {
                                    updateLadder[e.Position].Price = e.Price;
                                    updateLadder[e.Position].Volume = (int)e.Volume;
                                    updateLadder[e.Position].MarketMaker = e.MarketMaker;
                                }
                                catch { }
                            }

                        }

                        // This trims the ladder back to the size of the platform's depth book,
                        // removing rows from the end.
                        if (updateLadder.Count > depthCount)
                        {
                            // Example: a book of 10 rows and a ladder of 12 removes indices 11 and
                            // 10.
                            for (int i = updateLadder.Count - 1; i >= depthCount; i--)
                            {
                                try
                                {
                                    updateLadder.RemoveAt(i);
                                }
                                catch (Exception)
                                {
                                } // ignore exception on thread race
                            }
                        }
                    }
                    else
                    {

                        List<JTDepthRow> updateLadder = null;
                        int depthCount = 0;

                        if (initialized)
                        {
                            if (depthData.Bids.Count != 0 && depthData.Asks.Count != 0)
                            {
                                    // For other instruments the inside snapshot is the top row's
                                    // volume plus own order volume, and the whole side is resent
                                    // to the strip when the inside price changes.
                                    if (e.MarketDataType == MarketDataType.Ask)
                                    {
                                        if ((depthData.Asks[0].Price != oceAsk) && (depthData.Asks[0].Price != 0) && e.Operation != Operation.Remove)
                                        {

                                            orderVolume = GetOrderVolumeAtPrice(depthData.Asks[0].Price, false);

                                            oceAsk = depthData.Asks[0].Price;
                                            priceStrip.SetInsideAsk(oceAsk);
                                            priceStrip.UpdateInsideSnapshot(false, (int)depthData.Asks[0].Volume + (int)orderVolume);

                                            CopyAskDepth(e);
                                        }
                                    }
                                    else if (e.MarketDataType == MarketDataType.Bid)
                                    {
                                        if ((depthData.Bids[0].Price != oceBid) && (depthData.Bids[0].Price != 0) && e.Operation != Operation.Remove)
                                        {

                                            orderVolume = GetOrderVolumeAtPrice(depthData.Bids[0].Price, true);

                                            oceBid = depthData.Bids[0].Price;
                                            priceStrip.SetInsideBid(oceBid);
                                        
                                            priceStrip.UpdateInsideSnapshot(true, (int)depthData.Bids[0].Volume + (int)orderVolume);

                                            CopyBidDepth(e);
                                        }

                                    }
                            }

                            if (e.MarketDataType == MarketDataType.Ask)
                            {
                                // Own order volume for ladder rows is looked up at the event's own
                                // price, unlike the inside check above, which uses the top row's
                                // price.
                                orderVolume = GetOrderVolumeAtPrice(e.Price, false);
                                stockDispOceAvailable = true;
                                updateLadder = newAsks;
                                depthCount = depthData.Asks.Count;

                                //first fill of the ladder
                                if (initialAskLoad)
                                {
                                    // On the first event for a side the ladder is filled from the
                                    // whole book, and the event itself is then applied on top of
                                    // that.
                                    try
                                    {
                                        for (int i = 0; i < depthData.Asks.Count; i++)
                                            updateLadder.Add(new JTDepthRow(depthData.Asks[i].Price, (long)(int)depthData.Asks[i].Volume));
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    initialAskLoad = false;
                                }


                            }
                            else if (e.MarketDataType == MarketDataType.Bid)
                            {
                                orderVolume = GetOrderVolumeAtPrice(e.Price, true);
                                stockDispBidAvailable = true;
                                updateLadder = newBids;
                                depthCount = depthData.Bids.Count;

                                //first fill of the ladder
                                if (initialBidLoad)
                                {
                                    try
                                    {
                                        for (int i = 0; i < depthData.Bids.Count; i++)
                                            updateLadder.Add(new JTDepthRow(depthData.Bids[i].Price, (long)(int)depthData.Bids[i].Volume));
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    initialBidLoad = false;
                                }
                            }
                            if (updateLadder == null)
                                return;

                            if (e.Operation == Operation.Add)
                            {

                                if (e.Position >= updateLadder.Count)
                                {
                                    try
                                    {
                                        // The stored volume is the event volume plus own order
                                        // volume, both narrowed to int.
                                        updateLadder.Add(new JTDepthRow(e.Price, (long)((int)e.Volume + (int)orderVolume)));
                                    }
                                    catch { } // ignore exception on thread race
                                }
                                else
                                {
                                    try
                                    {
                                        updateLadder.Insert(e.Position, new JTDepthRow(e.Price, (long)((int)e.Volume + (int)orderVolume)));
                                    }
                                    catch { } // ignore exception on thread race
                                }

                            }
                            else if (e.Operation == Operation.Remove)
                            {

                                if (e.Position < updateLadder.Count)
                                {
                                    try
                                    {
                                        updateLadder.RemoveAt(e.Position);
                                    }
                                    catch { } // ignore exception on thread race
                                }


                            }
                            else if (e.Operation == Operation.Update)
                            {
                                // If the update position does not exist yet, the row is inserted
                                // there instead.
                                try
                                {
                                    updateLadder[e.Position].Price = e.Price;
                                    updateLadder[e.Position].Volume = (int)e.Volume + (int)orderVolume;
                                }
                                catch (Exception)
                                {

                                    try
                                    {
                                        updateLadder.Insert(e.Position, new JTDepthRow(e.Price, (long)((int)e.Volume + (int)orderVolume)));
                                    }
                                    catch (Exception)
                                    {
                                        //also ignore something has been missed by ninjatrader
                                    }
                                }


                            }

                            // Trims to the book's size, the same way as in the stock branch.
                            if (updateLadder.Count > depthCount)
                            {
                                for (int i = updateLadder.Count - 1; i >= depthCount; i--)
                                {
                                    try
                                    {
                                        updateLadder.RemoveAt(i);
                                    }
                                    catch (Exception)
                                    {
                                    } // ignore exception on thread race
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
                //Ignore
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetVolumeProfile()
        {
            // Requests one-tick bars covering today's trading day in the chart's trading hours;
            // the result arrives in OnVolumeProfileBars.
            if (!cancelOrders)
            {
                // The begin and end of today come from the bars' session iterator for the current
                // local time.
                startDate = Bars.SessionIterator.GetTradingDayBeginLocal(DateTime.Now);
                endDate = Bars.SessionIterator.GetTradingDayEndLocal(DateTime.Now);

                var req = new BarsRequest(Cbi.Instrument.GetInstrument(Instrument.FullName), startDate, endDate);
                req.BarsPeriod = new BarsPeriod { BarsPeriodType = BarsPeriodType.Tick, Value = 1 };
                // Uses the chart's trading hours template by name, so the profile covers the same
                // sessions as the chart.
                req.TradingHours = NinjaTrader.Data.TradingHours.Get(TradingHours.Name);

                req.Request(OnVolumeProfileBars);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetTicksize()
        {
            return this.Instrument.MasterInstrument.TickSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetHigh()
        {
            // Reads today's high and low from the CurrentDayOHL indicator at the latest bar.
            return CurrentDayOHL().CurrentHigh[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLow()
        {
            return CurrentDayOHL().CurrentLow[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFormattedPrice(double myPrice)
        {
            return this.Bars.Instrument.MasterInstrument.FormatPrice(myPrice, true);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LadderRow> GetAskDepth()
        {

            // These getters return the live lists that OnDepthUpdate edits, not copies.
            return oceAsks;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LadderRow> GetBidDepth()
        {

            return oceBids;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JTDepthRow> GetOutBidDepth()
        {
            return newBids;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<JTDepthRow> GetOutAskDepth()
        {
            return newAsks;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetUpdateBidDepth()
        {

            return stockDispBidAvailable;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetUpdateAskDepth()
        {

            return stockDispOceAvailable;

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIsStock()
        {
            // Sets the isStock field as a side effect, which switches OnDepthUpdate to the
            // per-market-maker ladders.
            if (this.Instrument.MasterInstrument.InstrumentType == NinjaTrader.Cbi.InstrumentType.Stock)
            {
                isStock = true;
            }
            else
            {
                isStock = false;
            }

            return isStock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FormatBondPrice(double price)
        {
            string returnPrice = "";

            returnPrice = this.Bars.Instrument.MasterInstrument.FormatPrice(price, true);

            return returnPrice;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTDAmeriTrade()
        {
            return tdameritrade;

        }

        /// <summary>
        /// Writes a message to the platform log.
        /// </summary>
        /// <param name="myMessage"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DebugMessages(string myMessage)
        {
            Log(myMessage, LogLevel.Information);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BlockChart(bool blockState)
        {
            // Toggles whether the chart can take keyboard focus.
            if (blockState)
                ChartControl.Focusable = false;
            else
                ChartControl.Focusable = true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetOrderPrice(string thisType, double thisLimitPrice, double thisStopPrice, bool myLong)
        {
            // Limit orders are drawn at their limit price, market orders at the inside ask for
            // buys and the inside bid for sells, and every other type at its stop price. Example:
            // a market sell with an inside bid of 99.75 is drawn at 99.75.
            if (thisType == "Limit")
                return thisLimitPrice;
            else if (thisType == "Market")
            {
                if (myLong == true)
                {
                    return oceAsk;
                }
                else
                {
                    return oceBid;
                }
            }
            else
                return thisStopPrice;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoesIndicatorHaveStoredData()
        {
            bool result = true;

            // Stored data counts only when an appearance object exists and a window position was
            // saved; the first slot stays -1 until then.
            if (myData == null || windowPosition[0] == -1)
                result = false;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTGridData ConstructDataObject()
        {
            return new JTGridData();

        }

        #region Properties

        /// <summary>
        /// The scheme being used by the indicator.
        /// </summary>
        public string DisplaySchemeV5
        {
            get
            {

                return displayStyle;
            }

            set
            {
                displayStyle = value;
            }
        }

        /// <summary>
        /// Array to hold the information about the placement of the window.
        /// </summary>
        public int[] WindowPosition
        {
            get
            {
                return windowPosition;
            }

            set
            {
                // The array is stored by reference, so a caller that edits it changes the
                // indicator's stored placement.
                windowPosition = value;
            }
        }

        /// <summary>
        /// Snapshot filter size.
        /// </summary>
        public int SnapshotFilter
        {
            get
            {
                return snapshotFilter;
            }
            set
            {
                snapshotFilter = value;
            }
        }

        /// <summary>
        /// Property to show snapshot displays or not.
        /// </summary>
        public bool InsideSnapshotStyle
        {
            get
            {
                return showInsideStyle;
            }
            set
            {
                showInsideStyle = value;
            }
        }

        /// <summary>
        /// Name of the strategy chosen for auto ATM usage.
        /// </summary>
        public string ATMStrategyName
        {
            get
            {
                return autoATMStrategy;

            }
            set
            {
                autoATMStrategy = value;
            }
        }

        /// <summary>
        /// State of the ATMStrategy button on the strip based on 
        /// the NT ATM state or the local state.
        /// </summary>
        public bool ATMStrategyState
        {
            get
            {
                return atmStrategyOn;

            }
            set
            {
                atmStrategyOn = value;
            }
        }

        /// <summary>
        /// Setter/Getter for Group settings appearances.
        /// </summary>
        public JTGridData CurrentAppearance
        {
            get
            {
                return myData;
            }

            set
            {
                myData = value;
            }

        }

        #endregion


        #region Instantiation

        /// <summary>
        /// Prepares the depth book and the volume profile once the data is loaded, creates the
        /// strip when realtime data starts, and closes it and unsubscribes on termination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Name = "JT_v5_DepthSales";
            }
            else if (State == State.DataLoaded)
            {
                // Runs before realtime: sets the instrument filter, allocates the volume profile
                // slots and subscribes to depth; OnDepthUpdate still waits for initialized.
                accountInstrument = Instrument.FullName;
                rawBars = new long[7002];
                depthData = new MarketDepth<MarketDepthRow>(Instrument);
                depthData.Update += OnDepthUpdate;
            }
            else if (State == State.Realtime)
            {
                // Builds the strip before clearing isLoadingAsReset, so OnBarUpdate's one-time
                // resync finds it, then starts polling chart visibility.
                CreatePriceStrip();
                isLoadingAsReset = false;
                scrollCatch.Tick += OnChartVisibilityChanged;
                scrollCatch.Start();
            }
            else if (State == State.Terminated)
            {
                // Stops all handlers first so late events do nothing, then detaches the timer,
                // depth and account handlers, and closes the grid only if it was created.
                cancelOrders = true;
                scrollCatch.Stop();
                if (depthData != null)
                    depthData.Update -= OnDepthUpdate;
                if (currentAccount != null)
                {
                    currentAccount.OrderUpdate -= new System.EventHandler<OrderEventArgs>(OnAccountOrderUpdate);
                    currentAccount.PositionUpdate -= new System.EventHandler<PositionEventArgs>(OnAccountPositionUpdate);
                }
                if (priceStripCreated)
                    priceStrip.CloseGrid();
            }
        }

        /// <summary>
        /// Constructs this strip's interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreatePriceStrip()
        {
            // This instance is passed for each interface the strip consumes, together with the
            // instrument name and the strip labels.
            priceStrip = new JTDepthAndSales(Instrument.FullName, this, this, this, this, this, this, "STRIP_NAME", stripNameLabel, stockOverride, this);
            // The grid is centered on lastClose, the close of the last bar processed before
            // realtime.
            priceStrip.SetUpGrid(lastClose);

            priceStripCreated = true;

            // initialized is set last, so handlers only see a fully built strip.
            initialized = true;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVolumeProfileBars(BarsRequest bars, ErrorCode reqError, string errorMessage)
        {
            if (cancelOrders == false && priceStrip != null)
            {
                int iter;
                int priceSlot;

                for (iter = 0; iter < bars.Bars.Count; iter++)
                {
                    // On the first bar of each session the profile restarts, and slot 0 is placed
                    // 2000 ticks below that bar's close, which puts the close in slot 2000.
                    if (bars.Bars.IsFirstBarOfSessionByIndex(iter))
                    {
                        Array.Clear(rawBars, 0, 7001);
                        // windowSize and tickSize are refreshed each session from the instrument's
                        // tick size; decimal keeps the slot arithmetic exact for tick sizes like
                        // 0.25.
                        windowSize = Convert.ToDecimal(Instrument.MasterInstrument.TickSize);
                        tickSize = 1 / windowSize;

                        bidCurrent = Convert.ToDecimal(bars.Bars.GetClose(iter)) - (2000 * windowSize);
                    }
                    // Example with a tick of 0.25 and a session opening close of 4000.00: slot 0
                    // is 3500.00, and a close of 4000.25 maps to 500.25 * 4 = slot 2001. Closes
                    // outside slots 0 to 7001 are dropped.
                    priceSlot = Convert.ToInt16((Convert.ToDecimal(bars.Bars.GetClose(iter)) - bidCurrent) * tickSize);

                    if (priceSlot >= 0 && priceSlot <= 7001)
                    {
                        rawBars[priceSlot] = rawBars[priceSlot] + bars.Bars.GetVolume(iter);
                    }

                }

                // Logs the covered time span and bar count when more than one bar arrived.
                if (bars.Bars.Count > 1)
                    DebugMessages("Sinking:" + bars.Bars.GetTime(0) + " to Bar:" + bars.Bars.GetTime(bars.Bars.Count - 1) + " Bar Count:" + bars.Bars.Count);

                // Walks the slots upward from bidCurrent one tick at a time and sends the volume
                // of every non-empty slot to the strip's totals.
                decimal bidPointer = bidCurrent;
                for (bidOffSet = 0; bidOffSet < 7001; bidOffSet++, (bidPointer) += windowSize)
                {
                    if (rawBars[bidOffSet] != 0)
                        priceStrip.ChangeBidTotals(false, Convert.ToDouble(bidPointer), rawBars[bidOffSet]);
                }

            }

            // The request is disposed whether or not its data was used.
            bars.Dispose();
        }

        #endregion

        /// <summary>
        /// Holds an order of the current account as shown on the strip.
        /// </summary>
        private class WorkingOrder
        {
            /// <summary>
            /// Where this class is built, OrderId and clientOrderId are both set from the platform
            /// order id; lookups in OnAccountOrderUpdate use clientOrderId.
            /// </summary>
            public string OrderId;
            public int quantity;
            public int filledQuantity;
            public string state;
            public string orderType;
            public double limitPrice;
            public double stopPrice;
            /// <summary>
            /// Both places that build this class pass 0 for level.
            /// </summary>
            public int level;
            public bool isLong;
            public string ocoId;
            public string strategyName;
            public string timeInForce;
            public string displayText;
            public string clientOrderId;

            public WorkingOrder(string myJTKey, int myOrderQty, int myFillQty, string myOrderState, string myOrderType, double myLimitPrice, double myStopPrice, int myTicks, bool myDirection, string myOCOid, string myParentID, string myTimeInForce, string myChartKey)
            {
                OrderId = myJTKey;
                quantity = myOrderQty;
                filledQuantity = myFillQty;
                state = myOrderState;
                orderType = myOrderType;
                limitPrice = myLimitPrice;
                stopPrice = myStopPrice;
                level = myTicks;
                isLong = myDirection;
                ocoId = myOCOid;
                strategyName = myParentID;
                timeInForce = myTimeInForce;
                clientOrderId = myChartKey;

            }

        }

        /// <summary>
        /// A price with its volume.
        /// </summary>
        private class PriceLevel2
        {
            public double price;
            public int volume;

            public PriceLevel2(double myPrice, int myVolume)
            {
                price = myPrice;
                volume = myVolume;
            }
        }
    }
}
