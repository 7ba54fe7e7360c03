/*
 * Wraps one MainForm sound window behind calls a platform can make in a fixed order, and most
 * members catch their own failures, log them through SimpleLogger and return a default.
 * Construction hooks a domain-wide unhandled-exception logger and creates the form. One Initialize
 * variant then configures the form, stores the tick size and subscribes to the form's
 * SettingsChanged. After that come any number of market-data, visibility and alert calls, and
 * finally Close or JTClose. The Settings getter reads the form into a DorvoLorSettings, while the
 * setter, the Initialize variants and SerializeSettings convert through ToSettingsCollection into
 * the library's SettingsCollection.
 */
namespace DorvoLor.Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml.Serialization;
    using System.Drawing;
    using System.Diagnostics;
    using Lib;

    /// <summary>
    /// This is the facade that a trading platform embeds. It forwards market data to the sound
    /// window, controls the window's visibility and lifetime, and converts settings between the
    /// platform-facing DorvoLorSettings and the library's SettingsCollection.
    /// </summary>
    public class Host
    {
        #region Private Variables

        /// <summary>
        /// Null when the form could not be constructed, and again after Close or JTClose; members
        /// either test for null or rely on their catch block to absorb the NullReferenceException.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Created by the field initializer, before the constructor body runs, so catch blocks can
        /// log even when building the form fails.
        /// </summary>
        private SimpleLogger logger = new SimpleLogger();
        private double startPrice;
        private double tickSize;
        /// <summary>
        /// Starts at 1 while tickSize is 0, so before any Initialize call RoundToTickSize would
        /// turn every price into 0; the IsInitialized check in JTUpdateL1Data keeps that path from
        /// running then.
        /// </summary>
        private double inverseTickSize = 1;
        /// <summary>
        /// Replaced by JTInitialize and set to null by JTClose.
        /// </summary>
        private DorvoLorSettings hostSettings = new DorvoLorSettings();
        /// <summary>
        /// Defaults to 10 and is changed only by JTInitialize; any value other than 0 makes
        /// JTUpdateL1Data round prices to the tick size.
        /// </summary>
        private int platformId = 10;
        private string instrumentName = string.Empty;
        public SettingsHandler.SettingsCollection _settings = new SettingsHandler.SettingsCollection();

        #endregion

        #region Constructor

        /// <summary>
        /// The exception handler is attached before the form is built. If MainForm's constructor
        /// throws, the error is logged and mainForm stays null, so IsInitialized reports false and
        /// data calls are ignored.
        /// </summary>
        public Host()
        {
            try
            {
                //Setup Exception handler first!
                var currentDomain = AppDomain.CurrentDomain;
                // The handler is registered on the whole AppDomain, so it logs unhandled
                // exceptions from any code in the domain, and each Host instance adds one more
                // subscription.
                currentDomain.UnhandledException += OnThreadException;

                this.mainForm = new MainForm();
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        /// <summary>
        /// Relays the form's SettingsChanged as PSSettingsChanged, passing on only the setting
        /// name; subscribed by the Initialize methods and removed by Close and JTClose.
        /// </summary>
        private void OnMainFormSettingsChanged(object sender, MainForm.SettingsChangedEventArgs e)
        {
            OnSettingsChanged(new PSSettingsChangedEventArgs(e.SettingName));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Level-one entry point: tickPrice, bidPrice and askPrice may be snapped to the tick grid,
        /// while tickVol and tradeBidOrAsk always pass through unchanged.
        /// </summary>
        public void JTUpdateL1Data(double tickPrice, double tickVol, double bidPrice, double askPrice, int tradeBidOrAsk)
        {
            try
            {
                if (IsInitialized == true)
                {
                    // Platform 0 gets raw prices; any other id, including the default 10, goes
                    // through RoundToTickSize.
                    if (platformId == 0)
                    {
                        mainForm.UpdateTickData(tickPrice, tickVol, bidPrice, askPrice, tradeBidOrAsk);
                    }
                    else
                    {
                        mainForm.UpdateTickData(RoundToTickSize(tickPrice), tickVol, RoundToTickSize(bidPrice), RoundToTickSize(askPrice), tradeBidOrAsk);
                    }
                }
            }
            catch(Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        /// <summary>
        /// Forwards raw prices with no rounding and no trade side, using the form's four-argument
        /// update.
        /// </summary>
        public void UpdateL1Data(double tickPrice, double tickVol, double bidPrice, double askPrice)
        {
            try
            {
                if (IsInitialized == true)
                {
                    mainForm.UpdateTickData(tickPrice, tickVol, bidPrice, askPrice);
                }
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        /// <summary>
        /// Same forwarding as UpdateL2Data; eventType and eventPrice reach the form unchanged, with
        /// no tick rounding.
        /// </summary>
        public void JTUpdateL2Data(int eventType, double eventPrice)
        {
            try
            {
                if (IsInitialized == true)
                {
                    mainForm.UpdateDepthData(eventType, eventPrice);
                }
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        public void UpdateL2Data(int eventType, double eventPrice)
        {
            // IsInitialized catches its own exceptions and returns false, so testing it outside
            // the try cannot throw.
            if (IsInitialized == true)
            {
                try
                {
                    mainForm.UpdateDepthData(eventType, eventPrice);
                }
                catch (Exception eX)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
                }
            }
        }

        /// <summary>
        /// JT shutdown: it detaches handlers, cleans up the form, then either closes or hides it
        /// depending on the platform. Calling it a second time skips the form block because
        /// mainForm is already null. The logger stays, for the catch blocks of later calls.
        /// </summary>
        public void JTClose(int platform)
        {
            try
            {
                if (mainForm != null)
                {
                    var currentDomain = AppDomain.CurrentDomain;
                    // The domain handler is removed only while the form still exists; Close
                    // removes it unconditionally.
                    currentDomain.UnhandledException -= OnThreadException;

                    // Detaching before Cleanup means a settings change raised during cleanup or
                    // close no longer reaches PSSettingsChanged.
                    this.mainForm.SettingsChanged -= this.OnMainFormSettingsChanged;

                    this.mainForm.Cleanup();

                    if (platform == 0)
                    {
                        // On platform 0 the form is closed; any other value only hides it, so the
                        // window object remains although the host drops its reference below.
                        this.mainForm.Close();
                    }
                    else
                    {
                        this.mainForm.Hide();
                    }

                    // With the reference cleared, IsInitialized and Visible report false and all
                    // later data calls are ignored.
                    this.mainForm = null;
                }

                this.hostSettings = null;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        /// <summary>
        /// General shutdown. Unlike JTClose, it always closes the form and keeps the settings.
        /// </summary>
        public void Close()
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                // Removing a handler that is not attached has no effect, so a repeated call or a
                // call after JTClose does nothing here.
                currentDomain.UnhandledException -= OnThreadException;

                if (this.mainForm != null)
                {
                    this.mainForm.SettingsChanged -= this.OnMainFormSettingsChanged;

                    this.mainForm.Cleanup();
                    this.mainForm.Close();
                    this.mainForm = null;
                }
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        /// <summary>
        /// Raised with the setting name the form reports, once for each SettingsChanged
        /// subscription the Initialize methods have made.
        /// </summary>
        public event EventHandler<PSSettingsChangedEventArgs> PSSettingsChanged;

        // Invoke the Changed event
        protected virtual void OnSettingsChanged(PSSettingsChangedEventArgs e)
        {
            // With no subscribers the notification is simply dropped.
            if (PSSettingsChanged != null)
            {
                PSSettingsChanged(this, e);
            }
        }

        /// <summary>
        /// Writes one error entry combining the message, source, whether the runtime is
        /// terminating, stack trace and the method that threw. It only logs; when IsTerminating is
        /// true the process still ends.
        /// </summary>
        private void OnThreadException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = (Exception)e.ExceptionObject;

            this.logger.AddLog(LogEntryType.Error,
                string.Format(
                    "Thread exception data: \r\n{0}\r\nSource: {1}\r\nIsTerminating: {2}\r\n\r\n{3}\r\n\r\n{4}",
                    exception.Message,
                    exception.Source,
                    e.IsTerminating,
                    exception.StackTrace,
                    exception.TargetSite));
        }

        // Returns a reference to the Main Form
        public MainForm Instance
        {
            get
            {
                try
                {
                    // Returns null after Close or JTClose, or when construction failed; the
                    // fallback below builds a new form that Host keeps no reference to.
                    return this.mainForm;
                }
                catch (Exception eX)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
                }

                return new MainForm();
            }
        }

        // Returns true if the Main Form is initialized
        public bool IsInitialized
        {
            get
            {
                try
                {
                    // Reports false while the form is missing, so callers can poll it before
                    // initialization and after shutdown.
                    return this.mainForm != null ? this.mainForm.IsInitialized : false;
                }
                catch (Exception eX)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
                }

                return false;
            }
        }

        // Returns true if the Main Form is visible
        public bool Visible
        {
            get
            {
                try
                {
                    return this.mainForm != null ? this.mainForm.Visible : false;
                }
                catch (Exception eX)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
                }

                return false;
            }
        }

        public void Hide()
        {
            try
            {
                // Data calls test IsInitialized, not Visible, so a hidden form keeps receiving
                // updates.
                if (this.mainForm != null)
                {
                    this.mainForm.Hide();
                }
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        public void Show()
        {
            try
            {
                if (this.mainForm != null)
                {
                    this.mainForm.Show();
                }
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        // Gets the current settings from the Main Form
        public DorvoLorSettings Settings
        {
            // Builds a fresh snapshot from the form's current values. BaseIp, BasePort, HeartBeat,
            // LogPath, SettingsName, ExpiryDate and Symbol are not read and stay null. With no
            // form the NullReferenceException is caught and a default object is returned.
            get
            {
                try
                {
                    var settings = new DorvoLorSettings();
                    settings.Options = this.mainForm.Options;
                    settings.LeftSpeaker = this.mainForm.LeftSpeaker;
                    settings.RightSpeaker = this.mainForm.RightSpeaker;
                    settings.TradeBidSound = this.mainForm.TradeBidSound;
                    settings.TradeAskSound = this.mainForm.TradeAskSound;
                    settings.AlertSound = this.mainForm.AlertSound;
                    settings.SoundInterval = this.mainForm.SoundInterval;
                    settings.MaxSoundVol = this.mainForm.MaxSoundVol;
                    settings.MaxVol = this.mainForm.MaxVol;
                    settings.MidSoundVol = this.mainForm.MidSoundVol;
                    settings.MidVol = this.mainForm.MidVol;
                    settings.MinSoundVol = this.mainForm.MinSoundVol;
                    settings.MinVol = this.mainForm.MinVol;
                    settings.NoteDuration = this.mainForm.NoteDuration;
                    settings.AlertDuration = this.mainForm.AlertDuration;
                    settings.TimeWindow = this.mainForm.TimeWindow;
                    settings.AutoCenter = this.mainForm.AutoCenter;
                    settings.AggregateVolume = this.mainForm.AggregateVolume;
                    settings.TradeSoundsEnabled = this.mainForm.TradeSoundsEnabled;
                    settings.AlertSoundsEnabled = this.mainForm.AlertSoundsEnabled;
                    settings.VolumeControlEnabled = this.mainForm.VolumeControlEnabled;
                    settings.NewBidAskEnabled = this.mainForm.NewBidAskEnabled;
                    settings.NewPriceOnlyEnabled = this.mainForm.NewPriceOnlyEnabled;
                    settings.StereoSelected = this.mainForm.StereoSelected;
                    settings.MonoSelected = this.mainForm.MonoSelected;
                    settings.LeftSpeakerSelected = this.mainForm.LeftSpeakerSelected;
                    settings.VolumeAtPriceEnabled = this.mainForm.VolumeAtPriceEnabled;
                    settings.VolumeInTimeEnabled = this.mainForm.VolumeInTimeEnabled;
                    settings.SmartVolumeEnabled = this.mainForm.SmartVolumeEnabled;
                    settings.AggregateVolumeEnabled = this.mainForm.AggregateVolumeEnabled;
                    settings.BidAskPitchEnabled = this.mainForm.BidAskPitchEnabled;
                    settings.AutoCenterEnabled = this.mainForm.AutoCenterEnabled;
                    settings.AlwaysOnTop = this.mainForm.AlwaysOnTop;
                    // The window caption becomes the Name of the settings.
                    settings.Name = this.mainForm.Text;
                    // Size and location feed the Dimensions block in ToSettingsCollection and the
                    // signature used for generated settings names.
                    settings.FormSize = this.mainForm.Size;
                    settings.FormLocation = this.mainForm.Location;
                    // GetColumnIndices catches its own failures, so a broken layout gives an empty
                    // list here without aborting the rest of the snapshot.
                    settings.DataGridLayout = GetColumnIndices();
                    settings.AlertsList = this.mainForm.AlertsList;
                    settings.LocalHotkeys = this.mainForm.LocalHotkeys;
                    return settings;
                }
                catch (Exception eX)
                {
                    logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
                }

                // The default has every number 0, every flag false and every reference null.
                return new DorvoLorSettings();
            }
            set
            {
                // There is no catch around this, so unlike the getter a missing form or a failure
                // inside ApplySettings reaches the caller.
                this.mainForm.ApplySettings(ToSettingsCollection(value));
            }
        }

        #endregion

        #region Methods

        // Returns a list of column ordering objects
        private List<PSColumnIndex> GetColumnIndices()
        {
            try
            {
                List<PSColumnIndex> indicies = new List<PSColumnIndex>();

                // Copies the four layout values of each column in the order the form returns them;
                // any failure discards the partial list and yields an empty one.
                foreach (MainForm.ColumnOrderItem item in this.mainForm.DataGridLayout)
                {
                    indicies.Add(new PSColumnIndex
                    {
                        ColumnIndex = item.ColumnIndex,
                        DisplayIndex = item.DisplayIndex,
                        Visible = item.Visible,
                        Width = item.Width
                    });
                }

                return indicies;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }

            return new List<PSColumnIndex>();
        }

        // Initializes the Main Form with the given settings
        public void JTInitialize(double tickSize, double initialPrice, string name, DorvoLorSettings settings, int platform)
        {
            try
            {
                // The form is initialized first; if that throws, none of the fields below change
                // and no SettingsChanged handler is added.
                this.mainForm.Initialize(tickSize, initialPrice, true, name, ToSettingsCollection(settings), platform);

                this.tickSize = tickSize;
                // The reciprocal is stored once so that every price update can multiply instead of
                // divide. A tick size of 0 makes this infinity, and rounded prices then come out
                // as NaN rather than raising an exception.
                this.inverseTickSize = 1 / tickSize;
                this.startPrice = initialPrice;
                this.instrumentName = name;
                this.hostSettings = settings;
                this.platformId = platform;

                // Subscribing last means no settings events reach the host while the form
                // initializes. Each call adds another subscription, so initializing again raises
                // PSSettingsChanged once more per change.
                this.mainForm.SettingsChanged += this.OnMainFormSettingsChanged;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        // Initializes the Main Form with the given settings
        public void Initialize(double tickSize, double initialPrice, string name, DorvoLorSettings settings)
        {
            try
            {
                // This overload passes platform 10. The tick size is stored for RoundToTickSize,
                // which JTUpdateL1Data uses whenever platformId is not 0.
                this.mainForm.Initialize(tickSize, initialPrice, true, name, ToSettingsCollection(settings), 10);

                this.tickSize = tickSize;
                this.inverseTickSize = 1 / tickSize;
                // Unlike JTInitialize, startPrice, instrumentName, hostSettings and platformId
                // keep their previous values.
                this.mainForm.SettingsChanged += this.OnMainFormSettingsChanged;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        // Initializes the Main Form with the named XML settings
        public void Initialize(double tickSize, double initialPrice, string name, string xmlSettingsName)
        {
            try
            {
                // The form loads the settings stored under xmlSettingsName itself; no platform id
                // is passed and platformId keeps its current value.
                this.mainForm.Initialize(tickSize, initialPrice, true, name, xmlSettingsName);
                this.tickSize = tickSize;
                this.inverseTickSize = 1 / tickSize;
                this.mainForm.SettingsChanged += this.OnMainFormSettingsChanged;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        // Plays a MIDI sequenced alert
        public void PlayAlert(int type, bool sequence)
        {
            try
            {
                // Tests the form directly rather than the IsInitialized property, so with no form
                // the NullReferenceException is caught and logged instead of the call being
                // skipped.
                if (this.mainForm.IsInitialized == true)
                {
                    this.mainForm.ScheduleTune(type, 0, sequence);
                }
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }
        }

        // Returns an XML string of the setting object
        public string ToXML(DorvoLorSettings settings)
        {
            try
            {
                StringWriter xmlStream = new StringWriter();
                // XmlSerializer works from the public read-write properties, and the Serializable
                // attribute plays no part in it; text written to a StringWriter declares utf-16
                // encoding.
                XmlSerializer serializer = new XmlSerializer(typeof(DorvoLorSettings));
                serializer.Serialize(xmlStream, settings);
                return xmlStream.ToString();
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }

            // On failure the caller gets an empty string, and the error appears only in the log.
            return string.Empty;
        }

        // Saves the current settings under the given name and returns the name
        public string SerializeSettings(string name)
        {
            // There is no catch in this method, so failures reading the form, opening or saving
            // the XML store reach the caller.
            var settingsName = name;
            DorvoLorSettings settings = this.Settings;

            // Null and empty names get a generated one; a name of only spaces passes this check
            // and is stored as an empty name after trimming.
            if (settingsName == string.Empty || settingsName == null)
            {
                // The signature comes from a second read of the form's settings, not from the
                // snapshot held in settings.
                settingsName = string.Format("Cytavo0-{0}", this.GetSettingsSignature(this.Settings));
            }

            // Only the stored name is trimmed; the returned name keeps its spaces, so " A1 " is
            // saved as "A1" but returned as " A1 ".
            settings.SettingsName = settingsName.Trim(); // set the new setting name for open settings

            // open the xml file with settings
            DorvoLor.Lib.SettingsHandler.DorvoLorSettingsClass psSettings =
                DorvoLor.Lib.SettingsHandler.OpenSettingsFromXml();

            // add the new setting to the settings list
            int index = psSettings.SettingsList.FindIndex(o => o.SettingsName == settingsName.Trim());
            // The lookup is an exact, case-sensitive match on the trimmed name; a match is
            // overwritten in place, keeping its position, and otherwise the entry goes to the end
            // of the list.
            if (index == -1)
            {
                psSettings.SettingsList.Add(this.ToSettingsCollection(settings));
            }
            else
            {
                // this setting already exists, replace it
                psSettings.SettingsList[index] = this.ToSettingsCollection(settings);
            }

            DorvoLor.Lib.SettingsHandler.SaveSettingsToXml(psSettings); // save the xml file back with appended settings

            return settingsName; // return the nname
        }

        // Converts the host settings to a settings collection
        private SettingsHandler.SettingsCollection ToSettingsCollection(DorvoLorSettings s)
        {
            // Copies every property one to one, including the connection and naming fields the
            // Settings getter never fills. A null argument throws inside the try and yields an
            // empty collection.
            try
            {
                var newSet = new DorvoLor.Lib.SettingsHandler.SettingsCollection();

                newSet.Options = s.Options;
                newSet.BaseIp = s.BaseIp;
                newSet.BasePort = s.BasePort;
                newSet.HeartBeat = s.HeartBeat;
                newSet.LogPath = s.LogPath;
                newSet.SettingsName = s.SettingsName;
                newSet.ExpiryDate = s.ExpiryDate;
                newSet.LeftSpeaker = s.LeftSpeaker;
                newSet.RightSpeaker = s.RightSpeaker;
                newSet.TradeBidSound = s.TradeBidSound;
                newSet.TradeAskSound = s.TradeAskSound;
                newSet.AlertSound = s.AlertSound;
                newSet.SoundInterval = s.SoundInterval;
                newSet.MaxSoundVol = s.MaxSoundVol;
                newSet.MaxVol = s.MaxVol;
                newSet.MidSoundVol = s.MidSoundVol;
                newSet.MidVol = s.MidVol;
                newSet.MinSoundVol = s.MinSoundVol;
                newSet.MinVol = s.MinVol;
                newSet.NoteDuration = s.NoteDuration;
                newSet.AlertDuration = s.AlertDuration;
                newSet.TimeWindow = s.TimeWindow;
                newSet.AutoCenter = s.AutoCenter;
                newSet.AggregateVolume = s.AggregateVolume;
                newSet.TradeSoundsEnabled = s.TradeSoundsEnabled;
                newSet.AlertSoundsEnabled = s.AlertSoundsEnabled;
                newSet.VolumeControlEnabled = s.VolumeControlEnabled;
                newSet.NewBidAskEnabled = s.NewBidAskEnabled;
                newSet.NewPriceOnlyEnabled = s.NewPriceOnlyEnabled;
                newSet.StereoSelected = s.StereoSelected;
                newSet.MonoSelected = s.MonoSelected;
                newSet.LeftSpeakerSelected = s.LeftSpeakerSelected;
                newSet.VolumeAtPriceEnabled = s.VolumeAtPriceEnabled;
                newSet.VolumeInTimeEnabled = s.VolumeInTimeEnabled;
                newSet.SmartVolumeEnabled = s.SmartVolumeEnabled;
                newSet.AggregateVolumeEnabled = s.AggregateVolumeEnabled;
                newSet.BidAskPitchEnabled = s.BidAskPitchEnabled;
                newSet.AutoCenterEnabled = s.AutoCenterEnabled;
                newSet.AlwaysOnTop = s.AlwaysOnTop;
                newSet.Name = s.Name;
                newSet.Symbol = s.Symbol;
                // Position and size are flattened into Left, Top, Height and Width; a default
                // Point and Size give all four as 0.
                newSet.Dimensions = new DorvoLor.Lib.SettingsHandler.Dimensions
                {
                    Left = s.FormLocation.X,
                    Top = s.FormLocation.Y,
                    Height = s.FormSize.Height,
                    Width = s.FormSize.Width
                };
                // A null DataGridLayout is absorbed inside ToColumnOrderItems, which returns an
                // empty list, so the rest of the conversion still completes.
                newSet.DataGridLayout = this.ToColumnOrderItems(s);
                newSet.AlertsList = s.AlertsList;
                newSet.LocalHotkeys = s.LocalHotkeys;
                return newSet;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }

            return new DorvoLor.Lib.SettingsHandler.SettingsCollection();
        }

        // Converts the host column layout to column order items
        private List<MainForm.ColumnOrderItem> ToColumnOrderItems(DorvoLorSettings settings)
        {
            try
            {
                List<MainForm.ColumnOrderItem> layout = new List<MainForm.ColumnOrderItem>();

                // Enumerating a null list throws here, and the catch below turns that into an
                // empty layout.
                foreach (PSColumnIndex item in settings.DataGridLayout)
                {
                    layout.Add(new MainForm.ColumnOrderItem
                    {
                        ColumnIndex = item.ColumnIndex,
                        DisplayIndex = item.DisplayIndex,
                        Visible = item.Visible,
                        Width = item.Width
                    });
                }

                return layout;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }

            return new List<MainForm.ColumnOrderItem>();
        }

        /// <summary>
        /// Builds the text appended to generated settings names by concatenating most settings
        /// values. NoteDuration, Options, Symbol, the alert list, hotkeys and column layout are
        /// left out.
        /// </summary>
        private string GetSettingsSignature(DorvoLorSettings settings)
        {
            try
            {
                StringBuilder strBuild = new StringBuilder();
                // Values are joined with no separator, so MaxSoundVol 1 with MaxVol 23 and
                // MaxSoundVol 12 with MaxVol 3 both contribute "123". Flags append "True" or
                // "False", and null strings append nothing.
                strBuild.Append(settings.LeftSpeaker);
                strBuild.Append(settings.RightSpeaker);
                strBuild.Append(settings.TradeBidSound);
                strBuild.Append(settings.TradeAskSound);
                strBuild.Append(settings.AlertSound);
                strBuild.Append(settings.SoundInterval);
                strBuild.Append(settings.MaxSoundVol);
                strBuild.Append(settings.MaxVol);
                strBuild.Append(settings.MidSoundVol);
                strBuild.Append(settings.MidVol);
                strBuild.Append(settings.MinSoundVol);
                strBuild.Append(settings.MinVol);
                strBuild.Append(settings.AlertDuration);
                strBuild.Append(settings.TimeWindow);
                strBuild.Append(settings.AutoCenter);
                strBuild.Append(settings.AggregateVolume);
                strBuild.Append(settings.TradeSoundsEnabled);
                strBuild.Append(settings.AlertSoundsEnabled);
                strBuild.Append(settings.VolumeControlEnabled);
                strBuild.Append(settings.NewBidAskEnabled);
                strBuild.Append(settings.NewPriceOnlyEnabled);
                strBuild.Append(settings.StereoSelected);
                strBuild.Append(settings.MonoSelected);
                strBuild.Append(settings.LeftSpeakerSelected);
                strBuild.Append(settings.VolumeAtPriceEnabled);
                strBuild.Append(settings.VolumeInTimeEnabled);
                strBuild.Append(settings.SmartVolumeEnabled);
                strBuild.Append(settings.AggregateVolumeEnabled);
                strBuild.Append(settings.BidAskPitchEnabled);
                strBuild.Append(settings.AutoCenterEnabled);
                strBuild.Append(settings.AlwaysOnTop);
                strBuild.Append(settings.Name);
                // Size and Point append their ToString form, such as "{Width=300, Height=200}" and
                // "{X=10,Y=20}".
                strBuild.Append(settings.FormSize);
                strBuild.Append(settings.FormLocation);

                return strBuild.ToString();
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }

            // An empty signature makes the generated name just the fixed prefix followed by the
            // dash.
            return string.Empty;
        }

        private double RoundToTickSize(double value)
        {
            try
            {
                // Multiplies by the stored reciprocal, rounds to a whole tick count and scales
                // back. With tickSize 0.25, 100.13 gives 400.52, rounded to 401, result 100.25.
                // Midpoints round to even, so 100.125 gives 400.5, then 400, result 100.0. The
                // product is not rounded again: with tickSize 0.1, 0.31 returns 3 × 0.1 =
                // 0.30000000000000004.
                return Math.Round(value * this.inverseTickSize) * this.tickSize;
            }
            catch (Exception eX)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), eX);
            }

            // On an exception the price passed to the form becomes 0.
            return 0;
        }

        #endregion

        #region Objects

        /// <summary>
        /// Property bag with a public parameterless constructor, which XmlSerializer needs.
        /// Reference members start as null, including DataGridLayout, AlertsList and LocalHotkeys,
        /// so a fresh instance converts with an empty column layout.
        /// </summary>
        [Serializable]
        public class DorvoLorSettings
        {
            #region Private Variables

            private UserOptions options;
            private string baseIp;
            private string basePort;
            private string heartBeat;
            private string logPath;
            private string settingsName;
            private string expiryDate;
            private string leftSpeaker;
            private string rightSpeaker;
            private string tradeBidSound;
            private string tradeAskSound;
            private string alertSound;
            private string soundInterval;
            private string name;
            private string symbol;
            private int maxSoundVol;
            private int maxVol;
            private int midSoundVol;
            private int midVol;
            private int minSoundVol;
            private int minVol;
            private int noteDuration;
            private int alertDuration;
            private int timeWindow;
            private int autoCenter;
            private int aggregateVolume;
            private bool tradeSoundsEnabled;
            private bool alertSoundsEnabled;
            private bool volumeControlEnabled;
            private bool newBidAskEnabled;
            private bool newPriceOnlyEnabled;
            private bool stereoSelected;
            private bool monoSelected;
            private bool leftSpeakerSelected;
            private bool volumeAtPriceEnabled;
            private bool volumeInTimeEnabled;
            private bool smartVolumeEnabled;
            private bool aggregateVolumeEnabled;
            private bool bidAskPitchEnabled;
            private bool autoCenterEnabled;
            private bool alwaysOnTop;
            private Size formSize;
            private Point formLocation;
            private List<PSColumnIndex> dataGridLayout;
            private List<double> alertsList;
            private List<DorvoLor.Lib.SettingsHandler.HotkeySerializable> localHotkeys;

            #endregion


            #region Properties

            public UserOptions Options
            {
                get { return this.options; }
                set { this.options = value; }
            }

            public string BaseIp
            {
                get { return this.baseIp; }
                set { this.baseIp = value; }
            }

            public string BasePort
            {
                get { return this.basePort; }
                set { this.basePort = value; }
            }

            public string HeartBeat
            {
                get { return this.heartBeat; }
                set { this.heartBeat = value; }
            }

            public string LogPath
            {
                get { return this.logPath; }
                set { this.logPath = value; }
            }

            public string SettingsName
            {
                get { return this.settingsName; }
                set { this.settingsName = value; }
            }

            public string ExpiryDate
            {
                get { return this.expiryDate; }
                set { this.expiryDate = value; }
            }

            public string LeftSpeaker
            {
                get { return this.leftSpeaker; }
                set { this.leftSpeaker = value; }
            }

            public string RightSpeaker
            {
                get { return this.rightSpeaker; }
                set { this.rightSpeaker = value; }
            }

            public string TradeBidSound
            {
                get { return this.tradeBidSound; }
                set { this.tradeBidSound = value; }
            }

            public string TradeAskSound
            {
                get { return this.tradeAskSound; }
                set { this.tradeAskSound = value; }
            }

            public string AlertSound
            {
                get { return this.alertSound; }
                set { this.alertSound = value; }
            }

            public string SoundInterval
            {
                get { return this.soundInterval; }
                set { this.soundInterval = value; }
            }

            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public string Symbol
            {
                get { return this.symbol; }
                set { this.symbol = value; }
            }

            public int MaxSoundVol
            {
                get { return this.maxSoundVol; }
                set { this.maxSoundVol = value; }
            }

            public int MaxVol
            {
                get { return this.maxVol; }
                set { this.maxVol = value; }
            }

            public int MidSoundVol
            {
                get { return this.midSoundVol; }
                set { this.midSoundVol = value; }
            }

            public int MidVol
            {
                get { return this.midVol; }
                set { this.midVol = value; }
            }

            public int MinSoundVol
            {
                get { return this.minSoundVol; }
                set { this.minSoundVol = value; }
            }

            public int MinVol
            {
                get { return this.minVol; }
                set { this.minVol = value; }
            }

            public int NoteDuration
            {
                get { return this.noteDuration; }
                set { this.noteDuration = value; }
            }

            public int AlertDuration
            {
                get { return this.alertDuration; }
                set { this.alertDuration = value; }
            }

            public int TimeWindow
            {
                get { return this.timeWindow; }
                set { this.timeWindow = value; }
            }

            public int AutoCenter
            {
                get { return this.autoCenter; }
                set { this.autoCenter = value; }
            }

            public int AggregateVolume
            {
                get { return this.aggregateVolume; }
                set { this.aggregateVolume = value; }
            }

            public bool TradeSoundsEnabled
            {
                get { return this.tradeSoundsEnabled; }
                set { this.tradeSoundsEnabled = value; }
            }

            public bool AlertSoundsEnabled
            {
                get { return this.alertSoundsEnabled; }
                set { this.alertSoundsEnabled = value; }
            }

            public bool VolumeControlEnabled
            {
                get { return this.volumeControlEnabled; }
                set { this.volumeControlEnabled = value; }
            }

            public bool NewBidAskEnabled
            {
                get { return this.newBidAskEnabled; }
                set { this.newBidAskEnabled = value; }
            }

            public bool NewPriceOnlyEnabled
            {
                get { return this.newPriceOnlyEnabled; }
                set { this.newPriceOnlyEnabled = value; }
            }

            public bool StereoSelected
            {
                get { return this.stereoSelected; }
                set { this.stereoSelected = value; }
            }

            public bool MonoSelected
            {
                get { return this.monoSelected; }
                set { this.monoSelected = value; }
            }

            public bool LeftSpeakerSelected
            {
                get { return this.leftSpeakerSelected; }
                set { this.leftSpeakerSelected = value; }
            }

            public bool VolumeAtPriceEnabled
            {
                get { return this.volumeAtPriceEnabled; }
                set { this.volumeAtPriceEnabled = value; }
            }

            public bool VolumeInTimeEnabled
            {
                get { return this.volumeInTimeEnabled; }
                set { this.volumeInTimeEnabled = value; }
            }

            public bool SmartVolumeEnabled
            {
                get { return this.smartVolumeEnabled; }
                set { this.smartVolumeEnabled = value; }
            }

            public bool AggregateVolumeEnabled
            {
                get { return this.aggregateVolumeEnabled; }
                set { this.aggregateVolumeEnabled = value; }
            }

            public bool BidAskPitchEnabled
            {
                get { return this.bidAskPitchEnabled; }
                set { this.bidAskPitchEnabled = value; }
            }

            public bool AutoCenterEnabled
            {
                get { return this.autoCenterEnabled; }
                set { this.autoCenterEnabled = value; }
            }

            public bool AlwaysOnTop
            {
                get { return this.alwaysOnTop; }
                set { this.alwaysOnTop = value; }
            }

            public Size FormSize
            {
                get { return this.formSize; }
                set { this.formSize = value; }
            }

            public Point FormLocation
            {
                get { return this.formLocation; }
                set { this.formLocation = value; }
            }

            public List<PSColumnIndex> DataGridLayout
            {
                get { return this.dataGridLayout; }
                set { this.dataGridLayout = value; }
            }

            public List<double> AlertsList
            {
                get { return this.alertsList; }
                set { this.alertsList = value; }
            }

            public List<DorvoLor.Lib.SettingsHandler.HotkeySerializable> LocalHotkeys
            {
                get { return this.localHotkeys; }
                set { this.localHotkeys = value; }
            }

            #endregion
        }

        /// <summary>
        /// Mirrors MainForm.ColumnOrderItem field for field; GetColumnIndices and
        /// ToColumnOrderItems copy the four values between the two types.
        /// </summary>
        [Serializable]
        public class PSColumnIndex
        {
            #region Private Variables

            private int columnIndex;
            private int displayIndex;
            private int width;
            private bool visible;

            #endregion

            #region Properties

            public int ColumnIndex
            {
                get { return this.columnIndex; }
                set { this.columnIndex = value; }
            }

            public int DisplayIndex
            {
                get { return this.displayIndex; }
                set { this.displayIndex = value; }
            }

            public int Width
            {
                get { return this.width; }
                set { this.width = value; }
            }

            public bool Visible
            {
                get { return this.visible; }
                set { this.visible = value; }
            }

            #endregion
        }

        /// <summary>
        /// SettingName is readonly and set once by the constructor; the empty-string initializer is
        /// always replaced, so passing null leaves it null.
        /// </summary>
        public class PSSettingsChangedEventArgs : EventArgs
        {
            public readonly string SettingName = string.Empty;

            public PSSettingsChangedEventArgs(string settingName)
            {
                this.SettingName = settingName;
            }
        }

        #endregion
    }
}
