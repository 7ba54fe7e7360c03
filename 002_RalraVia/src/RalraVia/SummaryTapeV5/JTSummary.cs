/*
 * Keeps a running tape of traded volume per price level for one instrument and shows it in a
 * JTCTMainView window. Level-one quotes and trades enter through OnLevelOne, which updates bid and
 * ask state, volume and delta counters, and then calls UpdateTape to format the shared trade row
 * and push it into a circular list that the view draws. Two WinForms timers run alongside it: a
 * 1000 ms catch-up timer that flushes rows held back by the print limit and refreshes the row
 * after depth-only changes, and a 100 ms timer that confirms pending quote moves after 1500 ms and
 * raises iceberg alerts. Settings come from a persisted JTCTData object, which must be loaded
 * before colours, spacing and the row list are built. Output format strings are built on the first
 * licensed quote because they depend on the tick size, and a license check on the first OnLevelOne
 * call gates all later processing.
 */
#region Using declarations
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using AssemblyBridge;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#endregion

namespace RalraVia.SummaryTapeV5
{
    /// <summary>
    /// Draws volume traded per tick on the screen.
    /// </summary>
    public class JTSummary
    {
        #region Variables
        #region Hidden variables
        Color bidIcebergColor;
        Color askIcebergColor;
        Color bidLargeQtyColor;
        Color askLargeQtyColor;
        Color bearishDivergenceColor;
        Color bullishDivergenceColor;
        Color upTickColor;
        Color downTickColor;
        Color currentColor;
        Color backgroundColor;
        Font textFont;
        string columnSpacer;
        /// <summary>
        /// Set by onNewSession while it rebuilds the view and zeroes the counters; OnLevelOne
        /// ignores every event while it is true.
        /// </summary>
        bool isResetting;
        /// <summary>
        /// Set once a level's bid or ask volume reaches LargeQtyMin, so the large-quantity alert
        /// fires once per level; cleared when the level closes with LargeQtyAlert on.
        /// </summary>
        bool largeQtyAlerted;
        int soundIndex;
        bool isInitialized;
        /// <summary>
        /// True only for the binary-fraction tick sizes listed in the Set...OutputDigits methods;
        /// it routes prices through the platform parsers and the Format...Text rewriters.
        /// </summary>
        bool isFractionalTick;
        bool askIcebergAlerted;
        bool bidIcebergAlerted;
        /// <summary>
        /// Records which side's price changed last, so a trade with bid equal to ask can be
        /// assigned to a side.
        /// </summary>
        bool lastChangeWasAsk;
        /// <summary>
        /// Set when a redraw was skipped because printCount passed MaxPrints; CatchUpProcessor
        /// clears it and redraws the whole list.
        /// </summary>
        bool displayPending;
        /// <summary>
        /// Redraws done since the last catch-up tick; CatchUpProcessor resets it to zero every
        /// second.
        /// </summary>
        int printCount;
        #endregion

        #region Volatile Variables
        /// <summary>
        /// Monotonic clock for the 1500 ms pending-quote deadlines checked by IcebergTimerTick.
        /// </summary>
        private System.Diagnostics.Stopwatch stopwatch;
        private System.Windows.Forms.Timer catchUpTimer;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Timer icebergTimer;
        private string tickFormat;
        private string deltaFormat;
        private string alertFormat;
        private string priceFormat;
        private string summaryFormat;
        private string formattedPrice;
        private string decimalSeparator;
        private string integerPartText;
        private Double bidPrice;
        private Double askPrice;
        /// <summary>
        /// Bid and ask that opened the current price level; a trade after the bid drops below
        /// levelBid or the ask rises above levelAsk closes the level.
        /// </summary>
        private Double levelBid;
        private Double levelAsk;
        /// <summary>
        /// Quotes shown on the tape row; they are copied from bidPrice/askPrice after each in-level
        /// row is formatted.
        /// </summary>
        private Double outputBid;
        private Double outputAsk;
        /// <summary>
        /// Ask-side volume minus bid-side volume; cumulative, or reset per level when DType is 2.
        /// </summary>
        private long delta;
        /// <summary>
        /// Delta at the last level close; UpdateTape compares against it to choose the delta
        /// colour.
        /// </summary>
        private long previousDelta;
        private long maxVolume;
        private long bidVolume;
        private long askVolume;
        /// <summary>
        /// Volume traded at the opposite side's price while that quote is held, compared with the
        /// iceberg threshold.
        /// </summary>
        private long askIcebergVolume;
        private long bidIcebergVolume;
        /// <summary>
        /// Quote size (times DepthMult) accepted as the visible quantity when the quote was set or
        /// confirmed.
        /// </summary>
        private long askDisplayedQty;
        private long bidDisplayedQty;
        /// <summary>
        /// Iceberg trigger: the larger of 1.5 times the displayed quantity and IceberAlertMinQty.
        /// </summary>
        private Double askIcebergThreshold;
        private Double bidIcebergThreshold;
        /// <summary>
        /// Latest quote size times DepthMult, updated on every quote even while a price move is
        /// still pending.
        /// </summary>
        private long askSize;
        private long bidSize;
        /// <summary>
        /// True while a worsened quote is waiting for its 1500 ms deadline before its size becomes
        /// the displayed quantity.
        /// </summary>
        private bool askPending;
        private bool bidPending;
        /// <summary>
        /// Direction of the level that is closing: 1 when the ask rose above levelAsk, -1 when the
        /// bid fell below levelBid.
        /// </summary>
        private int direction;
        private int volumeDigits;
        private int deltaDigits;
        private int alertCount;
        /// <summary>
        /// Largest value that fits the current column width (9, 99, 999 ...); UpdateTape widens the
        /// column and rebuilds the formats when a value passes it.
        /// </summary>
        private long volumeDigitsLimit;
        private long priceDigitsLimit;
        private long deltaDigitsLimit;
        private Double lastPrice;
        private DateTime lastTradeTime;
        private string alertText;
        private int outputDigits;
        private int decimalDigits;
        private int priceWidth;
        private int integerDigits;
        private List<long> volumeList;
        /// <summary>
        /// Row object that UpdateTape fills with text and colours and appends to displayList on
        /// every update.
        /// </summary>
        private JTCTTrade trade;
        private JTCircularList displayList;
        private JTCTMainView mainView;
        private JTCTData data;
        private OperatingSystem operatingSystem;
        #endregion

