using System;
using Midi;
using System.ComponentModel;
using System.Reflection;
using System.Management;
using System.Linq;
using static DorvoLor.Lib.SettingsHandler;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using Keys = System.Windows.Forms.Keys;

namespace DorvoLor.Lib
{
  public partial class MainForm : Form
  {
    private static readonly SimpleLogger logger = new SimpleLogger();
    /// <summary>
    /// Guards licenseCache, which is static and so shared by every form instance. Reads and writes
    /// of the cache should take this lock in the matching read or write mode.
    /// </summary>
    private static readonly System.Threading.ReaderWriterLockSlim cacheLock = new System.Threading.ReaderWriterLockSlim();
    private static Dictionary<string, string> licenseCache = new Dictionary<string, string>();
    private static readonly object hotkeyLock = new object();
    private static readonly object soundLock = new object();

    #region Private fields

    private Dictionary<int, GlobalHotkey> HotkeyMap = new Dictionary<int, GlobalHotkey>();
    private List<HotkeySerializable> hotkeySettings = new List<HotkeySerializable>();

    private PriceWindow settingsStore = new PriceWindow();
    private AbortableBackgroundWorker abortableWorker;
    private int acknowledgeMs = 300, aggregateVolumeLimit = 50, ProgramVolume = 50;
    private bool accumulateVolume;
    private long accumulatedVolume;
    private string alertSoundFile = @"DefaultAlert";
    private int ProgramNumber;
    private bool alertSoundsOn = true;
    private bool alwaysOnTopFlag;
    private int LowCount = 2, autoCenterLimit = 50;
    private bool autoCenterActive;
    private List<ColumnOrderItem> columnOrder = new List<ColumnOrderItem>();

    #region Use these lists for objects accessed on different threads

    private List<AnimationCell> animationCells = new List<AnimationCell>();
    private readonly List<int> PendingEvents = new List<int>();

    private readonly Queue<TimeAndSales> timeAndSalesQueue = new Queue<TimeAndSales>();
    private readonly List<AlertItem> alertRows = new List<AlertItem>();
    /// <summary>
    /// Captured once from the shared sound output singleton when the form is built. Every instance
    /// therefore sends notes to the same MIDI device.
    /// </summary>
    private readonly OutputDevice midiOutput = SoundOutputDevice.Instance.MidiOutputDevice;
    private readonly object QueueLock = new object();
    private readonly BindingList<PriceData> priceRows = new BindingList<PriceData>();
    private readonly List<TimeAndSales> recentTrades = new List<TimeAndSales>();
    private readonly List<string> logLines = new List<string>();

    /// <summary>
    /// Marked volatile so that reads on the UI thread see increments made on worker threads without
    /// caching. Volatile does not make read-modify-write atomic, so increments still need
    /// Interlocked or a lock.
    /// </summary>
    private volatile int pendingUpdates;
    private bool agressTraded;

    #endregion

    private int LastTuneType;
    private bool bidAskPitchActive;
    private int LastTuneTime;
    private int PanMode = 1;
    private bool IsScrollPending;
    private Clock NoteClock;
    private Clock TuneClock;
    private bool IsSoundEnabled;
    private EqualizerMode equalizerMode;
    private string expiryText = string.Empty;
    private bool symbolChanged = true;
    private bool globalMuted;
    private CheckBox autoCenterCheckBox;
    private Interval PitchInterval;
    private bool suppressRowEvents;
    private double lastBid;
    private long lastTradeTicks;
    private int LastEvent;
    private int CurrentPriceRow;
    /// <summary>
    /// Ticks are 100 ns units, so dividing by 100000 gives 10 ms steps, not milliseconds. For
    /// example, 1 second is 10,000,000 ticks, which becomes 100 here. Any comparison against this
    /// value must use the same divisor.
    /// </summary>
    private long lastTickMillis = DateTime.Now.Ticks / 100000L;
    private double averagePrice, highPrice, basePrice;
    private string leftSpeakerName = @"Left Speaker";
    private bool leftSpeakerFlag;
    private bool isLicensedPro;
    private int maxMidiValue = 127;
    private int BaseNote;
    private int NoteVelocity = 127, maxVolumeLevel = 1000;
    private long maxVolumeProfile;
    private int midLevel = 70, midLowerBound = 500;
    private int SecondNote;
    private int lowLevel = 40, minVolumeLevel;
    private bool monoFlag;
    private bool IsTuneEnabled;
    private bool dualChannelRouting;
    /// <summary>
    /// A cast of -1 marks the channel as not yet chosen, since valid MIDI channels are 0 to 15.
    /// Code that sends on this channel has to check for the -1 first.
    /// </summary>
    private Channel leftChannel = (Channel)(-1);
    /// <summary>
    /// Same unset marker as leftChannel. It stays -1 until a real channel is picked.
    /// </summary>
    private Channel rightChannel = (Channel)(-1);
    private int TuneNoteDuration = 10;
    private Pitch BasePitch;

