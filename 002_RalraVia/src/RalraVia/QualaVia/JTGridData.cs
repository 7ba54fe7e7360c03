/*
 * Holds one set of settings for a grid display: colors, a font, column order and width arrays,
 * numeric sizes and intervals, on/off flags, button texts and two dictionaries, all exposed
 * through get/set properties. The parameterless constructor fills every field with a fixed
 * default. Saving goes through ISerializable: GetObjectData writes each field under a string key,
 * and the (SerializationInfo, StreamingContext) constructor assigns the same defaults and then
 * overwrites every field by reading those keys back. DeepClone runs that save-and-load pair
 * through BinaryFormatter in memory to produce a separate instance. The only setter that changes
 * its input is TicksBeforeAutoCenter, which caps the value at 20.
 */
#region Using declarations

using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

#endregion

namespace RalraVia.QualaVia
{
	/// <summary>
	/// With both this attribute and the ISerializable interface, BinaryFormatter does not copy
	/// fields by itself: it calls GetObjectData to save and the SerializationInfo constructor to
	/// load. A field survives a save or a DeepClone only if it has an AddValue call and a GetValue
	/// call under the identical key string. Without those calls, it comes back holding whatever
	/// that constructor assigns before its reads.
	/// </summary>
	[Serializable()]
    /// <summary>
    /// JTDepthAndSales - User parameter data
    /// </summary>
	public class JTGridData 
        : ISerializable
	{
        #region Member declarations

        #region Color Member Variables
		/// <summary>
		/// Every color in this region is a JTSerializableColor built from a named
		/// System.Drawing.Color in both constructors. Each is saved under its field name with the
		/// first letter capitalised, for example gridLineColor under GridLineColor. By default the
		/// depth and snapshot backs are dark blue on the bid side and dark red on the ask side. The
		/// current-trade text colors run the other way, Red for bid and Blue for ask.
		/// </summary>
		private JTSerializableColor		gridLineColor;
		private JTSerializableColor		centerLineColor;
		private JTSerializableColor		alertFore;
		private JTSerializableColor		alertBack;
		private JTSerializableColor		alertHighlight;
		/// <summary>
		/// There are three price-cell states, each with its own fore and back pair. Their defaults
		/// are white on black for traded, black on yellow for last traded and black on gray for
		/// non-traded. Because the six are separate fields, changing one leaves the other five as
		/// they were.
		/// </summary>
		private JTSerializableColor 	tradedPriceFore;
		private JTSerializableColor 	tradedPriceBack;
		private JTSerializableColor 	lastTradedPriceFore;
		private JTSerializableColor		lastTradedPriceBack;
		private JTSerializableColor 	nonTradedPriceFore;
		private JTSerializableColor 	nonTradedPriceBack;
		private JTSerializableColor 	bidTotalFore;
		private JTSerializableColor 	bidTotalBack;
		private JTSerializableColor 	bidTotalHighlight;
		private JTSerializableColor		bidSnapshotFore;
		private JTSerializableColor		bidSnapshotBack;
		/// <summary>
		/// Inside-back colors are kept apart from the plain back of the same group. For snapshots
		/// the inside default is Blue beside a DarkBlue back on the bid side, and Red beside a
		/// DarkRed back on the ask side. The bid and ask current groups both pair a LightGray
		/// inside back with a Linen back.
		/// </summary>
		private JTSerializableColor		bidSnapshotInsideBack;
		private JTSerializableColor		bidDepthFore;
		private JTSerializableColor		bidDepthBack;
		/// <summary>
		/// The depth highlight defaults equal the depth backs (DarkBlue for bid, DarkRed for ask),
		/// and the total highlights equal the total backs (Linen). So on a new instance each of
		/// these highlight and back pairs holds the same color until one of them is set.
		/// </summary>
		private JTSerializableColor		bidDepthHighlight;
		private JTSerializableColor		bidDepthTotalFore;
		private JTSerializableColor		bidCurrentFore;
		private JTSerializableColor		bidCurrentBack;
		private JTSerializableColor		bidCurrentInsideBack;
		private JTSerializableColor		bidCurrentHighlight;		
		private JTSerializableColor		askCurrentFore;
		private JTSerializableColor		askCurrentBack;
		private JTSerializableColor		askCurrentInsideBack;
		private JTSerializableColor		askCurrentHighlight;		
		private JTSerializableColor		askDepthFore;
		private JTSerializableColor		askDepthBack;
		private JTSerializableColor		askDepthHighlight;
		private JTSerializableColor		askDepthTotalFore;
		private JTSerializableColor		askSnapshotFore;
		private JTSerializableColor		askSnapshotBack;
		private JTSerializableColor		askSnapshotInsideBack;
		private JTSerializableColor		askTotalFore;
		private JTSerializableColor		askTotalBack;
		private JTSerializableColor		askTotalHighlight;		
		private JTSerializableColor		volProfileFore;
		private JTSerializableColor		volProfileBack;
		private JTSerializableColor		volProfileHighlight;		
		/// <summary>
		/// These histogram colors are separate from the on/off flags with matching names further
		/// down, such as bidTotalHistogramState. A color and its flag are saved under different
		/// keys and can be set on their own. The bid histograms default to Plum and the ask
		/// histograms to SkyBlue, for both the total and current kinds.
		/// </summary>
		private JTSerializableColor		histogram;		
		private JTSerializableColor		bidTotalHistogram;		
		private JTSerializableColor		askTotalHistogram;		
		private JTSerializableColor		bidCurrentHistogram;		
		private JTSerializableColor		askCurrentHistogram;		
		/// <summary>
		/// The order grid has its own line, data, highlight and buy/sell colors, apart from the
		/// depth colors above. Buy and sell backs default to the same DarkBlue and DarkRed used for
		/// bid and ask depth, but they are distinct fields, so setting one does not move the other.
		/// </summary>
		private JTSerializableColor		orderGridLine;		
		private JTSerializableColor		orderDataBack;		
		private JTSerializableColor		orderDataFore;		
		private JTSerializableColor		orderDataHighlight;		
		private JTSerializableColor		orderDataBuyBack;		
		private JTSerializableColor		orderDataBuyFore;		
		private JTSerializableColor		orderDataSellBack;		
		private JTSerializableColor		orderDataSellFore;		
		/// <summary>
		/// There are four button back colors and four button fore colors, one of each per button.
		/// Buy and sell default to white text on DarkBlue and DarkRed, while flat and cancel both
		/// default to black text on Yellow.
		/// </summary>
		private JTSerializableColor		buyButtonBack;		
		private JTSerializableColor		sellButtonBack;		
		private JTSerializableColor		flatButtonBack;		
		private JTSerializableColor		cancelButtonBack;		
		private JTSerializableColor		buyButtonFore;		
		private JTSerializableColor		sellButtonFore;		
		private JTSerializableColor		flatButtonFore;		
		private JTSerializableColor		cancelButtonFore;		
		private JTSerializableColor		simBackColor;		
		/// <summary>
		/// These are four more histogram colors, saved like the rest: pull Maroon, add Blue, bid
		/// DarkBlue, ask DarkRed. They are written and read in the order AskOrderHistogram then
		/// BidOrderHistogram. Entries are found by name, so that order has no effect on the result.
		/// </summary>
		private JTSerializableColor		pullOrderHistogram;		
		private JTSerializableColor		addOrderHistogram;		
		private JTSerializableColor		bidOrderHistogram;		
		private JTSerializableColor		askOrderHistogram;		
		#endregion

		/// <summary>
		/// The display font is a JTSerializableFont, Verdana 10 bold by default, saved under
		/// DisplayFont. The loading constructor reads it only after all the button and histogram
		/// colors. Since SerializationInfo looks entries up by name, that position does not affect
		/// the value restored.
		/// </summary>
		private JTSerializableFont		displayFont;
		
		/// <summary>
		/// This array always starts with 12 entries holding each of 1 to 12 exactly once. The
		/// property returns this very array, so a caller that writes to an element changes this
		/// object's stored order without going through the setter. The setter stores whatever array
		/// it is given, with no length or value check, and that array is saved and restored as is.
		/// </summary>
		private int[]					columnPositions;
		/// <summary>
		/// This array starts with 12 entries, all -1. Like columnPositions, the getter hands out
		/// the stored array itself. Any length passed to the setter is kept and carried through
		/// save and load unchanged.
		/// </summary>
		private int[]					columnWidths;
		
		/// <summary>
		/// Each bool in this class is a plain field whose accessors have no side effects, so
		/// setting one only records a value. Its saved key is the field name with a capital first
		/// letter. The one exception is vwap, whose key is VWAP.
		/// </summary>
		private bool					parameterWindowState;
		private bool					centerLine;
		private bool					autoCenter;		
		/// <summary>
		/// This field defaults to 10. Its property setter is the only one that alters its input:
		/// values above 20 are stored as 20, and anything at or below 20, including zero and
		/// negatives, is stored unchanged. Both constructors write the field directly, so a saved
		/// value above 20 is restored as is until the setter next runs.
		/// </summary>
		private int						ticksBeforeAutoCenter;		
		private bool					alwaysOnTop;		
		/// <summary>
		/// Market depth defaults to 10 and snapshot depth to 6. Neither setter checks a range or
		/// compares one against the other, so any int, including zero or a negative value, is
		/// stored and saved.
		/// </summary>
		private int						marketDepth;		
		private int						snapshotDepth;
        /// <summary>
        /// The interval defaults to 2500 and the flag to true. Both are stored and saved under
        /// ClearLevelInterval and PrintOutliners without any checks.
        /// </summary>
        private int                     clearLevelInterval;
        private bool                    printOutliners;
		/// <summary>
		/// These are two independent intervals, defaulting to 200 and 20. No relation between them
		/// is enforced, so either can be set larger than the other.
		/// </summary>
		private int						updateInterval;
		private int						updateIntervalPrints;
		/// <summary>
		/// The four alpha values all default to 127. No setter here limits them to a range, so a
		/// value such as 300 or -5 is stored, saved and restored unchanged.
		/// </summary>
		private int						bidAlpha;
		private int						askAlpha;
		private int						addAlpha;
		private int						pullAlpha;
        /// <summary>
        /// These are two pairs of bid and ask flags, all false by default. The ask highlight flag
        /// is spelled highlightLargsAsks, and both the save and the load use the key
        /// HighlightLargsAsks with that same spelling. Changing the string in only one of the two
        /// places would make loading throw, because the name would no longer be found.
        /// </summary>
        private bool                    highlightLargeBids;
        private bool                    bidDepthHistogram;
        private bool                    highlightLargsAsks;
        private bool                    askDepthHistogram;
		/// <summary>
		/// The bid and ask large-size thresholds are independent ints, both 2000 by default.
		/// Setting one does not change the other, and neither is bounded here.
		/// </summary>
		private int						largeBidSize;
		private int						largeAskSize;	
		private bool					eSignalMode;		
		private int						eSignalFactor;
		private bool					resetBidAskProfilesOnNewBar;		
		private bool					showDepthHistory;		
		/// <summary>
		/// This dictionary maps double keys to strings. Both constructors start it as a new empty
		/// SerializableDictionary, and on load the stored one replaces it. Because the keys are
		/// doubles, a lookup matches only a key with exactly the same bit value. Two values that
		/// display alike but differ in a low digit are separate entries.
		/// </summary>
		private SerializableDictionary<double, string>
										alertDictionary;
										
		/// <summary>
		/// This dictionary maps strings to strings. It is created empty by both constructors and
		/// replaced on load by the dictionary saved under ShortcutDictionary. String keys compare
		/// with the dictionary's comparer, which this class does not set.
		/// </summary>
		private SerializableDictionary<string, string> 
										shortcutDictionary;
		
		/// <summary>
		/// These are on/off flags for the histograms whose colors are declared above. By default
		/// the volume, bid total and ask total histograms are on, and the bid current and ask
		/// current ones are off.
		/// </summary>
		private bool					volumeHistogram;		
		private bool					bidTotalHistogramState;		
		private bool					askTotalHistogramState;		
		private bool					bidCurrentHistogramState;		
		private bool					askCurrentHistogramState;		
		/// <summary>
		/// justifyHistogram defaults to false, while the similarly named justifyOrderBookHistogram
		/// below defaults to true. They are independent fields with their own keys.
		/// </summary>
		private bool					justifyHistogram;		
		private bool					resetNewSession;		
		/// <summary>
		/// The order quantity step defaults to 1 and the scroll-wheel cell count to 5. Neither
		/// setter checks for zero or negatives, so such values are kept as given.
		/// </summary>
		private int						orderQtyStep;		
		private int						scrollWheelCells;		
		private bool					justifyOrderBookHistogram;		
		private bool					orderOverviewOrdersHistogram;		
		private bool					orderOverviewSnapshotHistogram;		
		/// <summary>
		/// These are five flags tied to a new position, two with an AllWin variant. Each is a
		/// separate bool that defaults to false. Setting the AllWin variant does not set the plain
		/// one, nor the other way round.
		/// </summary>
		private bool					cancelOutstandingOrders;		
		private bool					clearCurrentTradesNewPosition;		
		private bool					clearCurrentTradesNewPositionAllWin;		
		private bool					reCenterNewPosition;		
		private bool					reCenterNewPositionAllWin;		
		/// <summary>
		/// The flag defaults to false and the digit count to 2. The count is a plain int with no
		/// bound applied here.
		/// </summary>
		private bool					hideAccountName;		
		private int						hideAccountDigits;		
		private int						relativeHistogramScalingVolume;		
		/// <summary>
		/// The string defaults to an empty string in both constructors. On load it takes whatever
		/// string was saved under LastAccount.
		/// </summary>
		private string					lastAccount;
		
		/// <summary>
		/// The position array has four entries, all -1 by default. It is handed out and stored by
		/// reference, like the column arrays, so edits through the getter change this object
		/// directly. The two bools beside it default to false.
		/// </summary>
		private int[]					tradingWindowPosition;		
		private bool					tradingWindowState;
		private bool					tradingWindowOrientation;	
		
		/// <summary>
		/// The five button texts and the text box text are five-character, zero-padded strings,
		/// kept as text. Their defaults are 00002, 00005, 00010, 00025 and 00050, and the text box
		/// starts at 00010. Nothing in this class parses them, so a non-numeric string is stored
		/// and saved as given.
		/// </summary>
		private string					qtyButton1Text;	
		private string					qtyButton2Text;	
		private string					qtyButton3Text;	
		private string					qtyButton4Text;	
		private string					qtyButton5Text;	
		private string					qtyTextBoxText;	
		
		private bool					ocoState;	
	
		/// <summary>
		/// These are two state flags and two always-on flags, all false by default. Each is saved
		/// under its own name with the first letter capitalised, for example L2pstate.
		/// </summary>
		private bool					l2pstate;
		private bool					s2pstate;
		private bool					l2pAlwaysOn;
		private bool					s2pAlwaysOn;
		
		/// <summary>
		/// There are four radio-state flags. By default only autoRadioState is true. The class does
		/// not keep them exclusive: setting one to true leaves the other three as they were, so any
		/// mix can be stored and saved.
		/// </summary>
		private bool					stopRadioState;
		
		private bool					limitRadioState;
		
		private bool					stopLimitRadioState;
		
		private bool					autoRadioState;
		
		/// <summary>
		/// The combo text defaults to Day. The setter accepts any string without checking it
		/// against a list.
		/// </summary>
		private string					tifComboText;
		
		private bool					strengthMeterOrientation;
		
		private bool					strengthMeterState;
		
		/// <summary>
		/// This position array has the same shape and default as tradingWindowPosition: four
		/// entries of -1, shared by reference through its property.
		/// </summary>
		private int[]					strengthMeterWindowPosition;
		
		/// <summary>
		/// These reset flags default to false and are saved under their own keys. None of them
		/// changes another field when set.
		/// </summary>
		private bool					resetNewPosition;
		
		private bool					resetClearPosition;
		
		private bool					activePositionOn;
		
		private bool					resetMeterNewSession;
		
		private bool					strengthMeterOn;
				
		private bool					bidAskMeterOn;
				
		private bool					snapshotMeterOn;
				
		/// <summary>
		/// Both meter level counts default to 5 and are not bounded here.
		/// </summary>
		private int						bidAskMeterLevels;
				
		private int						snapshotMeterLevels;
		
		private bool					resetSMClearCurrentTrades;
		
		private bool					queuePosition;
		
		/// <summary>
		/// The flag defaults to false and the percentage to 20. The percentage is a plain int, so
		/// values below 0 or above 100 are stored and saved unchanged.
		/// </summary>
		private bool					pulledOrders;
		
		private int						pulledOrdersPercentage;	
		
		private bool					reduceOrderFont;
		
		private bool					displayOrdersVertical;
		
		/// <summary>
		/// These three display flags, all false by default, are saved as PointOfControl, ValueArea
		/// and VWAP. Each has a matching color field just below.
		/// </summary>
		private bool					pointOfControl;
		private bool					valueArea;
		private bool					vwap;
		
		/// <summary>
		/// These three colors sit outside the color region but are saved and loaded the same way.
		/// Their keys are PointOfControlColor, ValueAreaColor and VWAPColor, and their defaults are
		/// BurlyWood, Chocolate and LimeGreen.
		/// </summary>
		private JTSerializableColor      	pointOfControlColor;
		private JTSerializableColor      	valueAreaColor;
		private JTSerializableColor      	vwapColor;
 
		#endregion

        /// <summary>
        /// Default constructor. Sets sensible default values for the user parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public JTGridData()
		{
            // Every field, including each reference field, gets a value here. The arrays,
            // dictionaries, colors and font are new per instance, and the strings are literals. So
            // no field of a freshly constructed instance is left null.
            this.displayFont = new JTSerializableFont("Verdana", 10, FontStyle.Bold);
			this.gridLineColor = new JTSerializableColor(Color.DarkGray);
			this.centerLineColor = new JTSerializableColor(Color.Black);
			this.alertFore = new JTSerializableColor(Color.Black);
			this.alertBack = new JTSerializableColor(Color.LightGray);
			this.alertHighlight = new JTSerializableColor(Color.Yellow);
			this.tradedPriceFore = new JTSerializableColor(Color.White);
			this.tradedPriceBack = new JTSerializableColor(Color.Black);
			this.lastTradedPriceFore = new JTSerializableColor(Color.Black);
			this.lastTradedPriceBack = new JTSerializableColor(Color.Yellow);
			this.nonTradedPriceFore = new JTSerializableColor(Color.Black);
			this.nonTradedPriceBack = new JTSerializableColor(Color.Gray);
			this.bidTotalFore = new JTSerializableColor(Color.Black);
			this.bidTotalBack = new JTSerializableColor(Color.Linen);
			this.bidTotalHighlight = new JTSerializableColor(Color.Linen);
			this.bidSnapshotFore = new JTSerializableColor(Color.White);
			this.bidSnapshotBack = new JTSerializableColor(Color.DarkBlue);
			this.bidSnapshotInsideBack = new JTSerializableColor(Color.Blue);
			this.bidDepthFore = new JTSerializableColor(Color.White);
			this.bidDepthBack = new JTSerializableColor(Color.DarkBlue);
			this.bidDepthHighlight = new JTSerializableColor(Color.DarkBlue);
			this.bidDepthTotalFore = new JTSerializableColor(Color.Yellow);
			this.bidCurrentFore = new JTSerializableColor(Color.Red);
			this.bidCurrentBack = new JTSerializableColor(Color.Linen);
			this.bidCurrentInsideBack = new JTSerializableColor(Color.LightGray);
			this.bidCurrentHighlight = new JTSerializableColor(Color.LightGray);
			this.askCurrentFore = new JTSerializableColor(Color.Blue);
			this.askCurrentBack = new JTSerializableColor(Color.Linen);
			this.askCurrentInsideBack = new JTSerializableColor(Color.LightGray);
			this.askCurrentHighlight = new JTSerializableColor(Color.LightGray);
			this.askDepthFore = new JTSerializableColor(Color.White);
			this.askDepthBack = new JTSerializableColor(Color.DarkRed);
			this.askDepthHighlight = new JTSerializableColor(Color.DarkRed);
			this.askDepthTotalFore = new JTSerializableColor(Color.Yellow);
			this.askSnapshotFore = new JTSerializableColor(Color.White);
			this.askSnapshotBack = new JTSerializableColor(Color.DarkRed);
			this.askSnapshotInsideBack = new JTSerializableColor(Color.Red);
			this.askTotalFore = new JTSerializableColor(Color.Black);
			this.askTotalBack = new JTSerializableColor(Color.Linen);
			this.askTotalHighlight = new JTSerializableColor(Color.Linen);
			this.volProfileFore = new JTSerializableColor(Color.Black);
			this.volProfileBack = new JTSerializableColor(Color.Linen);
			this.volProfileHighlight = new JTSerializableColor(Color.Yellow);
			this.histogram = new JTSerializableColor(Color.CadetBlue);
			this.bidTotalHistogram = new JTSerializableColor(Color.Plum);
			this.askTotalHistogram = new JTSerializableColor(Color.SkyBlue);
			this.bidCurrentHistogram = new JTSerializableColor(Color.Plum);
			this.askCurrentHistogram = new JTSerializableColor(Color.SkyBlue);
			this.orderGridLine = new JTSerializableColor(Color.White);
			this.orderDataBack = new JTSerializableColor(Color.LightGray);
			this.orderDataFore = new JTSerializableColor(Color.White);
			this.orderDataHighlight = new JTSerializableColor(Color.Yellow);
			this.orderDataBuyBack = new JTSerializableColor(Color.DarkBlue);
			this.orderDataBuyFore = new JTSerializableColor(Color.White);
			this.orderDataSellBack = new JTSerializableColor(Color.DarkRed);
			this.orderDataSellFore = new JTSerializableColor(Color.White);

			// The button defaults are white text on DarkBlue for buy and on DarkRed for sell, and
			// black text on Yellow for flat and cancel.
			this.buyButtonBack = new JTSerializableColor(Color.DarkBlue);
			this.sellButtonBack = new JTSerializableColor(Color.DarkRed);
			this.flatButtonBack = new JTSerializableColor(Color.Yellow);
			this.cancelButtonBack = new JTSerializableColor(Color.Yellow);
			this.buyButtonFore = new JTSerializableColor(Color.White);
			this.sellButtonFore = new JTSerializableColor(Color.White);
			this.flatButtonFore = new JTSerializableColor(Color.Black);
			this.cancelButtonFore = new JTSerializableColor(Color.Black);
			this.simBackColor = new JTSerializableColor(Color.Salmon);
			this.pullOrderHistogram = new JTSerializableColor(Color.Maroon);
			this.addOrderHistogram = new JTSerializableColor(Color.Blue);
			this.bidOrderHistogram = new JTSerializableColor(Color.DarkBlue);
			this.askOrderHistogram = new JTSerializableColor(Color.DarkRed);
			
			// The array initializer builds a new array on each call, so two default instances
			// never share the same position array.
			this.columnPositions = new int[12] { 1, 4, 2, 11, 5, 6, 7, 8, 9, 10, 12, 3 };
			// All twelve widths start at -1. The count matches the twelve position entries on the
			// line above.
			this.columnWidths = new int[12] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
			this.parameterWindowState = false;
			this.centerLine = true;
			this.autoCenter = false;
			// A default of 10 is below the setter's cap of 20, so writing the field directly gives
			// the same result the setter would.
			this.ticksBeforeAutoCenter = 10;
			this.alwaysOnTop = false;
			// Market depth 10 and snapshot depth 6 are written straight to the fields, like every
			// default here, without passing through the property setters.
			this.marketDepth = 10;
			this.snapshotDepth = 6;
			this.clearLevelInterval = 2500;
            this.printOutliners = true;
			this.updateInterval = 200;
			this.updateIntervalPrints = 20;
			// All four alpha values start at 127, the same figure for bid, ask, add and pull.
			this.bidAlpha = 127;
			this.askAlpha = 127;
			this.addAlpha = 127;
			this.pullAlpha = 127;
            this.highlightLargeBids = false;
            this.bidDepthHistogram = false;
			// The bid and ask large sizes both start at 2000.
			this.largeBidSize = 2000;
            this.highlightLargsAsks = false;
            this.askDepthHistogram = false;
			this.largeAskSize = 2000;
			this.eSignalMode = false;
			this.eSignalFactor = 1;
			this.resetBidAskProfilesOnNewBar = false;
			this.showDepthHistory = true;
			// Each instance gets its own empty dictionaries, so alerts or shortcuts added to one
			// default instance do not appear in another.
			this.alertDictionary = new SerializableDictionary<double, string>();
			this.shortcutDictionary = new SerializableDictionary<string, string>();
			this.volumeHistogram = true;
			this.bidTotalHistogramState = true;
			this.askTotalHistogramState = true;
			this.bidCurrentHistogramState = false;
			this.askCurrentHistogramState = false;
			this.justifyHistogram = false;
			this.resetNewSession = false;
			// The order quantity step is 1 and the scroll wheel moves 5 cells by default.
			this.orderQtyStep = 1;
			this.scrollWheelCells = 5;
			this.justifyOrderBookHistogram = true;
			this.orderOverviewOrdersHistogram = false;
			this.orderOverviewSnapshotHistogram = false;
			this.cancelOutstandingOrders = false;
			this.clearCurrentTradesNewPosition = false;
			this.clearCurrentTradesNewPositionAllWin = false;
			this.reCenterNewPosition = false;
			this.reCenterNewPositionAllWin = false;
			this.hideAccountName = false;
			this.hideAccountDigits = 2;
			this.relativeHistogramScalingVolume = 0;
			this.lastAccount = "";
			// The trading window position starts as four -1 entries in a new array.
			this.tradingWindowPosition = new int[4]{ -1, -1, -1, -1 };
			this.tradingWindowState = false;
			this.tradingWindowOrientation = false;
			// The quantity texts are kept as zero-padded five-character strings, ascending 2, 5,
			// 10, 25 and 50, with the text box matching the third button at 00010.
			this.qtyButton1Text = "00002";
			this.qtyButton2Text = "00005";
			this.qtyButton3Text = "00010";
			this.qtyButton4Text = "00025";
			this.qtyButton5Text = "00050";
			this.qtyTextBoxText = "00010";
			this.ocoState = false;
			
			this.l2pstate = false;
			this.s2pstate = false;
			this.l2pAlwaysOn = false;
			this.s2pAlwaysOn = false;
			// Of the four radio flags, only autoRadioState starts true. That is the one
			// combination the constructors set.
			this.stopRadioState = false;
			this.limitRadioState = false;
			this.stopLimitRadioState = false;
			this.autoRadioState = true;
			this.tifComboText = "Day";
			this.strengthMeterOrientation = true;
			this.strengthMeterState = false;
			// The strength meter position gets its own four-entry array of -1, separate from the
			// trading window array.
			this.strengthMeterWindowPosition = new int[4] { -1, -1, -1, -1 };
			this.resetNewPosition = false;
			this.resetClearPosition = false;
			
			this.activePositionOn = false;
			
			this.resetMeterNewSession = false;
			// Among the three meter toggles only the strength meter starts on. The bid/ask and
			// snapshot level counts both start at 5.
			this.strengthMeterOn = true;
			this.bidAskMeterOn = false;
			this.snapshotMeterOn = false;
			this.bidAskMeterLevels = 5;
			this.snapshotMeterLevels = 5;
			this.resetSMClearCurrentTrades = false;
			// Queue position starts on and the pulled-orders percentage starts at 20, with the
			// pulled-orders flag off.
			this.queuePosition = true;
			this.pulledOrders = false;
			this.pulledOrdersPercentage = 20;
			this.reduceOrderFont = false;
			
			this.displayOrdersVertical = false;
			
			this.pointOfControl = false;
			this.valueArea = false;
			this.vwap = false;
			
			// Defaults for the three extra overlay colors are set last, after their flags.
			this.pointOfControlColor = new JTSerializableColor(Color.BurlyWood);
			this.valueAreaColor = new JTSerializableColor(Color.Chocolate);
			this.vwapColor = new JTSerializableColor(Color.LimeGreen);
		}

		/// <summary>
		/// Initializes a new instance of the JTGridData class.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTGridData(SerializationInfo info, StreamingContext context)
		{
            // This constructor first assigns the same defaults as the parameterless one, field by
            // field, rather than calling it. A default changed in one constructor has to be
            // changed in the other for the two to agree. Each of these fields is then read again
            // from info below, so when every key is present the stored values replace all of them.
            this.displayFont = new JTSerializableFont("Verdana", 10, FontStyle.Bold);
			this.gridLineColor = new JTSerializableColor(Color.DarkGray);
			this.centerLineColor = new JTSerializableColor(Color.Black);
			this.alertFore = new JTSerializableColor(Color.Black);
			this.alertBack = new JTSerializableColor(Color.LightGray);
			this.alertHighlight = new JTSerializableColor(Color.Yellow);
			this.tradedPriceFore = new JTSerializableColor(Color.White);
			this.tradedPriceBack = new JTSerializableColor(Color.Black);
			this.lastTradedPriceFore = new JTSerializableColor(Color.Black);
			this.lastTradedPriceBack = new JTSerializableColor(Color.Yellow);
			this.nonTradedPriceFore = new JTSerializableColor(Color.Black);
			this.nonTradedPriceBack = new JTSerializableColor(Color.Gray);
			this.bidTotalFore = new JTSerializableColor(Color.Black);
			this.bidTotalBack = new JTSerializableColor(Color.Linen);
			this.bidTotalHighlight = new JTSerializableColor(Color.Linen);
			this.bidSnapshotFore = new JTSerializableColor(Color.White);
			this.bidSnapshotBack = new JTSerializableColor(Color.DarkBlue);
			this.bidSnapshotInsideBack = new JTSerializableColor(Color.Blue);
			this.bidDepthFore = new JTSerializableColor(Color.White);
			this.bidDepthBack = new JTSerializableColor(Color.DarkBlue);
			this.bidDepthHighlight = new JTSerializableColor(Color.DarkBlue);
			this.bidDepthTotalFore = new JTSerializableColor(Color.Yellow);
			this.bidCurrentFore = new JTSerializableColor(Color.Red);
			this.bidCurrentBack = new JTSerializableColor(Color.Linen);
			this.bidCurrentInsideBack = new JTSerializableColor(Color.LightGray);
			this.bidCurrentHighlight = new JTSerializableColor(Color.LightGray);
			this.askCurrentFore = new JTSerializableColor(Color.Blue);
			this.askCurrentBack = new JTSerializableColor(Color.Linen);
			this.askCurrentInsideBack = new JTSerializableColor(Color.LightGray);
			this.askCurrentHighlight = new JTSerializableColor(Color.LightGray);
			this.askDepthFore = new JTSerializableColor(Color.White);
			this.askDepthBack = new JTSerializableColor(Color.DarkRed);
			this.askDepthHighlight = new JTSerializableColor(Color.DarkRed);
			this.askDepthTotalFore = new JTSerializableColor(Color.Yellow);
			this.askSnapshotFore = new JTSerializableColor(Color.White);
			this.askSnapshotBack = new JTSerializableColor(Color.DarkRed);
			this.askSnapshotInsideBack = new JTSerializableColor(Color.Red);
			this.askTotalFore = new JTSerializableColor(Color.Black);
			this.askTotalBack = new JTSerializableColor(Color.Linen);
			this.askTotalHighlight = new JTSerializableColor(Color.Linen);
			this.volProfileFore = new JTSerializableColor(Color.Black);
			this.volProfileBack = new JTSerializableColor(Color.Linen);
			this.volProfileHighlight = new JTSerializableColor(Color.Yellow);
			this.histogram = new JTSerializableColor(Color.CadetBlue);
			this.bidTotalHistogram = new JTSerializableColor(Color.Plum);
			this.askTotalHistogram = new JTSerializableColor(Color.SkyBlue);
			this.bidCurrentHistogram = new JTSerializableColor(Color.Plum);
			this.askCurrentHistogram = new JTSerializableColor(Color.SkyBlue);
			this.orderGridLine = new JTSerializableColor(Color.White);
			this.orderDataBack = new JTSerializableColor(Color.LightGray);
			this.orderDataFore = new JTSerializableColor(Color.White);
			this.orderDataHighlight = new JTSerializableColor(Color.Yellow);
			this.orderDataBuyBack = new JTSerializableColor(Color.DarkBlue);
			this.orderDataBuyFore = new JTSerializableColor(Color.White);
			this.orderDataSellBack = new JTSerializableColor(Color.DarkRed);
			this.orderDataSellFore = new JTSerializableColor(Color.White);

			this.buyButtonBack = new JTSerializableColor(Color.DarkBlue);
			this.sellButtonBack = new JTSerializableColor(Color.DarkRed);
			this.flatButtonBack = new JTSerializableColor(Color.Yellow);
			this.cancelButtonBack = new JTSerializableColor(Color.Yellow);
			this.buyButtonFore = new JTSerializableColor(Color.White);
			this.sellButtonFore = new JTSerializableColor(Color.White);
			this.flatButtonFore = new JTSerializableColor(Color.Black);
			this.cancelButtonFore = new JTSerializableColor(Color.Black);
			this.simBackColor = new JTSerializableColor(Color.Salmon);
			this.pullOrderHistogram = new JTSerializableColor(Color.Maroon);
			this.addOrderHistogram = new JTSerializableColor(Color.Blue);
			this.bidOrderHistogram = new JTSerializableColor(Color.DarkBlue);
			this.askOrderHistogram = new JTSerializableColor(Color.DarkRed);

			// The default arrays here are replaced by the stored arrays a little further down. The
			// stored arrays keep whatever length was saved, with no check that it is twelve.
			this.columnPositions = new int[12] { 1, 4, 2, 11, 5, 6, 7, 8, 9, 10, 12, 3 };
			this.columnWidths = new int[12] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
			this.parameterWindowState = false;
			this.centerLine = true;
			this.autoCenter = false;
			this.ticksBeforeAutoCenter = 10;
			this.alwaysOnTop = false;
			this.marketDepth = 10;
			this.snapshotDepth = 6;
            this.clearLevelInterval = 2500;
            this.printOutliners = true;
			this.updateInterval = 200;
			this.updateIntervalPrints = 20;
			this.bidAlpha = 127;
			this.askAlpha = 127;
			this.addAlpha = 127;
			this.pullAlpha = 127;
            this.highlightLargeBids = false;
            this.bidDepthHistogram = false;
			this.largeBidSize = 2000;
            this.highlightLargsAsks = false;
            this.askDepthHistogram = false;
            this.largeAskSize = 2000;
			this.eSignalMode = false;
			this.eSignalFactor = 1;
			this.resetBidAskProfilesOnNewBar = false;
			this.showDepthHistory = true;
			// The empty dictionaries assigned here are discarded once the reads below replace them
			// with the saved dictionaries.
			this.alertDictionary = new SerializableDictionary<double, string>();
			this.shortcutDictionary = new SerializableDictionary<string, string>();
			this.volumeHistogram = true;
			this.bidTotalHistogramState = true;
			this.askTotalHistogramState = true;
			this.bidCurrentHistogramState = false;
			this.askCurrentHistogramState = false;
			this.justifyHistogram = false;
			this.resetNewSession = false;
			this.orderQtyStep = 1;
			this.scrollWheelCells = 5;
			this.justifyOrderBookHistogram = true;
			this.orderOverviewOrdersHistogram = false;
			this.orderOverviewSnapshotHistogram = false;
			this.cancelOutstandingOrders = false;
			this.clearCurrentTradesNewPosition = false;
			this.clearCurrentTradesNewPositionAllWin = false;
			this.reCenterNewPosition = false;
			this.reCenterNewPositionAllWin = false;
			this.hideAccountName = false;
			this.hideAccountDigits = 2;
			this.relativeHistogramScalingVolume = 0;
			this.lastAccount = "";
			this.tradingWindowPosition = new int[4]{ -1, -1, -1, -1 };
			this.tradingWindowState = false;
			this.tradingWindowOrientation = false;
			this.qtyButton1Text = "00002";
			this.qtyButton2Text = "00005";
			this.qtyButton3Text = "00010";
			this.qtyButton4Text = "00025";
			this.qtyButton5Text = "00050";
			this.qtyTextBoxText = "00010";
			this.ocoState = false;
			
			this.l2pstate = false;
			this.s2pstate = false;
			this.l2pAlwaysOn = false;
			this.s2pAlwaysOn = false;
			this.stopRadioState = false;
			this.limitRadioState = false;
			this.stopLimitRadioState = false;
			this.autoRadioState = true;
			this.tifComboText = "Day";
			this.strengthMeterOrientation = true;
			this.strengthMeterState = false;
			this.strengthMeterWindowPosition = new int[4] { -1, -1, -1, -1 };
			this.resetNewPosition = false;
			this.resetClearPosition = false;
			
			this.activePositionOn = false;
			
			this.resetMeterNewSession = false;
			this.strengthMeterOn = true;
			this.bidAskMeterOn = false;
			this.snapshotMeterOn = false;
			this.bidAskMeterLevels = 5;
			this.snapshotMeterLevels = 5;
			this.resetSMClearCurrentTrades = false;
			this.queuePosition = true;
			this.pulledOrders = false;
			this.pulledOrdersPercentage = 20;
			this.reduceOrderFont = false;
			
			this.displayOrdersVertical = false;
			
			this.pointOfControl = false;
			this.valueArea = false;
			this.vwap = false;
			
			this.pointOfControlColor = new JTSerializableColor(Color.BurlyWood);
			this.valueAreaColor = new JTSerializableColor(Color.Chocolate);
			this.vwapColor = new JTSerializableColor(Color.LimeGreen);
			
            // Each GetValue looks up its entry by name and returns it as the requested type, which
            // the cast then applies. If a name is absent, GetValue throws SerializationException
            // and construction stops. So a stream lacking any one of these keys cannot be loaded
            // through this constructor.
            this.gridLineColor = (JTSerializableColor)info.GetValue("GridLineColor", typeof(JTSerializableColor));
            this.centerLineColor = (JTSerializableColor)info.GetValue("CenterLineColor", typeof(JTSerializableColor));
            this.alertFore = (JTSerializableColor)info.GetValue("AlertFore", typeof(JTSerializableColor));
            this.alertBack = (JTSerializableColor)info.GetValue("AlertBack", typeof(JTSerializableColor));
            this.alertHighlight = (JTSerializableColor)info.GetValue("AlertHighlight", typeof(JTSerializableColor));
            this.tradedPriceFore = (JTSerializableColor)info.GetValue("TradedPriceFore", typeof(JTSerializableColor));
            this.tradedPriceBack = (JTSerializableColor)info.GetValue("TradedPriceBack", typeof(JTSerializableColor));
            this.lastTradedPriceFore = (JTSerializableColor)info.GetValue("LastTradedPriceFore", typeof(JTSerializableColor));
            this.lastTradedPriceBack = (JTSerializableColor)info.GetValue("LastTradedPriceBack", typeof(JTSerializableColor));
            this.nonTradedPriceFore = (JTSerializableColor)info.GetValue("NonTradedPriceFore", typeof(JTSerializableColor));
            this.nonTradedPriceBack = (JTSerializableColor)info.GetValue("NonTradedPriceBack", typeof(JTSerializableColor));
            this.bidTotalFore = (JTSerializableColor)info.GetValue("BidTotalFore", typeof(JTSerializableColor));
            this.bidTotalBack = (JTSerializableColor)info.GetValue("BidTotalBack", typeof(JTSerializableColor));
            this.bidTotalHighlight = (JTSerializableColor)info.GetValue("BidTotalHighlight", typeof(JTSerializableColor));
            this.bidSnapshotFore = (JTSerializableColor)info.GetValue("BidSnapshotFore", typeof(JTSerializableColor));
            this.bidSnapshotBack = (JTSerializableColor)info.GetValue("BidSnapshotBack", typeof(JTSerializableColor));
            this.bidSnapshotInsideBack = (JTSerializableColor)info.GetValue("BidSnapshotInsideBack", typeof(JTSerializableColor));
            this.bidDepthFore = (JTSerializableColor)info.GetValue("BidDepthFore", typeof(JTSerializableColor));
            this.bidDepthBack = (JTSerializableColor)info.GetValue("BidDepthBack", typeof(JTSerializableColor));
            this.bidDepthHighlight = (JTSerializableColor)info.GetValue("BidDepthHighlight", typeof(JTSerializableColor));
            this.bidDepthTotalFore = (JTSerializableColor)info.GetValue("BidDepthTotalFore", typeof(JTSerializableColor));
            this.bidCurrentFore = (JTSerializableColor)info.GetValue("BidCurrentFore", typeof(JTSerializableColor));
            this.bidCurrentBack = (JTSerializableColor)info.GetValue("BidCurrentBack", typeof(JTSerializableColor));
            this.bidCurrentInsideBack = (JTSerializableColor)info.GetValue("BidCurrentInsideBack", typeof(JTSerializableColor));
            this.bidCurrentHighlight = (JTSerializableColor)info.GetValue("BidCurrentHighlight", typeof(JTSerializableColor));
            this.askCurrentFore = (JTSerializableColor)info.GetValue("AskCurrentFore", typeof(JTSerializableColor));
            this.askCurrentBack = (JTSerializableColor)info.GetValue("AskCurrentBack", typeof(JTSerializableColor));
            this.askCurrentInsideBack = (JTSerializableColor)info.GetValue("AskCurrentInsideBack", typeof(JTSerializableColor));
            this.askCurrentHighlight = (JTSerializableColor)info.GetValue("AskCurrentHighlight", typeof(JTSerializableColor));
            this.askDepthFore = (JTSerializableColor)info.GetValue("AskDepthFore", typeof(JTSerializableColor));
            this.askDepthBack = (JTSerializableColor)info.GetValue("AskDepthBack", typeof(JTSerializableColor));
            this.askDepthHighlight = (JTSerializableColor)info.GetValue("AskDepthHighlight", typeof(JTSerializableColor));
            this.askDepthTotalFore = (JTSerializableColor)info.GetValue("AskDepthTotalFore", typeof(JTSerializableColor));
            this.askSnapshotFore = (JTSerializableColor)info.GetValue("AskSnapshotFore", typeof(JTSerializableColor));
            this.askSnapshotBack = (JTSerializableColor)info.GetValue("AskSnapshotBack", typeof(JTSerializableColor));
            this.askSnapshotInsideBack = (JTSerializableColor)info.GetValue("AskSnapshotInsideBack", typeof(JTSerializableColor));
            this.askTotalFore = (JTSerializableColor)info.GetValue("AskTotalFore", typeof(JTSerializableColor));
            this.askTotalBack = (JTSerializableColor)info.GetValue("AskTotalBack", typeof(JTSerializableColor));
            this.askTotalHighlight = (JTSerializableColor)info.GetValue("AskTotalHighlight", typeof(JTSerializableColor));
            this.volProfileFore = (JTSerializableColor)info.GetValue("VolProfileFore", typeof(JTSerializableColor));
            this.volProfileBack = (JTSerializableColor)info.GetValue("VolProfileBack", typeof(JTSerializableColor));
            this.volProfileHighlight = (JTSerializableColor)info.GetValue("VolProfileHighlight", typeof(JTSerializableColor));
            this.histogram = (JTSerializableColor)info.GetValue("Histogram", typeof(JTSerializableColor));
            this.bidTotalHistogram = (JTSerializableColor)info.GetValue("BidTotalHistogram", typeof(JTSerializableColor));
            this.askTotalHistogram = (JTSerializableColor)info.GetValue("AskTotalHistogram", typeof(JTSerializableColor));
            this.bidCurrentHistogram = (JTSerializableColor)info.GetValue("BidCurrentHistogram", typeof(JTSerializableColor));
            this.askCurrentHistogram = (JTSerializableColor)info.GetValue("AskCurrentHistogram", typeof(JTSerializableColor));
            this.orderGridLine = (JTSerializableColor)info.GetValue("OrderGridLine", typeof(JTSerializableColor));
            // Fore is read before back here, and in GetObjectData as well, the reverse of the
            // declaration order. Lookup by name makes that order irrelevant.
            this.orderDataFore = (JTSerializableColor)info.GetValue("OrderDataFore", typeof(JTSerializableColor));
            this.orderDataBack = (JTSerializableColor)info.GetValue("OrderDataBack", typeof(JTSerializableColor));
            this.orderDataHighlight = (JTSerializableColor)info.GetValue("OrderDataHighlight", typeof(JTSerializableColor));
            this.orderDataBuyBack = (JTSerializableColor)info.GetValue("OrderDataBuyBack", typeof(JTSerializableColor));
            this.orderDataBuyFore = (JTSerializableColor)info.GetValue("OrderDataBuyFore", typeof(JTSerializableColor));
            this.orderDataSellBack = (JTSerializableColor)info.GetValue("OrderDataSellBack", typeof(JTSerializableColor));
            this.orderDataSellFore = (JTSerializableColor)info.GetValue("OrderDataSellFore", typeof(JTSerializableColor));

            // The button colors are read back under the same eight key strings GetObjectData
            // writes. Each back and its fore are read one after the other.
            this.buyButtonBack = (JTSerializableColor)info.GetValue("BuyButtonBack", typeof(JTSerializableColor));
			this.buyButtonFore = (JTSerializableColor)info.GetValue("BuyButtonFore", typeof(JTSerializableColor));
			this.sellButtonBack = (JTSerializableColor)info.GetValue("SellButtonBack", typeof(JTSerializableColor));
			this.sellButtonFore = (JTSerializableColor)info.GetValue("SellButtonFore", typeof(JTSerializableColor));
			this.flatButtonBack = (JTSerializableColor)info.GetValue("FlatButtonBack", typeof(JTSerializableColor));
			this.flatButtonFore = (JTSerializableColor)info.GetValue("FlatButtonFore", typeof(JTSerializableColor));
			this.cancelButtonBack = (JTSerializableColor)info.GetValue("CancelButtonBack", typeof(JTSerializableColor));
			this.cancelButtonFore = (JTSerializableColor)info.GetValue("CancelButtonFore", typeof(JTSerializableColor));
			this.simBackColor = (JTSerializableColor)info.GetValue("SimBackColor", typeof(JTSerializableColor));
			this.pullOrderHistogram = (JTSerializableColor)info.GetValue("PullOrderHistogram", typeof(JTSerializableColor));
			this.addOrderHistogram = (JTSerializableColor)info.GetValue("AddOrderHistogram", typeof(JTSerializableColor));
			this.askOrderHistogram = (JTSerializableColor)info.GetValue("AskOrderHistogram", typeof(JTSerializableColor));
			this.bidOrderHistogram = (JTSerializableColor)info.GetValue("BidOrderHistogram", typeof(JTSerializableColor));
            // The font is restored here, replacing the Verdana default assigned at the top of this
            // constructor.
            this.displayFont = (JTSerializableFont)info.GetValue("DisplayFont", typeof(JTSerializableFont));

            // Arrays come back as the saved arrays with their saved lengths and contents, for
            // example twelve entries if twelve were written.
            this.columnPositions = (int[])info.GetValue("ColumnPositions", typeof(int[]));
            this.columnWidths = (int[])info.GetValue("ColumnWidths", typeof(int[]));
            // Each bool read unboxes the object that GetValue returns. The value therefore has to
            // have been saved as a bool under that name.
            this.parameterWindowState = (bool)info.GetValue("ParameterWindowState", typeof(bool));
			this.centerLine = (bool)info.GetValue("CenterLine", typeof(bool));
			// AlwaysOnTop is read before AutoCenter, matching the order in GetObjectData, though
			// either order gives the same result.
			this.alwaysOnTop = (bool)info.GetValue("AlwaysOnTop", typeof(bool));
			this.autoCenter = (bool)info.GetValue("AutoCenter", typeof(bool));
			this.marketDepth = (int)info.GetValue("MarketDepth", typeof(int));
			this.snapshotDepth = (int)info.GetValue("SnapshotDepth", typeof(int));
			this.clearLevelInterval = (int)info.GetValue("ClearLevelInterval", typeof(int));
			// The stored value goes straight into the field without passing through the setter's
			// cap of 20. A saved value of 35 is therefore restored as 35.
			this.ticksBeforeAutoCenter = (int)info.GetValue("TicksBeforeAutoCenter", typeof(int));
            this.printOutliners = (bool)info.GetValue("PrintOutliners", typeof(bool));
			this.updateInterval = (int)info.GetValue("UpdateInterval", typeof(int));
			this.updateIntervalPrints = (int)info.GetValue("UpdateIntervalPrints", typeof(int));
			this.bidAlpha = (int)info.GetValue("BidAlpha", typeof(int));
			this.askAlpha = (int)info.GetValue("AskAlpha", typeof(int));
			this.pullAlpha = (int)info.GetValue("PullAlpha", typeof(int));
			this.addAlpha = (int)info.GetValue("AddAlpha", typeof(int));
            this.highlightLargeBids = (bool)info.GetValue("HighlightLargeBids", typeof(bool));
            this.bidDepthHistogram = (bool)info.GetValue("BidDepthHistogram", typeof(bool));
            // The key spelling HighlightLargsAsks must match the AddValue call exactly, or this
            // read throws.
            this.highlightLargsAsks = (bool)info.GetValue("HighlightLargsAsks", typeof(bool));
            this.askDepthHistogram = (bool)info.GetValue("AskDepthHistogram", typeof(bool));
			this.largeBidSize = (int)info.GetValue("LargeBidSize", typeof(int));
			this.largeAskSize = (int)info.GetValue("LargeAskSize", typeof(int));
			this.eSignalMode = (bool)info.GetValue("ESignalMode", typeof(bool));
			this.eSignalFactor = (int)info.GetValue("ESignalFactor", typeof(int));
			this.resetBidAskProfilesOnNewBar = (bool)info.GetValue("ResetBidAskProfilesOnNewBar", typeof(bool));
			this.showDepthHistory = (bool)info.GetValue("ShowDepthHistory", typeof(bool));
			// The saved dictionaries replace the empty ones created above. Their contents,
			// including every double alert key, come from the serialized data.
			this.alertDictionary = (SerializableDictionary<double, string>)info.GetValue("AlertDictionary", typeof(SerializableDictionary<double, string>));
			this.shortcutDictionary = (SerializableDictionary<string, string>)info.GetValue("ShortcutDictionary", typeof(SerializableDictionary<string, string>));
			this.volumeHistogram = (bool)info.GetValue("VolumeHistogram", typeof(bool));
			this.bidTotalHistogramState = (bool)info.GetValue("BidTotalHistogramState", typeof(bool));
			this.askTotalHistogramState = (bool)info.GetValue("AskTotalHistogramState", typeof(bool));
			this.bidCurrentHistogramState = (bool)info.GetValue("BidCurrentHistogramState", typeof(bool));
			this.askCurrentHistogramState = (bool)info.GetValue("AskCurrentHistogramState", typeof(bool));
			this.justifyHistogram = (bool)info.GetValue("JustifyHistogram", typeof(bool));
			this.resetNewSession = (bool)info.GetValue("ResetNewSession", typeof(bool));
			this.orderQtyStep = (int)info.GetValue("OrderQtyStep", typeof(int));
			this.scrollWheelCells = (int)info.GetValue("ScrollWheelCells", typeof(int));
			this.justifyOrderBookHistogram = (bool)info.GetValue("JustifyOrderBookHistogram", typeof(bool));
			this.orderOverviewOrdersHistogram = (bool)info.GetValue("OrderOverviewOrdersHistogram", typeof(bool));
			this.orderOverviewSnapshotHistogram = (bool)info.GetValue("OrderOverviewSnapshotHistogram", typeof(bool));
			this.cancelOutstandingOrders = (bool)info.GetValue("CancelOutstandingOrders", typeof(bool));
			this.clearCurrentTradesNewPosition = (bool)info.GetValue("ClearCurrentTradesNewPosition", typeof(bool));
			this.clearCurrentTradesNewPositionAllWin = (bool)info.GetValue("ClearCurrentTradesNewPositionAllWin", typeof(bool));
			this.reCenterNewPosition = (bool)info.GetValue("ReCenterNewPosition", typeof(bool));
			this.reCenterNewPositionAllWin = (bool)info.GetValue("ReCenterNewPositionAllWin", typeof(bool));
			this.hideAccountName = (bool)info.GetValue("HideAccountName", typeof(bool));
			this.hideAccountDigits = (int)info.GetValue("HideAccountDigits", typeof(int));
			this.relativeHistogramScalingVolume = (int)info.GetValue("RelativeHistogramScalingVolume", typeof(int));
			// The account string is restored as saved and replaces the empty default.
			this.lastAccount = (string)info.GetValue("LastAccount", typeof(string));
			// The trading window position array is restored with whatever four or other number of
			// entries was saved.
			this.tradingWindowPosition = (int[])info.GetValue("TradingWindowPosition", typeof(int[]));
			this.tradingWindowState = (bool)info.GetValue("TradingWindowState", typeof(bool));
			this.tradingWindowOrientation = (bool)info.GetValue("TradingWindowOrientation", typeof(bool));
			// The six quantity strings are restored as text and not re-padded or parsed.
			this.qtyButton1Text = (string)info.GetValue("QtyButton1Text", typeof(string));
			this.qtyButton2Text = (string)info.GetValue("QtyButton2Text", typeof(string));
			this.qtyButton3Text = (string)info.GetValue("QtyButton3Text", typeof(string));
			this.qtyButton4Text = (string)info.GetValue("QtyButton4Text", typeof(string));
			this.qtyButton5Text = (string)info.GetValue("QtyButton5Text", typeof(string));
			this.qtyTextBoxText = (string)info.GetValue("QtyTextBoxText", typeof(string));
			this.ocoState = (bool)info.GetValue("OcoState", typeof(bool));
			// These keys differ from the field names only in the capital first letter: L2pstate,
			// S2pstate, L2pAlwaysOn, S2pAlwaysOn.
			this.l2pstate =	(bool)info.GetValue("L2pstate", typeof(bool));
			this.s2pstate =	(bool)info.GetValue("S2pstate", typeof(bool));
			this.l2pAlwaysOn = (bool)info.GetValue("L2pAlwaysOn", typeof(bool));
			this.s2pAlwaysOn = (bool)info.GetValue("S2pAlwaysOn", typeof(bool));
			// The four radio flags are restored independently. Whatever combination was saved,
			// including several true at once, is what comes back.
			this.stopRadioState =	(bool)info.GetValue("StopRadioState", typeof(bool));
			this.limitRadioState =	(bool)info.GetValue("LimitRadioState", typeof(bool));
			this.stopLimitRadioState =	(bool)info.GetValue("StopLimitRadioState", typeof(bool));
			this.autoRadioState = (bool)info.GetValue("AutoRadioState", typeof(bool));
			this.tifComboText =	(string)info.GetValue("TifComboText", typeof(string));
			this.strengthMeterOrientation = (bool)info.GetValue("StrengthMeterOrientation", typeof(bool));
			this.strengthMeterState = (bool)info.GetValue("StrengthMeterState", typeof(bool));
			// The strength meter position array is restored as saved, replacing the four -1
			// default.
			this.strengthMeterWindowPosition = (int[])info.GetValue("StrengthMeterWindowPosition", typeof(int[]));
			this.resetNewPosition = (bool)info.GetValue("ResetNewPosition", typeof(bool));
			this.resetClearPosition = (bool)info.GetValue("ResetClearPosition", typeof(bool));
			this.activePositionOn = (bool)info.GetValue("ActivePositionOn", typeof(bool));
			this.resetMeterNewSession = (bool)info.GetValue("ResetMeterNewSession", typeof(bool));
			this.strengthMeterOn = (bool)info.GetValue("StrengthMeterOn", typeof(bool));
			this.bidAskMeterOn = (bool)info.GetValue("BidAskMeterOn", typeof(bool));
			this.snapshotMeterOn = (bool)info.GetValue("SnapshotMeterOn", typeof(bool));
			this.bidAskMeterLevels = (int)info.GetValue("BidAskMeterLevels", typeof(int));
			this.snapshotMeterLevels = (int)info.GetValue("SnapshotMeterLevels", typeof(int));
			this.resetSMClearCurrentTrades = (bool)info.GetValue("ResetSMClearCurrentTrades", typeof(bool));
			// The overlay flags and colors are read before QueuePosition and the pulled-order
			// values, the same sequence GetObjectData writes.
			this.pointOfControl = (bool)info.GetValue("PointOfControl", typeof(bool));
			this.valueArea = (bool)info.GetValue("ValueArea", typeof(bool));
			// The VWAP flag uses the all-capitals key VWAP and its color uses VWAPColor. Both
			// strings must match the ones written on save.
			this.vwap = (bool)info.GetValue("VWAP", typeof(bool));
			this.pointOfControlColor = (JTSerializableColor)info.GetValue("PointOfControlColor", typeof(JTSerializableColor));
			this.valueAreaColor = (JTSerializableColor)info.GetValue("ValueAreaColor", typeof(JTSerializableColor));
			this.vwapColor = (JTSerializableColor)info.GetValue("VWAPColor", typeof(JTSerializableColor));
			// These five reads complete the set. After this line every field assigned among the
			// defaults above holds its stored value.
			this.queuePosition = (bool)info.GetValue("QueuePosition", typeof(bool));
			this.pulledOrders =	(bool)info.GetValue("PulledOrders", typeof(bool));
			this.pulledOrdersPercentage = (int)info.GetValue("PulledOrdersPercentage", typeof(int));
			this.reduceOrderFont =	(bool)info.GetValue("ReduceOrderFont", typeof(bool));
			this.displayOrdersVertical = (bool)info.GetValue("DisplayOrdersVertical", typeof(bool));
		}
				

		/// <summary>
		/// Get GridLineColor
		/// </summary>
		/// <returns>The current setting of the user parameter GridLineColor</returns>
		public JTSerializableColor GridLineColor
		{
            // This property, like nearly all below, passes the field straight through: the getter
            // returns it and the setter stores value with no check. NoInlining tells the JIT to
            // keep each accessor as its own call rather than folding it into the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.gridLineColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.gridLineColor = value; }
		}
		
		/// <summary>
		/// Get CenterLineColor
		/// </summary>
		/// <returns>The current setting of the user parameter CenterLineColor</returns>
		public JTSerializableColor CenterLineColor
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.centerLineColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.centerLineColor = value; }
		}
		
		/// <summary>
		/// Get AlertFore
		/// </summary>
		/// <returns>The current setting of the user parameter AlertFore</returns>
		public JTSerializableColor AlertFore
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.alertFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.alertFore = value; }
		}

        /// <summary>
        /// Get AlertBack
        /// </summary>
        /// <returns>The current setting of the user parameter AlertBack</returns>
        public JTSerializableColor AlertBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.alertBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.alertBack = value; }
        }

        /// <summary>
        /// Get AlertHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter AlertHighlight</returns>
        public JTSerializableColor AlertHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.alertHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.alertHighlight = value; }
        }

        /// <summary>
        /// Get TradedPriceFore
        /// </summary>
        /// <returns>The current setting of the user parameter TradedPriceFore</returns>
        public JTSerializableColor TradedPriceFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.tradedPriceFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.tradedPriceFore = value; }
        }

        /// <summary>
        /// Get TradedPriceBack
        /// </summary>
        /// <returns>The current setting of the user parameter TradedPriceBack</returns>
        public JTSerializableColor TradedPriceBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.tradedPriceBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.tradedPriceBack = value; }
        }

        /// <summary>
        /// Get LastTradedPriceFore
        /// </summary>
        /// <returns>The current setting of the user parameter LastTradedPriceFore</returns>
        public JTSerializableColor LastTradedPriceFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.lastTradedPriceFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.lastTradedPriceFore = value; }
        }

        /// <summary>
        /// Get LastTradedPriceBack
        /// </summary>
        /// <returns>The current setting of the user parameter LastTradedPriceBack</returns>
        public JTSerializableColor LastTradedPriceBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.lastTradedPriceBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.lastTradedPriceBack = value; }
        }

        /// <summary>
        /// Get NonTradedPriceFore
        /// </summary>
        /// <returns>The current setting of the user parameter NonTradedPriceFore</returns>
        public JTSerializableColor NonTradedPriceFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nonTradedPriceFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.nonTradedPriceFore = value; }
        }

        /// <summary>
        /// Get NonTradedPriceBack
        /// </summary>
        /// <returns>The current setting of the user parameter NonTradedPriceBack</returns>
        public JTSerializableColor NonTradedPriceBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.nonTradedPriceBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.nonTradedPriceBack = value; }
        }

        /// <summary>
        /// Get BidTotalFore
        /// </summary>
        /// <returns>The current setting of the user parameter BidTotalFore</returns>
        public JTSerializableColor BidTotalFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidTotalFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidTotalFore = value; }
        }
		
		/// <summary>
        /// Get BidTotalBack
        /// </summary>
        /// <returns>The current setting of the user parameter BidTotalBack</returns>
        public JTSerializableColor BidTotalBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidTotalBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidTotalBack = value; }
        }

        /// <summary>
        /// Get BidTotalHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter BidTotalHighlight</returns>
        public JTSerializableColor BidTotalHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidTotalHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidTotalHighlight = value; }
        }

        /// <summary>
        /// Get BidSnapshotFore
        /// </summary>
        /// <returns>The current setting of the user parameter BidSnapshotFore</returns>
        public JTSerializableColor BidSnapshotFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidSnapshotFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidSnapshotFore = value; }
        }

        /// <summary>
        /// Get BidSnapshotBack
        /// </summary>
        /// <returns>The current setting of the user parameter BidSnapshotBack</returns>
        public JTSerializableColor BidSnapshotBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidSnapshotBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidSnapshotBack = value; }
        }

        /// <summary>
        /// Get BidSnapshotInsideBack
        /// </summary>
        /// <returns>The current setting of the user parameter BidSnapshotInsideBack</returns>
        public JTSerializableColor BidSnapshotInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidSnapshotInsideBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidSnapshotInsideBack = value; }
        }
		
		/// <summary>
        /// Get BidDepthFore
        /// </summary>
        /// <returns>The current setting of the user parameter BidDepthFore</returns>
        public JTSerializableColor BidDepthFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidDepthFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidDepthFore = value; }
        }
		
		/// <summary>
        /// Get BidDepthBack
        /// </summary>
        /// <returns>The current setting of the user parameter BidDepthBack</returns>
        public JTSerializableColor BidDepthBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidDepthBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidDepthBack = value; }
        }

        /// <summary>
        /// Get BidDepthHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter BidDepthHighlight</returns>
        public JTSerializableColor BidDepthHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidDepthHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidDepthHighlight = value; }
        }

        /// <summary>
        /// Get BidDepthTotalFore
        /// </summary>
        /// <returns>The current setting of the user parameter BidDepthTotalFore</returns>
        public JTSerializableColor BidDepthTotalFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidDepthTotalFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidDepthTotalFore = value; }
        }
		
		/// <summary>
        /// Get BidCurrentFore
        /// </summary>
        /// <returns>The current setting of the user parameter BidCurrentFore</returns>
        public JTSerializableColor BidCurrentFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidCurrentFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidCurrentFore = value; }
        }

        /// <summary>
        /// Get BidCurrentBack
        /// </summary>
        /// <returns>The current setting of the user parameter BidCurrentBack</returns>
        public JTSerializableColor BidCurrentBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidCurrentBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidCurrentBack = value; }
        }

        /// <summary>
        /// Get BidCurrentInsideBack
        /// </summary>
        /// <returns>The current setting of the user parameter BidCurrentInsideBack</returns>
        public JTSerializableColor BidCurrentInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidCurrentInsideBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidCurrentInsideBack = value; }
        }

        /// <summary>
        /// Get BidCurrentHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter BidCurrentHighlight</returns>
        public JTSerializableColor BidCurrentHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidCurrentHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidCurrentHighlight = value; }
        }
		
		/// <summary>
        /// Get AskCurrentFore
        /// </summary>
        /// <returns>The current setting of the user parameter AskCurrentFore</returns>
        public JTSerializableColor AskCurrentFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askCurrentFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askCurrentFore = value; }
        }

        /// <summary>
        /// Get AskCurrentBack
        /// </summary>
        /// <returns>The current setting of the user parameter AskCurrentBack</returns>
        public JTSerializableColor AskCurrentBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askCurrentBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askCurrentBack = value; }
        }

        /// <summary>
        /// Get AskCurrentInsideBack
        /// </summary>
        /// <returns>The current setting of the user parameter AskCurrentInsideBack</returns>
        public JTSerializableColor AskCurrentInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askCurrentInsideBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askCurrentInsideBack = value; }
        }

        /// <summary>
        /// Get AskCurrentHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter AskCurrentHighlight</returns>
        public JTSerializableColor AskCurrentHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askCurrentHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askCurrentHighlight = value; }
        }
		
		/// <summary>
        /// Get AskDepthFore
        /// </summary>
        /// <returns>The current setting of the user parameter AskDepthFore</returns>
        public JTSerializableColor AskDepthFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askDepthFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askDepthFore = value; }
        }
		
		/// <summary>
        /// Get AskDepthBack
        /// </summary>
        /// <returns>The current setting of the user parameter AskDepthBack</returns>
        public JTSerializableColor AskDepthBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askDepthBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askDepthBack = value; }
        }

        /// <summary>
        /// Get AskDepthHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter AskDepthHighlight</returns>
        public JTSerializableColor AskDepthHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askDepthHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askDepthHighlight = value; }
        }

        /// <summary>
        /// Get AskDepthTotalFore
        /// </summary>
        /// <returns>The current setting of the user parameter AskDepthTotalFore</returns>
        public JTSerializableColor AskDepthTotalFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askDepthTotalFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askDepthTotalFore = value; }
        }
		
		/// <summary>
        /// Get AskSnapshotFore
        /// </summary>
        /// <returns>The current setting of the user parameter AskSnapshotFore</returns>
        public JTSerializableColor AskSnapshotFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askSnapshotFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askSnapshotFore = value; }
        }

        /// <summary>
        /// Get AskSnapshotBack
        /// </summary>
        /// <returns>The current setting of the user parameter AskSnapshotBack</returns>
        public JTSerializableColor AskSnapshotBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askSnapshotBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askSnapshotBack = value; }
        }

        /// <summary>
        /// Get AskSnapshotInsideBack
        /// </summary>
        /// <returns>The current setting of the user parameter AskSnapshotInsideBack</returns>
        public JTSerializableColor AskSnapshotInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askSnapshotInsideBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askSnapshotInsideBack = value; }
        }
		
		/// <summary>
        /// Get AskTotalFore
        /// </summary>
        /// <returns>The current setting of the user parameter AskTotalFore</returns>
        public JTSerializableColor AskTotalFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askTotalFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askTotalFore = value; }
        }
		
		/// <summary>
        /// Get AskTotalBack
        /// </summary>
        /// <returns>The current setting of the user parameter AskTotalBack</returns>
        public JTSerializableColor AskTotalBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askTotalBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askTotalBack = value; }
        }

        /// <summary>
        /// Get AskTotalHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter AskTotalHighlight</returns>
        public JTSerializableColor AskTotalHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askTotalHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askTotalHighlight = value; }
        }
		
		/// <summary>
        /// Get VolProfileFore
        /// </summary>
        /// <returns>The current setting of the user parameter VolProfileFore</returns>
        public JTSerializableColor VolProfileFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.volProfileFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.volProfileFore = value; }
        }

        /// <summary>
        /// Get VolProfileBack
        /// </summary>
        /// <returns>The current setting of the user parameter VolProfileBack</returns>
        public JTSerializableColor VolProfileBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.volProfileBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.volProfileBack = value; }
        }

        /// <summary>
        /// Get VolProfileHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter VolProfileHighlight</returns>
        public JTSerializableColor VolProfileHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.volProfileHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.volProfileHighlight = value; }
        }
		
		/// <summary>
        /// Get Histogram
        /// </summary>
        /// <returns>The current setting of the user parameter Histogram</returns>
        public JTSerializableColor Histogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.histogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.histogram = value; }
        }

        /// <summary>
        /// Get BidTotalHistogram
        /// </summary>
        /// <returns>The current setting of the user parameter BidTotalHistogram</returns>
        public JTSerializableColor BidTotalHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidTotalHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidTotalHistogram = value; }
        }
		
		/// <summary>
        /// Get AskTotalHistogram
        /// </summary>
        /// <returns>The current setting of the user parameter AskTotalHistogram</returns>
        public JTSerializableColor AskTotalHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askTotalHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askTotalHistogram = value; }
        }
		
		/// <summary>
        /// Get BidCurrentHistogram
        /// </summary>
        /// <returns>The current setting of the user parameter BidCurrentHistogram</returns>
        public JTSerializableColor BidCurrentHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidCurrentHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidCurrentHistogram = value; }
        }
		
		/// <summary>
        /// Get AskCurrentHistogram
        /// </summary>
        /// <returns>The current setting of the user parameter AskCurrentHistogram</returns>
        public JTSerializableColor AskCurrentHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askCurrentHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askCurrentHistogram = value; }
        }
		
		/// <summary>
		/// Get OrderGridLine
		/// </summary>
		/// <returns>The current setting of the user parameter OrderGridLine</returns>
		public JTSerializableColor OrderGridLine
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderGridLine; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderGridLine = value; }
		}
		
		/// <summary>
		/// Get OrderDataBack
		/// </summary>
		/// <returns>The current setting of the user parameter OrderDataBack</returns>
		public JTSerializableColor OrderDataBack
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataBack = value; }
		}
		
		/// <summary>
		/// Get OrderDataFore
		/// </summary>
		/// <returns>The current setting of the user parameter OrderDataFore</returns>
		public JTSerializableColor OrderDataFore
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataFore = value; }
		}

        /// <summary>
        /// Get OrderDataHighlight
        /// </summary>
        /// <returns>The current setting of the user parameter OrderDataHighlight</returns>
        public JTSerializableColor OrderDataHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataHighlight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataHighlight = value; }
        }

        /// <summary>
        /// Get OrderDataBuyBack
        /// </summary>
        /// <returns>The current setting of the user parameter OrderDataBuyBack</returns>
        public JTSerializableColor OrderDataBuyBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataBuyBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataBuyBack = value; }
        }

        /// <summary>
        /// Get OrderDataBuyFore
        /// </summary>
        /// <returns>The current setting of the user parameter OrderDataBuyFore</returns>
        public JTSerializableColor OrderDataBuyFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataBuyFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataBuyFore = value; }
        }

        /// <summary>
        /// Get OrderDataSellBack
        /// </summary>
        /// <returns>The current setting of the user parameter OrderDataSellBack</returns>
        public JTSerializableColor OrderDataSellBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataSellBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataSellBack = value; }
        }

        /// <summary>
        /// Get OrderDataSellFore
        /// </summary>
        /// <returns>The current setting of the user parameter OrderDataSellFore</returns>
        public JTSerializableColor OrderDataSellFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderDataSellFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderDataSellFore = value; }
        }

				
		/// <summary>
		/// Get BuyButtonBack
		/// </summary>
		/// <returns>The current setting of the user parameter BuyButtonBack</returns>
		public JTSerializableColor BuyButtonBack
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.buyButtonBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.buyButtonBack = value; }
		}
		
		/// <summary>
		/// Get SellButtonBack
		/// </summary>
		/// <returns>The current setting of the user parameter SellButtonBack</returns>
		public JTSerializableColor SellButtonBack
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sellButtonBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.sellButtonBack = value; }
		}
		
		/// <summary>
		/// Get FlatButtonBack
		/// </summary>
		/// <returns>The current setting of the user parameter FlatButtonBack</returns>
		public JTSerializableColor FlatButtonBack
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.flatButtonBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.flatButtonBack = value; }
		}

        /// <summary>
        /// Get CancelButtonBack
        /// </summary>
        /// <returns>The current setting of the user parameter CancelButtonBack</returns>
        public JTSerializableColor CancelButtonBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.cancelButtonBack; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.cancelButtonBack = value; }
        }
		
		/// <summary>
		/// Get BuyButtonFore
		/// </summary>
		/// <returns>The current setting of the user parameter BuyButtonFore</returns>
		public JTSerializableColor BuyButtonFore
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.buyButtonFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.buyButtonFore = value; }
		}
		
		/// <summary>
		/// Get SellButtonFore
		/// </summary>
		/// <returns>The current setting of the user parameter SellButtonFore</returns>
		public JTSerializableColor SellButtonFore
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sellButtonFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.sellButtonFore = value; }
		}
		
		/// <summary>
		/// Get FlatButtonFore
		/// </summary>
		/// <returns>The current setting of the user parameter FlatButtonFore</returns>
		public JTSerializableColor FlatButtonFore
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.flatButtonFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.flatButtonFore = value; }
		}

        /// <summary>
        /// Get CancelButtonFore
        /// </summary>
        /// <returns>The current setting of the user parameter CancelButtonFore</returns>
        public JTSerializableColor CancelButtonFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.cancelButtonFore; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.cancelButtonFore = value; }
        }

		
		/// <summary>
		/// Get Back color for simulation runs
		/// </summary>
		/// <returns>The back colour</returns>
		public JTSerializableColor SimBackColor
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.simBackColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.simBackColor = value; }
		}
		
		/// <summary>
		/// Get Pull order histogram color
		/// </summary>
		/// <returns>The current setting of the user parameter PullOrderHistogram</returns>
		public JTSerializableColor PullOrderHistogram
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pullOrderHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pullOrderHistogram = value; }
		}
		
		/// <summary>
		/// Get add order histogram color
		/// </summary>
		/// <returns>The current setting of the user parameter AddOrderHistogram</returns>
		public JTSerializableColor AddOrderHistogram
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.addOrderHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.addOrderHistogram = value; }
		}
		
		/// <summary>
		/// Get bid order histogram color
		/// </summary>
		/// <returns>The current setting of the user parameter BidOrderHistogram</returns>
		public JTSerializableColor BidOrderHistogram
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidOrderHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidOrderHistogram = value; }
		}
		
		/// <summary>
		/// Get ask order histogram color
		/// </summary>
		/// <returns>The current setting of the user parameter AskOrderHistogram</returns>
		public JTSerializableColor AskOrderHistogram
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askOrderHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askOrderHistogram = value; }
		}
				
		/// <summary>
		/// Get DisplayFont
		/// </summary>
		/// <returns>The current setting of the user parameter DisplayFont</returns>
		public JTSerializableFont DisplayFont
		{
            // The setter replaces the font with no null check, so a null stored here is what
            // GetObjectData later writes under DisplayFont.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.displayFont; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.displayFont = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter ColumnPositions</returns>
		public int[] ColumnPositions
		{
            // This returns the stored array itself, not a copy. Writing columnPositions[0] through
            // this reference changes the saved layout on the next GetObjectData.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.columnPositions; }
            // The given array is kept by reference. If the caller later changes it, this object
            // sees the change too.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.columnPositions = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter ColumnWidths</returns>
		public int[] ColumnWidths
		{
            // Like ColumnPositions, this shares the stored width array with the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.columnWidths; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.columnWidths = value; }
		}

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ParameterWindowState</returns>
        public bool ParameterWindowState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.parameterWindowState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.parameterWindowState = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter CenterLine</returns>
        public bool CenterLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.centerLine; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.centerLine = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AutoCenter</returns>
        public bool AutoCenter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.autoCenter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.autoCenter = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter TicksBeforeAutoCenter</returns>
        public int TicksBeforeAutoCenter
        {
            // This is the single property whose setter adjusts its input.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ticksBeforeAutoCenter; }
            // Math.Min keeps only an upper bound. Setting 35 stores 20, setting 15 stores 15, and
            // setting -3 stores -3, because Math.Min(20, -3) is -3.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.ticksBeforeAutoCenter = Math.Min(20, value); }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AlwaysOnTop</returns>
        public bool AlwaysOnTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.alwaysOnTop; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.alwaysOnTop = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter MarketDepth</returns>
        public int MarketDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.marketDepth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.marketDepth = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter SnapshotDepth</returns>
        public int SnapshotDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.snapshotDepth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.snapshotDepth = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ClearLevelInterval</returns>
        public int ClearLevelInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.clearLevelInterval; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.clearLevelInterval = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter printOutliners</returns>
        public bool PrintOutliners
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.printOutliners; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.printOutliners = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter UpdateInterval</returns>
        public int UpdateInterval
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.updateInterval; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.updateInterval = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter UpdateIntervalPrints</returns>
        public int UpdateIntervalPrints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.updateIntervalPrints; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.updateIntervalPrints = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter BidAlpha</returns>
        public int BidAlpha
        {
            // The alpha setters store any int. For example 300 is kept as 300 and saved that way,
            // since nothing here clamps to a byte range.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidAlpha; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidAlpha = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AskAlpha</returns>
        public int AskAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askAlpha; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askAlpha = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AddAlpha</returns>
        public int AddAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.addAlpha; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.addAlpha = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter PullAlpha</returns>
        public int PullAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pullAlpha; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pullAlpha = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter HighlightLargeBids</returns>
        public bool HighlightLargeBids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.highlightLargeBids; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.highlightLargeBids = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter BidDepthHistogram</returns>
        public bool BidDepthHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidDepthHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidDepthHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter LargeBidSize</returns>
        public int LargeBidSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.largeBidSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.largeBidSize = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter HighlightLargsAsks</returns>
        public bool HighlightLargsAsks
        {
            // The property name follows the field's spelling, HighlightLargsAsks.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.highlightLargsAsks; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.highlightLargsAsks = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AskDepthHistogram</returns>
        public bool AskDepthHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askDepthHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askDepthHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter LargeAskSize</returns>
        public int LargeAskSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.largeAskSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.largeAskSize = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ESignalMode</returns>
        public bool ESignalMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.eSignalMode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.eSignalMode = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ESignalFactor</returns>
        public int ESignalFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.eSignalFactor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.eSignalFactor = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ResetBidAskProfilesOnNewBar</returns>
        public bool ResetBidAskProfilesOnNewBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.resetBidAskProfilesOnNewBar; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.resetBidAskProfilesOnNewBar = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ShowDepthHistory</returns>
        public bool ShowDepthHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.showDepthHistory; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.showDepthHistory = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AlertDictionary</returns>
        public SerializableDictionary<double, string> AlertDictionary
        {
            // Setting a new dictionary replaces the one that is saved. The old one is no longer
            // referenced by this object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.alertDictionary; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.alertDictionary = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ShortcutDictionary</returns>
        public SerializableDictionary<string, string> ShortcutDictionary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.shortcutDictionary; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.shortcutDictionary = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter VolumeHistogram</returns>
        public bool VolumeHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.volumeHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.volumeHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter BidTotalHistogramState</returns>
        public bool BidTotalHistogramState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidTotalHistogramState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidTotalHistogramState = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AskTotalHistogramState</returns>
        public bool AskTotalHistogramState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askTotalHistogramState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askTotalHistogramState = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter BidCurrentHistogramState</returns>
        public bool BidCurrentHistogramState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidCurrentHistogramState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidCurrentHistogramState = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter AskCurrentHistogramState</returns>
        public bool AskCurrentHistogramState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.askCurrentHistogramState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.askCurrentHistogramState = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter JustifyHistogram</returns>
        public bool JustifyHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.justifyHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.justifyHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ResetNewSession</returns>
        public bool ResetNewSession
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.resetNewSession; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.resetNewSession = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter OrderQtyStep</returns>
        public int OrderQtyStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderQtyStep; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderQtyStep = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ScrollWheelCells</returns>
        public int ScrollWheelCells
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.scrollWheelCells; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.scrollWheelCells = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter JustifyOrderBookHistogram</returns>
        public bool JustifyOrderBookHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.justifyOrderBookHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.justifyOrderBookHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter OrderOverviewOrdersHistogram</returns>
        public bool OrderOverviewOrdersHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderOverviewOrdersHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderOverviewOrdersHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter OrderOverviewSnapshotHistogram</returns>
        public bool OrderOverviewSnapshotHistogram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.orderOverviewSnapshotHistogram; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.orderOverviewSnapshotHistogram = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter CancelOutstandingOrders</returns>
        public bool CancelOutstandingOrders
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.cancelOutstandingOrders; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.cancelOutstandingOrders = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ClearCurrentTradesNewPosition</returns>
        public bool ClearCurrentTradesNewPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.clearCurrentTradesNewPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.clearCurrentTradesNewPosition = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ClearCurrentTradesNewPositionAllWin</returns>
        public bool ClearCurrentTradesNewPositionAllWin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.clearCurrentTradesNewPositionAllWin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.clearCurrentTradesNewPositionAllWin = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ReCenterNewPosition</returns>
        public bool ReCenterNewPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.reCenterNewPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.reCenterNewPosition = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ReCenterNewPositionAllWin</returns>
        public bool ReCenterNewPositionAllWin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.reCenterNewPositionAllWin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.reCenterNewPositionAllWin = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter HideAccountName</returns>
        public bool HideAccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.hideAccountName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.hideAccountName = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter HideAccountDigits</returns>
        public int HideAccountDigits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.hideAccountDigits; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.hideAccountDigits = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter RelativeHistogramScalingVolume</returns>
        public int RelativeHistogramScalingVolume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.relativeHistogramScalingVolume; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.relativeHistogramScalingVolume = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter LastAccount</returns>
        public string LastAccount
        {
            // This accepts any string, including null, without a check.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.lastAccount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.lastAccount = value; }
        }

		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter TradingWindowPosition</returns>
		public int[] TradingWindowPosition
		{
            // This array is shared by reference in both directions, like the column arrays.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.tradingWindowPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.tradingWindowPosition = value; }
		}

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter TradingWindowState</returns>
        public bool TradingWindowState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.tradingWindowState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.tradingWindowState = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter TradingWindowOrientation</returns>
        public bool TradingWindowOrientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.tradingWindowOrientation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.tradingWindowOrientation = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter QtyButton1Text</returns>
        public string QtyButton1Text
        {
            // This stores the text as given. No padding to five characters is applied here, so 7
            // stays 7 and is saved that way.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qtyButton1Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qtyButton1Text = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter QtyButton2Text</returns>
        public string QtyButton2Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qtyButton2Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qtyButton2Text = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter QtyButton3Text</returns>
        public string QtyButton3Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qtyButton3Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qtyButton3Text = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter QtyButton4Text</returns>
        public string QtyButton4Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qtyButton4Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qtyButton4Text = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter QtyButton5Text</returns>
        public string QtyButton5Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qtyButton5Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qtyButton5Text = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter QtyTextBoxText</returns>
        public string QtyTextBoxText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.qtyTextBoxText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.qtyTextBoxText = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter OcoState</returns>
        public bool OcoState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ocoState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.ocoState = value; }
        }

		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter L2pstate</returns>
		public bool L2pstate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.l2pstate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.l2pstate = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter S2pstate</returns>
		public bool S2pstate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.s2pstate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.s2pstate = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter L2pAlwaysOn</returns>
		public bool L2pAlwaysOn
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.l2pAlwaysOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.l2pAlwaysOn = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter S2pAlwaysOn</returns>
		public bool S2pAlwaysOn
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.s2pAlwaysOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.s2pAlwaysOn = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter StopRadioState</returns>
		public bool StopRadioState
		{
            // Setting this flag does not clear the other three radio flags. Keeping one of the
            // four selected is left to callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stopRadioState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.stopRadioState = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter LimitRadioState</returns>
		public bool LimitRadioState
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.limitRadioState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.limitRadioState = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter StopLimitRadioState</returns>
		public bool StopLimitRadioState
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stopLimitRadioState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.stopLimitRadioState = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter AutoRadioState</returns>
		public bool AutoRadioState
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.autoRadioState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.autoRadioState = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter TifComboText</returns>
		public string TifComboText
		{
            // This stores any text, not only values from a fixed set such as the default Day.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.tifComboText; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.tifComboText = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter StrengthMeterOrientation</returns>
		public bool StrengthMeterOrientation
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.strengthMeterOrientation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.strengthMeterOrientation = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter strengthMeterState</returns>
		public bool StrengthMeterState
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.strengthMeterState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.strengthMeterState = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter strengthMeterWindowPosition</returns>
		public int[] StrengthMeterWindowPosition
		{
            // The strength meter position array is shared by reference through this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.strengthMeterWindowPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.strengthMeterWindowPosition = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter resetNewPosition</returns>
		public bool ResetNewPosition
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.resetNewPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.resetNewPosition = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter ResetClearPosition</returns>
		public bool ResetClearPosition
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.resetClearPosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.resetClearPosition = value; }
		}				
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter ActivePositionOn</returns>
		public bool ActivePositionOn
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.activePositionOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.activePositionOn = value; }
		}	
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter resetMeterNewSession</returns>
		public bool ResetMeterNewSession
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.resetMeterNewSession; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.resetMeterNewSession = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter StrengthMeterOn</returns>
		public bool StrengthMeterOn
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.strengthMeterOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.strengthMeterOn = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter BidAskMeterOn</returns>
		public bool BidAskMeterOn
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidAskMeterOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidAskMeterOn = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter SnapshotMeterOn</returns>
		public bool SnapshotMeterOn
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.snapshotMeterOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.snapshotMeterOn = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter BidAskMeterLevels</returns>
		public int BidAskMeterLevels
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.bidAskMeterLevels; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.bidAskMeterLevels = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter SnapshotMeterLevels</returns>
		public int SnapshotMeterLevels
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.snapshotMeterLevels; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.snapshotMeterLevels = value; }
		}		
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter ResetSMClearCurrentTrades</returns>
		public bool ResetSMClearCurrentTrades
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.resetSMClearCurrentTrades; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.resetSMClearCurrentTrades = value; }
		}				
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter QueuePosition</returns>
		public bool QueuePosition
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.queuePosition; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.queuePosition = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter PulledOrders</returns>
		public bool PulledOrders
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pulledOrders; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pulledOrders = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter PulledOrdersPercentage</returns>
		public int PulledOrdersPercentage
		{
            // This stores the percentage unchanged. A value of 150 is kept and saved as 150.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pulledOrdersPercentage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pulledOrdersPercentage = value; }
		}
		
		/// <summary>
		///
		/// </summary>
		/// <returns>The current setting of the user parameter ReduceOrderFont</returns>
		public bool ReduceOrderFont
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.reduceOrderFont; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.reduceOrderFont = value; }
		}
		
        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter DisplayOrdersVertical</returns>
        public bool DisplayOrdersVertical
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.displayOrdersVertical; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.displayOrdersVertical = value; }
        }
				
        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter PointOfControl</returns>
        public bool PointOfControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pointOfControl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pointOfControl = value; }
        }
		
		/// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ValueArea</returns>
        public bool ValueArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.valueArea; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.valueArea = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter VWAP</returns>
        public bool VWAP
        {
            // The property name matches the saved key VWAP, even though the field is lower case
            // vwap.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.vwap; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.vwap = value; }
        }
		
		
		/// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter PointOfControlColor</returns>
        public JTSerializableColor PointOfControlColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pointOfControlColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pointOfControlColor = value; }
        }
		
		/// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter ValueAreaColor</returns>
        public JTSerializableColor ValueAreaColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.valueAreaColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.valueAreaColor = value; }
        }

        /// <summary>
        ///
        /// </summary>
        /// <returns>The current setting of the user parameter VWAPColor</returns>
        public JTSerializableColor VWAPColor
        {
            // This is the last property. Its setter, like the others apart from
            // TicksBeforeAutoCenter, stores value unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.vwapColor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.vwapColor = value; }
        }
				
				
		
		/// <summary>
		/// Populates a SerializationInfo with the data needed to serialize the target object
		/// </summary>
		/// <param name="info">The SerializationInfo to populate with data</param>
		/// <param name="context">The destination (see StreamingContext) for this serialization</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            // Each AddValue records one named entry. The loading constructor must read the same
            // name for the value to come back. SerializationInfo throws SerializationException if
            // the same name is added twice, so every key here has to be unique.
            info.AddValue("GridLineColor", this.gridLineColor);
            info.AddValue("CenterLineColor", this.centerLineColor);
            info.AddValue("AlertFore", this.alertFore);
            info.AddValue("AlertBack", this.alertBack);
            info.AddValue("AlertHighlight", this.alertHighlight);
            info.AddValue("TradedPriceFore", this.tradedPriceFore);
            info.AddValue("TradedPriceBack", this.tradedPriceBack);
            info.AddValue("LastTradedPriceFore", this.lastTradedPriceFore);
            info.AddValue("LastTradedPriceBack", this.lastTradedPriceBack);
            info.AddValue("NonTradedPriceFore", this.nonTradedPriceFore);
            info.AddValue("NonTradedPriceBack", this.nonTradedPriceBack);
            info.AddValue("BidTotalFore", this.bidTotalFore);
            info.AddValue("BidTotalBack", this.bidTotalBack);
            info.AddValue("BidTotalHighlight", this.bidTotalHighlight);
            info.AddValue("BidSnapshotFore", this.bidSnapshotFore);
            info.AddValue("BidSnapshotBack", this.bidSnapshotBack);
            info.AddValue("BidSnapshotInsideBack", this.bidSnapshotInsideBack);
            info.AddValue("BidDepthFore", this.bidDepthFore);
            info.AddValue("BidDepthBack", this.bidDepthBack);
            info.AddValue("BidDepthHighlight", this.bidDepthHighlight);
            info.AddValue("BidDepthTotalFore", this.bidDepthTotalFore);
            info.AddValue("BidCurrentFore", this.bidCurrentFore);
            info.AddValue("BidCurrentBack", this.bidCurrentBack);
            info.AddValue("BidCurrentInsideBack", this.bidCurrentInsideBack);
            info.AddValue("BidCurrentHighlight", this.bidCurrentHighlight);
            info.AddValue("AskCurrentFore", this.askCurrentFore);
            info.AddValue("AskCurrentBack", this.askCurrentBack);
            info.AddValue("AskCurrentInsideBack", this.askCurrentInsideBack);
            info.AddValue("AskCurrentHighlight", this.askCurrentHighlight);
            info.AddValue("AskDepthFore", this.askDepthFore);
            info.AddValue("AskDepthBack", this.askDepthBack);
            info.AddValue("AskDepthHighlight", this.askDepthHighlight);
            info.AddValue("AskDepthTotalFore", this.askDepthTotalFore);
            info.AddValue("AskSnapshotFore", this.askSnapshotFore);
            info.AddValue("AskSnapshotBack", this.askSnapshotBack);
            info.AddValue("AskSnapshotInsideBack", this.askSnapshotInsideBack);
            info.AddValue("AskTotalFore", this.askTotalFore);
            info.AddValue("AskTotalBack", this.askTotalBack);
            info.AddValue("AskTotalHighlight", this.askTotalHighlight);
            info.AddValue("VolProfileFore", this.volProfileFore);
            info.AddValue("VolProfileBack", this.volProfileBack);
            info.AddValue("VolProfileHighlight", this.volProfileHighlight);
            info.AddValue("Histogram", this.histogram);
            info.AddValue("BidTotalHistogram", this.bidTotalHistogram);
            info.AddValue("AskTotalHistogram", this.askTotalHistogram);
            info.AddValue("BidCurrentHistogram", this.bidCurrentHistogram);
            info.AddValue("AskCurrentHistogram", this.askCurrentHistogram);
            info.AddValue("OrderGridLine", this.orderGridLine);
            // OrderDataFore is written before OrderDataBack. Entries are matched by name on load,
            // so the order here need not follow the declarations.
            info.AddValue("OrderDataFore", this.orderDataFore);
            info.AddValue("OrderDataBack", this.orderDataBack);
            info.AddValue("OrderDataHighlight", this.orderDataHighlight);
            info.AddValue("OrderDataBuyBack", this.orderDataBuyBack);
            info.AddValue("OrderDataBuyFore", this.orderDataBuyFore);
            info.AddValue("OrderDataSellBack", this.orderDataSellBack);
            info.AddValue("OrderDataSellFore", this.orderDataSellFore);
			
			// These are the eight button colors, then the simulation back color and the four
			// order-histogram colors. Each key matches a GetValue in the loading constructor.
			info.AddValue("BuyButtonBack", this.buyButtonBack);
			info.AddValue("BuyButtonFore", this.buyButtonFore);
			info.AddValue("SellButtonBack", this.sellButtonBack);
			info.AddValue("SellButtonFore", this.sellButtonFore);
			info.AddValue("FlatButtonBack", this.flatButtonBack);
			info.AddValue("FlatButtonFore", this.flatButtonFore);
			info.AddValue("CancelButtonBack", this.cancelButtonBack);
			info.AddValue("CancelButtonFore", this.cancelButtonFore);
			info.AddValue("SimBackColor", this.simBackColor);
			info.AddValue("PullOrderHistogram", this.pullOrderHistogram);
			info.AddValue("AddOrderHistogram", this.addOrderHistogram);
			info.AddValue("AskOrderHistogram", this.askOrderHistogram);
            info.AddValue("BidOrderHistogram", this.bidOrderHistogram);
            // The font is written last among the colors and font, under the key the loading
            // constructor reads.
            info.AddValue("DisplayFont", this.displayFont);

            // The arrays are added by reference, and BinaryFormatter writes out their contents. On
            // load they return as new arrays holding the same values.
            info.AddValue("ColumnPositions", this.columnPositions);
            info.AddValue("ColumnWidths", this.columnWidths);
            info.AddValue("ParameterWindowState", this.parameterWindowState);
            info.AddValue("CenterLine", this.centerLine);
			info.AddValue("AlwaysOnTop", this.alwaysOnTop);
			info.AddValue("AutoCenter", this.autoCenter);
			info.AddValue("MarketDepth", this.marketDepth);
			info.AddValue("SnapshotDepth", this.snapshotDepth);
			info.AddValue("ClearLevelInterval", this.clearLevelInterval);
			// The value written is the field itself. A value set through the property is already
			// at most 20, while one restored from an older save is written as it was loaded.
			info.AddValue("TicksBeforeAutoCenter", this.ticksBeforeAutoCenter);
            info.AddValue("PrintOutliners", this.printOutliners);
			info.AddValue("UpdateInterval", this.updateInterval);
			info.AddValue("UpdateIntervalPrints", this.updateIntervalPrints);
			info.AddValue("BidAlpha", this.bidAlpha);
			info.AddValue("AskAlpha", this.askAlpha);
			info.AddValue("AddAlpha", this.addAlpha);
			info.AddValue("PullAlpha", this.pullAlpha);
			info.AddValue("HighlightLargeBids", this.highlightLargeBids);
            info.AddValue("BidDepthHistogram", this.bidDepthHistogram);
            // This is the ask highlight flag under its HighlightLargsAsks key, the same spelling
            // the loading constructor asks for.
            info.AddValue("HighlightLargsAsks", this.highlightLargsAsks);
            info.AddValue("AskDepthHistogram", this.askDepthHistogram);
			info.AddValue("LargeBidSize", this.largeBidSize);
			info.AddValue("LargeAskSize", this.largeAskSize);
			info.AddValue("ESignalMode", this.eSignalMode);
			info.AddValue("ESignalFactor", this.eSignalFactor);
			info.AddValue("ResetBidAskProfilesOnNewBar", this.resetBidAskProfilesOnNewBar);
			info.AddValue("ShowDepthHistory", this.showDepthHistory);
			// Both dictionaries are added whole. If their contents include any object of a type
			// not marked serializable, BinaryFormatter throws SerializationException during
			// Serialize.
			info.AddValue("AlertDictionary", this.alertDictionary);
			info.AddValue("ShortcutDictionary", this.shortcutDictionary);
			info.AddValue("VolumeHistogram", this.volumeHistogram);
			info.AddValue("BidTotalHistogramState", this.bidTotalHistogramState);
			info.AddValue("AskTotalHistogramState", this.askTotalHistogramState);
			info.AddValue("BidCurrentHistogramState", this.bidCurrentHistogramState);
			info.AddValue("AskCurrentHistogramState", this.askCurrentHistogramState);
			info.AddValue("JustifyHistogram", this.justifyHistogram);
			info.AddValue("ResetNewSession", this.resetNewSession);
			info.AddValue("OrderQtyStep", this.orderQtyStep);
			info.AddValue("ScrollWheelCells", this.scrollWheelCells);
			info.AddValue("JustifyOrderBookHistogram", this.justifyOrderBookHistogram);
			info.AddValue("OrderOverviewOrdersHistogram", this.orderOverviewOrdersHistogram);
			info.AddValue("OrderOverviewSnapshotHistogram", this.orderOverviewSnapshotHistogram);
			info.AddValue("CancelOutstandingOrders", this.cancelOutstandingOrders);
			info.AddValue("ClearCurrentTradesNewPosition", this.clearCurrentTradesNewPosition);
			info.AddValue("ClearCurrentTradesNewPositionAllWin", this.clearCurrentTradesNewPositionAllWin);
			info.AddValue("ReCenterNewPosition", this.reCenterNewPosition);
			info.AddValue("ReCenterNewPositionAllWin", this.reCenterNewPositionAllWin);
			info.AddValue("HideAccountName", this.hideAccountName);
			info.AddValue("HideAccountDigits", this.hideAccountDigits);
			info.AddValue("RelativeHistogramScalingVolume", this.relativeHistogramScalingVolume);
			info.AddValue("LastAccount", this.lastAccount);
			// The position array is written by reference and restored as a new array with the same
			// entries.
			info.AddValue("TradingWindowPosition", this.tradingWindowPosition);
			info.AddValue("TradingWindowState", this.tradingWindowState);
			info.AddValue("TradingWindowOrientation", this.tradingWindowOrientation);
			info.AddValue("QtyButton1Text", this.qtyButton1Text);
			info.AddValue("QtyButton2Text", this.qtyButton2Text);
			info.AddValue("QtyButton3Text", this.qtyButton3Text);
			info.AddValue("QtyButton4Text", this.qtyButton4Text);
			info.AddValue("QtyButton5Text", this.qtyButton5Text);
			info.AddValue("QtyTextBoxText", this.qtyTextBoxText);
			info.AddValue("OcoState", this.ocoState);
			
			// This block writes the four flags in the same key casing the loading constructor
			// reads, starting with L2pstate.
			info.AddValue("L2pstate", this.l2pstate);
			info.AddValue("S2pstate", this.s2pstate);
			info.AddValue("L2pAlwaysOn", this.l2pAlwaysOn);
			info.AddValue("S2pAlwaysOn", this.s2pAlwaysOn);
			info.AddValue("StopRadioState", this.stopRadioState);
			info.AddValue("LimitRadioState", this.limitRadioState);
			info.AddValue("StopLimitRadioState", this.stopLimitRadioState);
			info.AddValue("AutoRadioState", this.autoRadioState);
			info.AddValue("TifComboText", this.tifComboText);
			
			info.AddValue("StrengthMeterOrientation", this.strengthMeterOrientation);
			info.AddValue("StrengthMeterState", this.strengthMeterState);
			// The strength meter position array is added here. It is restored as its own new
			// array.
			info.AddValue("StrengthMeterWindowPosition", this.strengthMeterWindowPosition);
			info.AddValue("ResetNewPosition", this.resetNewPosition);
			info.AddValue("ResetClearPosition", this.resetClearPosition);
			
			info.AddValue("ActivePositionOn", this.activePositionOn);
			
			info.AddValue("ResetMeterNewSession", this.resetMeterNewSession);
			info.AddValue("StrengthMeterOn", this.strengthMeterOn);
			info.AddValue("BidAskMeterOn", this.bidAskMeterOn);
			info.AddValue("SnapshotMeterOn", this.snapshotMeterOn);
			info.AddValue("BidAskMeterLevels", this.bidAskMeterLevels);
			info.AddValue("SnapshotMeterLevels", this.snapshotMeterLevels);
			info.AddValue("ResetSMClearCurrentTrades", this.resetSMClearCurrentTrades);			
			
			info.AddValue("PointOfControl", this.pointOfControl);
			info.AddValue("ValueArea", this.valueArea);
			// The flag is saved as VWAP, not Vwap. The load uses this exact string.
			info.AddValue("VWAP", this.vwap);
			
			info.AddValue("PointOfControlColor", this.pointOfControlColor);
			info.AddValue("ValueAreaColor", this.valueAreaColor);
			// The color is saved under VWAPColor, matching its GetValue in the loading
			// constructor.
			info.AddValue("VWAPColor", this.vwapColor);
			
			info.AddValue("QueuePosition", this.queuePosition);
			
			info.AddValue("PulledOrders", this.pulledOrders);
			info.AddValue("PulledOrdersPercentage", this.pulledOrdersPercentage);
			info.AddValue("ReduceOrderFont", this.reduceOrderFont);
			
			// This is the last key. Adding a field means adding an AddValue here, a GetValue in
			// the loading constructor, and defaults in both constructors, or the field will not
			// survive a save.
			info.AddValue("DisplayOrdersVertical", this.displayOrdersVertical);
		}

        /// <summary>
        /// Produces an independent copy by writing this object into memory with BinaryFormatter and
        /// reading it back. That runs GetObjectData and then the loading constructor. Any field
        /// missing from that pair comes back with the loading constructor's value, not the one in
        /// this instance. Arrays in the copy are new arrays, so editing them leaves the original
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTGridData DeepClone()
        {
            // The memory stream is disposed when the block ends. The deserialized result has
            // already been computed by then, so disposal does not affect the returned object.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // A fresh formatter is created for each clone. No formatter state is kept between
                // calls.
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Serialize walks every object reachable from this instance through GetObjectData.
                // It throws SerializationException if it meets a type that cannot be serialized.
                binaryFormatter.Serialize(memoryStream, this);
                // Serialize leaves the stream position at the end of the written data. Without
                // rewinding to 0, Deserialize would start reading at the end, find nothing and
                // throw.
                memoryStream.Position = 0;

                // Deserialize builds a new JTGridData through the SerializationInfo constructor.
                // The cast succeeds because the root object written was this same type.
                return (JTGridData)binaryFormatter.Deserialize(memoryStream);
            }
        }
    }
}