        #region Chart Variables
        /// <summary>
        /// Stopwatch times after which a pending ask or bid is confirmed by IcebergTimerTick.
        /// </summary>
        long askPendingUntil;
        long bidPendingUntil;
        string alertWav;
        IJTCTData chartData;
        IJTCTAlert alert;
        IJTCTPersistence persistence;
        IJTPlatformData platformData;
        string platform;
        Double tickSize;
        string instrumentName;
        /// <summary>
        /// Set when only the quote size changes at an unchanged price; CatchUpProcessor then
        /// refreshes the current row.
        /// </summary>
        bool depthChanged;
        long askDepth;
        long bidDepth;
        /// <summary>
        /// Fraction parsing state written by ParseMultiChartsPrice and FormatTickText, and read by
        /// InsertFractionSeparators.
        /// </summary>
        Double fractionThreshold;
        int fractionDigits;
        Double fractionValue;
        /// <summary>
        /// Set via the Reformat property; the next UpdateTape rebuilds the format strings before
        /// formatting.
        /// </summary>
        bool reformat;
        /// <summary>
        /// True until the first OnLevelOne call has run the license check.
        /// </summary>
        bool checkLicense;
        bool isLicensed;
        LicenseClient licenseProxy;
        [DllImport("kernel32.dll")]
        static extern void OutputDebugString(string lp);
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// LoadData must run first because LoadColors, SetColumnSpacing, the JTCircularList size
        /// (NumRows) and ChangeIcebergTimer all read the data object. The culture's decimal
        /// separator is captured once and used by the price parsers, and the stopwatch starts here
        /// so pending deadlines have a time base. The iceberg timer is started or stopped according
        /// to the settings, the view is shown, and the catch-up timer is started; checkLicense is
        /// set last so the first quote triggers the license check.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public JTSummary(IJTCTAlert a, IJTCTData d, IJTCTPersistence p, IJTPlatformData pd, string instrument, string platformId)
        {
            this.alert = a;
            this.chartData = d;
            this.persistence = p;
            this.platformData = pd;
            this.instrumentName = instrument;
            this.platform = platformId;
            this.decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            this.stopwatch = Stopwatch.StartNew();
            LoadData();
            LoadColors();
            SetColumnSpacing();
            this.displayList = new JTCircularList(data.NumRows);
            this.catchUpTimer = new System.Windows.Forms.Timer();
            this.catchUpTimer.Interval = 1000;
            this.catchUpTimer.Tick += CatchUpProcessor;
            this.icebergTimer = new System.Windows.Forms.Timer();
            this.icebergTimer.Interval = 100;
            this.icebergTimer.Tick += IcebergTimerTick;
            ChangeIcebergTimer();
            this.mainView = new JTCTMainView(this, persistence, instrumentName);
            this.mainView.Show();
            this.catchUpTimer.Start();
            this.checkLicense = true;
        }
        #endregion

        #region Data
        /// <summary>
        /// Entry point for every level-one event, where l1Type selects bid quote, ask quote or last
        /// trade by matching string-table entries. Quotes only update price, size and pending
        /// state. Trades close a level when quotes have moved past levelBid/levelAsk, then add the
        /// trade volume to one side and to delta, and redraw through UpdateTape.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void OnLevelOne(string l1Type, DateTime l1Time, Double l1Price, long l1Volume)
        {
            // The license client is created lazily and checked once; a failed check returns
            // without processing, and isLicensed keeps its last value.
            if (checkLicense)
            {
                if (licenseProxy == null) { Initialize(); }
                checkLicense = false;
                string errorMsg;
                if (!licenseProxy.TryCheck(out errorMsg))
                {   // There's an error!
                    // Any error text other than one particular string-table entry is shown in a
                    // message box; any non-empty error leaves isLicensed false.
                    if (!string.IsNullOrEmpty(errorMsg))
                    {   // Display error message to user.
                        if (errorMsg != StringTable.StringTable.Get(120252))
                        {
                            MessageBox.Show(String.Format(StringTable.StringTable.Get(57690), errorMsg));
                        }
                        isLicensed = false;
                    }
                    // With isLicensed still false, every later call skips all processing because
                    // checkLicense is already cleared.
                    return;
                }
                else
                {   // Security checking done.  No errors.
                    isLicensed = true;
                }
            }
            if (isLicensed)
            {
                if (isResetting == false)
                {   // Make sure the chart isn't being initialized before we add data.
                    // Do initialization of Indicator to use with new data.
                    if (!isInitialized)
                    {
                        // Mark initialization done.
                        isInitialized = true;
                        tickSize = chartData.GetTickSize();
                        isFractionalTick = false;
                        if (platform == StringTable.StringTable.Get(57006))
                        {
                            SetNinjaTraderOutputDigits();
                        }
                        else if (platform == StringTable.StringTable.Get(85334))
                        {
                            SetMultiChartsOutputDigits();
                        }
                        SetOutputStrings(l1Price);
                    }
                    if (l1Type == StringTable.StringTable.Get(57658))
                    {   // bid quote
                        // Size is stored scaled by DepthMult before the price is compared, so
                        // IcebergTimerTick sees the newest size even for a pending price.
                        this.bidSize = (long)(l1Volume * data.DepthMult);
                        if (this.bidPrice != l1Price)
                        {
                            this.bidDepth = l1Volume;
                            this.lastChangeWasAsk = false;
                            // A lower bid starts a 1500 ms wait before its size is trusted; a
                            // higher bid takes effect at once and resets iceberg tracking.
                            if (l1Price < this.bidPrice)
                            {   // New bid
                                this.bidPendingUntil = stopwatch.ElapsedMilliseconds + 1500;
                                this.bidPrice = l1Price;
                                this.bidPending = true;
                            }
                            else
                            {   // Bid better than acutal bid

                                this.bidDisplayedQty = (long)(l1Volume * data.DepthMult);
                                // Example: size 40 with DepthMult 1 gives 60, and with
                                // IceberAlertMinQty 100 the threshold is 100.
                                this.bidIcebergThreshold = Math.Max((double)(l1Volume * data.DepthMult * 1.5), (double)data.IceberAlertMinQty);
                                this.bidPending = false;
                                this.bidIcebergAlerted = false;
                                this.bidIcebergVolume = 0;
                                this.bidPrice = l1Price;
                                this.bidPending = false;
                            }
                        }
                        else
                        {   // Same bid price
                            // An unchanged price with a new size only flags depthChanged, leaving
                            // the refresh to the catch-up timer.
                            if (this.bidDepth == l1Volume) { }
                            else
                            {
                                bidDepth = l1Volume;
                                this.depthChanged = true;
                            }
                        }
                    }
                    else if (l1Type == StringTable.StringTable.Get(57668))
                    {   // ask quote
                        this.askSize = (long)(l1Volume * data.DepthMult);
                        if (this.askPrice != l1Price)
                        {
                            this.askDepth = l1Volume;
                            this.lastChangeWasAsk = true;
                            // A higher ask is held as pending for 1500 ms; a lower ask is adopted
                            // immediately with a fresh threshold and the iceberg volume reset.
                            if (l1Price > this.askPrice)
                            {   // New Ask
                                this.askPendingUntil = stopwatch.ElapsedMilliseconds + 1500;
                                this.askPrice = l1Price;
                                this.askPending = true;
                            }
                            else
                            {   // New ask better than old ask                          
                                this.askDisplayedQty = (long)(l1Volume * data.DepthMult);
                                this.askIcebergThreshold = Math.Max((double)(l1Volume * data.DepthMult * 1.5), (double)data.IceberAlertMinQty);
                                this.askIcebergAlerted = false;
                                this.askPending = false;
                                this.askIcebergVolume = 0;
                                this.askPrice = l1Price;
                                this.askPending = false;
                            }
                        }
                        else
                        {   // Same ask price
                            if (this.askDepth == l1Volume) { }
                            else
                            {
                                this.askDepth = l1Volume;
                                this.depthChanged = true;
                            }
                        }
                    }
                    else if (l1Type == StringTable.StringTable.Get(57678))
                    {   // last trade
                        // After onNewSession levelBid is 9999999, so the first trade closes the
                        // empty level and captures the current quotes as the new level bounds.
                        if (this.bidPrice < this.levelBid)
                        {   // Min in completely new session.
                            this.direction = -1;
                            UpdateTape(true, false);
                            this.bidVolume = 0;
                            this.askVolume = 0;
                            this.levelBid = this.bidPrice;
                            this.levelAsk = this.askPrice;
                        }
                        else if (this.askPrice > this.levelAsk)
                        {   // max in completely new session
                            this.direction = 1;
                            UpdateTape(true, false);
                            this.bidVolume = 0;
                            this.askVolume = 0;
                            this.levelBid = this.bidPrice;
                            this.levelAsk = this.askPrice;
                        }
                        // When bid equals ask, the trade is assigned to whichever side's quote
                        // changed last.
                        if (l1Price == this.bidPrice && this.bidPrice == this.askPrice)
                        {   // Market order because ask or bid hasnt changed.
                            if (this.lastChangeWasAsk)
                            {
                                this.askVolume += l1Volume;
                                this.delta += l1Volume;
                                UpdateTape(false, false);
                            }
                            else
                            {
                                this.bidVolume += l1Volume;
                                this.delta -= l1Volume;
                                UpdateTape(false, false);
                            }
                        }
                        else if (l1Price >= this.bidPrice)
                        {   // Trade is bullish or trade happens at ask
                            this.askVolume += l1Volume;
                            if (l1Price == this.bidPrice)
                            {
                                this.bidIcebergVolume += l1Volume;
                            }
                            this.delta += l1Volume;
                            UpdateTape(false, false);
                        }
                        else if (l1Price <= this.askPrice)
                        {   // Trade is bearish or trade happens at bid
                            this.bidVolume += l1Volume;
                            if (l1Price == this.askPrice)
                            {
                                this.askIcebergVolume += l1Volume;
                            }
                            this.delta -= l1Volume;
                            UpdateTape(false, false);
                        }
                        // The trade time is stored after UpdateTape, so the row just written shows
                        // the time of the previous trade.
                        this.lastTradeTime = l1Time;
                    } // END Trade else if
                }
            } // END of else statement to take this bar out of initialization. 
        }
        #endregion
        #region Misc