    private UserOptions userOptions = new UserOptions();
    private int cooldownSeconds = 10;
    private string rightSpeakerName = @"Right Speaker";
    private string settingsNameText = string.Empty;
    private bool IsPaused;
    private string soundIntervalText = @"5 mins";
    private bool panFollowsVolume = true;
    private string symbolText = string.Empty;
    private long lastPitchTicks;
    private int decimalSeparatorMode;
    private int decimalPlaces;
    private double inverseTickSize = 1d;
    private double tickSize;
    private int timeWindowSeconds = 30;
    private long lastQuoteTicks;
    private int alertLimit;
    private int alertCount;
    private string bidSoundFile = @"Default";
    private string askSoundFile = @"Default";
    private int PostInstrument;
    private int FallbackInstrument;
    private bool secondaryEnabled = true;
    private bool timeBasedVolume = true;
    private Timer alertTimer;
    private EventHandler<SettingsChangedEventArgs> settingsChangedHandler;
    private double bidLevel, askLevel, previousDelta, lastSpread, midPrice, volumeRatio;
    private int lastMode;
    private int lastVolumeLevel = 127;
    private bool initDone;
    private bool volumeAtPriceFlag, volumeInTimeFlag, smartVolumeFlag;
    private int retryCounter;

    public List<double> AlertsList = new List<double>();

    #endregion

    #region Controls

    private IContainer components;
    private ToolStripContainer toolStripHost;
    private StatusStrip statusBar;
    private ToolStripStatusLabel statusLabel;
    private ToolStrip mainToolStrip;
    private ToolStripButton muteToolButton;
    private ToolStripSeparator toolSeparatorOne;
    private ToolStripDropDownButton optionsDropDown;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem helpMenuItem;
    private ToolStripSeparator toolSeparatorTwo;
    private ToolStripButton clearButton;
    private ToolStripSeparator toolSeparatorThree;
    private DataGridViewProgressColumn volumeProgressColumn;
    private ToolStripStatusLabel tickLabel;
    private System.Windows.Forms.Timer refreshTimer;
    private DataGridViewProgressColumn priceProgressColumn;
    private DataGridView priceGrid;
    private Button muteButton;
    private TrackBar volumeTrackBar;
    private Label volumeLabel;
    private ComboBox leftSpeakerBox;
    private ComboBox rightSpeakerBox;
    private ComboBox soundIntervalBox;
    private Label intervalLabel;
    private Label speakerLabel;
    private RadioButton monoRadio;
    private RadioButton stereoRadio;
    private CheckBox alwaysOnTopCheck;
    private CheckBox enableChannelsCheckBox;
    private GroupBox speakerGroup;
    private GroupBox alertGroup;
    private TabControl settingsTabs;
    private TabPage generalTab;
    private TabPage advancedTab;
    private NumericUpDown ackDurationInput;
    private Label ackDurationLabel;
    private GroupBox licenseGroup;
    private Label licenseKeyLabel;
    private Label licenseNameLabel;
    private Label licenseExpiryLabel;
    private TextBox bidBox;
    private TextBox askBox;
    private TextBox licenseExpiryBox;
    private ToolStripMenuItem viewMenuItem;
    private ToolStripMenuItem settingsMenuItem;
    private DataGridViewProgressColumn bidProgressColumn;
    private DataGridViewProgressColumn askProgressColumn;
    private DataGridViewProgressColumn tradeProgressColumn;
    private ToolStripMenuItem TuneMenuItem;
    private Label thresholdLabel;
    private NumericUpDown autoCenterInput;
    private CheckBox thresholdEnabledCheck;
    private NumericUpDown durationInput;
    private TrackBar midTrackBar;
    private TrackBar maxTrackBar;
    private Label midLabel;
    private Label maxLabel;
    private NumericUpDown soundVolumeInput;
    private ComboBox leftInstrumentCombo;
    private ComboBox leftSpeakerCombo;
    private ComboBox rightInstrumentCombo;
    private Label bidLabel;
    private Label askLabel;
    private Label tradeLabel;
    private TextBox aggregateVolumeTextBox;
    private CheckBox bidAskPitchCheckBox;
    private GroupBox tradeGroup;
    private CheckBox tradeSoundCheck;
    private BindingSource priceBindingSource;
    private BindingSource tradeBindingSource;
    private BindingSource settingsBindingSource;
    private GroupBox hotkeyGroup;
    private ComboBox settingsComboBox;
    private Button loadSettingsButton;
    private Button removeHotkeyButton;
    private Button removeSettingsButton;
    private BackgroundWorker backgroundWorker;
    private ToolStripDropDownButton helpDropDown;
    private ToolStripMenuItem aboutMenuItem;
    private ToolStripMenuItem updateMenuItem;
    private Label volumeModeLabel;
    private ComboBox volumeModeBox;
    private ToolStripMenuItem donateMenuItem;
    private Label hotkeyLabel;
    private ToolStripMenuItem supportMenuItem;
    private ToolStripMenuItem websiteMenuItem;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem copyMenuItem;
    private DataGridViewTextBoxColumn symbolColumn;
    private DataGridViewProgressColumn sizeProgressColumn;
    private DataGridViewCheckBoxColumn selectedColumn;
    private DataGridViewImageColumn iconColumn;
    private ComboBox volumeModeCombo;
    private Label volumeControlLabel;

