/*
 * Drives a price-ladder window's startup and its runtime commands. The Initialize overloads load
 * settings and call StartSession, which sets up the tick-size formatting, hotkeys, ladder, grid,
 * MIDI output, workers and the alert timer, and then starts a background license check. That check
 * runs on a worker thread and hands its result back to the UI thread through ApplyLicenseStatus.
 * Button clicks and global hotkeys both end in the same mute, center, acknowledge and reset
 * methods, which share the priceRows, alertRows and IsPaused state. Most methods catch their own
 * exceptions and log them, so a failing step ends that method early instead of reaching the
 * caller.
 */
namespace DorvoLor.Lib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using Microsoft.CSharp;
    using Midi;
    using Message = System.Windows.Forms.Message;

    public partial class MainForm : Form
    {

        #region Grid Methods

        /// <summary>
        /// Applies a saved column layout to priceGrid, but only when a list is given and at least
        /// one row is displayed. Items are applied in ascending DisplayIndex order so that a column
        /// placed early is not pushed along by later assignments. A ColumnIndex outside the grid
        /// throws, which is logged, and the remaining items are skipped.
        /// </summary>
        private void RestoreColumnLayout(List<ColumnOrderItem> sortedColumns)
        {
            try
            {
                if (sortedColumns == null || priceGrid.DisplayedRowCount(false) <= 0)
                    return;
                foreach (var columnOrderItem in sortedColumns.OrderBy(item => item.DisplayIndex))
                {
                    priceGrid.Columns[columnOrderItem.ColumnIndex].DisplayIndex = columnOrderItem.DisplayIndex;
                    priceGrid.Columns[columnOrderItem.ColumnIndex].Visible = columnOrderItem.Visible;
                    priceGrid.Columns[columnOrderItem.ColumnIndex].Width = columnOrderItem.Width;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Handles the center button and its hotkey by re-centering the pitch; any failure is
        /// logged.
        /// </summary>
        public void CenterButtonClick()
        {
            try
            {
                ResetPitch();
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }

        /// <summary>
        /// Toggles the pause state, showing the matching icon on both the toolbar button and the
        /// form button. When a pause starts, every row with positive volume is set to zero. When it
        /// ends, volumes are left at zero to build up again.
        /// </summary>
        public void MuteButtonClick()
        {
            try
            {
                if (IsPaused)
                {
                    muteToolButton.Image = (Image)IconProvider.MuteOn();
                    muteButton.Image = (Image)IconProvider.MuteOn();
                    IsPaused = false;
                }
                else
                {
                    muteToolButton.Image = (Image)IconProvider.MuteOff();
                    muteButton.Image = (Image)IconProvider.MuteOff();
                    IsPaused = true;
                    foreach (var row in priceRows.Where(pl => ((PriceData)pl).Volume > 0))
                    {
                        row.Volume = 0;
                    }
                }
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }

        /// <summary>
        /// Works like MuteButtonClick, but the direction of the toggle follows the separate
        /// globalMuted flag instead of IsPaused. Both flags end up set the same way, so a global
        /// mute followed by a local toggle may go in either direction.
        /// </summary>
        public void GlobalMute()
        {
            try
            {
                if (globalMuted)
                {
                    muteToolButton.Image = (Image)IconProvider.MuteOn();
                    muteButton.Image = (Image)IconProvider.MuteOn();
                    IsPaused = false;
                    globalMuted = false;
                }
                else
                {
                    muteToolButton.Image = (Image)IconProvider.MuteOff();
                    muteButton.Image = (Image)IconProvider.MuteOff();
                    globalMuted = true;
                    IsPaused = true;
                    foreach (var row in priceRows.Where(pl => ((PriceData)pl).Volume > 0))
                    {
                        row.Volume = 0;
                    }
                }
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }


        /// <summary>
        /// Marks each waiting alert row active and stamps it with the current time. Rows that are
        /// already active keep their first timestamp, so acknowledging again does not extend their
        /// timeout. The alert timer is then started so AlertTimerElapsed can expire them. If
        /// StartSession has not yet created alertTimer, the null reference is logged.
        /// </summary>
        public void AcknowledgeAlerts()
        {
            try
            {
                foreach (var ackedLvl in alertRows)
                {
                    if (ackedLvl.GetIsActive())
                        continue;
                    ackedLvl.SetIsActive(true);
                    ackedLvl.SetTimestamp(DateTime.Now);
                }
                if (!alertTimer.Enabled)
                {
                    alertTimer.Enabled = true;
                }
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }

        /// <summary>
        /// Clears the volume profile. Each row with volume gets a fresh AnimationCell and zero
        /// volume, and maxVolumeProfile returns to its baseline of 1. Refresh repaints the grid at
        /// once instead of waiting for the refresh timer.
        /// </summary>
        public void ResetVP()
        {
            try
            {
                foreach (var row in priceRows.Where(pl => pl.Volume > 0))
                {
                    row.Equalizer = new AnimationCell();
                    row.Volume = 0.0;
                }
                maxVolumeProfile = 1L;
                priceGrid.Refresh();
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }

        /// <summary>
        /// Runs once a second on the UI thread and expires acknowledged alerts. An active row
        /// expires once its timestamp plus AcknowledgeTimeout seconds is strictly earlier than now.
        /// For example, with a 30 second timeout and an acknowledgement at 10:00:00, the row
        /// expires on the first tick after 10:00:30. The timer turns itself off when no rows
        /// remain, so it only runs while alerts exist.
        /// </summary>
        private void AlertTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (alertRows.Count > 0)
                {
                    foreach (var ackedLvl in alertRows)
                    {
                        if (!ackedLvl.GetIsActive())
                            continue;
                        if (!(ackedLvl.GetTimestamp().AddSeconds((double)userOptions.AcknowledgeTimeout) < DateTime.Now))
                            continue;
                        // Zeroing the snapshot price marks the row for the RemoveAll pass that
                        // follows, which drops the rows IsPriceZero matches.
                        ackedLvl.SetSnapshotPrice(0.0);
                    }
                    // Removal happens after the loop because a List cannot be modified while
                    // foreach runs over it. The timer raises this event on the UI thread, the
                    // same thread AcknowledgeAlerts runs on.
                    alertRows.RemoveAll(IsPriceZero);
                }
                if (alertRows.Count == 0)
                {
                    alertTimer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        #endregion Price Grid Setup


        #region Public methods


        /// <summary>
        /// Starts a session with a platform value of 10 and leaves the current settings unchanged.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, Boolean isPro, string name)
        {
            try
            {
                StartSession(tickSize, initialPrice, name, 10);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

        }

        /// <summary>
        /// Applies the given settings collection before the session starts, so StartSession sees
        /// them when it configures controls and hotkeys. The platform value is passed on to the
        /// license check and is also kept in cooldownSeconds.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, Boolean isPro, String name, SettingsHandler.SettingsCollection settingCollection, Int32 platform)
        {
            try
            {
                logger.AddLog(LogEntryType.Standard,String.Format("Initalize. Tick Size: {0}, Initial Price: {1}, Is Pro: {2}, Name: {3}, Platform: {4}", tickSize, initialPrice, isPro, name, platform));
                this.ApplySettings(settingCollection);
                this.LoadSettingsList();
                this.StartSession(tickSize, initialPrice, name, platform);
                cooldownSeconds = platform;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Treats the string as the name of a stored settings set. It loads and applies that set
        /// before starting the session with platform 10.
        /// </summary>
        public void Initialize(double tickSize, double initialPrice, Boolean isPro, String name, String xmlSettings)
        {
            try
            {
                this.LoadSettingsFromXml(xmlSettings);
                this.StartSession(tickSize, initialPrice, name, 10);
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }

        /// <summary>
        /// Dispatches a hotkey id. Ids found in HotkeyMap run the same methods as the matching
        /// buttons, and a mapped hotkey with any other name does nothing. Ids that are not in the
        /// map go to the shared GlobalHotkeyRegister, which handles hotkeys it registered itself.
        /// </summary>
        private void HandleHotkey(int globalHotkeyId)
        {
            GlobalHotkey globalHotkey;
            // On a miss, TryGetValue leaves globalHotkey null, and the null check below depends on
            // that.
            HotkeyMap.TryGetValue(globalHotkeyId, out globalHotkey);
            if (globalHotkey != null)
            {
                logger.AddLog(LogEntryType.Debug, string.Format("Received IPC Hotkey: {0}", globalHotkey.Name));
                switch (globalHotkey.Name)
                {
                    case "CenterButton":
                        CenterButtonClick();
                        break;
                    case "MuteButton":
                        MuteButtonClick();
                        break;
                    case "AcknowledgeButton":
                        AcknowledgeAlerts();
                        break;
                    case "ResetButton":
                        ResetVP();
                        break;
                }
            }
            else
            {
                GlobalHotkeyRegister.Instance.GlobalHotkeyPressed(globalHotkeyId);
            }
        }

        /// <summary>
        /// Intercepts window messages to catch global hotkeys. For WM_HOTKEY, Windows puts the
        /// registered hotkey id in WParam. Every message, hotkeys included, still passes on to
        /// base.WndProc for normal processing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            try
            {
                const int WM_HOTKEY = 0x0312;

                if (m.Msg == WM_HOTKEY)
                {
                    HandleHotkey((int)m.WParam);
                }

                base.WndProc(ref m);
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
            }
        }

        #endregion Public Methods


        /// <summary>
        /// Sets up a session. The order matters: rows are cleared before the ladder is rebuilt, the
        /// ladder is built before the grid, and hotkeys are registered only after the window handle
        /// exists. If a step throws, the rest is skipped and the error is logged, so IsInitialized
        /// is set only when every step has completed.
        /// </summary>
        private void StartSession(double tickSize, double initialPrice, String name, Int32 platform)
        {

            try
            {
                priceRows.Clear();
                NoteClock = new Clock(6000f);
                TuneClock = new Clock(6000f);
                Text = name;
                basePrice = initialPrice;
                averagePrice = initialPrice;
                this.tickSize = tickSize;
                // For example, a tick size of 0.25 gives 4, so a price offset multiplied by this
                // value counts whole ticks.
                inverseTickSize = 1 / this.tickSize;
                // Decimal places are read from the culture-formatted tick size. For example, 0.25
                // prints as "0.25" and gives mode 1 with 2 places, while under a comma culture it
                // prints as "0,25" and gives mode 2. A whole tick size such as 1 has no separator
                // and leaves both values unchanged.
                if (this.tickSize.ToString().Contains('.'))
                {
                    decimalSeparatorMode = 1;
                    decimalPlaces = this.tickSize.ToString().Split('.')[1].Length;
                }
                else if (this.tickSize.ToString().Contains(','))
                {
                    decimalSeparatorMode = 2;
                    decimalPlaces = this.tickSize.ToString().Split(',')[1].Length;
                }
                lastPitchTicks = 0L;
                ApplySettingsToControls();
                RegisterHotkeys();
                this.ValidateChildren();
                RebuildPriceLadder(initialPrice, tickSize);
                // A return value of -1 from the MIDI setup ends the session start through the
                // catch below, before the grid is built.
                if (InitializeMidiOutput() == -1)
                {
                    throw new Exception("Styles.xml is missing or contains malformed XML.");
                }
                RebuildPriceGrid();
                ResetPitch();
                if (!backgroundWorker.IsBusy)
                {
                    backgroundWorker.RunWorkerAsync();
                }
                licenseCache = BuildLicenseInfo();
                BringToFront();
                refreshTimer.Enabled = true;
                // SynchronizingObject makes the timer raise Elapsed on this form's UI thread, so
                // AlertTimerElapsed and AcknowledgeAlerts never run at the same time. The timer
                // starts disabled; AcknowledgeAlerts turns it on.
                alertTimer = new System.Timers.Timer(1000.0);
                alertTimer.SynchronizingObject = this;
                alertTimer.Elapsed += new System.Timers.ElapsedEventHandler(AlertTimerElapsed);
                CheckLicense(platform);
                statusLabel.ForeColor = Color.DarkBlue;
                PlayTestChime();
                IsInitialized = true;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }


        /// <summary>
        /// Starts a background license check when the last check is more than 24 hours old or the
        /// license is not valid. Otherwise nothing runs and the current status stays in place. The
        /// platform value is passed to the worker as its argument.
        /// </summary>
        private void CheckLicense(int platform)
        {
            try
            {
                DateTime utcNow = DateTime.UtcNow;
                if ((utcNow - PsLicense.LastChecked) > TimeSpan.FromHours(24) || (!PsLicense.Licensed))
                {
                    abortableWorker = new AbortableBackgroundWorker();
                    abortableWorker.WorkerSupportsCancellation = true;
                    abortableWorker.DoWork += new DoWorkEventHandler(RunLicenseCheck);
                    abortableWorker.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(OnLicenseCheckCompleted);
                    abortableWorker.RunWorkerAsync(platform);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The int result from PsLicense.Check becomes e.Result, which
        /// the completion handler reads. On .NET Framework, a caught ThreadAbortException is raised
        /// again at the end of its catch block, so the log entry is the only effect here.
        /// </summary>
        private void RunLicenseCheck(object sender, DoWorkEventArgs e)
        {
            try
            {
                if(Thread.CurrentThread.Name == null)Thread.CurrentThread.Name = "PsLicenseBackgroundWorkerThread";
                PsLicense psLicense = new PsLicense();
                int platform = (int)e.Argument;
                e.Result = psLicense.Check(this, platform);
            }
            catch (ThreadAbortException)
            {
                logger.AddLog(LogEntryType.Debug,"ABORT Thread -  Caught.");

            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }



        /// <summary>
        /// Sends the license result to the UI thread. It returns early when the form has no window
        /// handle, because BeginInvoke needs one. If anything fails, the price worker is cancelled
        /// and the exception is raised again.
        /// </summary>
        private void OnLicenseCheckCompleted(object sender,  RunWorkerCompletedEventArgs e)
        {
            MethodInvoker invoker = null;
            try
            {
                if (!IsHandleCreated) return;
                if (InvokeRequired)
                {
                    if (invoker == null) invoker = delegate
                    {
                        ApplyLicenseStatus((int) e.Result);
                    };

                    BeginInvoke(invoker);
                }
                else
                {
                    ApplyLicenseStatus((int) e.Result);
                }
            }
            catch (Exception)
            {
                backgroundWorker.CancelAsync();
                throw;
            }

        }

        /// <summary>
        /// Handles the license dialog closing. It applies the reported status on the UI thread and
        /// warns the user when the status is below 1.
        /// </summary>
        public void LicenseFormClosed(object sender, LicenseForm.LicenseFormClosedEventArgs e)
        {
            MethodInvoker invoker = null;
            try
            {
                if (InvokeRequired)
                {
                    if (invoker == null) invoker = delegate
                    {
                        ApplyLicenseStatus(e.LicenseStatus);

                    };

                    BeginInvoke(invoker);
                }
                else
                {
                    ApplyLicenseStatus(e.LicenseStatus);

                }
                if (e.LicenseStatus < 1)
                {
                    MessageBox.Show("DorvoLor is now unlicensed. Please transfer a new license to this machine to enable alerts.",
                        "License Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            
        }




        /// <summary>
        /// Maps a license status to the window title and the worker state. A value of 1 means valid
        /// and strips a status suffix from the title, 2 appends the invalid-license marker, and any
        /// other value appends the expired marker. Afterwards the license details are rebuilt and
        /// the pro state follows whether their Type is Professional. The price worker runs only
        /// while the status is 1. A value of -1 also shows an explanation to the user. Failures
        /// cancel the worker and are raised to the caller.
        /// </summary>
        private void ApplyLicenseStatus(int value)
        {
            try
            {
                isLicensedPro = true;
                PsLicense p = new PsLicense();
                p.LoadLicenseDetails();

                var s = Text;
                switch (value)
                {
                    //if exited successful
                    case 1:
                        if (s.EndsWith(" *EXPIRED*"))
                        {
                            Text = (s.Substring(0, s.Length - 17));

                        }
                        if (s.EndsWith("*INVALID LICENSE*"))
                        {
                            Text = (s.Substring(0, s.Length - 19));
                        }
                        break;
                    //if license invalid
                    case 2:
                        Text = (s + "*INVALID LICENSE*");
                        logger.AddLog(LogEntryType.Error, "INVALID LICENSE");
                        break;
                    //if license expired
                    default:
                        Text = (s + " *EXPIRED*");
                        break;
                }

                //get new license status value;
                licenseCache = BuildLicenseInfo();
                ApplyProState(licenseCache["Type"] == "Professional");
                if (value != 1)
                {
                    if (backgroundWorker.IsBusy)
                        backgroundWorker.CancelAsync();
                }
                else
                {
                    if (!backgroundWorker.IsBusy)
                    {
                        backgroundWorker.RunWorkerAsync();
                        logger.AddLog(LogEntryType.Debug, "License check reported valid. Next check in 24 hours.");    
                    }      
                }
                if (value == -1)
                {
                    MessageBox.Show(
                        "The DorvoLor License agent has reported the current license as being unlicensed (or non-existant). " +
                        "Please refer to the DorvoLor Client Automation API documentation for information on how to install and operate the licensing agent.",
                        "License Reporting Invalid (or does not exist.)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                backgroundWorker.CancelAsync();
                throw;
            }

        }


        /// <summary>
        /// Fills the settings combo box from the stored XML. If no set named Default exists, the
        /// current form state is saved under that name first, so Default can always be selected.
        /// Selecting Default disables the remove and load buttons. The change handler is attached
        /// in finally, after the selection is made, so this selection does not call
        /// LoadSelectedSettings; later user choices do.
        /// </summary>
        private void LoadSettingsList()
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass dorvoLorSettingsClass = new SettingsHandler.DorvoLorSettingsClass();
                dorvoLorSettingsClass.SettingsList = new List<SettingsHandler.SettingsCollection>();
                SettingsHandler.DorvoLorSettingsClass settings = SettingsHandler.OpenSettingsFromXml();
                int settingIndex = settings.SettingsList.FindIndex((SettingsHandler.SettingsCollection x) => x.SettingsName.Equals("Default"));
                if (settingIndex == -1)
                {
                    SettingsHandler.SettingsCollection c = SettingsHandler.GetSettingsCollection(this);
                    c.SettingsName = "Default";
                    settings.SettingsList.Add(c);
                    SettingsHandler.SaveSettingsToXml(settings);
                }
                foreach (SettingsHandler.SettingsCollection s in settings.SettingsList)
                {
                    settingsComboBox.Items.Add(s.SettingsName);
                }
                settingIndex = settings.SettingsList.FindIndex((SettingsHandler.SettingsCollection x) => x.SettingsName.Equals("Default"));
                settingsComboBox.SelectedIndex = settingIndex;
                removeSettingsButton.Enabled = (settingsComboBox.SelectedItem.ToString().Equals("Default") ? false : true);
                loadSettingsButton.Enabled = (settingsComboBox.SelectedItem.ToString().Equals("Default") ? false : true);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                settingsComboBox.SelectedIndexChanged += (new EventHandler(LoadSelectedSettings));
            }
        }

        /// <summary>
        /// Rebuilds the form's own hotkeys, then registers the window handle with the shared
        /// register. Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        private void RegisterHotkeys()
        {
            try
            {
                RefreshHotkeys();
                GlobalHotkeyRegister.Instance.RegisterNewForm(Handle);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Replaces every registered hotkey with those in hotkeySettings. The loop runs over a
        /// ToList copy because removing entries from the dictionary while enumerating it would
        /// throw. A hotkey whose Register call fails is skipped without a log entry. One whose ID
        /// is already in the map makes Add throw; it is logged and left out of the map.
        /// </summary>
        private void RefreshHotkeys()
        {
            try
            {
                if (HotkeyMap.Count > 0 && HotkeyMap != null)
                {
                    foreach (var ghk in HotkeyMap.ToList())
                    {
                        ghk.Value.Unregister();
                        HotkeyMap.Remove(ghk.Key);
                        logger.AddLog(LogEntryType.Debug,string.Format("Unregistered Hotkey: {0}",ghk.Value.GetKeySequence()));
                    }
                }
                if (hotkeySettings != null && hotkeySettings.Count > 0)
                {
                    foreach (var ghk in hotkeySettings)
                    {
                        var tghk = new GlobalHotkey(ghk.Sequence, this.Handle, ghk.Name);
                        if (tghk.Register())
                        {
                            logger.AddLog(LogEntryType.Debug, string.Format("Initialized Hotkey: {0}.",ghk.Sequence));
                            try
                            {
                                HotkeyMap.Add(tghk.ID,tghk);
                            }
                            catch (Exception)
                            {
                                logger.AddLog(LogEntryType.Debug,string.Format("Unable to add {0} ({1}) to Dictionary - Duplicate Key.",ghk.Sequence,ghk.Name));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }


        /// <summary>
        /// Selects and applies the named settings set. Names are appended to the combo box without
        /// clearing it first. An unknown name throws, which is logged, and the button states are
        /// left as they were. As in LoadSettingsList, the change handler is attached only after the
        /// selection is made.
        /// </summary>
        private void LoadSettingsFromXml(String settingName)
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass dorvoLorSettingsClass = new SettingsHandler.DorvoLorSettingsClass();
                dorvoLorSettingsClass = SettingsHandler.OpenSettingsFromXml();
                foreach (SettingsHandler.SettingsCollection s in dorvoLorSettingsClass.SettingsList)
                {
                    settingsComboBox.Items.Add(s.SettingsName);
                }
                int settingIndex = dorvoLorSettingsClass.SettingsList.FindIndex((SettingsHandler.SettingsCollection x) => x.SettingsName.Equals(settingName));
                if (settingIndex >=0)
                {
                    settingsComboBox.SelectedIndex = settingIndex;
                    ApplySettings(dorvoLorSettingsClass.SettingsList[settingIndex]);
                }
                else
                {
                    String errorString = "Settings: " + settingName;
                    throw new Exception(errorString);
                }
                removeSettingsButton.Enabled = (settingsComboBox.SelectedItem.ToString().Equals("Default") ? false : true);
                loadSettingsButton.Enabled = (settingsComboBox.SelectedItem.ToString().Equals("Default") ? false : true);
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                settingsComboBox.SelectedIndexChanged += (new EventHandler(LoadSelectedSettings));
            }
        }

        /// <summary>
        /// Reloads the names from storage and then selects the given index, which calls
        /// LoadSelectedSettings if that handler is attached. An index outside the list throws and
        /// is logged.
        /// </summary>
        private void SelectSettingsIndex(Int32 settingItemIndex)
        {
            try
            {
                ReloadSettingsItems();
                settingsComboBox.SelectedIndex = settingItemIndex;
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Replaces the combo box items with the names stored in the XML, keeping their stored
        /// order. Clearing the items also clears the current selection.
        /// </summary>
        private void ReloadSettingsItems()
        {
            try
            {
                SettingsHandler.DorvoLorSettingsClass dorvoLorSettingsClass = SettingsHandler.OpenSettingsFromXml();
                settingsComboBox.Items.Clear();
                foreach (SettingsHandler.SettingsCollection s in dorvoLorSettingsClass.SettingsList)
                {
                    settingsComboBox.Items.Add(s.SettingsName);
                }
            }
            catch (Exception ex)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

    }
}
