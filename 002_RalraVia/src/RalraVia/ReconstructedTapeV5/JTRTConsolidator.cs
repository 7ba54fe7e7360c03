/*
 * Turns a stream of level-one quote and trade ticks into a time-and-sales tape. Quote ticks keep
 * the inside bid and ask prices and sizes up to date. Each trade tick is classified against that
 * quote, optionally merged with neighbouring ticks of the same price and condition, then colored,
 * formatted and added to a circular display list that the main view shows. OnLevelOne does the
 * per-tick work and FlushTrade and OutputTrade emit prints, while a 100 ms WinForms timer flushes
 * idle aggregations, expires old prints and meter entries, and retries deferred refreshes. Nothing
 * is processed until a one-time license check on the first tick succeeds, and prints also feed two
 * time-windowed meters and an optional hosted indicator.
 */
namespace RalraVia.ReconstructedTapeV5
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// All tape state lives in fields shared by the tick handler and the timer. The print being
    /// built is held in currentPrice, currentTime, currentCondition, currentIsHighLow and
    /// aggregatedVolume: OnLevelOne fills them, and FlushTrade and OutputTrade consume and reset
    /// them.
    /// </summary>
    public class JTRTConsolidator
    {
        /// <summary>
        /// Longest pause, in aggregationStopwatch milliseconds, allowed between two ticks of one
        /// aggregated print; both OnLevelOne and the timer compare against it.
        /// </summary>
        private long tradeGapThreshold;
        private int auxiliaryCount;
        /// <summary>
        /// Set when OutputTrade skips a view refresh because the per-interval limit was reached;
        /// the next timer tick performs the refresh and clears it.
        /// </summary>
        private bool pendingDisplayRefresh;
        /// <summary>
        /// Number of view refreshes done since the last timer tick; reset every 100 ms in
        /// OnTimerTick and compared with data.MaxPrints in OutputTrade.
        /// </summary>
        private int printsThisTick;
        private long largeTradeThreshold;
        private bool isNewHighLow;
        private bool currentIsHighLow;
        private bool highLowInitialized;
        private bool formatInitialized;
        private bool isFractionalTick;
        /// <summary>
        /// True when the last quote price change was on the bid; it decides the condition of a
        /// trade in a locked market, where bid, ask and trade price are equal.
        /// </summary>
        private bool bidChangedLast;
        private System.Diagnostics.Stopwatch aggregationStopwatch;
        /// <summary>
        /// aggregationStopwatch time of the last tick added to the current aggregation; the gap
        /// tests subtract it from the current elapsed time.
        /// </summary>
        private long lastTradeElapsed;
        private System.Windows.Forms.Timer refreshTimer;
        private string formatString;
        private string priceIntegerText;
        private System.Drawing.Color tradeForeColor;
        private System.Drawing.Color tradeBackColor;
        /// <summary>
        /// Indexed by trade condition 0 to 4, then 5 sweep ask, 6 sweep bid, 7 block ask and 8
        /// block bid, as filled by LoadColors; backColors uses the same layout.
        /// </summary>
        private System.Drawing.Color[] foreColors;
        private System.Drawing.Color[] backColors;
        private double askPrice;
        private double bidPrice;
        private long bidSize;
        private long askSize;
        private long askSizeAtTrade;
        private long bidSizeAtTrade;
        /// <summary>
        /// Volume summed into the print being built; FlushTrade zeroes it, and a zero value makes
        /// FlushTrade emit nothing.
        /// </summary>
        private long aggregatedVolume;
        private int tradeCondition;
        /// <summary>
        /// Condition of the print being built: 0 at ask, 1 at bid, 2 between, 3 above ask, 4 below
        /// bid, following the classification in OnLevelOne.
        /// </summary>
        private int currentCondition;
        private double currentPrice;
        /// <summary>
        /// Price for which outputPrice was last computed, so OutputTrade reruns ComputeOutputPrice
        /// only when the price changes.
        /// </summary>
        private double lastFormattedPrice;
        private double outputPrice;
        private double sessionHigh;
        private double sessionLow;
        private DateTime currentTime;
        private int volumeWidth;
        /// <summary>
        /// Largest value that fits the current column width, e.g. 999 for width 3; both limits
        /// start at 0, so the first print with a volume sets the widths.
        /// </summary>
        private long maxVolumeForWidth;
        private long maxPriceForWidth;
        private string conditionText;
        private string decimalSeparator;
        private string formattedPriceText;
        private string columnPadding;
        private int tickDecimals;
        private int formatDecimals;
        private int priceWidth;
        private int priceIntegerLength;
        private bool askSizeChanged;
        private bool bidSizeChanged;
        private List<long> pendingVolumes;
        private JTRTTrade displayTrade;
        private JTCircularList displayList;
        private JTRTMainView mainView;
        /// <summary>
        /// Clock for print and meter timestamps and expiry cutoffs; RemoveOldPrints and
        /// RemoveOldItem compare its milliseconds, not the DateTime carried by the ticks.
        /// </summary>
        private System.Diagnostics.Stopwatch clockStopwatch;
        private long lastCleanupTime;
        private long lastMeterCleanupTime;
        private System.Drawing.Color blockBuyColor;
        private System.Drawing.Color blockSellColor;
        private System.Drawing.Color blockBackColor;
        private string alertMessage;
        private IJTRTData instrumentData;
        private IJTRTAlert alertProvider;
        private IJTRTPersistence persistence;
        private IJTPlatformData platformData;
        private string platformId;
        private JTRTData data;
        private double tickSize;
        private bool hasAsk;
        private bool hasBid;
        private System.Drawing.Font textFont;
        private double printPrice;
        private System.Drawing.Color printForeColor;
        private System.Drawing.Color printBackColor;
        private string priceFormatName;
        /// <summary>
        /// Set by ParseSecondaryFractionalPrice and read by FormatFractionalPrice, so they carry
        /// values only after a fractional price has been parsed on that path.
        /// </summary>
        private double fractionThreshold;
        private int fractionOffset;
        /// <summary>
        /// Price and volume of the latest tick of any type; UpdateTickDirection and the raw meter
        /// feed read them.
        /// </summary>
        private double lastTickPrice;
        private long lastTickVolume;
        private int totalTradesAtBid;
        private int totalTradesAtAsk;
        private System.Drawing.Color tradesAtBidBackColor;
        private System.Drawing.Color tradesAtAskBackColor;
        private System.Drawing.Color strengthMeterTextColor;
        private System.Drawing.Font strengthMeterTextFont;
        private int filterMax;
        private int filterMin;
        private bool isUptick;
        /// <summary>
        /// Set in the constructor so the first OnLevelOne call runs the license check; it is
        /// cleared before the check, so the check runs once whatever the outcome.
        /// </summary>
        private bool licenseCheckPending;
        /// <summary>
        /// Created lazily on the first qualifying trade and dropped by the timer when its meter is
        /// switched off, so every reader checks for null.
        /// </summary>
        private JTTradeMeterCircularList shortTermMeter;
        private JTTradeMeterCircularList longTermMeter;
        /// <summary>
        /// Last bid and ask prices sent to the hosted indicator; they advance only while the host
        /// is initialized and are passed along with each L1 update.
        /// </summary>
        private double lastBidPrice;
        private double lastAskPrice;
        private IJTDorvoLor dorvoLorSource;
        private IJTDorvoLorData dorvoLorData;
        private DorvoLor.Wrapper.Host dorvoLorHost;
        private DorvoLor.Wrapper.Host.DorvoLorSettings dorvoLorSettings;
        private JTDorvoLorSettingsWrapper dorvoLorSettingsWrapper;
        private bool isLicensed;
        private AssemblyBridge.LicenseClient licenseValidator;

        /// <summary>
        /// Win32 call that writes a line to the debugger output; used for the license messages.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void OutputDebugString(string message); 

        /// <summary>
        /// Stores the data, alert, persistence and indicator interfaces, then runs setup in a fixed
        /// order: LoadSettings creates data, which LoadColors, SetColumnSpacing,
        /// AdjustFilterValues, GetTextFont and the display list size all read, so it has to come
        /// first.
        /// </summary>
        public JTRTConsolidator(IJTRTData d, IJTRTAlert a, IJTRTPersistence p, string instrumentName, string platform, IJTPlatformData pd, IJTDorvoLor dl, IJTDorvoLorData dld)
        {
            instrumentData = d;
            alertProvider = a;
            persistence = p;
            platformId = platform;
            platformData = pd;
            dorvoLorSource = dl;
            dorvoLorData = dld;
            foreColors = new System.Drawing.Color[9];
            backColors = new System.Drawing.Color[9];
            pendingVolumes = new List<long>();
            // The culture's decimal separator and name are captured once and later used to rewrite
            // and parse formatted prices.
            decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            priceFormatName = System.Globalization.CultureInfo.CurrentCulture.Name;
            LoadSettings();
            LoadColors();
            LoadDorvoLorSettings();
            SetColumnSpacing();
            AdjustFilterValues();
            // Ticks of one print arrive within a few milliseconds; a longer pause starts a new print.
            tradeGapThreshold = 100;
            displayList = new JTCircularList(data.NumRows);
            textFont = GetTextFont();
            aggregationStopwatch = System.Diagnostics.Stopwatch.StartNew();
            clockStopwatch = System.Diagnostics.Stopwatch.StartNew();
            // The timer drives idle flushes, expiry and deferred refreshes. It is started only
            // after the view exists, because OnTimerTick calls mainView without a null check.
            refreshTimer = new System.Windows.Forms.Timer();
            refreshTimer.Interval = 100;
            refreshTimer.Tick += OnTimerTick;
            mainView = new JTRTMainView(this, persistence, instrumentName);
            mainView.DisplayFont = textFont;
            mainView.Show();
            refreshTimer.Start();
            licenseCheckPending = true;
        }

        /// <summary>
        /// Clears highLowInitialized so that the next trade tick re-reads the session high and low
        /// from the instrument, and resets the strength meter when the setting asks for it.
        /// </summary>
        public void OnNewSession()
        {
            highLowInitialized = false;
            if (data.ResetMeterNewSession && mainView != null)
            {
                mainView.ResetStrength();
            }
        } 

        /// -- Timer Tick -- // 
        private void OnTimerTick(object sender, EventArgs e)
        {
            // Runs every 100 ms. Resetting the counter here is what limits how many view refreshes
            // OutputTrade may perform within one timer interval.
            printsThisTick = 0;
            // Expired prints are pruned at most once a second. The cutoff is the clock time
            // DisplayDuration seconds ago; e.g. at 65,000 ms with a 30 s duration, the cutoff
            // passed is 35,000 ms. A duration of 0 skips pruning.
            if (data.DisplayDuration != 0 && (lastCleanupTime <= clockStopwatch.ElapsedMilliseconds - 1000))
            {
                displayList.RemoveOldPrints(clockStopwatch.ElapsedMilliseconds - (data.DisplayDuration * 1000));
                lastCleanupTime = clockStopwatch.ElapsedMilliseconds;
                mainView.DisplayTrades(displayList);
            }
            // A meter switched off in settings is discarded, so switching it back on makes
            // AddTradeToMeters start a fresh, empty one.
            if (!data.ShortTermTurnPowerMeterOn && shortTermMeter != null)
            {
                shortTermMeter = null;
            }
            if (!data.LongTermTurnPowerMeterOn && longTermMeter != null)
            {
                longTermMeter = null;
            }
            long l1Time = clockStopwatch.ElapsedMilliseconds;
            // Meter windows are also pruned once a second. A changed window length in settings is
            // pushed into the meter first, so the meter and the cutoff agree.
            if (lastMeterCleanupTime <= l1Time - 1000)
            {
                if (shortTermMeter != null) 
                {
                    if (shortTermMeter.TimeOutSecond != data.ShortTermTurnPowerMeterSecond) 
                    {
                        shortTermMeter.TimeOutSecond = data.ShortTermTurnPowerMeterSecond;
                    }
                    // The cutoff is the window length back from now; e.g. a 60 s window at 100,000
                    // ms passes 40,000 ms.
                    shortTermMeter.RemoveOldItem(l1Time - data.ShortTermTurnPowerMeterSecond * 1000);
                }
                if (longTermMeter != null)
                {
                    if (longTermMeter.TimeOutSecond != data.LongTermTurnPowerMeterSecond)
                    {
                        longTermMeter.TimeOutSecond = data.LongTermTurnPowerMeterSecond;
                    }
                    longTermMeter.RemoveOldItem(l1Time - data.LongTermTurnPowerMeterSecond * 1000);
                }
                lastMeterCleanupTime = l1Time;
            }
            // Performs a refresh that OutputTrade deferred because too many prints arrived in the
            // previous interval.
            if (pendingDisplayRefresh)
            {
                pendingDisplayRefresh = false;
                mainView.DisplayTrades(displayList);
            }
            // When no tick has joined the current aggregation for more than tradeGapThreshold ms,
            // the pending print is flushed; with nothing pending, FlushTrade only clears the
            // volume.
            if (aggregationStopwatch.ElapsedMilliseconds - lastTradeElapsed > tradeGapThreshold)
            {
                FlushTrade();
            }
            if (mainView != null) 
            {
                mainView.CalculateStrength();
            }
        }

        /// <summary>
        /// Creates the license client from string-table values; OnLevelOne calls this lazily before
        /// its first check.
        /// </summary>
        protected void Initialize()
        {
            OutputDebugString(StringTable.StringTable.GetString(58164));
            var productCode = StringTable.StringTable.GetString(104856);
            licenseValidator = new AssemblyBridge.LicenseClient(
                StringTable.StringTable.GetString(58284),
                productCode,
                StringTable.StringTable.GetString(58314),
                StringTable.StringTable.GetString(58368),
                "",
                ""
                );
        }



        /// -- Consolidator Class Control -- //
        
        public void OnLevelOne(string l1Type, DateTime l1Time, double l1Price, long l1Volume)
        {
            // Code to run at start of every incoming tick
            lastTickPrice = l1Price;
            // The tick's price and volume are stored before the license gate so that
            // UpdateTickDirection and the raw meter updates can read them later in this call.
            lastTickVolume = l1Volume;

            // initialize protection
            if(licenseCheckPending) {
                // The check runs on the first tick only. On failure with a message, the message is
                // written to debug output and shown in a dialog unless it equals one specific
                // string-table text, and the tick is dropped. Because the check never repeats and
                // isLicensed starts false, a failed check leaves every later tick ignored.
                licenseCheckPending = false;
                if (licenseValidator == null) {
                    Initialize();
                }
                string errorMsg = "";
                if(!licenseValidator.TryCheck(out errorMsg)) {
                    if (!string.IsNullOrEmpty(errorMsg)) {
                        OutputDebugString(string.Format(StringTable.StringTable.GetString(57690), errorMsg));
                        if (errorMsg != StringTable.StringTable.GetString(104894)) {
                            MessageBox.Show(string.Format(StringTable.StringTable.GetString(57690), errorMsg));
                        }
                        isLicensed = false;
                    }
                    return;
                } else {
                    isLicensed = true;
                }
            }
            if(isLicensed) {
                // The size-change flags describe only the current tick, so they are cleared before
                // the quote branches can set them.
                askSizeChanged = false;
                bidSizeChanged = false;
                // Done once, on the first licensed tick: tick size and decimals come from the
                // instrument and the platform id, and the first format string is sized from this
                // tick's price. A platform id matching neither string-table value leaves
                // tickDecimals at 0.
                if (!formatInitialized)
                {
                    formatInitialized = true;
                    tickSize = instrumentData.GetTickSize();
                    isFractionalTick = false;
                    if (platformId == StringTable.StringTable.GetString(57006))
                    {
                        DetermineTickDecimalsPrimary();
                    }
                    else if (platformId == StringTable.StringTable.GetString(85334))
                    {
                        DetermineTickDecimalsSecondary();
                    }
                    GenerateFormatString(l1Price);
                }
                // Quote branch for the ask side: records that an ask has been seen, together with
                // its size. Under algorithm 1, a change in ask size closes the current aggregation
                // first, so volume traded before and after the change lands in separate prints.
                if (l1Type == StringTable.StringTable.GetString(57658))
                {                
                    hasAsk = true;
                    // Update trade size
                    if (askSize != l1Volume && data.Algorithm == 1)
                    {
                        askSizeChanged = true;
                        FlushTrade();
                    }
                    askSize = l1Volume;
                    // The hosted indicator receives a direction code for each ask price move, 3
                    // for a lower ask and 4 for a higher one; an unchanged price sends nothing.
                    if(dorvoLorHost != null && dorvoLorHost.IsInitialized) 
                    {
                        if (l1Price < lastAskPrice)
                        {
                            dorvoLorHost.JTUpdateL2Data(3, l1Price);       
                        }
                        else if (l1Price > lastAskPrice)
                        {
                            dorvoLorHost.JTUpdateL2Data(4, l1Price);       
                        }
                        lastAskPrice = l1Price;
                    }
                }
                // Bid-side counterpart of the ask branch, with code 1 for a higher bid and 2 for a
                // lower one.
                if (l1Type == StringTable.StringTable.GetString(57668))
                {
                    hasBid = true;
                    // Update trade size
                    if (bidSize != l1Volume && data.Algorithm == 1)
                    {
                        bidSizeChanged = true;
                        FlushTrade();
                    }
                    bidSize = l1Volume;
                    if (dorvoLorHost != null && dorvoLorHost.IsInitialized) 
                    {
                        if (l1Price > lastBidPrice)
                        {
                            dorvoLorHost.JTUpdateL2Data(1, l1Price);   
                        }
                        else if (l1Price < lastBidPrice)
                        {
                            dorvoLorHost.JTUpdateL2Data(2, l1Price);   
                        }
                        lastBidPrice = l1Price;
                    }
                }
                // Trades are classified only after both a bid and an ask have been seen. A quote
                // tick whose price changed updates the inside price here. The third string-table
                // type is handled as a trade.
                if (hasBid && hasAsk)
                {
                    // Check if bid or ask changed
                    if (l1Type == StringTable.StringTable.GetString(57658) && askPrice != l1Price)
                    {                
                        askPrice = l1Price;
                        bidChangedLast = false;
                    }
                    else if (l1Type == StringTable.StringTable.GetString(57668) && bidPrice != l1Price)
                    {
                        bidPrice = l1Price;
                        bidChangedLast = true;            
                    }
                    else if (l1Type == StringTable.StringTable.GetString(57678))
                    {
                        // Sizes are snapshotted at the trade so that coloring and the bid and ask
                        // columns use the sizes quoted when it printed.
                        askSizeAtTrade = askSize;
                        bidSizeAtTrade = bidSize;
                        // Reconstruct tape
                        if (!data.ReconstructTrades)
                        {
                            // Without reconstruction, direction is taken here against the previous
                            // print's price; with reconstruction, it is taken further down, just
                            // before the aggregation fields are overwritten.
                            UpdateTickDirection();
                        }
                        // Check if First Time High/Low
                        if(!highLowInitialized) 
                        {
                            // Session high and low are re-read from the instrument on every trade
                            // until both are nonzero; after that they are kept locally and
                            // extended by the trades below.
                            sessionHigh = instrumentData.GetHigh(data.HLSession);   
                            sessionLow = instrumentData.GetLow(data.HLSession);  
                            if(sessionHigh != 0 && sessionLow != 0) 
                            {
                                highLowInitialized = true;    
                            } 
                        }
                        // Check if High/Low Condition 
                        isNewHighLow = false; 
                        // Upper Bound
                        if (l1Price >= sessionHigh)
                        {
                           // A trade equal to the current high or low also counts as a new high or
                           // low, because the tests use >= and <=.
                           sessionHigh = l1Price;     
                           isNewHighLow = true;
                        }
                        // Lower Bound
                        if (l1Price <= sessionLow)
                        {
                           sessionLow = l1Price;     
                           isNewHighLow = true;
                        }
                        // Check if Bid/Ask match
                        if (l1Price == askPrice && bidPrice == askPrice)  // Zero Tick Trades
                        {
                            // Locked market, where bid, ask and trade price are equal: the side
                            // that moved last decides. A bid move last gives 0 (at ask), an ask
                            // move gives 1 (at bid). This case adds nothing to the raw meters.
                            if (bidChangedLast)
                            {
                                tradeCondition = 0;   
                            }
                            else
                            {
                                tradeCondition = 1;     
                            }
                        }
                        else if (l1Price > askPrice)      // Above Ask
                        {
                            // The remaining cases are tested in order: above ask 3, at ask 0,
                            // below bid 4, at bid 1, otherwise between 2. For example, with bid
                            // 10.00 and ask 10.02, a trade at 10.03 is 3 and one at 10.01 is 2.
                            // Every case except between also feeds this single tick to the
                            // raw-trade meters, flagged as bid for 4 and 1.
                            tradeCondition = 3;
                            AddRawTradeToMeters(l1Time, false, lastTickVolume);
                        }
                        else if (l1Price == askPrice)     // At Ask
                        {
                            tradeCondition = 0;
                            AddRawTradeToMeters(l1Time, false, lastTickVolume);
                        }
                        else if (l1Price < bidPrice)      // Below Bid
                        {
                            tradeCondition = 4;
                            AddRawTradeToMeters(l1Time, true, lastTickVolume);
                        }
                        else if (l1Price == bidPrice)     // At Bid
                        {
                            tradeCondition = 1;
                            AddRawTradeToMeters(l1Time, true, lastTickVolume);
                        }
                        else                                // Between
                        {
                            tradeCondition = 2;
                        }
                        
                        // If we do not want to aggregate, then just output the trade
                        if (!data.ReconstructTrades && ( (filterMin == 0 && filterMax == 0) || ((l1Volume >= filterMin) && (l1Volume <= filterMax))))
                        {
                            // Without reconstruction, each trade tick that passes the size filter
                            // is printed on its own; filterMin and filterMax both 0 means no
                            // filter. A tick outside the filter instead falls through to the
                            // aggregation code below.
                            currentPrice = l1Price;
                            currentTime = l1Time;
                            currentCondition = tradeCondition;
                            currentIsHighLow = isNewHighLow;
                            aggregatedVolume = l1Volume;
                            ColorTrade();
                            OutputTrade(true);
                            return;
                        }
                        // A tick joins the pending print only if it has the same condition and
                        // price and arrives within tradeGapThreshold ms of the previous tick;
                        // otherwise the pending print is flushed first. Example: at-ask ticks of
                        // 100 and 200 at the same price, 30 ms apart, become one print of 300.
                        long elapsedSinceLastTrade = aggregationStopwatch.ElapsedMilliseconds - lastTradeElapsed;
                        if (tradeCondition == currentCondition && l1Price == currentPrice && elapsedSinceLastTrade <= tradeGapThreshold && ((currentCondition != 3 && currentCondition != 0) || !askSizeChanged) && (!(currentCondition == 1 || currentCondition == 4) || !bidSizeChanged))
                        {
                            // do nothing - increment below
                        }
                        else
                        {	
                            FlushTrade();
                        }
                        // UpdateTickDirection has to run before currentPrice is overwritten,
                        // because it compares this tick with the previous print's price.
                        if (data.ReconstructTrades)
                        {
                            UpdateTickDirection();
                        }
                        currentPrice = l1Price;
                        currentTime = l1Time;
                        currentCondition = tradeCondition;
                        currentIsHighLow = isNewHighLow;
                        // After a flush, aggregatedVolume is 0, so this starts a new print; when
                        // the tick is merged, it adds to the existing one.
                        aggregatedVolume += l1Volume;
                        // Stamps the tick so the next tick and the timer can measure the gap since
                        // it.
                        lastTradeElapsed = aggregationStopwatch.ElapsedMilliseconds;
                    }
                }
            }
        }

        /// -- Add to Meter Turn Power -- //
        private void AddRawTradeToMeters(DateTime time, bool isBid, long volume)
        {
            // Per-tick entry point to the meters; AddAggregatedTradeToMeters is the per-print one.
            // Each meter accepts only one of the two, chosen by its ShowAllTrade setting.
            AddTradeToMeters(time, isBid, volume, true);
        }
        
        private void AddAggregatedTradeToMeters(DateTime time, bool isBid, long volume)
        {
            AddTradeToMeters(time, isBid, volume, false);
        }

        /// <summary>
        /// A meter takes a trade only when it is switched on and its ShowAllTrade flag equals
        /// rawTrade: with the flag true it counts every tick, with it false only finished prints.
        /// Meters are created on first use with their window length, and entries are stamped with
        /// clockStopwatch milliseconds, which the timer's pruning compares against.
        /// </summary>
        private void AddTradeToMeters(DateTime time, bool isBid, long volume, bool rawTrade)
        {
            if(data.ShortTermTurnPowerMeterOn && data.ShortTermTurnPowerMeterShowAllTrade == rawTrade) 
            {
                if(shortTermMeter == null) 
                {
                    shortTermMeter = new JTTradeMeterCircularList(data.ShortTermTurnPowerMeterSecond); 
                }
                shortTermMeter.Add(new JTRTTrade{TradeTime = clockStopwatch.ElapsedMilliseconds, Volume = volume}, isBid);
            }
            if(data.LongTermTurnPowerMeterOn && data.LongTermTurnPowerMeterShowAllTrade == rawTrade) 
            {
                if (longTermMeter == null)
                {
                    longTermMeter = new JTTradeMeterCircularList(data.LongTermTurnPowerMeterSecond);
                }
                longTermMeter.Add(new JTRTTrade { TradeTime = clockStopwatch.ElapsedMilliseconds, Volume = volume }, isBid);
            }
        }

        /// -- Determine Tick Size and Trade Decimals -- //
        private void DetermineTickDecimalsPrimary()
        {
            //Test for various tick sizes
            if (tickSize == 1.0f / 64 || tickSize == 1.0f / 128)
            {
                // Tick sizes such as 1/64 and 1/128 are exact binary fractions, so the equality
                // tests against these float constants can match. They get a fixed digit count and
                // mark the instrument as fractional, which makes ComputeOutputPrice parse the
                // platform's formatted price.
                tickDecimals = 3;
                isFractionalTick = true;
            }
            else if (tickSize == 1.0f / 16 || tickSize == 1.0f / 32)
            {
                tickDecimals = 2;
                isFractionalTick = true;
            }
            else
            {
                // Decimal tick sizes take their digit count from CountDecimals; e.g. 0.25 gives 2.
                tickDecimals = CountDecimals(tickSize);
            }
        }

        /// <summary>
        /// The same test for the other platform id, with its own digit counts: 1/16, 1/32 and 1/128
        /// give 2 digits, and 1/64 gives 1.
        /// </summary>
        private void DetermineTickDecimalsSecondary()
        {
            if (tickSize == 1.0f / 16 || tickSize == 1.0f / 32 || tickSize == 1.0f / 128)
            {
                tickDecimals = 2;
                isFractionalTick = true;
            }
            else if (tickSize == 1.0f / 64)
            {
                tickDecimals = 1;
                isFractionalTick = true;
            }
            else
            {
                tickDecimals = CountDecimals(tickSize);
            }
        }

        /// -- Trade Filters: Adjust ListBox -- //
        protected internal void AdjustFilterValues()
        {
            // From set with To at 0 means an open upper bound; e.g. From 500 gives 500 to
            // int.MaxValue. Reversed bounds are swapped, so From 500 and To 100 give 100 to 500.
            // Both at 0 leave min and max at 0, which the tick and flush tests read as no filter.
            // The bounds are computed only here, so filter changes take effect once this runs
            // again.
            if (data.FilterFrom != 0 && data.FilterTo == 0)
            {
                filterMin = data.FilterFrom;
                filterMax = int.MaxValue;
            }
            else if (data.FilterFrom > data.FilterTo)
            {
                filterMin = data.FilterTo;
                filterMax = data.FilterFrom;
            }
            else
            {
                filterMax = data.FilterTo;
                filterMin = data.FilterFrom;
            }
        }

        /// -- Initialization Methods -- //
        private void LoadSettings()
        {
            // With no stored data, a fresh settings object is built. Otherwise the object is taken
            // from persistence in a way that depends on the platform id, and its legacy filter
            // fields are converted. Either way, the result is written back to
            // persistence.Settings.
            if (!platformData.DoesIndicatorHaveStoredData())
            {
                data = persistence.ConstructDataObject();
            }
            else
            {
                if (platformId == StringTable.StringTable.GetString(57006))
                {
                    data = persistence.Settings;
                }
                else if (platformId == StringTable.StringTable.GetString(85334))
                {
                    data = persistence.ComposeDataObject();
                }
                ConvertLegacyFilters();
            }
            persistence.Settings = data;
        } 

        /// -- Legacy Filter Conversions -- //
        private void ConvertLegacyFilters()
        {
            // Mode 1 Trades Bid and Mode 2 Trades Ask
            if (data.Mode != -1)
            {
                // Standard or Pure Tape
                if (data.Mode == 1 || data.Mode == 2)
                {
                    // Reconstruct Tape = true
                    data.ReconstructTrades = true;
                }
                // Condensed or Agg
                else if (data.Mode == 3 || data.Mode == 4)
                {
                    // Reconstruct Tape = false
                    data.ReconstructTrades = false;
                }
            }
            // Mode 1 Trades At Ask and Mode 2 Trades At Bid
            if (data.SizeFilter != -1)
            {
                // Legacy size filter: modes 1 and 4 become a lower bound with an open top, modes 2
                // and 3 an upper bound one below the size. Example: SizeFilter 100 in mode 2 gives
                // 0 to 99, while SizeFilter 0 or 1 gives 0 to 0, which means no filter.
                if (data.Mode == 1 || data.Mode == 4)
                {
                    data.FilterFrom = data.SizeFilter;
                    data.FilterTo = 0;
                }
                else if (data.Mode == 2 || data.Mode == 3)
                {
                    data.FilterTo = Math.Max(0, data.SizeFilter - 1);
                    data.FilterFrom = 0;
                }
            }
            // Both legacy fields are set to -1 after conversion, and the -1 tests above skip
            // objects that were already converted.
            data.SizeFilter = data.Mode = -1;
        }
        /// <summary>
        /// Chooses one of two default fonts depending on whether the OS major version is below 6,
        /// then lets a font saved in the settings replace it.
        /// </summary>
        private Font GetTextFont()
        {
            Font font;
            OperatingSystem os = System.Environment.OSVersion;
            Version version = os.Version;
            if (version.Major < 6)
            {
                font = new Font(StringTable.StringTable.GetString(104984), 8, FontStyle.Regular);
            }
            else
            {
                font = new Font(StringTable.StringTable.GetString(57324), 8, FontStyle.Regular);
            }
            if (data.TextFontJT != null)
            {
                font = data.TextFontJT.GetFont();
            }
            return font;
        }

        /// -- Algorithm 0 -- //
        private void UpdateTickDirection()
        {
            // Compares the latest tick price with the previous print's price. An equal price
            // leaves isUptick as it was, so a run of same-price prints keeps the color of the last
            // direction.
            if (lastTickPrice > currentPrice)
            {
                isUptick = true;
            }
            else if (lastTickPrice < currentPrice)
            {
                isUptick = false;
            }
        }

        /// -- Color Methods -- //
        private void ColorTrade()
        {
            // The condition text starts as a default string-table value, which condition 2 keeps;
            // the other four conditions replace it.
            conditionText = StringTable.StringTable.GetString(105020);
            if (currentCondition == 4)
            {
                conditionText = StringTable.StringTable.GetString(105038);
            }
            else if (currentCondition == 3)
            {
                conditionText = StringTable.StringTable.GetString(105052);
            }
            else if (currentCondition == 0)
            {
                conditionText = StringTable.StringTable.GetString(105066);
            }
            else if (currentCondition == 1)
            {
                conditionText = StringTable.StringTable.GetString(105082);
            }
            // Condition coloring: the base pair comes from the condition's index, and
            // ReverseHighLow swaps foreground and background on new highs or lows. A sweep
            // (aggregated volume at least the quoted size on the traded side) overrides the base.
            // A block (BlockTrade nonzero and volume at least BlockTrade) is applied afterwards,
            // so it wins over a sweep. Example: an at-ask print of 600 with ask size 400 and
            // BlockTrade 500 gets block-ask colors, index 7.
            if (!data.TickUpDownColors)
            {
                if (data.ReverseHighLow && currentIsHighLow) 
                {
                    tradeBackColor = foreColors[currentCondition];
                    tradeForeColor = backColors[currentCondition];
                    // Sweep ask
                    if ( (currentCondition == 0 || currentCondition == 3) && (aggregatedVolume >= askSize) && data.SweepColors)
                    {
                        tradeBackColor = foreColors[5];
                        tradeForeColor = backColors[5];
                    }
                    // Sweep bid
                    else if ( (currentCondition == 1 || currentCondition == 4) && (aggregatedVolume >= bidSize) && data.SweepColors)
                    {
                        tradeBackColor = foreColors[6];
                        tradeForeColor = backColors[6];                    
                    }
                    //Block ask
                    if ( (currentCondition == 0 || currentCondition == 3) && (data.BlockTrade != 0 &&  (aggregatedVolume >= data.BlockTrade)) )
                    {
                        tradeForeColor = backColors[7];
                        tradeBackColor = foreColors[7];
                    }
                    // Block bid
                    else if ( (currentCondition == 1 || currentCondition == 4) && (data.BlockTrade != 0 &&  (aggregatedVolume >= data.BlockTrade)) )
                    {
                        tradeForeColor = backColors[8];
                        tradeBackColor = foreColors[8];                    
                    }                   
                }
                else
                {
                    tradeForeColor = foreColors[currentCondition];
                    tradeBackColor = backColors[currentCondition];
                    // Sweep ask
                    if ( (currentCondition == 0 || currentCondition == 3) && (aggregatedVolume >= askSizeAtTrade) && data.SweepColors)
                    {
                        tradeForeColor = foreColors[5];
                        tradeBackColor = backColors[5];
                    }
                    // Sweep bid
                    else if ( (currentCondition == 1 || currentCondition == 4) && (aggregatedVolume >= bidSizeAtTrade) && data.SweepColors)
                    {
                        tradeForeColor = foreColors[6];
                        tradeBackColor = backColors[6];                    
                    }
                    // Block ask
                    if ( (currentCondition == 0 || currentCondition == 3) && (data.BlockTrade != 0 && (aggregatedVolume >= data.BlockTrade)))
                    {
                        tradeForeColor = foreColors[7];
                        tradeBackColor = backColors[7];
                    }
                    // Block bid
                    else if ( (currentCondition == 1 || currentCondition == 4) && (data.BlockTrade != 0 && (aggregatedVolume >= data.BlockTrade)))
                    {
                        tradeForeColor = foreColors[8];
                        tradeBackColor = backColors[8];                    
                    }  
                }
            }     
            else
            {
                // Tick-direction coloring uses index 0 for upticks and 1 for downticks, with
                // foreground and background swapped on new highs or lows when ReverseHighLow is
                // on.
                if (data.ReverseHighLow && currentIsHighLow) 
                {
                    if (isUptick)
                    {
                        tradeBackColor = foreColors[0];
                        tradeForeColor = backColors[0];   
                    }
                    else
                    {
                        tradeBackColor = foreColors[1];
                        tradeForeColor = backColors[1];   
                    }  
                }
                else
                {
                    if (isUptick)
                    {
                        tradeForeColor = foreColors[0];
                        tradeBackColor = backColors[0];   
                    }
                    else
                    {
                        tradeForeColor = foreColors[1];
                        tradeBackColor = backColors[1];   
                    }    
                }
                // Set NT Print Color
                printPrice = currentPrice;
                // The direction colors are captured as the print colors before the sweep and block
                // overrides below change the tape colors.
                printForeColor = tradeForeColor;
                printBackColor = tradeBackColor;
                // Sweep ask
                if ( (currentCondition == 0 || currentCondition == 3) && (aggregatedVolume >= askSizeAtTrade) && data.SweepColors)
                {
                    tradeForeColor = foreColors[5];
                    tradeBackColor = backColors[5];
                }
                // Sweep bid
                else if ( (currentCondition == 1 || currentCondition == 4) && (aggregatedVolume >= bidSizeAtTrade) && data.SweepColors)
                {
                    tradeForeColor = foreColors[6];
                    tradeBackColor = backColors[6];                    
                }
                // Block ask
                if ( (currentCondition == 0 || currentCondition == 3) && (data.BlockTrade != 0 && (aggregatedVolume >= data.BlockTrade)))
                {
                    tradeForeColor = foreColors[7];   
                    tradeBackColor = backColors[7];                                     
                }
                // Block bid
                else if ( (currentCondition == 1 || currentCondition == 4) && (data.BlockTrade != 0 && (aggregatedVolume >= data.BlockTrade)))
                {
                    tradeForeColor = foreColors[8];   
                    tradeBackColor = backColors[8];                    
                }                
            }
        }
        
        /// -- Trade Methods -- //
        private void FlushTrade()
        {
            // Check Configuration Settings
            if (data.ReconstructTrades && ((filterMin == 0 && filterMax == 0) || ((aggregatedVolume >= filterMin) && (aggregatedVolume <= filterMax))) && aggregatedVolume != 0)
            {
                // Color Trade
                ColorTrade();
                // A print is emitted only in reconstruct mode, for a nonzero volume that passes
                // the size filter; e.g. with a 100 to 500 filter, an aggregate of 300 prints and
                // one of 700 does not.
                OutputTrade(true);
            }
            // The pending volume is cleared in every case, so the next tick starts a new print.
            pendingVolumes.Clear();      
            aggregatedVolume = 0;
        }
        
        /// <summary>
        /// Formats the pending print into displayTrade, adds it to the display list and updates
        /// totals, meters and the hosted indicator. When refreshDisplay is true, it also prunes old
        /// prints, refreshes the view within the per-interval limit and raises block alerts.
        /// </summary>
        private void OutputTrade(bool refreshDisplay)
        {
            // ComputeOutputPrice may parse the platform's formatted text, so its result is reused
            // for as long as the price stays the same.
            if (lastFormattedPrice != currentPrice)
            {
                outputPrice = ComputeOutputPrice(currentPrice, data.LeastSignificantDigits, tickDecimals);
                lastFormattedPrice = currentPrice;
            }
            // Recalculate Zero Chars if exceeds Maximum - First Time High/Low
            if (aggregatedVolume > maxVolumeForWidth || (currentPrice > maxPriceForWidth && data.LeastSignificantDigits == 0)) 
            {
                // Column widths only grow. When a volume needs more digits than the current width,
                // the width becomes its digit count and the limit becomes the all-nines number of
                // that length; e.g. a volume of 1,234 sets volumeWidth to 4 and maxVolumeForWidth
                // to 9,999. The format string is rebuilt afterwards.
                if (aggregatedVolume > maxVolumeForWidth)
                {
                    volumeWidth = aggregatedVolume.ToString().Length;
                    maxVolumeForWidth = 0;
                    long volumeMultiplier = 1;
                    for (var i = 0; i < volumeWidth; i++)
                    {
                        maxVolumeForWidth += (9 * volumeMultiplier);
                        volumeMultiplier *= 10;
                    }
                }
                // Price width is tracked only without a digit limit; with a limit,
                // GenerateFormatString fixes the price width from the limit.
                if (outputPrice > maxPriceForWidth && data.LeastSignificantDigits == 0)
                {
                    priceIntegerText = Convert.ToString(Math.Floor(outputPrice));
                    priceIntegerLength = priceIntegerText.Length;
                    maxPriceForWidth = 0;
                    long priceMultiplier = 1;
                    for (var i = 0; i < priceIntegerLength; i++)
                    {
                        maxPriceForWidth += (9 * priceMultiplier);
                        priceMultiplier *= 10;
                    }
                }
                GenerateFormatString(outputPrice);
            }
            // Check for Direction Only
            if (!((data.PMode != 1) && ((data.PMode != 2) || (currentCondition != 3 && currentCondition != 0)) && ((data.PMode != 3) || (currentCondition != 1 && currentCondition != 4))))
            {
                // Reached only for shown directions: PMode 1 shows every print, 2 only ask-side
                // prints (0 and 3), 3 only bid-side prints (1 and 4), and any other PMode shows
                // none. The pattern from AdjustColumns is filled with, in order, time, output
                // price, volume, condition text, and the bid and ask sizes at the trade.
                displayTrade.TradeText = string.Format(formatString, currentTime, outputPrice, aggregatedVolume, conditionText, bidSizeAtTrade, askSizeAtTrade); 
                displayTrade.TradeTime = clockStopwatch.ElapsedMilliseconds;
                // Sierra Chart and Ninja Trader
                if (isFractionalTick) {
                    // For fractional ticks, the separator is rewritten per platform. The first
                    // platform id gets one string-table text; the second gets the padding text
                    // when the culture name starts with a given prefix. In all other cases,
                    // FormatFractionalPrice inserts the padding text into the price.
                    if (platformId == StringTable.StringTable.GetString(57006)) {
                        displayTrade.TradeText = displayTrade.TradeText.Replace(decimalSeparator, StringTable.StringTable.GetString(105098));
                    } else if (platformId == StringTable.StringTable.GetString(85334) && priceFormatName.Substring(0, 2) == StringTable.StringTable.GetString(105104)) {
                        displayTrade.TradeText = displayTrade.TradeText.Replace(decimalSeparator, StringTable.StringTable.GetString(56240));
                    } else {
                        displayTrade.TradeText = FormatFractionalPrice(displayTrade.TradeText);
                    }
                }
                // Spaces become figure spaces (U+2007), which are as wide as a digit, so the
                // padded columns line up in the view.
                displayTrade.TradeText = displayTrade.TradeText.Replace(' ', '\u2007');
                displayTrade.ForColor = tradeForeColor;
                displayTrade.BackColor = tradeBackColor;            
                displayList.Add(displayTrade);
                UpdateTradeTotals();
                // Only ask-side and bid-side prints reach the aggregated meters; between prints
                // (2) are left out, as in UpdateTradeTotals.
                if (currentCondition == 0 || currentCondition == 3 | currentCondition == 4 || currentCondition == 1)
                {
                    bool isBid = (currentCondition == 4 || currentCondition == 1);
                    AddAggregatedTradeToMeters(currentTime, isBid, aggregatedVolume); 
                }                     
                // Send price to alert indicator - hook crosshair
                SendPriceToDorvoLor(currentPrice);
                // Update ListBox
                if (refreshDisplay)
                { 
                    if (data.DisplayDuration != 0)
                    {
                        displayList.RemoveOldPrints(clockStopwatch.ElapsedMilliseconds - (data.DisplayDuration * 1000));
                        lastCleanupTime = clockStopwatch.ElapsedMilliseconds;
                    }
                    // Because the check is <= before the increment, up to MaxPrints + 1 refreshes
                    // happen per timer interval. With MaxPrints 2, the first three prints refresh
                    // and the fourth sets pendingDisplayRefresh. MaxPrints 0 means no limit.
                    if ((printsThisTick <= data.MaxPrints) || (data.MaxPrints == 0))
                    {
                        printsThisTick++;
                        mainView.DisplayTrades(displayList);
                    }
                    else
                    {
                        pendingDisplayRefresh = true;
                    }
                    // Alert block trade
                    if (aggregatedVolume >= data.BlockTrade && data.BlockTradeAlert)
                    {
                        // A print at or above BlockTrade raises an alert when alerts are on: buy
                        // colors for ask-side conditions, sell colors for bid-side ones. A sound
                        // plays unless the matching audio setting equals one string-table value.
                        if (currentCondition == 3 || currentCondition == 0)
                        {
                            alertMessage = StringTable.StringTable.GetString(105112) + instrumentData.GetFormattedPrice(currentPrice) + StringTable.StringTable.GetString(105152) + aggregatedVolume;
                            alertProvider.AlertAPI(alertMessage, blockBuyColor, blockBackColor, currentPrice, DateTime.Now, data.BlockTradeAlertMarker, StringTable.StringTable.GetString(56948));
                            if (data.BlockBuyAudio != StringTable.StringTable.GetString(105170))
                            {
                                mainView.PlaySounds(1);
                            }
                        }
                        if (currentCondition == 4 || currentCondition == 1)
                        {
                            alertMessage = StringTable.StringTable.GetString(105182) + instrumentData.GetFormattedPrice(currentPrice) + StringTable.StringTable.GetString(105152) + aggregatedVolume;
                            alertProvider.AlertAPI(alertMessage, blockSellColor, blockBackColor, currentPrice, DateTime.Now, data.BlockTradeAlertMarker, StringTable.StringTable.GetString(56948));
                            if (data.BlockSellAudio != StringTable.StringTable.GetString(105170))
                            {
                                mainView.PlaySounds(2);
                            }
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Adds the print's volume to the running ask-side or bid-side total exposed by
        /// TotalTradesAtAsk and TotalTradesAtBid; the totals keep growing until they are set from
        /// outside.
        /// </summary>
        private void UpdateTradeTotals() 
        {
            if (currentCondition == 3 || currentCondition == 0)
            {
                totalTradesAtAsk += (int)aggregatedVolume;
            }
            if (currentCondition == 4 || currentCondition == 1)
            {
                totalTradesAtBid += (int)aggregatedVolume;
            }                
        }

        /// -- Format Output String -- //
        private string FormatFractionalPrice(string text)
        {
            // The text is left alone when the price column is off, the text has no separator, or
            // the price is at most fractionThreshold. Otherwise the padding text is inserted
            // fractionOffset characters before the separator, using values from the last
            // ParseSecondaryFractionalPrice call.
            if (data.PricePosition == 0 || !text.Contains(decimalSeparator) || outputPrice <= fractionThreshold) 
            {
                return text;
            }
            else
            {
                int insertIndex = text.IndexOf(decimalSeparator) - fractionOffset;
                string result = text.Insert(insertIndex, StringTable.StringTable.GetString(56240));
                return result;
            }
        }

        /// -- Number Manipulation Methods -- //
        private int CountDecimals(double value)
        {
            // Multiplies by 10 until no fractional part remains, counting the steps: 0.25 becomes
            // 2.5 and then 25, giving 2. A whole-number value gives 0.
            var count = 0;
            var number = value;
            while ((number % 1) > 0)
            {
                number *= 10;
                count++;
            }
            return count;
        }
        
        private double ParsePrimaryFractionalPrice(double price)
        {
            formattedPriceText = instrumentData.GetFormattedPrice(price); //We clean up MarketDepth tick precision issue
            formattedPriceText = formattedPriceText.Replace(StringTable.StringTable.GetString(105098), decimalSeparator);
            double result = Convert.ToDouble(formattedPriceText);
            return result;
        }
        
        private double ParseSecondaryFractionalPrice(double price)
        { 
            double result = 0;
            formattedPriceText = instrumentData.GetFormattedPrice(price); //We clean up MarketDepth tick precision issue
            // When the formatted text has a separator, the position of the padding text marks
            // where the fraction starts. fractionOffset is the number of characters between that
            // position and the separator, and the trimmed remainder from it is parsed into
            // fractionThreshold. The padding is then removed before the whole text is parsed.
            // Without a separator, the padding text is turned into the separator.
            if(formattedPriceText.Contains(decimalSeparator)) 
            {
                int spaceIndex = formattedPriceText.IndexOf(StringTable.StringTable.GetString(56240));
                fractionOffset = (formattedPriceText.IndexOf(decimalSeparator) - spaceIndex) - 1;
                string fraction = formattedPriceText.Substring(spaceIndex, formattedPriceText.Length - spaceIndex).Trim();
                fractionThreshold = Convert.ToDouble(fraction);
                formattedPriceText = formattedPriceText.Replace(StringTable.StringTable.GetString(56240), string.Empty);
            }
            else
            {
                formattedPriceText = formattedPriceText.Replace(StringTable.StringTable.GetString(56240), decimalSeparator);
            }
            result = Convert.ToDouble(formattedPriceText);
            return result;
        }

        /// <summary>
        /// With a nonzero significantDigits, only the last significantDigits digits are kept,
        /// counting from the last tick decimal. Equal counts turn the decimals into an integer:
        /// 1234.25 with 2 decimals and 2 digits gives 25. Fewer digits than decimals drop the
        /// leading decimals: 1.23456 with 5 and 2 gives about 56. More digits than decimals keep
        /// trailing integer digits: 1234.5 with 1 and 3 gives 34.5. Fractional ticks are first
        /// re-parsed from the platform's text.
        /// </summary>
        private double ComputeOutputPrice(double price, int significantDigits, int decimals)
        {
            if (isFractionalTick)
            {
                if (platformId == StringTable.StringTable.GetString(57006))
                {
                    price = ParsePrimaryFractionalPrice(price);
                }
                else
                {
                    price = ParseSecondaryFractionalPrice(price);
                }
            }
            // Specify Number of Zeroes
            if (significantDigits != 0)
            {
                int digitDifference = significantDigits - decimals;
                if (digitDifference == 0)
                {
                    price = price - Math.Floor(price);
                    if (!(decimals < 0))
                    {
                        price = price * Math.Pow(10, significantDigits); 
                    }
                }
                else
                {
                    if (digitDifference < 0)
                    {
                        price = price * Math.Pow(10, digitDifference * -1);
                        price = price - Math.Floor(price);
                        if (!(decimals < 0))
                        {
                            price = price * (Math.Pow(10, significantDigits));  
                        } 
                    }
                    else
                    {
                        price = price / Math.Pow(10, digitDifference);
                        price = (price - Math.Floor(price)) * Math.Pow(10, digitDifference);
                        if (!(decimals < significantDigits))
                        {
                            price = price * (Math.Pow(10, significantDigits));  
                        }
                    } 
                }
            }
            return price;
        }

        /// -- Format and Align ListBox -- //
        protected internal void GenerateFormatString(double myPrice)
        {
            // Use decimals if specified
            formatDecimals = tickDecimals;
            // Dynamic Alignment for 0's
            priceWidth = 0;
            // Clear string and Get Length of Trade Price
            priceIntegerText = Convert.ToString(Math.Floor(myPrice));
            priceIntegerLength = priceIntegerText.Length;
            formatString = "";
            // If Decimals exceeds or equals number of trade decimals, remove them
            if (formatDecimals >= data.LeastSignificantDigits && data.LeastSignificantDigits != 0)
            {
                // When the kept digits do not exceed the tick decimals, ComputeOutputPrice returns
                // an integer, so no decimals are shown and the width is the digit count; e.g. 2
                // digits with 2 tick decimals shows 25 in width 2. Otherwise the tick decimals are
                // kept, and the width is the kept digits plus one, or, with no digit limit, the
                // integer part's length plus one.
                formatDecimals = 0;
                priceWidth = data.LeastSignificantDigits;
            }
            else
            {
                if (data.LeastSignificantDigits != 0)
                {
                    // Add 1 Padding
                    priceWidth = data.LeastSignificantDigits + 1;
                }
                else
                {
                    priceWidth = priceIntegerLength + 1;
                }
            }
            // Adjust List Box
            AdjustColumns();
        }

        /// <summary>
        /// Builds the composite format string by walking positions 1 to 6 and appending each column
        /// whose position setting matches, each followed by columnPadding. A column at position 0
        /// or above 6 is left out, and columns sharing a position all appear in the order time,
        /// price, volume, condition, bid, ask. Widths come from priceWidth, formatDecimals and
        /// volumeWidth, so this has to run after those are set.
        /// </summary>
        protected internal void AdjustColumns()
        {
            formatString = "";
            for (int n = 1; n < 7; n++)
            {
                if (n == data.TimePosition)
                {
                    formatString = formatString + StringTable.StringTable.GetString(105224) + columnPadding;
                }
                if (n == data.PricePosition)
                {
                    // Pad with Zero's
                    formatString = formatString + StringTable.StringTable.GetString(105252) + Convert.ToString(priceWidth) + StringTable.StringTable.GetString(58634) + formatDecimals + StringTable.StringTable.GetString(58642) + columnPadding;
                }
                if (n == data.VolPosition)
                {
                    formatString = formatString + StringTable.StringTable.GetString(105262) + volumeWidth + StringTable.StringTable.GetString(58642) + columnPadding;
                }
                if (n == data.CondPosition)
                {
                    formatString = formatString + StringTable.StringTable.GetString(105272) + columnPadding;
                }
                if (n == data.BidPosition)
                {
                    // Pad ID & Char Size
                    formatString = formatString + StringTable.StringTable.GetString(105286) + volumeWidth + StringTable.StringTable.GetString(105298) + columnPadding;
                }
                if (n == data.AskPosition)
                {
                    // Pad ID & Char Size
                    formatString = formatString + StringTable.StringTable.GetString(105306) + volumeWidth + StringTable.StringTable.GetString(105298) + columnPadding;
                }
            }
        }

        /// -- Color Settings -- //
        private void LoadColors()
        {
            // Alert Trade Thresh 
            blockBuyColor = data.BlockBuyColor.GetColor();
            // Every color is read from settings into fields. The array indices set below are the
            // ones ColorTrade uses for conditions, sweeps and blocks.
            blockSellColor = data.BlockSellColor.GetColor();
            blockBackColor = data.BlockBackColor.GetColor();
            // Foreground color - NinjaTrader
            foreColors[0] = data.AtAskColor.GetColor();
            foreColors[1] = data.AtBidColor.GetColor();
            foreColors[2] = data.BetweenColor.GetColor();
            foreColors[3] = data.AboveAskColor.GetColor();
            foreColors[4] = data.BelowBidColor.GetColor();
            foreColors[5] = data.SweepAskColor.GetColor();
            foreColors[6] = data.SweepBidColor.GetColor();
            foreColors[7] = data.BlockAskColor.GetColor();
            foreColors[8] = data.BlockBidColor.GetColor();
            // Background color - NinjaTrader
            backColors[0] = data.AtAskBackColor.GetColor();
            backColors[1] = data.AtBidBackColor.GetColor();
            backColors[2] = data.BetweenBackColor.GetColor();
            backColors[3] = data.AboveAskBackColor.GetColor();
            backColors[4] = data.BelowBidBackColor.GetColor();
            backColors[5] = data.SweepAskBackColor.GetColor();
            backColors[6] = data.SweepBidBackColor.GetColor();
            backColors[7] = data.BlockAskBackColor.GetColor();
            backColors[8] = data.BlockBidBackColor.GetColor();
            tradesAtBidBackColor = data.TradesAtBidBackColor.GetColor();
            tradesAtAskBackColor = data.TradesAtAskBackColor.GetColor();
            strengthMeterTextColor = data.StrengthMeterTextColor.GetColor();
            // Strength Meter Only
            strengthMeterTextFont = data.StrengthMeterTextFont.GetFont();
        }
        
        protected internal System.Drawing.Color BlockBuyColor
        {
            get 
            {
                return blockBuyColor;
            }
            set 
            {
                blockBuyColor = value;
            }        
        }
        
        protected internal System.Drawing.Color BlockSellColor
        {
            get 
            {
                return blockSellColor;
            }
            set 
            {
                blockSellColor = value;
            }        
        }
        
        protected internal System.Drawing.Color BlockBackColor
        {
            get 
            {
                return blockBackColor;
            }
            set 
            {
                blockBackColor = value;
            }        
        }
        
        /// <summary>
        /// Returns the array itself, so a caller that changes entries changes what ColorTrade uses
        /// without saving; SetArrayColors changes an entry and saves.
        /// </summary>
        protected internal System.Drawing.Color[] ForeColor
        {
            get 
            {
            return foreColors; 
            }
        }
        
        protected internal System.Drawing.Color[] BackColor
        {
            get 
            {
            return backColors; 
            }
        }
        
        /// <summary>
        /// Writes every color and the strength meter font back into the settings and reassigns
        /// persistence.Settings. Each Change and Set method below calls it after updating a field.
        /// </summary>
        private void SaveColors()
        {
            // Block trade alert - Thresh
            data.BlockBuyColor.SetColor(blockBuyColor);
            data.BlockSellColor.SetColor(blockSellColor);
            data.BlockBackColor.SetColor(blockBackColor);
            // Foreground color - NinjaTrader
            data.AtAskColor.SetColor(foreColors[0]);
            data.AtBidColor.SetColor(foreColors[1]);
            data.BetweenColor.SetColor(foreColors[2]);
            data.AboveAskColor.SetColor(foreColors[3]);
            data.BelowBidColor.SetColor(foreColors[4]);
            data.SweepAskColor.SetColor(foreColors[5]);
            data.SweepBidColor.SetColor(foreColors[6]);
            data.BlockAskColor.SetColor(foreColors[7]);
            data.BlockBidColor.SetColor(foreColors[8]);
            // Background color - NinjaTrader
            data.AtAskBackColor.SetColor(backColors[0]);
            data.AtBidBackColor.SetColor(backColors[1]);
            data.BetweenBackColor.SetColor(backColors[2]);
            data.AboveAskBackColor.SetColor(backColors[3]);
            data.BelowBidBackColor.SetColor(backColors[4]);
            data.SweepAskBackColor.SetColor(backColors[5]);
            data.SweepBidBackColor.SetColor(backColors[6]);
            data.BlockAskBackColor.SetColor(backColors[7]);
            data.BlockBidBackColor.SetColor(backColors[8]);
            data.TradesAtBidBackColor.SetColor(tradesAtBidBackColor);
            data.TradesAtAskBackColor.SetColor(tradesAtAskBackColor);
            data.StrengthMeterTextColor.SetColor(strengthMeterTextColor);
            // Strength Meter Only
            data.StrengthMeterTextFont.StoreFont(strengthMeterTextFont);
            // SAVE
            persistence.Settings = data; 
        } 
        
        /// <summary>
        /// Index 0 sets the buy alert color, 1 the sell color and 2 the alert background; any other
        /// index changes nothing, but the colors are still saved.
        /// </summary>
        protected internal void ChangeAlertColors(int idx, System.Drawing.Color color) {
            if (idx == 0)
            {
                blockBuyColor = color;
            }
            else if (idx == 1)
            {
                blockSellColor = color;
            }
            else if (idx == 2)
            {
                blockBackColor = color;
            }   
            SaveColors();
        }
        
        /// <summary>
        /// When what is true, the foreground array is written, otherwise the background array; idx
        /// follows the 0 to 8 layout from LoadColors.
        /// </summary>
        protected internal void SetArrayColors(bool what, int idx, System.Drawing.Color color) {
            if (what)
            {
                foreColors[idx] = color;
            }
            else
            {
                backColors[idx] = color;
            }    
            SaveColors();
        }

        /// -- Suspend -- //
        public void CloseView()
        {
            // Closes and disposes the view, closes the hosted indicator while discarding any
            // exception it throws, then stops and drops the timer and the clock. OutputTrade and
            // the meter code use mainView and clockStopwatch without null checks, so no ticks may
            // be fed after this.
            if (mainView != null)
            {
                mainView.Close();
                mainView.Dispose();
            }
            if (dorvoLorHost != null) 
            {
                try {
                    dorvoLorHost.Close();
                }
                catch (Exception ex) {
                    
                }
                
            }
            mainView = null;
            refreshTimer.Stop();
            refreshTimer = null;
            clockStopwatch.Stop();
            clockStopwatch = null;
        }

        /// -- Hide / Show Window -- //
        public void JTHide()
        {
            // Hides the view and the hosted indicator, each only when present; JTAppear below
            // shows them the same way.
            if (mainView != null)
            {
                mainView.JTHide();
            }
            if (dorvoLorHost != null) {
                dorvoLorHost.Hide();
            }
        }
        
        public void JTAppear()
        {
            if (mainView != null)
            {
                mainView.JTAppear();
            }
            if (dorvoLorHost != null) 
            {
                dorvoLorHost.Show();
            }
        }

        /// -- Set Column Padding -- //
        protected internal void SetColumnSpacing()
        {
            // The padding is the padding text repeated ColumnSpacing times, so 0 or less gives an
            // empty string. AdjustColumns reads it, so a change shows up only after the format
            // string is rebuilt.
            columnPadding = "";
            for (int k = 1; k <= data.ColumnSpacing; k++)
            {
                columnPadding += StringTable.StringTable.GetString(56240);
            }
        }
        
        /// -- Strength Meter Colors -- //
        protected internal void ChangeStrengthMeterColors(System.Drawing.Color color, int index)
        {
            // Index 0 sets the at-bid meter background, 1 the at-ask background and 2 the meter
            // text color. The strength meter re-reads its colors before the save, and mainView
            // must not be null here.
            if (index == 0)
            {
                tradesAtBidBackColor = color;
            }
            else if (index == 1)
            {
                tradesAtAskBackColor = color;
            }
            else if (index == 2)
            {
                StrengthMeterTextColor = color;
            }
            // Apply Changes
            if (mainView.StrengthMeter != null)
            {
                mainView.StrengthMeter.ChangeColors();
            }
            SaveColors();
        }
        
        protected internal System.Drawing.Color TradesAtBidBackColor
        {
            get 
            {
                return tradesAtBidBackColor;
            }
            set 
            {
                tradesAtBidBackColor = value;
            }        
        }
        
        protected internal System.Drawing.Color TradesAtAskBackColor
        {
            get 
            {
                return tradesAtAskBackColor;
            }
            set 
            {
                tradesAtAskBackColor = value;
            }        
        }
        
        protected internal System.Drawing.Color StrengthMeterTextColor
        {
            get 
            {
                return strengthMeterTextColor;
            }
            set 
            {
                strengthMeterTextColor = value;
            }        
        }
        
        protected internal System.Drawing.Font StrengthMeterTextFont
        {
            get 
            {
                return strengthMeterTextFont;
            }
            set 
            {
                strengthMeterTextFont = value;
            }        
        }
        
        /// <summary>
        /// Stores and saves the font first, so the strength meter reads the new font when told to
        /// refresh.
        /// </summary>
        protected internal void ChangeStrengthMeterFont(System.Drawing.Font font)
        {
            strengthMeterTextFont = font;
            SaveColors();
            if (mainView.StrengthMeter != null)
            {
                mainView.StrengthMeter.ChangeColors();
            }
        } 
        
        /// <summary>
        /// The setter replaces the running total that UpdateTradeTotals adds to; TotalTradesAtAsk
        /// below works the same way.
        /// </summary>
        protected internal int TotalTradesAtBid
        {
            get {
                return totalTradesAtBid;
            }    
            set {
                totalTradesAtBid = value;
            } 
        }
        
        protected internal int TotalTradesAtAsk
        {
            get {
                return totalTradesAtAsk;
            }    
            set {
                totalTradesAtAsk = value;
            } 
        }
        
        // For testing purposes
        public static void Log(String message)
        {
            // Forwards the message to JTLogger.
            JTLogger.Log(message);
        }
        
        /// -- Central Application Methods -- //
        protected internal JTCircularList DisplayList
        {
            get 
            {
                return displayList;
            }
            set 
            {
                displayList = value;
            }
     
        }
        
        /// <summary>
        /// The price as transformed by ComputeOutputPrice for the last changed price, not the raw
        /// trade price.
        /// </summary>
        protected internal double OutputPrice
        {
            get 
            {
                return outputPrice;
            }
        }
        
        /// <summary>
        /// Replacing the settings object does not rerun LoadColors, AdjustFilterValues or
        /// SetColumnSpacing, so values derived from the old object remain until those run.
        /// </summary>
        protected internal JTRTData Data
        {
            get 
            {
                return data;
            }
            set 
            {
                data = value;
            }     
        }
        
        /// -- DorvoLor Settings -- //
        private void LoadDorvoLorSettings()
        {
            
            // Mirrors LoadSettings for the hosted indicator: a fresh wrapper when no settings are
            // stored, otherwise one chosen by platform id. The inner settings are then unwrapped,
            // and the wrapper is written back to PSSettings.
            if (!dorvoLorSource.DoesIndicatorHaveDorvoLorSettings())
            {
                dorvoLorSettingsWrapper = dorvoLorData.ConstructSettingsObject();
                dorvoLorSettings = dorvoLorSettingsWrapper.JTDorvoLorSettings;
            }
            else
            {
                if (platformId == StringTable.StringTable.GetString(57006))
                {
                    dorvoLorSettingsWrapper = dorvoLorData.PSSettings;
                }
                else if (platformId == StringTable.StringTable.GetString(85334))
                {
                    dorvoLorSettingsWrapper = dorvoLorData.ComposeSettingsObject();
                }
                dorvoLorSettings = dorvoLorSettingsWrapper.JTDorvoLorSettings;
            }
            dorvoLorData.PSSettings = dorvoLorSettingsWrapper;
        }
        
        protected internal void SaveDorvoLorSettings()
        {
            // Pulls the host's current settings into the wrapper and stores it; without a host,
            // nothing happens.
            if (dorvoLorHost != null)
            {
                dorvoLorSettings = dorvoLorHost.Settings;
                dorvoLorSettingsWrapper.JTDorvoLorSettings = dorvoLorSettings;
                dorvoLorData.PSSettings = dorvoLorSettingsWrapper;
            }
        }
        
        protected internal void InitializeDorvoLor()
        {
            if (dorvoLorHost != null) 
            {
                // The host receives type 0 for the first platform id and 1 for any other, along
                // with the tick size, closes and instrument from the indicator source.
                int newType = platformId == StringTable.StringTable.GetString(57006) ? 0 : 1;
                dorvoLorHost.JTInitialize(dorvoLorSource.GetPSTickSize(), dorvoLorSource.GetCloses(), dorvoLorSource.GetInstrument(), dorvoLorSettings, newType);
            }
        }
        
        protected internal DorvoLor.Wrapper.Host PSHost
        {
            get 
            {
                return dorvoLorHost;
            }
            set 
            {
                dorvoLorHost = value;
            }     
        }
        
        protected internal DorvoLor.Wrapper.Host.DorvoLorSettings PSSettings
        {
            get 
            {
                return dorvoLorSettings;
            }
            set 
            {
                dorvoLorSettings = value;
            }     
        }
        
        protected internal string PlatformID
        {
            get 
            {
                return platformId;
            }
        }

        /// <summary>
        /// Forwards a raw tick to the hosted indicator only for live data, with an initialized host
        /// and a nonzero price and volume. It passes the last tracked bid and ask and the condition
        /// of the current print.
        /// </summary>
        public void UpdateL1Data(double tickPrice, double tickVolume)
        {
            // Update DorvoLor Indicator
            if (!dorvoLorSource.IsHistorical())
            {
                if (dorvoLorHost != null)
                {
                    if (dorvoLorHost.IsInitialized)
                    {
                        if (tickPrice != 0 && tickVolume != 0)
                        {
                            dorvoLorHost.JTUpdateL1Data(tickPrice, tickVolume, lastBidPrice, lastAskPrice, currentCondition);
                        }
                    }
                }
            }       
        }
        
        /// <summary>
        /// Sends each emitted print's price and aggregated volume, so the host sees aggregated
        /// prints here in addition to the raw ticks from UpdateL1Data.
        /// </summary>
        private void SendPriceToDorvoLor(double price)
        {
            // Update DorvoLor Indicator
            if (dorvoLorHost != null)
            {
                if (dorvoLorHost.IsInitialized)
                {
                    dorvoLorHost.JTUpdateL1Data(price, aggregatedVolume, lastBidPrice, lastAskPrice, currentCondition);
                }
            } 
        }
        
        /// <summary>
        /// The getter reads the short-term meter's bid total, or 0 when the meter is off. Assigning
        /// 0 resets the whole meter, ask side included; any other value is ignored.
        /// ShortTermAskLevelOrders below behaves the same way.
        /// </summary>
        public long ShortTermBidLevelOrders
        {
            get 
            {
                return (shortTermMeter != null) ? shortTermMeter.TotalBid : 0;
            }
            set 
            {
                if (value == 0 && shortTermMeter != null) {
                    shortTermMeter.Reset();
                }
            }
        }
        
        public long ShortTermAskLevelOrders
        {
            get 
            {
                return (shortTermMeter != null) ? shortTermMeter.TotalAsk : 0;
            }
            set 
            {
                if (value == 0 && shortTermMeter != null)
                {
                    shortTermMeter.Reset();
                }
            }
        }
        
        /// <summary>
        /// Same pattern for the long-term meter: the getters read its totals, or 0 without a meter,
        /// and assigning 0 resets both sides.
        /// </summary>
        public long LongTermBidSnapshotTotals
        {
            get
            {
                return (longTermMeter != null) ? longTermMeter.TotalBid : 0;
            }
            set
            {
                if (value == 0 && longTermMeter != null)
                {
                    longTermMeter.Reset();
                }
            }
        }
        
        public long LongTermAskSnapshotTotals
        {
            get
            {
                return (longTermMeter != null) ? longTermMeter.TotalAsk : 0;
            }
            set
            {
                if (value == 0 && longTermMeter != null)
                {
                    longTermMeter.Reset();
                }
            }
        }
    }
}