    #endregion

    public MainForm()
    {
      // Any failure while building the form is logged and swallowed. The caller always receives an
      // instance, even if some controls were never set up.
      try
      {
        InitializeComponent();
        ApplyPaintStyle();
        // Auto-generation is turned off before the data source is bound. Otherwise binding would
        // add a column for every PriceData property beside the designer columns.
        priceGrid.AutoGenerateColumns = false;
        priceGrid.DataSource = priceRows;
        volumeModeCombo.DataSource = Enum.GetValues(typeof(VolumeControlMode));
        // Show is called inside the constructor, so the form becomes visible as soon as it is
        // created.
        Show();
      }
      catch (Exception exception)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
      }
    }

    #region Public properties

    public event EventHandler<SettingsChangedEventArgs> SettingsChanged
    {
      add { settingsChangedHandler += value; }
      remove { settingsChangedHandler -= value; }
    }

    /// <summary>
    /// Fired whenever the local user settings have any changes made to them before they are saved
    /// </summary>
    protected virtual void OnSettingsChanged(SettingsChangedEventArgs e)
    {
      // The handler is read and invoked in one statement. A handler removed on another thread
      // between the check and the call can still be invoked or raise an exception.
      if (settingsChangedHandler != null) settingsChangedHandler(this, e);
    }
    public UserOptions Options
    {
      get { return userOptions; }
      // A null assignment is ignored, so Options never returns null.
      set { if (value != null) userOptions = value; }
    }

    /// <summary>
    /// Gets the location of the columns order
    /// </summary>
    public List<ColumnOrderItem> DataGridLayout
    {
      // The layout is rebuilt from the live grid on every read, so the setter's stored columnOrder
      // is not what the getter returns. The result is null if the grid throws.
      get { return BuildColumnLayout(); }
      set { columnOrder = value; }
    }

    /// <summary>
    /// Gets the collection of local hotkeys.
    /// </summary>
    public List<HotkeySerializable> LocalHotkeys
    {
      get
      {
        // A fresh list is built from the registered hotkeys on each read. The setter instead
        // stores the pending hotkeySettings list, so a value that was set is not read back until
        // it is registered.
        var localHotkeys = new List<HotkeySerializable>();
        foreach (var hotkey in HotkeyMap)
          localHotkeys.Add(new HotkeySerializable { Name = hotkey.Value.Name, Sequence = hotkey.Value.GetKeySequence() });

        return localHotkeys;
      }
      set { hotkeySettings = value; }
    }

    /// <summary>
    /// Gets the current settings name.
    /// </summary>
    /// <value>
    /// The name of the settings.
    /// </value>
    public string SettingsName
    {
      get { return settingsNameText; }
      set { settingsNameText = value; }
    }

