/*
 * Builds a price-ladder (depth-of-market) window and runs its startup sequence. The constructor
 * seeds every price bound from one opening price and stores the service interfaces. It sets
 * double-buffered user painting and then calls InitializeGrid. InitializeGrid works out the tick
 * precision and loads an appearance object (theAppearance) through LoadGridData. It then runs a
 * chain of setup steps, each in its own try/catch, so a failing step is logged and the later ones
 * still run. Order matters: PriceStep and decimalSeparator must be set before UpdateDecimalFormat,
 * and theAppearance must be chosen before any step that reads its settings.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Ranges;
using InlineEditing;
using OrderEntryControls;
#endregion

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        #region Variables

        private bool isInitializing;
        private JTDSParameters depthParameters = null;
        private JTStrengthMeter strengthMeter = null;
        private string title;

        // price calculations
        private double anchorPrice;
        private double referencePrice;
        private double lowPrice;
        private double priceMultiplier;
        private double tickOffset;
        private double PriceStep;
        private double inverseTickSize;
        private int decimalPlaces;
        private bool isBinaryTick = false;
        private string decimalsLabel;
        private string decimalSeparator;

        /// <summary>
        /// Public and started at the very end of the constructor, so its elapsed time counts from
        /// the moment the window finished initialising.
        /// </summary>
        public System.Diagnostics.Stopwatch clearLevelTimer = new Stopwatch();

        private int scrollOffset2;
        private int zoomLevel;
        private bool showGridLines = true;
        private bool showPriceColumn = true;

        private IJTPersistence persistence;
        private JTDepthAndSales depthAndSales;
        private IJTPlatformData platformData;
        /// <summary>
        /// Maps a display-scheme name to its settings object; LoadGridData fills it first and then
        /// looks up the current scheme and the default entry by key.
        /// </summary>
        private SerializableDictionary<string, JTGridData> gridDataByKey = null;
        private string currentSchemeName;
        /// <summary>
        /// The active settings object chosen by LoadGridData; InitializeGrid reads UpdateInterval,
        /// AutoCenter, TicksBeforeAutoCenter and AlwaysOnTop from it, so it must be assigned before
        /// those steps run.
        /// </summary>
        private JTGridData theAppearance;
        /// <summary>
        /// Static, so one value is shared by every open instance of this form rather than held per
        /// window.
        /// </summary>
        private static string activeSymbol;
        private static readonly object syncLock = new object();

        private int upTickCount = 0;
        private int downTickCount = 0;
        private int askEndRow = 0;
        private int bidStartRow = 0;
        private string selectedOrderId = "";
        private Keys lastKeyCode = Keys.None;
        private bool ignoringKeys = false;
        private string indicatorId = "";
        private bool isLoading;
        /// <summary>
        /// Static and overwritten by each constructor call, so all windows use the logger passed to
        /// the most recently created one.
        /// </summary>
        private static IJTDebugger debugLogger;
        private int hoverRow = 0;
        private int hoverColumn = 0;
        private int bidEndRow = 0;
        private int askStartRow = 0;
        private bool supportsAeroEffects = true;
        private int columnEdgeTolerance = 4;
        /// <summary>
        /// Looked up from the string table once per instance, when the field is initialised.
        /// </summary>
        private string layoutText = StringTable.Get(84322);
        private float lineSpacing;
        private int rowHeight;
        private StringFormat textFormat;

        // element rectangles
        private Rectangle gridBounds = new Rectangle(0, 0, 0, 0);
        private Rectangle headerRect;
        private Rectangle priceRect;
        private Rectangle volumeRect;
        private Rectangle chartRect;
        private Rectangle hitCellBounds;

        private int scrollOffset = 0;
        private Pen bidPen;
        private Pen askPen;
        private RangeHolder bidDisplay = new RangeHolder();
        private RangeHolder askDisplay = new RangeHolder();
        private bool isMouseDown = false;
        private bool isDragging = false;
        private bool isResizing = false;
        private bool isMovingOrder = false;
        private bool isDragMoving = false;
        private bool isColumnsDirty = false;
        private int dragStartRow;
        private Font BaseFont;
        private Font secondaryFont;
        private Font smallFont;
        private Font orderDataFont;
        private int ColumnCount = 0;
        /// <summary>
        /// Two-dimensional cell store for the grid; it stays null until the cell-building step in
        /// InitializeGrid succeeds.
        /// </summary>
        private JTCell[,] cells = null;
        private JTCell[] columnBuffer;
        private int minPriceIndex;
        private int maxPriceIndex;
        private int firstVisibleRow;
        private int lastVisibleRow = 0;
        private int hoveredCellIndex = -1;
        private double centerPrice = 0d;
        private int BottomEndRow = 0;
        private int rowOffset = 0;
        private int MiddleRow = 0;
        private int bidTotal = 0;
        private int bidHistoryPriceRow = 0;
        private int askTotal = 0;
        private int lastHighlightRow = -1;
        private double lastPrice = 0d;
        private int TopStartRow = 0;
        private int lastAskSize = 0;
        private int TopEndRow = 0;
        private int maxBidVolume = 0;
        private int selectedLevelIndex = -1;
        private int hoverLevelIndex = -1;
        private bool isAutoCentering = false;
        private bool isPositionVisible = false;

        private List<JTDepthRow> bidRows2 = new List<JTDepthRow>(50);
        private List<JTDepthRow> askRows2 = new List<JTDepthRow>(50);
        private List<JTDepthRow> bidRows = new List<JTDepthRow>();
        private List<JTDepthRow> askRows = new List<JTDepthRow>();

        /// <summary>
        /// These per-row arrays are each allocated with 7001 rows when the form is created, so
        /// their capacity is fixed for the life of the window.
        /// </summary>
        private int[,] RowValues = new int[7001, 4];
        private int[,] bidVolumes = new int[7001, 2];
        private int[,] askVolumes = new int[7001, 2];
        private int[,] orderCounts = new int[7001, 2];
        private int[,] tradeCounts = new int[7001, 2];
        private CellEditor volumeHistory = null;
        private JTCell alertCell = null;
        /// <summary>
        /// Public and the same 7001-by-2 shape as the other per-row arrays.
        /// </summary>
        public int[,] epiqVolume = new int[7001, 2];

        // colours
        private Color gridBackColor;
        private Color headerBackColor;
        private Color headerTextColor;
        private Color priceTextColor;
        private Color bidTextColor;
        private Color PositionTextColor;
        private Color PositionBackColor;
        private Color askBackColor;
        private Color bidVolumeColor;
        private Color askVolumeColor;
        private Color outOfRangeBackColor;
        private Color selectedTextColor;
        private Color hoverBackColor;
        private Color hoverTextColor;
        private Color lineColor;
        private Color borderColor;
        private Color positionBackColor;
        private Color positionTextColor;
        private Color profitColor;
        private Color lossColor;
        private Color neutralColor;
        private Color highlightColor;
        private Color shadowColor;
        private Color gridLineColor;
        private Color tickMarkColor;
        private Color axisColor;
        private Color tooltipBackColor;
        private Color tooltipTextColor;
        private Color strengthBarColor;
        private Color strengthTrackColor;
        private Color alertColor;
        private Color warningColor;
        private Color infoColor;
        private Color buyColor;
        private Color sellColor;
        private Color volumeBarColor;
        private Color volumeBarAltColor;
        private Color volumeBarBorderColor;
        private Color spreadColor;
        private Color cursorColor;
        private Color focusColor;
        private Color disabledColor;
        private Color separatorColor;
        private Color stopColor;
        private Color emptyBackColor;
        private Color clearedForeColor;
        private Color bidPositionColor;
        private Color buyForeColor;
        private Color askPositionColor;
        private Color cancelledColor;
        private Color highlightBackColor;
        private Color openColor;
        private Color closedColor;
        private Color highVolumeColor;
        private Color lowVolumeColor;
        private Color gridTextColor;
        private Color subtleTextColor;
        private Color markerColor;
        private Color outlineColor;
        private Color fillColor;
        private Color glowColor;
        private Color ribbonColor;
        private Color hatchColor;
        private Color dividerColor;
        private Color scrollColor;
        private Color thumbColor;
        private Color trackColor;
        private Color tickColor;
        private Color labelColor;
        private Color captionColor;
        private Color captionTextColor;
        private Color askCurrentBackColor;
        private Color askTotalBackColor;

        private double marketPrice;
        private double UpperPrice;
        private double LowerPrice;
        private double minPrice = 0d;
        private double dailyHigh;
        private double maxPrice = 0d;
        private int bidCutoffRow;
        private int askCutoffRow;
        private int visibleCount = 0;
        private int scrollStep = 0;
        private int maxRows = 0;
        private int maxColumns = 0;
        private long lastUpdateTicks = 0L;
        private long lastRepaintTicks = 0L;

        /// <summary>
        /// Two-level lookup: an exact double price maps to a dictionary of order items keyed by
        /// string, so several orders can share one price level.
        /// </summary>
        private SerializableDictionary<double, SerializableDictionary<string, JTOrderItem>> ordersByPrice = new SerializableDictionary<double, SerializableDictionary<string, JTOrderItem>>();
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(JTGrid));
        private OrderQuantityEditor displayOptions;
        private JTCell currentCell = null;
        private Pen GridPen2;
        public double currentPositionPrice = 0d;
        public bool currentPositionDirection = true;
        private double dragPrice;
        private bool hasMarketData = true;
        private bool isDomMode = true;
        private bool isChartVisible = true;
        private JTCell hoverCell = null;
        private bool isOrderPending = false;

        private IJTTradingInterface tradingService;
        private IJTDataInterface dataService;
        private IJTAccountInterface accountService;

        private long lastTradeTicks;
        private long lastBookTicks;
        private long lastQuoteTicks;
        private long lastTimerTicks;
        private long lastSnapshotTicks;
        private long lastBidSnapshotTicks;
        private long lastOrderUpdateTicks = 0L;
        private int refreshSeconds = 5;
        private bool isActivePosition = false;
        private int pendingUpdates = 0;
        private int maxVolume = 0;
        private int maxTotal = 0;
        private int cancelCount = 0;
        private int fillCount = 0;
        private int maxAskDepth = 0;
        private int modifyCount = 0;
        private int positionCount = 0;
        private double maxVolumePrice;
        private double averagePrice = 0d;
        /// <summary>
        /// Holds at most one order item per price, unlike ordersByPrice, which can hold several per
        /// price.
        /// </summary>
        private Dictionary<double, JTOrderItem> orderByPrice = new Dictionary<double, JTOrderItem>();
        private double pendingPositionPrice = 0d;
        private bool isMeterEnabled = true;
        private int meterStep = 0;
        private bool isUpdatingOrders = true;
        private bool isStarted = true;
        /// <summary>
        /// Twelve default widths, one per column position.
        /// </summary>
        private int[] defaultColumnWidths = new int[] { 10, 7, 6, 6, 5, 5, 5, 5, 5, 5, 6, 6 };

        public JTTradingInterface JTTradingInterface = null;
        public JTGrid.PaintBox JTGridPaintBox = null;

        // tool strip
        private IContainer components = null;
        private ToolStripSeparator separatorBeforeCopy;
        private ToolStripButton copyButton;
        private ToolStripSeparator separatorAfterCopy;
        private ToolStripButton printButton;
        private ToolStripSeparator separatorBeforeZoom;
        private ToolStripButton saveButton;
        private ToolStripSeparator separatorBeforeRefresh;
        private ToolStripButton refreshButton;
        private ToolStripButton centerButton;
        private ToolStripButton strengthMeterButton;
        private ToolStripSeparator separatorBeforeSettings;
        private ToolStripButton settingsButton;
        private ToolStripSeparator separatorAfterSettings;
        private ToolStripEx toolStrip;
        private ToolStripSeparator separatorBeforeModes;
        private ToolStripButton modeButton;
        private ToolStripButton armButton;
        private ToolStripSeparator separatorBeforeTrading;
        private ToolStripButton buyButton;
        private ToolStripButton sellButton;
        private ToolStripSeparator separatorBeforeOrders;
        private ToolStripButton cancelAllButton;
        private ToolStripSeparator separatorBeforeHelp;
        private ToolStripSeparator separatorBeforeLayout;
        private ToolStripButton layoutButton;
        private ToolStripButton resetButton;
        private ToolStripSeparator separatorAtEnd;
        #endregion

        #region Constructor

		/// <summary>
		/// Creates a new DOM window.
		/// </summary>
		public JTGrid(string title,
						double 					tS, 
						double 					oP, 
						bool 					trade, 
						bool 					dom, 
						IJTTradingInterface 		t, 
						JTDepthAndSales 		d, 
						IJTDataInterface 			dt,
						IJTAccountInterface 		a, 
						IJTPersistence 			p, 
						IJTPlatformData			pd, 
						string 					id,
						bool 					load,
						IJTDebugger 		de)
        {
            // The paint box is created before InitializeComponent runs and before any other setup.
            JTGridPaintBox = new JTGrid.PaintBox();
            isInitializing = true;
            InitializeComponent();
            toolStrip.Renderer = new JTCustomToolstripRenderer();

			// tS becomes the tick size and oP seeds every price bound, so the visible range starts
			// collapsed onto the opening price; ComputeTickSize later reads PriceStep and
			// referencePrice.
			PriceStep 			= tS;
			LowerPrice 			= oP;
			UpperPrice 			= oP;
			referencePrice 		= oP;
			lowPrice 			= oP;
			dailyHigh 			= oP;
			anchorPrice 		= oP;

			tradingService 		= t;
			depthAndSales		= d;
			dataService 		= dt;
			accountService		= a;
			persistence 		= p;
			platformData 	    = pd;
			indicatorId			= id;
			isLoading			= load;
			debugLogger			= de;

		    // The same title is kept both as the window caption and in a field.
		    this.Text = title;
            this.title = title;
            // Sets supportsAeroEffects before any drawing setup happens.
            DetectOldWindows();

            // init window
            hasMarketData       = trade;
            isDomMode           = dom;
			// The wheel is wired to the form itself, so scrolling anywhere over the window reaches
			// the grid handler.
			MouseWheel += OnGridMouseWheel;
			SetStyle(ControlStyles.ResizeRedraw,  true);
			// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes all drawing go
			// through the paint handler into an off-screen buffer, with no separate background
			// erase, which avoids flicker on fast updates.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			// Passing true makes InitializeGrid load the tick size and appearance as well;
			// isInitializing is still true for the whole call.
			InitializeGrid(true);

			clearLevelTimer.Start();
            // Cleared only after the grid and timer are set up, so code that checks this flag
            // treats everything before this point as startup.
            isInitializing = false;
		}
        #endregion


        #region Initialisation

        /// <summary>
        /// Runs the setup chain. With initData true it also computes the tick size, loads settings
        /// and unhides the DOM; with false it reuses the existing PriceStep and theAppearance.
        /// </summary>
        private void InitializeGrid(bool initData)
        {
			if (initData)
			{
				ComputeTickSize();
				LoadGridData();

				// Outside DOM mode, auto-centring is forced on and the tick threshold is capped at
				// 20; for example, a stored 35 becomes 20 and a stored 12 is left unchanged.
				if (!isDomMode) 
				{
					theAppearance.AutoCenter = true;
					if (theAppearance.TicksBeforeAutoCenter > 20) theAppearance.TicksBeforeAutoCenter = 20;
				}
			}

            try
			{
				// Passes the appearance's update interval to the depth-and-sales feed; a failure
				// is only logged and the rest of the setup continues.
				depthAndSales.ChangeCatchUpTimerInterval(theAppearance.UpdateInterval);
			}
			catch (Exception e1)
			{
				JTLogger.Log("**ChangeCatchUpTimerInterval**" + e1.ToString());
			}

			try
			{
				// Each setup step below has its own try/catch, so a failure in one step still lets
				// the following steps run against whatever state the earlier ones left behind.
				LoadColors();
			}
			catch (Exception e2)
			{
				JTLogger.Log("**initialiseFonts**" + e2.ToString());
			}

			try
			{
				ClampMarketDepthSettings();
			}
			catch (Exception e3)
			{
				JTLogger.Log("**initialiseColours**" + e3.ToString());
			}

			try
			{
				InitializeColumns();
			}
			catch (Exception e4)
			{
				JTLogger.Log("**initialiseColors**" + e4.ToString());
			}

			try
			{
				MeasureColumns();
			}
			catch (Exception e7)
			{
				JTLogger.Log(StringTable.Get(84632) + e7.ToString());
			}

			try
			{
				// Builds the cell store; if this throws, cells keeps its previous value (null on
				// first use).
				BuildCells(2);
			}
			catch (Exception e5)
			{
				JTLogger.Log("**prepareCells**" + e5.ToString());
			}

			try
			{
				theatTestInit();
			}
			catch (Exception e6)
			{
				JTLogger.Log("**theatTestInit**" + e6.ToString());
			}

			// This call has no try/catch, so an exception here propagates out of InitializeGrid
			// and, on first use, out of the constructor.
			checkPriceRange(false);
            
            if (initData)
			{
				unhideDom();
			}
            
            // Only ever sets TopMost; when AlwaysOnTop is false, the current TopMost value is left
            // as it is.
            if (theAppearance.AlwaysOnTop) TopMost = true;

            // The tool strip is sized to two grid rows, using rowHeight as it stands after the
            // steps above; the field starts at 0, so if nothing above sets it, the strip gets zero
            // height.
            Size thissize = toolStrip.Size;
            thissize.Height = rowHeight * 2;
            toolStrip.Size = thissize;

            try
            {
                // Its own try/catch keeps a centring failure from skipping the final refresh.
                AutoCenterFirstTime();
            }
            catch(Exception e)
            {
                JTLogger.Log("**autoCenterFirstTimeX**" + e.ToString());
            }
            // Requests a final repaint once all state is in place.
            RefreshOnUiThread();
        }

        private void DetectOldWindows()
        {
            // An OS major version below 6 means a release before Windows Vista, so the flag is
            // turned off there.
            if (System.Environment.OSVersion.Version.Major < 6)
            {
                supportsAeroEffects = false;
            }
        }

        private void ComputeTickSize()
        {
            try
            {
                // Double division does not throw here, so the catch below covers the rest of the
                // block.
                inverseTickSize = 1 / PriceStep;
                // All four steps are binary fractions (1/64, 1/128, 5/8, 1/32), so exact equality
                // with these literals is reliable for doubles.
                if (PriceStep == 0.015625 || PriceStep == 0.0078125 || PriceStep == 0.625 || PriceStep == 0.03125) isBinaryTick = true;
                // Taken from the current culture to match Convert.ToString and ToString, which
                // CountDecimals and UpdateDecimalFormat search for this separator.
                decimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                UpdateDecimalFormat();
            }
            catch (Exception e)
            {
                JTLogger.Log("**InitialiseWindowsFormsApplicationDefaults**setTickSize**" + PriceStep.ToString() + "**" + e.ToString());
                // On any exception the step falls back to 1.
                PriceStep = 1;
            }
        }

        /// <summary>
        /// Counts the characters after the last decimal separator. For 0.25: the text "0.25" has
        /// length 4, the separator is at index 1, 1 + 1 = 2, so the result is 4 − 2 = 2. With no
        /// separator the index is −1, so the result is the whole string length.
        /// </summary>
        private int CountDecimals(double val)
        {
            decimal d = Convert.ToDecimal(val);
            string valString = Convert.ToString(d);
            int length = valString.Length;
            int currentLength = valString.LastIndexOf(decimalSeparator) + 1;
            int numInt = length - currentLength;
            return numInt;
        }

        // work out what floating point precision to use for prices
        private void UpdateDecimalFormat()
        {
            // Sets decimalPlaces and decimalsLabel from PriceStep and referencePrice; errors are
            // logged and leave both fields unchanged.
            try
            {
                // A whole-number step needs no decimals: the label becomes "0", and decimalPlaces
                // and referencePrice are left untouched.
                if (PriceStep == Math.Round(PriceStep))
                {
                    decimalsLabel = "0";
                    return;
                }
                // Rounds the reference price to the step's precision; for example, with step 0.25
                // (2 decimals), 1234.5678 becomes 1234.57.
                referencePrice = Math.Round(referencePrice, CountDecimals(PriceStep));

                string txtCurrent = referencePrice.ToString();
                int length = txtCurrent.Length;
                // ToString drops trailing zeros, so the price one step up is also checked and the
                // longer text is used. With price 1234.5 and step 0.25, "1234.5" (length 6) loses
                // to "1234.75" (length 7). The separator then sits at index 4, so decimalPlaces =
                // 7 − 5 = 2.
                double addInc = referencePrice + PriceStep;
                string newstr = addInc.ToString();
                int newstrl = newstr.Length;
                if (length < newstrl)
                {
                    txtCurrent = addInc.ToString();
                    length = txtCurrent.Length;
                }
                int currentLength = txtCurrent.ToString().LastIndexOf(decimalSeparator) + 1;
                decimalPlaces = length - currentLength;
                decimalsLabel = StringTable.Get(85012) + decimalPlaces.ToString() + StringTable.Get(58642);
            }
            catch (Exception e)
            {
                JTLogger.Log("**setPriceFormat**" + e.ToString());
            }
        }

        private void LoadGridData()
        {
            // gridDataByKey must be filled here, before any of the lookups below.
            LoadGridData2();
            currentSchemeName = persistence.DisplaySchemeV5;

            // An empty or unknown scheme name is replaced by the default key, and that key is also
            // written back to persistence so the next load starts from a valid name.
            if (currentSchemeName != "")
            {
                if (!gridDataByKey.ContainsKey(currentSchemeName))
                {
                    currentSchemeName = persistence.DisplaySchemeV5 = StringTable.Get(56740);
                }
            }
            else
            {
                currentSchemeName = persistence.DisplaySchemeV5 = StringTable.Get(56740);
            }

            // While loading, the default entry is used. If that lookup throws, the whole
            // dictionary is replaced and rebuilt by EnsureDefaultLayouts, and theAppearance is not
            // assigned in this block.
            if (isLoading)
            {
                try
                {
                    theAppearance = gridDataByKey[StringTable.Get(56740)];
                }
                catch (Exception e1)
                {
                    JTLogger.Log(StringTable.Get(85092) + e1.ToString());
                    gridDataByKey = new SerializableDictionary<string, JTGridData>();
                    EnsureDefaultLayouts();
                }
            }

            // With no stored indicator data, the current scheme's entry is used. This indexer is
            // not guarded, so a missing key throws out of LoadGridData.
            if (!platformData.DoesIndicatorHaveStoredData())
            {
                theAppearance = gridDataByKey[currentSchemeName];
            }
            else if (indicatorId == StringTable.Get(57006) || indicatorId == StringTable.Get(56768) || indicatorId == StringTable.Get(85218))
            {
                if (!isLoading)
                {
                    try
                    {
                        theAppearance = persistence.CurrentAppearance;
                    }
                    catch (Exception e2)
                    {
                        JTLogger.Log(StringTable.Get(85244) + e2.ToString());
                        theAppearance = gridDataByKey[currentSchemeName];
                    }
                }
                else
                {
                    theAppearance = gridDataByKey[StringTable.Get(56740)];
                }
                // If stored data exists but the id matches none of these branches, theAppearance
                // keeps whatever the loading block above gave it.
                EnsureShortcutKeys(theAppearance);
            }
            else if (indicatorId == StringTable.Get(85334))
            {
                try
                {
                    theAppearance = persistence.ConstructDataObject();
                    EnsureShortcutKeys(theAppearance);
                    // A null meter position marks an object without strength-meter settings. All
                    // four coordinates become −1, the meter is turned off with orientation true,
                    // and the position and reset flags are cleared.
                    if (theAppearance.StrengthMeterWindowPosition == null)
                    {
                        theAppearance.StrengthMeterWindowPosition = new int[4];
                        theAppearance.StrengthMeterWindowPosition[0] = -1;
                        theAppearance.StrengthMeterWindowPosition[1] = -1;
                        theAppearance.StrengthMeterWindowPosition[2] = -1;
                        theAppearance.StrengthMeterWindowPosition[3] = -1;
                        theAppearance.StrengthMeterState = false;
                        theAppearance.StrengthMeterOrientation = true;
                        theAppearance.ActivePositionOn = false;
                        theAppearance.ResetMeterNewSession = false;
                        theAppearance.ResetNewPosition = false;
                        theAppearance.ResetClearPosition = false;
                    }
                }
                catch (Exception e3)
                {
                    // Any failure in this branch discards the scheme dictionary, rebuilds the
                    // default layouts and falls back to the default entry.
                    JTLogger.Log(StringTable.Get(85344) + e3.ToString());
                    gridDataByKey = new SerializableDictionary<string, JTGridData>();
                    EnsureDefaultLayouts();
                    theAppearance = gridDataByKey[StringTable.Get(56740)];
                }
            }

            try
            {
                // The chosen appearance is written back as the current one; a failure here is only
                // logged and theAppearance is still used.
                persistence.CurrentAppearance = theAppearance;
            }
            catch (Exception e4)
            {
                JTLogger.Log(StringTable.Get(85434) + e4.ToString());
            }
        }
        #endregion
    }
}