        /// <summary>
        /// Returns value of OutputDigits
        /// </summary>
        /// <param name="a">double value</param>
        /// <returns>value of OutputDigits</returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private int CountDecimals(double a)
        {
            // Multiplies by 10 until no fractional part is left. Example: 0.25 becomes 2.5 and
            // then 25, returning 2; integers and 0 return 0.
            int digits = 0;
            while (a % 1 > 0)
            {
                a *= 10;
                digits++;
            }
            return digits;
        }
        /// <summary>
        /// Returns display friendly values for e.g Volume, delta etc
        /// </summary>
        /// <param name="a">the number you want displayed</param>
        /// <param name="b">LSD value, the cutoff for display</param>
        /// <param name="c">the value of OutputDigits, i.e what you want displayed previously - if output is 5, the price is e.g 1245.18244, LSD is 2, OD is 5, the output is 1245.1824</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private double TrimPrice(double a, int b, int c)
        {
            // Fractional-tick prices are first re-read from the platform's formatted text; the
            // NinjaTrader parser is used for that platform id and the MultiCharts parser for any
            // other.
            if (isFractionalTick)
            {   // 1/64 and 1/128 not supported
                if (platform == StringTable.StringTable.Get(57006))
                {   // NinjaTrader
                    a = ParseNinjaTraderPrice(a);
                }
                else
                {   // MultiCharts
                    a = ParseMultiChartsPrice(a);
                }
            }
            // With b as LeastSignificantDigits and c as outputDigits, 0 means no trimming.
            // Otherwise only the low digits of the price are kept, taken according to e = b - c.
            if (b == 0)
            {
                return a;
            }
            int e = b - c;
            // e == 0 keeps the fraction scaled by 10^b. Example: 1245.25 with b=2, c=2 gives 0.25
            // and then 25.
            if (e == 0)
            {
                a -= Math.Floor(a);
                if (c >= 0) { a *= (double)Math.Pow(10, b); }
            }
            else if (e < 0)
            {
                a *= Math.Pow(10, -e);
                a -= Math.Floor(a);
                if (c >= 0)
                {
                    a *= Math.Pow(10, b);
                }
            }
            else if (e > 0)
            {
                a /= Math.Pow(10, e);
                a = (a - Math.Floor(a)) * Math.Pow(10, e);
                if (c >= b)
                {
                    a *= Math.Pow(10, b);
                }
            }
            return a;
        }