    /// <summary>
    /// Gets or sets the maximum volume value to investigate (local user setting).
    /// </summary>
    /// <value>
    /// The max volume.
    /// </value>
    public int MaxVol
    {
      get { return maxVolumeLevel; }
      // Negative input is clamped to 0 and there is no upper bound. For example, -5 is stored as
      // 0.
      set { maxVolumeLevel = Math.Max(0, value); }
    }

    /// <summary>
    /// Gets or sets the medium volume value to investigate (local user setting).
    /// </summary>
    /// <value>
    /// The medium volume.
    /// </value>
    public int MidVol
    {
      get { return midLowerBound; }
      set { midLowerBound = Math.Max(0, value); }
    }

    /// <summary>
    /// Gets or sets the minimum volume value to investigate (local user setting).
    /// </summary>
    /// <value>
    /// The minimum volume.
    /// </value>
    public int MinVol
    {
      get { return minVolumeLevel; }
      set { minVolumeLevel = Math.Max(0, value); }
    }

    /// <summary>
    /// Gets or sets the sound interval that dictates how long to hold a running volume total.
    /// </summary>
    /// <value>
    /// The sound interval.
    /// </value>
    public string SoundInterval
    {
      get { return soundIntervalText; }
      set { soundIntervalText = value; }
    }

    /// <summary>
    /// Gets or sets the name of the alert sound.
    /// </summary>
    /// <value>
    /// The name of the alert sound.
    /// </value>
    public string AlertSound
    {
      get { return alertSoundFile; }
      set { alertSoundFile = value; }
    }

    /// <summary>
    /// Gets or sets the name of the trade bid sound.
    /// </summary>
    /// <value>
    /// The name of the trade bid sound.
    /// </value>
    public string TradeBidSound
    {
      get { return bidSoundFile; }
      set { bidSoundFile = value; }
    }

    /// <summary>
    /// Gets or sets the name of the trade ask sound.
    /// </summary>
    /// <value>
    /// The name of the trade ask sound.
    /// </value>
    public string TradeAskSound
    {
      get { return askSoundFile; }
      set { askSoundFile = value; }
    }

    /// <summary>
    /// Gets or sets the maximum sound volume.
    /// </summary>
    /// <value>
    /// The max sound volume.
    /// </value>
    public int MaxSoundVol
    {
      get { return NoteVelocity; }
      // MIDI velocity must be between 0 and 127. For example, 200 is stored as 127 and -1 as 0.
      set { NoteVelocity = Math.Min(Math.Max(0, value), 127); }
    }

    /// <summary>
    /// Gets or sets the medium sound volume (0-127).
    /// </summary>
    /// <value>
    /// The medium sound volume.
    /// </value>
    public int MidSoundVol
    {
      get { return midLevel; }
      set { midLevel = Math.Min(Math.Max(0, value), 127); }
    }

    /// <summary>
    /// Gets or sets the minimum sound volume (0-127).
    /// </summary>
    /// <value>
    /// The minimum sound volume.
    /// </value>
    public int MinSoundVol
    {
      get { return lowLevel; }
      set { lowLevel = Math.Min(Math.Max(0, value), 127); }
    }

    /// <summary>
    /// Gets or sets the duration a note is played (1-1000).
    /// </summary>
    /// <value>
    /// The duration of the note.
    /// </value>
    public int NoteDuration
    {
      get { return TuneNoteDuration; }
      // Clamped to the range 1 to 1000 so a note is never zero length. For example, 0 becomes 1
      // and 5000 becomes 1000.
      set { TuneNoteDuration = Math.Min(Math.Max(1, value), 1000); }
    }

    /// <summary>
    /// Gets or sets the alert duration (1-1000).
    /// </summary>
    /// <value>
    /// The duration of the alert.
    /// </value>
    public int AlertDuration
    {
      get { return ProgramVolume; }
      // This backs AlertDuration even though the field is named ProgramVolume, and it is clamped
      // to 1 to 1000.
      set { ProgramVolume = Math.Min(Math.Max(1, value), 1000); }
    }

    /// <summary>
    /// Gets or sets the acknowledge duration.
    /// </summary>
    /// <value>
    /// The duration of the acknowledge.
    /// </value>
    public int AcknowledgeDuration
    {
      get { return acknowledgeMs; }
      // Unlike the other durations, this value is stored without any clamping.
      set { acknowledgeMs = value; }
    }

