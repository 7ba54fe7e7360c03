/*
 * A Windows Forms dialog whose fields hold its settings state, references to a grid, a trading
 * interface and a depth-and-sales object, and many controls: tab pages, panels, labels, buttons,
 * check boxes, spinners, track bars, radio groups, a list view, and font and color dialogs. The
 * constructor works in three steps. It first gives its state fields known starting values, then
 * calls apAGMQR8D1, then stores the three references passed by the caller. Because of this order,
 * apAGMQR8D1 runs while grid, tradingInterface and depthAndSales are still null.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    public partial class JTDSParameters : Form
    {
        /// <summary>
        /// Holds the constructor's g argument, assigned only after apAGMQR8D1 returns. The
        /// constructor does not check g, so passing null leaves this field null.
        /// </summary>
        private JTGrid grid;
        /// <summary>
        /// Holds the constructor's t argument, stored as the last step of construction. Until then
        /// it is null, as it is while apAGMQR8D1 runs.
        /// </summary>
        private JTTradingInterface tradingInterface;
        /// <summary>
        /// The constructor sets this to false. Nothing else shown here changes it.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Starts as an empty string instead of null, so reading its Length or concatenating it
        /// does not throw before it is first given another value.
        /// </summary>
        private string windowTitle;
        /// <summary>
        /// Like windowTitle, it starts empty rather than null.
        /// </summary>
        private string displayName;
        /// <summary>
        /// Starts as an empty string, the same way as windowTitle and displayName.
        /// </summary>
        private string footerText;
        /// <summary>
        /// Starts at Keys.None, the Keys value zero, which means no key rather than any real key
        /// code.
        /// </summary>
        private Keys lastKey;
        /// <summary>
        /// The constructor clears this to false before apAGMQR8D1 runs.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Unlike grid and tradingInterface, the constructor never sets this to null first. It
        /// keeps the runtime default of null until it receives d, after apAGMQR8D1 returns.
        /// </summary>
        private JTDepthAndSales depthAndSales;
        /// <summary>
        /// The constructor sets this to null before calling apAGMQR8D1. An IContainer disposes
        /// every component added to it when it is disposed itself.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// A FontDialog's ShowDialog returns DialogResult.OK only when the user confirms a choice.
        /// Its Font property then holds that choice.
        /// </summary>
        private FontDialog fontDialog;
        private TabPage generalTab;
        private Panel generalPanel;
        private ComboBox fontComboBox;
        private Button fontButton;
        private Label fontLabel;
        private Label sizeLabel;
        private Label styleLabel;
        private TabPage colorsTab;
        private Panel colorsPanel;
        private Label bidColorLabel;
        private Label askColorLabel;
        private CheckBox showVolumeCheck;
        private Label volumeLabel;
        private Panel columnsPanel;
        private CheckBox column7CheckBox;
        private CheckBox column9CheckBox;
        private CheckBox column10CheckBox;
        private CheckBox column1CheckBox;
        private CheckBox column4CheckBox;
        private CheckBox column3CheckBox;
        private CheckBox column0CheckBox;
        private Panel gridPanel;
        private Label rowsLabel;
        private Label columnsLabel;
        private Panel alertsPanel;
        private Label alertsLabel;
        private CheckBox alertSoundCheck;
        private CheckBox alertPopupCheck;
        private CheckBox alertEmailCheck;
        /// <summary>
        /// A TabControl shows one page of its TabPages collection at a time. SelectedIndex gives
        /// the visible page's position, or -1 when the collection is empty.
        /// </summary>
        private TabControl mainTabs;
        /// <summary>
        /// A NumericUpDown keeps a decimal Value between Minimum and Maximum. Setting Value in code
        /// outside that range throws ArgumentOutOfRangeException instead of clamping it. This holds
        /// for every spinner field in this class.
        /// </summary>
        private NumericUpDown rowsUpDown;
        private NumericUpDown columnsUpDown;
        private NumericUpDown fontSizeUpDown;
        private NumericUpDown spacingUpDown;
        private NumericUpDown marginUpDown;
        private NumericUpDown thresholdUpDown;
        private Button applyButton;
        private Button cancelButton;
        /// <summary>
        /// A ColorDialog returns the confirmed choice through its Color property after ShowDialog
        /// returns DialogResult.OK.
        /// </summary>
        private ColorDialog colorDialog;
        private CheckBox column11CheckBox;
        private Label colorLabel;
        private ComboBox colorComboBox;
        private Label styleComboLabel;
        private NumericUpDown opacityUpDown;
        private CheckBox boldCheck;
        private CheckBox italicCheck;
        private TabPage soundsTab;
        private Button soundBrowseButton;
        private Button soundTestButton;
        private Label soundLabel;
        private NumericUpDown volumeUpDown;
        private Label delayLabel;
        private NumericUpDown delayUpDown;
        private Button removeButton;
        /// <summary>
        /// ListView column headers such as keyColumn and fileColumn appear only when View is
        /// Details. Each item's first column is its Text, and later columns come from its SubItems.
        /// </summary>
        private ListView shortcutList;
        private ColumnHeader keyColumn;
        private ColumnHeader fileColumn;
        private TabControl subTabs;
        private TabPage exportTab;
        private Label exportPathLabel;
        private Button exportBrowseButton;
        private Label exportFormatLabel;
        private Label exportNameLabel;
        private Button exportRunButton;
        private Label exportSizeLabel;
        private Label exportDelayLabel;
        private Label exportFilterLabel;
        private Button exportClearButton;
        private Label exportStatusLabel;
        private Button exportOpenButton;
        private Label exportTypeLabel;
        private TabPage scaleTab;
        private Label scaleLabel;
        /// <summary>
        /// A TrackBar holds an integer Value between Minimum and Maximum, with a default range of 0
        /// to 10. Assigning a value outside the range throws ArgumentOutOfRangeException.
        /// </summary>
        private TrackBar scaleTrackBar;
        private Button scaleResetButton;
        private Label scaleMinLabel;
        private Label scaleMaxLabel;
        private Button scaleApplyButton;
        private Label zoomLabel;
        private Label gridLineLabel;
        private Button gridLineButton;
        private Label timeLabel;
        private Label timeFormatLabel;
        private Button timeResetButton;
        private Label timeStatusLabel;
        private TabPage hotkeyTab;
        private Label hotkeyLabel;
        private Button hotkeyAssignButton;
        private Label hotkeyActionLabel;
        private Label hotkeyKeyLabel;
        private Button hotkeyClearButton;
        private Label hotkeyConflictLabel;
        private Label hotkeyScopeLabel;
        private Button hotkeyRestoreButton;
        private Label hotkeyListLabel;
        private Label hotkeyDescriptionLabel;
        private Button hotkeyImportButton;
        private Label hotkeyExportLabel;
        private Label hotkeyStatusLabel;
        private Button hotkeyExportButton;
        private Label hotkeyPrefixLabel;
        private Label hotkeyModifierLabel;
        private Button hotkeyBrowseButton;
        private Label hotkeyNoteLabel;
        private TabPage layoutTab;
        private Label layoutNameLabel;
        private Button layoutSaveButton;
        private Label layoutWidthLabel;
        private Label layoutHeightLabel;
        private Button layoutLoadButton;
        private Label layoutPositionLabel;
        private Label layoutDockLabel;
        private Button layoutDeleteButton;
        private Label layoutListLabel;
        private TabPage miscTab;
        private Label miscLabel;
        private Button miscButton;
        private Label miscInfoLabel;
        private Label miscNoteLabel;
        private Button miscResetButton;
        private Label miscTitleLabel;
        private Label miscValueLabel;
        private Button miscOpenButton;
        private Label miscStateLabel;
        private TabPage pricesTab;
        private Label pricesLabel;
        private Button pricesButton;
        private Label pricesDecimalsLabel;
        private Label pricesTickLabel;
        private Button pricesResetButton;
        private Label pricesFormatLabel;
        private Label pricesPrecisionLabel;
        private Button pricesApplyButton;
        private Label pricesColorLabel;
        private Label pricesSizeLabel;
        private Button pricesCopyButton;
        private Label pricesStatusLabel;
        private TabPage volumeTab;
        private Label volumeFormatLabel;
        private Button volumeButton;
        private Label volumeSideLabel;
        private Label volumeUnitLabel;
        private Button volumeResetButton;
        private Label volumeMinLabel;
        private Label volumeMaxLabel;
        private Button volumeApplyButton;
        private Label volumeColorLabel;
        private Label volumeSizeLabel;
        private Label volumeStatusLabel;
        private Button volumeCopyButton;
        private TabPage tradesTab;
        private Label tradesLabel;
        private Button tradesButton;
        private Label tradesCountLabel;
        private Label tradesSideLabel;
        private Button tradesResetButton;
        private Label tradesSizeLabel;
        private Label tradesPriceLabel;
        private Button tradesApplyButton;
        private Label tradesColorLabel;
        private Label tradesTimeLabel;
        private Label tradesStatusLabel;
        private Button tradesCopyButton;
        private TabPage bookTab;
        private Label bookLabel;
        private Button bookButton;
        private Label bookDepthLabel;
        private Label bookSideLabel;
        private Button bookResetButton;
        private Label bookSizeLabel;
        private Label bookPriceLabel;
        private Button bookApplyButton;
        private Label bookColorLabel;
        private Label bookTimeLabel;
        private Button bookCopyButton;
        private Label bookStatusLabel;
        private TabPage footprintTab;
        private Label footprintLabel;
        private Button footprintButton;
        private Label footprintDepthLabel;
        private Label footprintSideLabel;
        private Button footprintResetButton;
        private Label footprintSizeLabel;
        private Label footprintPriceLabel;
        private Button footprintApplyButton;
        private Label footprintColorLabel;
        private TabPage deltaTab;
        private Label deltaLabel;
        private Button deltaButton;
        private Label deltaCountLabel;
        private Label deltaSideLabel;
        private Button deltaResetButton;
        private Label deltaSizeLabel;
        private Label deltaPriceLabel;
        private Button deltaApplyButton;
        private Label deltaColorLabel;
        private TabPage clusterTab;
        private Label clusterLabel;
        private Button clusterButton;
        private Label clusterCountLabel;
        private CheckBox clusterEnabledCheck;
        /// <summary>
        /// Radio buttons with AutoCheck in the same container are mutually exclusive. Checking
        /// clusterColumnRadio inside this group unchecks clusterRowRadio, so at most one of them is
        /// checked at a time.
        /// </summary>
        private GroupBox clusterModeGroup;
        private RadioButton clusterRowRadio;
        private RadioButton clusterColumnRadio;
        private Label clusterSizeLabel;
        private Label clusterPriceLabel;
        private Button clusterResetButton;
        private Label clusterSideLabel;
        private Button clusterApplyButton;
        private Button clusterCopyButton;
        private Label clusterTimeLabel;
        private Label clusterStatusLabel;
        private Label clusterColorLabel;
        private TabPage imbalanceTab;
        private Label imbalanceLabel;
        private Button imbalanceButton;
        private Label imbalanceRatioLabel;
        private Label imbalanceSideLabel;
        private Button imbalanceResetButton;
        private Label imbalanceSizeLabel;
        private Label imbalancePriceLabel;
        private Button imbalanceApplyButton;
        private Label imbalanceColorLabel;
        private Label imbalanceTimeLabel;
        private Button imbalanceCopyButton;
        private Label imbalanceStatusLabel;
        private Label imbalanceDepthLabel;
        private Button imbalanceTestButton;
        private Label imbalanceThresholdLabel;
        private Label imbalanceNoteLabel;
        private Button imbalanceSaveButton;
        private Label imbalanceMarkerLabel;
        private TabPage alarmTab;
        private Label alarmLabel;
        private Button alarmButton;
        private Label alarmSoundLabel;
        private Label alarmRepeatLabel;
        private Button alarmResetButton;
        private Label alarmPriceLabel;
        private Label alarmSideLabel;
        private Button alarmApplyButton;
        private Label alarmColorLabel;
        private Label alarmTimeLabel;
        private Button alarmCopyButton;
        private Label alarmStatusLabel;
        private Label alarmDepthLabel;
        private Button alarmTestButton;
        private Label alarmThresholdLabel;
        private Label alarmNoteLabel;
        private Button alarmSaveButton;
        private Label alarmMarkerLabel;
        private Label alarmCountLabel;
        private Button alarmRemoveButton;
        private Label alarmListLabel;
        private Label alarmEnabledLabel;
        private Button alarmEnableButton;
        private Label alarmVolumeLabel;
        /// <summary>
        /// Each TrackBar here has its own Minimum, Maximum and Value. Changing one does not affect
        /// alarmSpeedTrackBar or alarmDelayTrackBar.
        /// </summary>
        private TrackBar alarmVolumeTrackBar;
        private TrackBar alarmSpeedTrackBar;
        private Button alarmStopButton;
        private Label alarmSpeedLabel;
        private Label alarmLimitLabel;
        private Label alarmOffsetLabel;
        private Button alarmPlayButton;
        private Label alarmRangeLabel;
        private Label alarmDirectionLabel;
        private Button alarmHelpButton;
        private Label alarmHintLabel;
        private CheckBox alarmRepeatCheck;
        private TrackBar alarmDelayTrackBar;
        private TabPage filterTab;
        private CheckBox filterEnabledCheck;
        private Label filterLabel;
        private NumericUpDown filterMinUpDown;
        private CheckBox filterInvertCheck;
        private Label filterMaxLabel;
        private NumericUpDown filterMaxUpDown;
        private CheckBox filterBuyCheck;
        private CheckBox filterSellCheck;
        private CheckBox filterNeutralCheck;
        private TabPage displayTab;
        private CheckBox displayGridCheck;
        private CheckBox displayBorderCheck;
        private CheckBox displayLabelsCheck;
        private CheckBox displayShadowCheck;
        private NumericUpDown displayOpacityUpDown;
        private Label displayOpacityLabel;
        private Label displayWidthLabel;
        private NumericUpDown displayWidthUpDown;
        private Label displayHeightLabel;
        private CheckBox displayAntialiasCheck;
        private CheckBox displayAnimateCheck;
        private CheckBox displayBoldCheck;
        private CheckBox displayFlashCheck;
        private CheckBox displayCompactCheck;
        private CheckBox displayHeaderCheck;
        private CheckBox displayFooterCheck;
        private CheckBox displayScrollCheck;
        private NumericUpDown displayRowsUpDown;
        private CheckBox displayTooltipCheck;
        private Label displayNoteLabel;
        private NumericUpDown displayMarginUpDown;
        private Label displayMarginLabel;
        /// <summary>
        /// Like clusterModeGroup, this group makes displayLeftRadio and displayRightRadio exclusive
        /// when AutoCheck is on. At most one of them is checked.
        /// </summary>
        private GroupBox displayAlignGroup;
        private RadioButton displayLeftRadio;
        private RadioButton displayRightRadio;
        private Panel leftPanel;
        private Panel rightPanel;
        private Panel topPanel;
        private Panel bottomPanel;
        private Panel centerPanel;
        private Label centerLabel;
        private Button centerButton;
        private Label centerSizeLabel;
        private Label centerPositionLabel;
        private Button centerResetButton;
        private Label centerNoteLabel;
        private CheckBox centerAutoCheck;
        private CheckBox centerLockCheck;
        private CheckBox centerVisibleCheck;
        private Label centerStatusLabel;
        private Button centerApplyButton;
        private Label centerTitleLabel;
        private Panel footerPanel;
        private Label footerHeightLabel;
        private NumericUpDown footerHeightUpDown;
        private CheckBox footerVisibleCheck;
        private CheckBox footerShowTimeCheck;
        private CheckBox displayOrdersVerticalCheckBox;
        private CheckBox footerShowCountCheck;
        private CheckBox footerBoldCheck;
        private Label bidTotalColorLabel;
        private Button bidTotalColorButton;
        private Label footerStatusLabel;
        private CheckBox footerAutoCheck;
        private Label bidCurrentColorLabel;
        private Button bidCurrentColorButton;
        private Label footerColorLabel;
        private Label askCurrentColorLabel;
        private Button askCurrentColorButton;
        private Label footerPositionLabel;
        private Label askTotalColorLabel;
        private Button askTotalColorButton;
        private Label footerCountLabel;
        private CheckBox footerPrintCheck;
        private CheckBox footerDrawCheck;
        private CheckBox footerGridCheck;
        private CheckBox footerFlatCheck;
        private CheckBox footerEnabledCheck;
        private CheckBox footerLockedCheck;
        /// <summary>
        /// Keeps the JIT from inlining this constructor into its callers, so it always runs as its
        /// own call and appears as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTDSParameters(JTGrid g, string title, JTTradingInterface t, JTDepthAndSales d)
        {
            // Clearing the references and settings first means apAGMQR8D1 always finds these
            // fields at fixed values: null, false, empty or Keys.None. These fixed values do not
            // depend on anything set earlier in construction.
            grid = null;
            tradingInterface = null;
            isLoading = false;
            windowTitle = "";
            displayName = "";
            footerText = "";
            lastKey = Keys.None;
            isDirty = false;
            // Set to null before apAGMQR8D1 runs, so whatever that call finds in components comes
            // from the call itself, not from earlier construction.
            components = null;
            // Runs before the three arguments are stored. For example, anything reached from
            // inside this call that reads grid, tradingInterface or depthAndSales sees null, not
            // g, t or d.
            apAGMQR8D1();
            // Only from here on does grid refer to the caller's object. Code that must see the
            // grid cannot be placed before this line.
            grid = g;
            // Stores d as it is, with no null check. A null argument leaves depthAndSales null
            // after construction.
            depthAndSales = d;
            // This is the final step. Once the constructor returns, all three references hold the
            // caller's arguments.
            tradingInterface = t;
        }
    }
}