        /// <summary>
        /// Sets the output strings
        /// </summary>
        /// <param name="a">Price</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SetOutputStrings(double a)
        {
            // Works out the price column width and precision from outputDigits and
            // LeastSignificantDigits. Example: outputDigits 2 with LSD 2 gives precision 0 and
            // width 2; LSD 0 with price 1245.25 gives width 5 and precision 2.
            this.decimalDigits = this.outputDigits;
            this.priceWidth = 0;
            this.integerPartText = Convert.ToString(Math.Floor(a));
            this.integerDigits = this.integerPartText.Length;
            if (this.decimalDigits >= data.LeastSignificantDigits && data.LeastSignificantDigits != 0)
            {
                this.decimalDigits = 0;
                this.priceWidth = data.LeastSignificantDigits;
            }
            else
            {
                if (data.LeastSignificantDigits != 0)
                {
                    this.priceWidth = data.LeastSignificantDigits + 1;
                }
                else
                {
                    this.priceWidth = this.integerDigits + 1;
                }
            }
            // Each format is assembled from string-table pieces with the computed widths and
            // precisions spliced in, so any change to these pieces changes the number and order of
            // the placeholders.
            this.deltaFormat = StringTable.StringTable.Get(58624) + Convert.ToString(this.deltaDigits) + StringTable.StringTable.Get(58642);
            // The ShowDepth variant is filled by UpdateTape with seven arguments (time, ask, bid,
            // bid volume, ask volume, ask depth, bid depth); the other variant takes the first
            // five.
            if (data.ShowDepth)
            {
                this.tickFormat = StringTable.StringTable.Get(120610) + this.columnSpacer + StringTable.StringTable.Get(105252) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits +
                    StringTable.StringTable.Get(120640) + this.columnSpacer + StringTable.StringTable.Get(105306) + this.volumeDigits + StringTable.StringTable.Get(120648) + this.columnSpacer + StringTable.StringTable.Get(120658) + this.volumeDigits + StringTable.StringTable.Get(120640) + this.columnSpacer + StringTable.StringTable.Get(120668) + this.volumeDigits + StringTable.StringTable.Get(120640) + this.columnSpacer + StringTable.StringTable.Get(120678) + this.volumeDigits + StringTable.StringTable.Get(120648) + this.columnSpacer + StringTable.StringTable.Get(105262) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(120640) + this.columnSpacer;
            }
            else
            {
                this.tickFormat = StringTable.StringTable.Get(105224) + this.columnSpacer + StringTable.StringTable.Get(105252) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(58642) + this.columnSpacer + StringTable.StringTable.Get(120658) + this.volumeDigits + StringTable.StringTable.Get(58642) + this.columnSpacer +
                    StringTable.StringTable.Get(120668) + this.volumeDigits + StringTable.StringTable.Get(58642) + this.columnSpacer + StringTable.StringTable.Get(105262) + Convert.ToString(priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(58642) + this.columnSpacer;
            }
            this.summaryFormat = StringTable.StringTable.Get(105252) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(120690) + this.volumeDigits + StringTable.StringTable.Get(120708) + this.volumeDigits + StringTable.StringTable.Get(120726) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(120744);
            // alertFormat is filled with four arguments: ask, bid, bid volume and ask volume.
            this.alertFormat = StringTable.StringTable.Get(58624) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(58642) + this.columnSpacer + StringTable.StringTable.Get(105262) + this.volumeDigits + StringTable.StringTable.Get(58642) + this.columnSpacer + StringTable.StringTable.Get(120658) + this.volumeDigits + StringTable.StringTable.Get(58642) + this.columnSpacer + StringTable.StringTable.Get(105252) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(58642);
            this.priceFormat = StringTable.StringTable.Get(58624) + Convert.ToString(this.priceWidth) + StringTable.StringTable.Get(58634) + this.decimalDigits + StringTable.StringTable.Get(120640);
        }
        #endregion
        #region Importance Hooks
        /// <summary>
        /// Checks Data, if Data doesnt exist -> creates new Data
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LoadData()
        {
            // Without stored data a default object is built. Otherwise the template is read in a
            // way that depends on the platform id: directly from Settings for one, composed for
            // the other.
            if (!this.platformData.DoesIndicatorHaveStoredData())
            {   // Create new Data object with default values.
                data = this.persistence.ConstructDataObject();
            }
            else
            {   // Data exists because user saved a template.  Use template data.
                if (platform == StringTable.StringTable.Get(57006))
                {  // NinjaTrader
                    data = this.persistence.Settings;
                }
                else if (platform == StringTable.StringTable.Get(85334))
                {  // MultiCharts
                    data = this.persistence.ComposeDataObject();
                }
            }
            // Whichever object was chosen is handed back to persistence as its Settings.
            persistence.Settings = data;
        }
        /// <summary>
        /// Hook for settings change: Colour
        /// Allows the property grid's default colour editor to be used
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void LoadColors()
        {

            // Copies each stored colour wrapper into a plain Color field, which UpdateTape and the
            // alert calls read on every row.
            bullishDivergenceColor = data.BullishDivergenceColor.GetColor();
            this.bearishDivergenceColor = this.data.BearishDivergenceColor.GetColor();

            this.bidIcebergColor = this.data.BidIcebergColor.GetColor();
            this.askIcebergColor = this.data.AskIcebergColor.GetColor();

            this.bidLargeQtyColor = this.data.BidLargeQtyColor.GetColor();
            this.askLargeQtyColor = this.data.AskLargeQtyColor.GetColor();

            this.upTickColor = this.data.UpTickColor.GetColor();
            this.downTickColor = this.data.DownTickColor.GetColor();

            this.currentColor = this.data.CurrentColor.GetColor();

            this.backgroundColor = this.data.BackgroundColor.GetColor();
        }
        /// <summary>
        /// Hook: Recreate colors from colour type
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SaveColors()
        {
            // Reverse of LoadColors: writes the Color fields back into the data object's colour
            // wrappers.
            data.BullishDivergenceColor.SetColor(bullishDivergenceColor);
            this.data.BearishDivergenceColor.SetColor(this.bearishDivergenceColor);

            this.data.BidIcebergColor.SetColor(this.bidIcebergColor);
            this.data.AskIcebergColor.SetColor(this.askIcebergColor);

            this.data.BidLargeQtyColor.SetColor(this.bidLargeQtyColor);
            this.data.AskLargeQtyColor.SetColor(this.askLargeQtyColor);

            this.data.UpTickColor.SetColor(this.upTickColor);
            this.data.DownTickColor.SetColor(this.downTickColor);

            this.data.CurrentColor.SetColor(this.currentColor);

            this.data.BackgroundColor.SetColor(this.backgroundColor);
        }
        /// <summary>
        /// Hook: detects change in ColumnSpacing, adjusts spacing accordingly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void SetColumnSpacing()
        {
            // Repeats one string-table entry ColumnSpacing times; zero or a negative value gives
            // an empty spacer. Formats already built keep the old spacer until SetOutputStrings
            // runs again, for example through the Reformat flag.
            this.columnSpacer = "";
            for (int i = 1; i <= data.ColumnSpacing; i++)
            {
                this.columnSpacer += StringTable.StringTable.Get(56240);
            }
        }
        /// <summary>
        /// Hook: 
        /// If the options to use Iceberg alert and plot are both not enabled, stop the Dispatcher Timer
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected internal void ChangeIcebergTimer()
        {
            // The 100 ms timer is needed only when iceberg alerts or iceberg plotting are enabled;
            // otherwise it is stopped, and pending quotes are then never confirmed.
            if (data.IcebergAlert || data.PlotIceberg)
            {
                icebergTimer.Start();
            }
            else
            {
                icebergTimer.Stop();
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Sets OutputDigits
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SetNinjaTraderOutputDigits()
        {
            // 0.015625 and 0.0078125 are 1/64 and 1/128, and 0.0625 and 0.03125 are 1/16 and 1/32;
            // these are exact in binary, so == is reliable. Other tick sizes use their decimal
            // count, for example 0.25 gives 2.
            if (tickSize == 0.015625 || tickSize == 0.0078125)
            {
                this.outputDigits = 3;
                isFractionalTick = true;
            }
            else if (tickSize == 0.0625 || tickSize == 0.03125)
            {
                this.outputDigits = 2;
                isFractionalTick = true;
            }
            else
            {
                this.outputDigits = CountDecimals(tickSize);
            }
        }
        /// <summary>
        /// Sets OutputDigits
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SetMultiChartsOutputDigits()
        {
            // Same idea with this platform's digit counts: 1/16, 1/32 and 1/128 give 2 and 1/64
            // gives 1.
            if (tickSize == 0.0625 || tickSize == 0.03125 || tickSize == 0.0078125)
            {
                this.outputDigits = 2;
                isFractionalTick = true;
            }
            else if (tickSize == 0.015625)
            {
                this.outputDigits = 1;
                isFractionalTick = true;
            }
            else
            {
                this.outputDigits = CountDecimals(tickSize);
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private double ParseNinjaTraderPrice(double a)
        {
            // Takes the platform's formatted price text, swaps a string-table separator for the
            // culture's decimal separator and parses it; if parsing fails the raw price is
            // returned unchanged.
            formattedPrice = chartData.GetFormattedPrice(a);
            formattedPrice = formattedPrice.Replace(StringTable.StringTable.Get(105098), decimalSeparator);
            double result;
            if (!double.TryParse(formattedPrice, out result))
            {
                result = a;
            }
            return result;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private double ParseMultiChartsPrice(double a)
        {
            double result = 0;
            formattedPrice = chartData.GetFormattedPrice(a);
            if (formattedPrice.Contains(decimalSeparator))
            {
                int digit = formattedPrice.IndexOf(StringTable.StringTable.Get(56240));
                fractionDigits = formattedPrice.IndexOf(decimalSeparator) - digit - 1;
                string res = formattedPrice.Substring(digit, formattedPrice.Length - digit).Trim();
                fractionThreshold = Convert.ToDouble(res);
                formattedPrice = formattedPrice.Replace(StringTable.StringTable.Get(56240), string.Empty);
            }
            else
            {
                formattedPrice = formattedPrice.Replace(StringTable.StringTable.Get(56240), decimalSeparator);
            }
            result = Convert.ToDouble(formattedPrice);
            return result;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void FormatTickText(double a)
        {
            // fractionValue is set first because InsertFractionSeparators compares it with
            // fractionThreshold. The tick text is then rewritten for the platform id, and for the
            // second id the first two letters of the instrument name also decide the branch.
            fractionValue = TrimPrice(a, data.LeastSignificantDigits, outputDigits);
            if (platform == StringTable.StringTable.Get(57006))
            {   // NinjaTrader
                trade.TickText = trade.TickText.Replace(decimalSeparator, StringTable.StringTable.Get(105098));
            }
            else if (platform == StringTable.StringTable.Get(85334) && instrumentName.Substring(0, 2) == StringTable.StringTable.Get(105104))
            {   // MultiCharts non-forex
                trade.TickText = trade.TickText.Replace(decimalSeparator, StringTable.StringTable.Get(56240));
            }
            else
            {   // MultiCharts forex
                trade.TickText = InsertFractionSeparators(trade.TickText);
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void FormatAlertText(double a)
        {
            // Same rewrite as FormatTickText, applied to alertText instead of the row text.
            fractionValue = TrimPrice(a, data.LeastSignificantDigits, outputDigits);
            if (platform == StringTable.StringTable.Get(57006))
            {   // NinjaTrader
                alertText = alertText.Replace(decimalSeparator, StringTable.StringTable.Get(105098));
            }
            else if (platform == StringTable.StringTable.Get(85334) && instrumentName.Substring(0, 2) == StringTable.StringTable.Get(105104))
            {   // MultiCharts non-forex
                alertText = alertText.Replace(decimalSeparator, StringTable.StringTable.Get(56240));
            }
            else
            {   // MultiCharts forex
                alertText = InsertFractionSeparators(alertText);
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string InsertFractionSeparators(string a)
        {
            // Text is left unchanged when it has no decimal separator or when fractionValue is at
            // or below fractionThreshold. Otherwise a spacer entry is inserted fractionDigits
            // characters before the first separator and again before the last separator of the
            // result.
            if (a.Contains(decimalSeparator) == false || fractionValue <= fractionThreshold) { return a; }
            int digit = a.IndexOf(decimalSeparator) - fractionDigits;
            string rst = a.Insert(digit, StringTable.StringTable.Get(56240));
            digit = rst.LastIndexOf(decimalSeparator) - fractionDigits;
            rst = rst.Insert(digit, StringTable.StringTable.Get(56240));
            return rst;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected void Initialize()
        {
            // Creates the license client on first use from OnLevelOne, after writing a debug
            // string.
            OutputDebugString(StringTable.StringTable.Get(58164));
            string productId = StringTable.StringTable.Get(120492);
            licenseProxy = new LicenseClient(StringTable.StringTable.Get(58284), productId, StringTable.StringTable.Get(58314), StringTable.StringTable.Get(58368), "", "");
        }
        #endregion

        #region Timer Methods
        /// <summary>
        /// Catch up: used to update last bar when the chart is being refreshed
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void CatchUpProcessor(Object myObject, EventArgs myEventArgs)
        {   // Re-Draw on screen.
            // Resetting printCount every 1000 ms makes MaxPrints a per-second cap. Example:
            // MaxPrints 10 allows counts 0 to 10, so 11 redraws per second; after that rows only
            // set displayPending, and the next tick redraws the whole list.
            this.printCount = 0;
            if (displayPending)
            {
                displayPending = false;
                mainView.DisplayTrades(displayList);
            }
            // A depth-only change calls UpdateTape with b set, which rewrites the current row
            // without counting a trade.
            if (depthChanged)
            {
                UpdateTape(false, true);
                depthChanged = false;
            }
        }
        #endregion

        #region CoreFunctions
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onNewSession()
        {
            // Does nothing unless ResetDelta is set. Otherwise it recreates the list and the view,
            // zeroes all counters, and writes one row for the empty state while isResetting makes
            // OnLevelOne ignore incoming data.
            if (data.ResetDelta)
            {
                isResetting = true;
                this.displayList = null;
                this.displayList = new JTCircularList(data.NumRows);
                mainView.Close();
                mainView = null;
                mainView = new JTCTMainView(this, persistence, instrumentName);
                mainView.Show();

                this.bidPrice = 0d;
                this.bidIcebergAlerted = false;
                this.bidDisplayedQty = 0;
                this.bidIcebergThreshold = 0d;
                this.askVolume = 0;
                this.askPrice = 0d;
                this.askIcebergAlerted = false;
                this.askDisplayedQty = 0;
                this.askIcebergThreshold = 0d;
                this.bidVolume = 0;
                this.delta = 0;

                this.bidSize = 0;
                this.askSize = 0;
                // The large sentinel in outputBid and levelBid makes the first trade after the
                // reset close the level and capture real quotes.
                this.outputBid = 9999999;
                this.outputAsk = 0d;
                this.bidIcebergVolume = 0;
                this.askIcebergVolume = 0;
                this.largeQtyAlerted = false;
                this.levelBid = 9999999;

                this.lastChangeWasAsk = true;
                this.lastPrice = 0d;
                this.levelAsk = 0d;
                this.previousDelta = 0;
                bidPending = false;
                this.askPending = false;
                this.direction = 0;
                // Writes a closing row from the zeroed counters; with direction 0 it takes the
                // down-tick colour.
                UpdateTape(true, false);
                isResetting = false;
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void IcebergTimerTick(Object a, EventArgs b)
        {
            // Runs every 100 ms. A pending bid is confirmed only after its deadline has passed, at
            // which point its latest size becomes the displayed quantity. Example: size 200 with
            // min 100 gives a threshold of 300, reached when 300 lots trade at that bid.
            if (bidPending)
            {   // In new bid, start waiting
                if (stopwatch.ElapsedMilliseconds > bidPendingUntil)
                {   // New bid has persisted, it's a new bid now.  Over write values.
                    bidPending = false;
                    this.bidIcebergAlerted = false;
                    this.bidDisplayedQty = this.bidSize;
                    this.bidIcebergThreshold = Math.Max(this.bidDisplayedQty * 1.5, data.IceberAlertMinQty);
                    this.bidIcebergVolume = 0;
                }
            }
            else
            {   // On same bid, alert if needed.
                // The alert fires once per confirmed bid and needs a nonzero displayed quantity.
                // With only PlotIceberg enabled the flag is set but no alert is sent.
                if (bidIcebergVolume >= bidIcebergThreshold && this.bidIcebergAlerted == false && this.bidPending == false && this.bidDisplayedQty != 0 && (data.IcebergAlert || data.PlotIceberg))
                {
                    this.bidIcebergAlerted = true;
                    if (data.IcebergAlert)
                    {
                        this.alertCount++;
                        this.alertText = chartData.GetFormattedPrice(this.bidPrice) + StringTable.StringTable.Get(120330) + Convert.ToString(this.bidDisplayedQty) + StringTable.StringTable.Get(120364) + Convert.ToString(this.bidIcebergVolume) +
                            StringTable.StringTable.Get(120386) + Convert.ToString(this.bidSize);
                        // AlertAPI and the sound run only for a positive price, so no alert is
                        // raised before the first bid quote arrives.
                        if (this.bidPrice > 0)
                        {
                            this.alert.AlertAPI(StringTable.StringTable.Get(120412) + alertText, trade.BackColor, downTickColor, bidPrice, data.PlotIceberg, StringTable.StringTable.Get(57020), askIcebergColor);
                            if (data.AskIcebergAlertWav != StringTable.StringTable.Get(105170))
                            {
                                this.mainView.PlaySounds(1);
                            }
                        }
                    }
                }
            }
            if (askPending)
            {   // In new ask, start waiting
                // Ask mirror of the bid logic, except that the deadline uses >=, so a tick at
                // exactly askPendingUntil also confirms the ask.
                if (stopwatch.ElapsedMilliseconds >= this.askPendingUntil)
                {   // New ask has persisted, it's a new ask now.  Over write values.
                    askPending = false;
                    askIcebergAlerted = false;
                    this.askDisplayedQty = this.askSize;
                    this.askIcebergThreshold = Math.Max(askDisplayedQty * 1.5, data.IceberAlertMinQty);
                    this.askIcebergVolume = 0;
                }
            }
            else
            {   // On same ask, alert if needed.
                if (askIcebergVolume >= askIcebergThreshold && askIcebergAlerted == false && askPending == false && askDisplayedQty != 0 && (data.IcebergAlert || data.PlotIceberg))
                {
                    this.askIcebergAlerted = true;
                    if (data.IcebergAlert)
                    {
                        this.alertCount++;
                        this.alertText = chartData.GetFormattedPrice(this.askPrice) + StringTable.StringTable.Get(120330) + Convert.ToString(this.askDisplayedQty) + StringTable.StringTable.Get(120364) + Convert.ToString(this.askIcebergVolume) +
                            StringTable.StringTable.Get(120386) + Convert.ToString(this.askSize);
                        if (this.askPrice > 0)
                        {
                            // The ask alert plays sound index 2 and the bid alert plays 1; a sound
                            // plays only when the wav setting differs from a particular
                            // string-table entry.
                            this.alert.AlertAPI(StringTable.StringTable.Get(120452) + alertText, trade.BackColor, upTickColor, askPrice, data.PlotIceberg, StringTable.StringTable.Get(57028), bidIcebergColor);
                            if (data.BidIcebergAlertWav != StringTable.StringTable.Get(105170))
                            {
                                this.mainView.PlaySounds(2);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fundamental Calculations modified per tick.
        /// Newly traded ticks are being added on here.
        /// </summary> 
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void UpdateTape(bool a, bool b)
        {   // Trade part    
            // a means the price level is done and its row is finalised; b means only depth changed
            // and the current row is refreshed. Any pending Reformat request is applied before
            // formatting.
            if (this.reformat)
            {
                SetOutputStrings(lastPrice);
                this.reformat = false;
            }
            lastPrice = TrimPrice(lastPrice, data.LeastSignificantDigits, outputDigits);
            maxVolume = Math.Max(bidVolume, askVolume);

            // && binds tighter than ||, so the price check applies only when
            // LeastSignificantDigits is 0. Negative deltas never pass deltaDigitsLimit.
            if (maxVolume > volumeDigitsLimit || lastPrice > priceDigitsLimit && data.LeastSignificantDigits == 0 || delta > deltaDigitsLimit)
            {
                if (maxVolume > volumeDigitsLimit)
                {
                    // Example: maxVolume 1234 passes 999, so volumeDigits becomes 4 and the limit
                    // becomes 9999.
                    this.volumeDigits = maxVolume.ToString().Length;
                    volumeDigitsLimit = 0;
                    long digit = 1;
                    for (int i = 0; i < volumeDigits; i++)
                    {
                        volumeDigitsLimit += (9 * digit);
                        digit *= 10;
                    }
                }
                if (lastPrice > priceDigitsLimit && data.LeastSignificantDigits == 0)
                {
                    integerPartText = Convert.ToString(Math.Floor(lastPrice));
                    integerDigits = integerPartText.Length;
                    priceDigitsLimit = 0;
                    long digit = 1;
                    for (int i = 0; i < integerDigits; i++)
                    {
                        priceDigitsLimit += (9 * digit);
                        digit *= 10;
                    }
                }
                if (delta > deltaDigitsLimit)
                {
                    this.deltaDigits = delta.ToString().Length;
                    deltaDigitsLimit = 0;
                    long digit = 1;
                    for (int i = 0; i < deltaDigits; i++)
                    {
                        deltaDigitsLimit += (9 * digit);
                        digit *= 10;
                    }
                }
                // The formats are rebuilt so the wider columns take effect on this row.
                SetOutputStrings(lastPrice);
            }
            trade.BackColor = backgroundColor;
            trade.DeltaText = String.Format(deltaFormat, delta);
            // Delta is drawn in the up colour only when it rose since the last level close; an
            // equal delta uses the down colour.
            if (delta > previousDelta)
            {
                trade.DeltaForeColor = upTickColor;
            }
            else
            {
                trade.DeltaForeColor = downTickColor;
            }
            if (a)
            {   // Done with this level
                // If a large quantity was flagged during the level, a summary alert is sent at
                // close. A bid-heavy level alerts at the ask price with plotting off; otherwise it
                // alerts at the bid with PlotLargeQty.
                if (largeQtyAlerted && data.LargeQtyAlert)
                {   // large quantity
                    this.largeQtyAlerted = false;
                    this.alertText = string.Format(alertFormat, TrimPrice(outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(outputBid, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume);
                    if (this.isFractionalTick)
                    {
                        FormatAlertText(outputBid);
                    }
                    if (bidVolume > askVolume)
                    {
                        if (this.askPrice > 0)
                        {
                            alert.AlertAPI(StringTable.StringTable.Get(120518) + alertText, trade.BackColor, downTickColor, askPrice, false, "", bidLargeQtyColor);
                        }
                    }
                    else
                    {
                        if (this.bidPrice > 0)
                        {
                            alert.AlertAPI(StringTable.StringTable.Get(120518) + alertText, trade.BackColor, upTickColor, bidPrice, data.PlotLargeQty, "", askLargeQtyColor);
                        }
                    }
                }
                if (this.direction == 1)
                {
                    this.trade.TickForeColor = this.upTickColor;
                }
                else
                {
                    this.trade.TickForeColor = this.downTickColor;
                }

                // Delta is snapshotted at the close, so the next colour comparison is against this
                // level.
                this.previousDelta = delta;
                if (data.ShowDepth)
                {
                    this.trade.TickText = string.Format(this.tickFormat, lastTradeTime, TrimPrice(this.outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(this.outputBid, data.LeastSignificantDigits, outputDigits), this.bidVolume, this.askVolume, askDepth, bidDepth);
                }
                else
                {
                    this.trade.TickText = string.Format(this.tickFormat, lastTradeTime, TrimPrice(this.outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(this.outputBid, data.LeastSignificantDigits, outputDigits), this.bidVolume, this.askVolume);
                }
                // The row width is taken from the view each time, so a font or layout change there
                // applies to the next row.
                this.trade.TickTextSize = mainView.TickTextWidth;
                if (this.isFractionalTick)
                {
                    FormatTickText(this.outputBid);
                }
                // Spaces become U+2007 figure spaces, which are as wide as a digit, so the padded
                // columns stay aligned.
                this.trade.TickText = this.trade.TickText.Replace(' ', '\u2007');
                displayList.Append(this.trade);
                // Closing a level calls Add after Append; the in-level branches below call only
                // Append.
                displayList.Add(this.trade);
                // A MaxPrints of 0 disables throttling; otherwise redraws past the limit are
                // deferred to the catch-up timer.
                if (printCount <= data.MaxPrints || data.MaxPrints == 0)
                {
                    printCount++;
                    mainView.DisplayTrades(displayList);
                }
                else
                {
                    displayPending = true;
                }
                // Divergence is when the level's direction colour differs from the delta colour
                // and the volume gap is at least DivAlertMin. Example: direction 1 with a falling
                // delta, bid 500 and ask 300 give a gap of 200, which alerts as bullish when
                // DivAlertMin is 150.
                if (trade.DeltaForeColor != trade.TickForeColor && (data.DivergenceAlert || data.PlotDivergence) && Math.Abs(bidVolume - askVolume) >= data.DivAlertMin)
                {
                    if (data.DivergenceAlert)
                    {
                        // Sound 6 marks bullish divergence and 5 marks bearish; both alerts are
                        // priced at bidPrice and sent only when it is positive.
                        if (direction == 1)
                        {
                            alertWav = data.BullDivAlertWav;
                            soundIndex = 6;
                        }
                        else
                        {
                            alertWav = data.BearDivAlertWav;
                            soundIndex = 5;
                        }
                        this.alertText = String.Format(alertFormat, TrimPrice(outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(outputBid, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume);
                        if (this.isFractionalTick)
                        {
                            FormatAlertText(outputBid);
                        }
                        if (direction == 1)
                        {
                            if (this.bidPrice > 0)
                            {
                                alert.AlertAPI(StringTable.StringTable.Get(120558) + alertText, trade.BackColor, trade.TickForeColor, bidPrice, data.PlotDivergence, StringTable.StringTable.Get(57036), bullishDivergenceColor);
                                if (data.BullDivAlertWav != StringTable.StringTable.Get(105170))
                                {
                                    this.mainView.PlaySounds(soundIndex);
                                }
                            }
                        }
                        else
                        {
                            if (this.bidPrice > 0)
                            {
                                alert.AlertAPI(StringTable.StringTable.Get(120558) + alertText, trade.BackColor, trade.TickForeColor, bidPrice, data.PlotDivergence, StringTable.StringTable.Get(57036), bearishDivergenceColor);
                                if (data.BearDivAlertWav != StringTable.StringTable.Get(105170))
                                {
                                    this.mainView.PlaySounds(soundIndex);
                                }
                            }
                        }
                    }
                }
                // DType 2 makes delta a per-level value by zeroing it after each close; other
                // values keep it cumulative.
                if (data.DType == 2)
                {
                    this.delta = 0;
                }
            }
            else
            {   // Not done with level yet.
                // A trade inside the open level: the row is written in the current colour, and
                // only the top line is redrawn.
                if (b == false)
                {
                    this.trade.TickForeColor = currentColor;
                    if (data.ShowDepth)
                    {
                        this.trade.TickText = string.Format(tickFormat, lastTradeTime, TrimPrice(outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(outputBid, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume, askDepth, bidDepth);
                    }
                    else
                    {
                        this.trade.TickText = string.Format(tickFormat, lastTradeTime, TrimPrice(outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(outputBid, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume);
                    }
                    this.trade.TickTextSize = mainView.TickTextWidth;
                    if (this.isFractionalTick)
                    {
                        FormatTickText(outputBid);
                    }
                    this.trade.TickText = this.trade.TickText.Replace(' ', '\u2007');
                    displayList.Append(trade);
                    // The output quotes are updated after the row text is built, so this row shows
                    // the quotes stored by the previous trade.
                    this.outputBid = this.bidPrice;
                    this.outputAsk = this.askPrice;
                    if (printCount <= data.MaxPrints || data.MaxPrints == 0)
                    {
                        printCount++;
                        mainView.DisplayFirstLine(displayList);
                    }
                    else
                    {
                        this.displayPending = true;
                    }
                }
                else
                {   // Depth changed, refresh the current line
                    // The depth refresh rebuilds the same row but leaves the output quotes
                    // unchanged.
                    this.trade.TickForeColor = currentColor;
                    if (data.ShowDepth)
                    {
                        this.trade.TickText = string.Format(tickFormat, lastTradeTime, TrimPrice(outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(outputBid, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume, askDepth, bidDepth);
                    }
                    else
                    {
                        this.trade.TickText = string.Format(tickFormat, lastTradeTime, TrimPrice(outputAsk, data.LeastSignificantDigits, outputDigits), TrimPrice(outputBid, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume);
                    }
                    this.trade.TickTextSize = mainView.TickTextWidth;
                    if (this.isFractionalTick)
                    {
                        FormatTickText(outputBid);
                    }
                    this.trade.TickText = this.trade.TickText.Replace(' ', '\u2007');
                    displayList.Append(trade);
                    if (printCount <= data.MaxPrints || data.MaxPrints == 0)
                    {
                        printCount++;
                        mainView.DisplayFirstLine(displayList);
                    }
                    else
                    {
                        this.displayPending = true;
                    }

                }
                if (data.LargeQtyAlert || data.PlotLargeQty)
                {
                    // Checked on every in-level update, but it fires once per level because of
                    // largeQtyAlerted. Example: LargeQtyMin 500 with bid 520 and ask 300 alerts on
                    // the bid side at the ask price with sound 4. On a tie at or above the minimum
                    // the ask side wins (>=) and uses sound 3.
                    if (largeQtyAlerted == false && (bidVolume >= data.LargeQtyMin || askVolume >= data.LargeQtyMin))
                    {
                        this.largeQtyAlerted = true;
                        this.alertText = String.Format(alertFormat, TrimPrice(askPrice, data.LeastSignificantDigits, outputDigits), TrimPrice(bidPrice, data.LeastSignificantDigits, outputDigits), bidVolume, askVolume);
                        if (this.isFractionalTick)
                        {
                            FormatAlertText(bidPrice);
                        }
                        if (bidVolume >= data.LargeQtyMin && bidVolume > askVolume)
                        {
                            if (this.askPrice > 0)
                            {
                                this.soundIndex = 4;
                                alert.AlertAPI(StringTable.StringTable.Get(120518) + alertText, trade.BackColor, this.currentColor, askPrice, data.PlotLargeQty, StringTable.StringTable.Get(56568), bidLargeQtyColor);
                                if (data.BidLargeQtyAlertWav != StringTable.StringTable.Get(105170))
                                {
                                    mainView.PlaySounds(soundIndex);
                                }
                            }
                        }
                        else if (askVolume >= data.LargeQtyMin && askVolume >= bidVolume)
                        {
                            if (this.bidPrice > 0)
                            {
                                alertWav = data.AskLargeQtyAlertWav;
                                soundIndex = 3;
                                alert.AlertAPI(StringTable.StringTable.Get(120518) + alertText, trade.BackColor, this.currentColor, bidPrice, data.PlotLargeQty, StringTable.StringTable.Get(56568), askLargeQtyColor);
                                if (data.AskLargeQtyAlertWav != StringTable.StringTable.Get(105170))
                                {
                                    mainView.PlaySounds(soundIndex);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region UserControlMethods
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private Font GetDefaultFont()
        {
            Font result;
            OperatingSystem os = Environment.OSVersion;
            Version version = os.Version;
            // Picks one of two string-table font names at 8 pt by operating system major version
            // (below 6 or not); a font stored in the settings overrides both.
            if (version.Major < 6)
            {
                result = new Font(StringTable.StringTable.Get(104984), 8f, FontStyle.Regular);
            }
            else
            {
                result = new Font(StringTable.StringTable.Get(57324), 8f, FontStyle.Regular);
            }
            if (data.TextFontJT != null) { result = data.TextFontJT.GetFont(); }
            return result;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void CloseView()
        {
            // Unlike JTHide and JTAppear, there is no null check on the view here.
            mainView.Close();
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void JTHide()
        {
            // Both visibility calls do nothing when there is no view.
            if (mainView != null) { mainView.JTHide(); }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void JTAppear()
        {
            if (mainView != null) { mainView.JTAppear(); }
        }
        #endregion
        #region property
        /// <summary>
        /// Exposes the live settings object, so code that changes it should also call the matching
        /// hook (SetColumnSpacing, ChangeIcebergTimer, Reformat).
        /// </summary>
        protected internal JTCTData Data
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return data; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { data = value; }
        }
        protected internal JTCircularList DisplayList
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return displayList; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { displayList = value; }
        }
        /// <summary>
        /// Returns the bid last copied onto the tape row, not the live bid.
        /// </summary>
        protected internal Double OutputPrice
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return outputBid; }
        }
        protected internal Color BidIcebergColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return bidIcebergColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { bidIcebergColor = value; }
        }
        protected internal Color AskIcebergColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return askIcebergColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { askIcebergColor = value; }
        }
        protected internal Color BidLargeQtyColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return bidLargeQtyColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { bidLargeQtyColor = value; }
        }
        protected internal Color AskLargeQtyColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return askLargeQtyColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { askLargeQtyColor = value; }
        }
        protected internal Color BearishDivergenceColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return bearishDivergenceColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { bearishDivergenceColor = value; }
        }
        protected internal Color BullishDivergenceColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return bullishDivergenceColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { bullishDivergenceColor = value; }
        }
        protected internal Color UpTickColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return upTickColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { upTickColor = value; }
        }
        protected internal Color DownTickColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return downTickColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { downTickColor = value; }
        }
        protected internal Color CurrentColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return currentColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { currentColor = value; }
        }
        protected internal Color BackgroundColor
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return backgroundColor; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { backgroundColor = value; }
        }
        /// <summary>
        /// Write-only flag that UpdateTape consumes on its next call to rebuild the format strings.
        /// </summary>
        protected internal bool Reformat { [MethodImplAttribute(MethodImplOptions.NoInlining)] set { reformat = value; } }
        #endregion
        /// <summary>
        /// Redraws only the top row of the list; DisplayAllTrades redraws every row.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void DisplayFirstLine()
        {
            mainView.DisplayFirstLine(displayList);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void DisplayAllTrades()
        {
            mainView.DisplayTrades(displayList);
        }
    }
}