    /// <summary>
    /// Gets or sets the auto center value.
    /// </summary>
    /// <value>
    /// The auto center interval.
    /// </value>
    public int AutoCenter
    {
      get { return autoCenterLimit; }
      // Clamped to 1 to 63, so 0 becomes 1 and 100 becomes 63.
      set { autoCenterLimit = Math.Min(Math.Max(1, value), 63); }
    }

    /// <summary>
    /// Gets or sets the time window for statistics collection.
    /// </summary>
    /// <value>
    /// The time window.
    /// </value>
    public int TimeWindow
    {
      get { return timeWindowSeconds; }
      // The window is clamped to 1 to 300, so it lasts at most five minutes.
      set { timeWindowSeconds = Math.Min(Math.Max(1, value), 300); }
    }
    public bool IsInitialized
    {
      get { return initDone; }
      set { initDone = value; }
    }

    /// <summary>
    /// Gets or sets the name of the left speaker.
    /// </summary>
    /// <value>
    /// The name of the left speaker.
    /// </value>
    public string LeftSpeaker
    {
      get { return leftSpeakerName; }
      set
      {
        // Only the three known names are accepted. Anything else, including null, falls back to
        // the default for this speaker.
        if (string.Equals(value, @"Left Speaker") || string.Equals(value, @"Right Speaker") ||
          string.Equals(value, @"Left Right Toggle"))
          leftSpeakerName = value;
        else leftSpeakerName = @"Left Speaker";
      }
    }

    /// <summary>
    /// Gets or sets the name of the right speaker.
    /// </summary>
    /// <value>
    /// The name of the right speaker.
    /// </value>
    public string RightSpeaker
    {
      get { return rightSpeakerName; }
      set
      {
        // Same whitelist as LeftSpeaker, but the fallback is the right speaker.
        if (string.Equals(value, @"Left Speaker") || string.Equals(value, @"Right Speaker") ||
          string.Equals(value, @"Left Right Toggle"))
          rightSpeakerName = value;
        else rightSpeakerName = @"Right Speaker";
      }
    }

    /// <summary>
    /// Gets or sets the aggregate volume.
    /// </summary>
    /// <value>
    /// The aggregate volume.
    /// </value>
    public int AggregateVolume
    {
      get { return aggregateVolumeLimit; }
      // Clamped to 1 to 10000, so 0 becomes 1.
      set { aggregateVolumeLimit = Math.Min(Math.Max(1, value), 10000); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the AggregateVolume setting is enabled.
    /// </summary>
    public bool AggregateVolumeEnabled
    {
      get { return accumulateVolume; }
      set { accumulateVolume = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the Bid Ask pitch is enabled.
    /// </summary>
    public bool BidAskPitchEnabled
    {
      get { return bidAskPitchActive; }
      set { bidAskPitchActive = value; }
    }
    public bool TradeSoundsEnabled
    {
      get { return secondaryEnabled; }
      set { secondaryEnabled = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [Alert Sound] setting is enabled.
    /// </summary>
    public bool AlertSoundsEnabled
    {
      get { return alertSoundsOn; }
      set { alertSoundsOn = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether volume sensitive sound component is enabled.
    /// </summary>
    public bool VolumeControlEnabled
    {
      get { return timeBasedVolume; }
      set { timeBasedVolume = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the new bid and ask sound is enabled.
    /// </summary>
    public bool NewBidAskEnabled
    {
      get { return IsTuneEnabled; }
      set { IsTuneEnabled = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the new price only sound is enabled.
    /// </summary>
    public bool NewPriceOnlyEnabled
    {
      get { return dualChannelRouting; }
      set { dualChannelRouting = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether stereo is selected and therefore whether sounds
    /// will be broadcast from both speakers or not.
    /// </summary>
    public bool StereoSelected
    {
      get { return panFollowsVolume; }
      set { panFollowsVolume = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether mono is selected and therefore whether sounds will
    /// be broadcast only in the selected left or right speaker depending on what is set.
    /// </summary>
    public bool MonoSelected
    {
      get { return monoFlag; }
      set { monoFlag = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the left speaker is selected and therefore whether
    /// sounds are broadcast from the left speaker or the right speaker.
    /// </summary>
    public bool LeftSpeakerSelected
    {
      get { return leftSpeakerFlag; }
      set { leftSpeakerFlag = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the volume at price sound is enabled.
    /// </summary>
    public bool VolumeAtPriceEnabled
    {
      get { return volumeAtPriceFlag; }
      set { volumeAtPriceFlag = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the volume in time sound is enabled.
    /// </summary>
    public bool VolumeInTimeEnabled
    {
      get { return volumeInTimeFlag; }
      set { volumeInTimeFlag = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the smart volume sound is enabled.
    /// </summary>
    public bool SmartVolumeEnabled
    {
      get { return smartVolumeFlag; }
      set { smartVolumeFlag = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether auto center is enabled.
    /// </summary>
    public bool AutoCenterEnabled
    {
      get { return autoCenterActive; }
      set { autoCenterActive = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the form is always on top mode is enabled.
    /// </summary>
    public bool AlwaysOnTop
    {
      get { return alwaysOnTopFlag; }
      set { alwaysOnTopFlag = value; }
    }

    /// <summary>
    /// Gets or sets the symbol.
    /// </summary>
    /// <value>
    /// The symbol.
    /// </value>
    public string Symbol
    {
      get { return symbolText; }
      // A null assignment is ignored, so Symbol is never null.
      set { if (value != null) symbolText = value; }
    }

    /// <summary>
    /// Gets or sets the expiry month code.
    /// </summary>
    /// <value>
    /// The expiry date.
    /// </value>
    public string ExpiryDate
    {
      get { return expiryText; }
      // A null assignment is ignored, so ExpiryDate is never null.
      set { if (value != null) expiryText = value; }
    }

    public int RetryCount
    {
      get { return retryCounter; }
      set { retryCounter = value; }
    }

    #endregion

    /// <summary>
    /// Provides private access to the styles that are set on the form.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams handleParam = base.CreateParams;
        // Adds a window class style bit to the form's handle parameters on top of the base ones,
        // keeping every other base style intact. The OR leaves existing class style bits set, so
        // removing the bitwise OR in favour of plain assignment would drop them.
        handleParam.ClassStyle = handleParam.ClassStyle | 0x0200;
        return handleParam;
      }
    }

    /// <summary>
    /// Sets the styles for double buffering the form to attempt to stop any flickering during
    /// dynamic updates in the UI.
    /// </summary>
    private void ApplyPaintStyle()
    {
      try
      {
        // The three flags are set together. AllPaintingInWmPaint and OptimizedDoubleBuffer only
        // take effect alongside UserPaint.
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
          | ControlStyles.OptimizedDoubleBuffer, true);
        // The new styles are applied to the existing handle, not only to the next one created.
        UpdateStyles();
      }
      catch (Exception exception)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), exception);
      }
    }

    /// <summary>
    /// Builds a dictionary describing the current license.
    /// </summary>
    private Dictionary<string, string> BuildLicenseInfo()
    {
      try
      {
        // The type is derived from the Professional flag and not read as text, so the only
        // possible values are Professional and Standard.
        var logDictionary = new Dictionary<string, string>
        {
          { @"Key", PsLicense.Key },
          { @"Name", PsLicense.LicenseName },
          { @"ExpiryDate", PsLicense.Expires },
          { @"TrialActive", PsLicense.TrialActive },
          { @"Type", PsLicense.Professional ? @"Professional" : @"Standard" },
          { @"Platform", PsLicense.Platform }
        };

        return logDictionary;
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
        // The error is logged and then rethrown, so callers must handle the failure. This differs
        // from BuildColumnLayout, which returns null instead.
        throw;
      }
    }

    /// <summary>
    /// Builds the column order list from the grid's columns, recording for each column its
    /// index, display index, visibility and width.
    /// </summary>
    private List<ColumnOrderItem> BuildColumnLayout()
    {
      try
      {
        var list = new List<ColumnOrderItem>();

        var columns = priceGrid.Columns;
        for (var i = 0; i < columns.Count; i++)
        {
          // ColumnIndex is the position in the collection, while DisplayIndex is the order the
          // user sees after dragging columns. Both are needed to restore the layout.
          list.Add(new ColumnOrderItem
          {
            ColumnIndex = i,
            DisplayIndex = columns[i].DisplayIndex,
            Visible = columns[i].Visible,
            Width = columns[i].Width
          });
        }

        return list;
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
        // Returns null on failure instead of an empty list, so callers of DataGridLayout must
        // check for null.
        return null;
      }
    }
  }
}
