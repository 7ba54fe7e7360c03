/*
 * Event handlers and helpers for the main form's settings and output side. Volume fields are
 * edited in place and kept in Min ≤ Mid ≤ Max order, a C4 preview note plays on the left channel,
 * and each change raises OnSettingsChanged. Named setting profiles are read from and written back
 * to XML through SettingsHandler, and ApplySettings pushes a profile into the form's properties,
 * window bounds, grid and controls. Cleanup detaches handlers, stops the workers, clocks and
 * timers, and silences the MIDI channels. Most handlers catch every exception and pass it to
 * logger instead of letting it reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Web;
using System.Reflection;
using Midi;
using System.Timers;
using System.ComponentModel;
using System.Media;
using System.Linq;
using System.Xml.Linq;
using System.Web.Services.Protocols;
using System.Management;

namespace DorvoLor.Lib
{
  public partial class MainForm : Form
  {
    #region // Output control handling ----------------------

    #region // Aggregate / Max / Min sound volume

    /// <summary>
    /// Reads the mid value from askBox and pushes the other bounds out so the order holds. With
    /// MinVol 20 and MaxVol 80, typing 90 sets MaxVol to 90 and bidBox shows 90, while typing 10
    /// sets MinVol to 10 and licenseExpiryBox shows 10. Text that is not a number makes
    /// Convert.ToInt32 throw, so nothing is stored and the error is logged.
    /// </summary>
    private void OnMidVolumeChanged(object sender, EventArgs e)
    {
      try
      {
        MidVol = Convert.ToInt32(askBox.Text);
        if (Convert.ToInt32(askBox.Text) < MinVol)
        {
          licenseExpiryBox.Text = Convert.ToString(MidVol);
          MinVol = MidVol;
        }
        if (Convert.ToInt32(askBox.Text) > MaxVol)
        {
          bidBox.Text = Convert.ToString(MidVol);
          MaxVol = MidVol;
        }
        // The halving is done on ints before the cast, so an odd MaxSoundVol rounds down. For
        // example, 101 gives 50. The preview then plays at half of the loudest level.
        int playVolume = (int)Math.Round((double)(MaxSoundVol / 2), 0);
        PlayNote(leftChannel, Pitch.C4, playVolume, false);
        OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    /// <summary>
    /// Lowering the max drags Mid and Min down with it, but raising it changes neither. With Mid 60
    /// and Min 30, entering 40 sets MidVol to 40 and leaves MinVol at 30. Entering 20 sets both to
    /// 20.
    /// </summary>
    private void OnMaxVolumeChanged(object sender, EventArgs e)
    {
      try
      {
        MaxVol = Convert.ToInt32(bidBox.Text);
        if (Convert.ToInt32(bidBox.Text) < MidVol)
        {
          askBox.Text = Convert.ToString(MaxVol);
          MidVol = MaxVol;
        }
        if (Convert.ToInt32(bidBox.Text) < MinVol)
        {
          licenseExpiryBox.Text = Convert.ToString(MaxVol);
          MinVol = MaxVol;
        }

        // Previews at full MaxSoundVol, unlike the mid handler, which previews at half of it.
        PlayNote(leftChannel, Pitch.C4, MaxSoundVol, false);
        OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    private void OnAggregateVolumeChanged(object sender, EventArgs e)
    {
      try
      {
        // Only stores the value and raises the change. No bounds are checked and no preview note
        // plays.
        AggregateVolume = Convert.ToInt32(aggregateVolumeTextBox.Text);
        OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    private void OnMinSoundVolumeScrolled(object sender, EventArgs e)
    {
      try
      {
        // Takes the value from midTrackBar and plays it straight away as the preview loudness.
        MinSoundVol = midTrackBar.Value;
        PlayNote(leftChannel, Pitch.C4, MinSoundVol, false);
        // maxMidiValue is kept at the largest of the three sound volumes. With Min 90, Mid 70 and
        // Max 80, it becomes 90.
        maxMidiValue = Math.Max(MinSoundVol, Math.Max(MidSoundVol, MaxSoundVol));
        OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // Advanced label help hyper link ---------------------

    // Opens the pro trial info
    public void LabelAdvancedHelpClick(object sender, EventArgs e)
    {
      try
      {
        ShowProTrialInfo();
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    /// <summary>
    /// The dialog gets licenseCache and runs modally over this form. The using block disposes it
    /// once ShowDialog returns.
    /// </summary>
    private void ShowProTrialInfo()
    {
      using (ProTrialInfo proTrialInfoWindow = new ProTrialInfo(licenseCache))
      {
        proTrialInfoWindow.ShowIcon = false;
        proTrialInfoWindow.StartPosition = FormStartPosition.CenterScreen;
        proTrialInfoWindow.FormBorderStyle = FormBorderStyle.FixedDialog;
        proTrialInfoWindow.SizeGripStyle = SizeGripStyle.Hide;
        proTrialInfoWindow.ShowDialog(this);
      }
    }

    #endregion

    #endregion

    #region // Close Channel ------------------------------------- 

    /// <summary>
    /// A negative channel means already closed. Both channels are set to -1 at the end, so a second
    /// call sends nothing.
    /// </summary>
    public void CloseChannels()
    {
      try
      {
        if ((int)leftChannel >= 0 && midiOutput.IsOpen)
        {
          // AllNotesOff followed by AllControllersOff stops sounding notes and resets controllers
          // before the channel is released.
          midiOutput.SendControlChange(leftChannel, Midi.Control.AllNotesOff, 0);
          midiOutput.SendControlChange(leftChannel, Midi.Control.AllControllersOff, 0);
          // SoundOutputDevice numbers channels one higher than the Channel value, so Channel 0 is
          // closed as 1.
          SoundOutputDevice.Instance.CloseChannel((int)leftChannel + 1);
        }
        if ((int)rightChannel >= 0 && midiOutput.IsOpen)
        {
          midiOutput.SendControlChange(rightChannel, Midi.Control.AllNotesOff, 0);
          midiOutput.SendControlChange(rightChannel, Midi.Control.AllControllersOff, 0);
          SoundOutputDevice.Instance.CloseChannel((int)rightChannel + 1);
        }
        leftChannel = (Channel)(-1);
        rightChannel = (Channel)(-1);
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region //  Close Mainform and clean up resources ------------

    /// <summary>
    /// Teardown order matters. Handlers are detached first so no callback fires into half-released
    /// state. Then the workers, clocks and timers stop, and the MIDI channels close last.
    /// </summary>
    public void Cleanup()
    {
      try
      {
        alertTimer.Elapsed -= new ElapsedEventHandler(AlertTimerElapsed);
        // The licence worker exists only when a check was started by this window.
        if (abortableWorker != null)
        {
          abortableWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(RunLicenseCheck);
          abortableWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(OnLicenseCheckCompleted);
        }

        settingsComboBox.SelectedIndexChanged -= new EventHandler(LoadSelectedSettings);
        priceGrid.CellValueChanged -= new DataGridViewCellEventHandler(OnPriceCellClick);
        priceGrid.CurrentCellDirtyStateChanged -= new EventHandler(CommitGridEdits);
        priceGrid.CellPainting -= new DataGridViewCellPaintingEventHandler(OnCellPainting);

        // The scroll handler sits on the grid's own vertical scrollbar, so every VScrollBar child
        // is found and unhooked.
        foreach (var vsb in priceGrid.Controls.OfType<VScrollBar>())
        {
          vsb.Scroll -= new ScrollEventHandler(ExpandPriceRowsOnScroll);
        }

        autoCenterCheckBox.KeyUp -= new KeyEventHandler(OnAlertCheckBoxKeyUp);
        autoCenterCheckBox.MouseClick -= new MouseEventHandler(OnAlertCheckBoxClicked);

        // Cancellation support is turned on just before CancelAsync, so the request can be
        // accepted whatever the worker was created with.
        backgroundWorker.WorkerSupportsCancellation = true;
        backgroundWorker.CancelAsync();
        priceGrid.DataSource = null;
        if (backgroundWorker != null) { backgroundWorker.Dispose(); }
        if (abortableWorker != null)
        {
          // A busy licence check is aborted before disposal rather than left to finish.
          if (abortableWorker.IsBusy) { abortableWorker.Abort(); }
          abortableWorker.Dispose();
        }
        if (NoteClock != null)
        {
          if (NoteClock.IsRunning) { NoteClock.Stop(); }
          NoteClock = null;
        }
        if (TuneClock != null)
        {
          if (TuneClock.IsRunning) { TuneClock.Stop(); }
          TuneClock = null;
        }
        if (refreshTimer != null)
        {
          refreshTimer.Stop();
          refreshTimer.Dispose();
          refreshTimer = null;
        }
        if (alertTimer != null)
        {
          alertTimer.Stop();
          alertTimer.Dispose();
          alertTimer = null;
        }
        CloseChannels();
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // Main datagrid support functions

    /// <summary>
    /// Tests one bit of a 16-bit value. For b = 5 (binary 101), pos 2 masks with 4 and returns
    /// true, and pos 1 masks with 2 and returns false.
    /// </summary>
    private bool IsBitSet(ushort b, int pos)
    {
      ushort value = b;
      int pos2 = pos;
      return ((value & (1 << pos2)) != 0);
    }

    /// <summary>
    /// Limits any int to the MIDI note range 0–127. For example, 130 becomes 127, -3 becomes 0 and
    /// 60 stays 60. If the try block throws, CNeg1 is returned after logging.
    /// </summary>
    private Midi.Pitch ClampToPitch(int pitchInt)
    {
      Midi.Pitch pitchOut;
      try
      {
        if (pitchInt > 127)
        {
          pitchOut = (Midi.Pitch)127;
        }
        else if (pitchInt < 0)
        {
          pitchOut = (Midi.Pitch)0;
        }
        else
        {
          pitchOut = (Midi.Pitch)pitchInt;
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
        return Midi.Pitch.CNeg1;
      }
      return pitchOut;
    }

    #endregion

    #region // Sound output thread -------------------------------

    /// <summary>
    /// Sets PanMode and LowCount from the two combo selections joined into one key. For example,
    /// "C" and "F#" give "CF#", which gives PanMode 1 and LowCount 0.
    /// </summary>
    private void UpdateChannelMapping()
    {
      string allOptions = String.Concat((string)leftSpeakerCombo.SelectedItem, (string)leftInstrumentCombo.SelectedItem);
      // With channels disabled, the combos are ignored and both values become 3.
      if (!enableChannelsCheckBox.Checked)
      {
        PanMode = 3;
        LowCount = 3;
        return;
      }
      string switchOnString = allOptions;

      // String.Concat treats a null selection as empty, so a missing choice forms an unlisted key.
      // Unlisted keys take the default case, PanMode 1 and LowCount 2, the same result as "CF".
      switch(switchOnString)
      {
        case "CE":
          PanMode = 3;
          LowCount = 0;
          break;
        case "CF":
          PanMode = 1;
          LowCount = 2;
          break;
        case "CF#":
          PanMode = 1;
          LowCount = 0;
          break;
        case "CG":
          PanMode = 2;
          LowCount = 1;
          break;
        case "CA":
          PanMode = 0;
          LowCount = 3;
          break;
        case "DO":
          PanMode = 0;
          LowCount = 1;
          break;
        case "DF#":
          PanMode = 2;
          LowCount = 0;
          break;
        case "DP":
          PanMode = 0;
          LowCount = 2;
          break;
        case "DE":
          PanMode = 0;
          LowCount = 0;
          break;
        default:
          PanMode = 1;
          LowCount = 2;
          break;
      }
    }

    /// <summary>
    /// Does nothing. Any event wired here is absorbed with no effect.
    /// </summary>
    private void OnEmptyEvent(object sender, EventArgs e)
    {
    }

    #endregion

    #region Save and remove settings

    /// <summary>
    /// Read, modify and write. The whole settings file is loaded, the current form state is
    /// captured as one collection, and the full file is rewritten.
    /// </summary>
    private void SaveCurrentSettings(object sender, EventArgs e)
    {
      try
      {
        SettingsHandler.DorvoLorSettingsClass settingsObject = SettingsHandler.OpenSettingsFromXml();
        SettingsHandler.SettingsCollection settingsCollection = SettingsHandler.GetSettingsCollection(this);
        // An existing profile with the same name is replaced. A new name is added to the list
        // before the file is rewritten.
        int foundIndex = settingsObject.SettingsList.FindIndex(sc => sc.SettingsName == settingsCollection.SettingsName);
        if (foundIndex != -1)
        {
          settingsObject.SettingsList[foundIndex] = settingsCollection;
        }
        else
        {
          settingsObject.SettingsList.Add(settingsCollection);
        }
        SettingsHandler.SaveSettingsToXml(settingsObject);
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    // Remove the current settings item
    private void DeleteSelectedSettings(object sender, EventArgs e)
    {
      try
      {
        // The selected item is compared as an object. string.Equals(object) matches only when the
        // item is a string with the same text.
        object selectedItem = settingsComboBox.SelectedItem;
        SettingsHandler.DorvoLorSettingsClass settingsObject = SettingsHandler.OpenSettingsFromXml();

        int index = settingsObject.SettingsList.FindIndex(sc => sc.SettingsName.Equals(selectedItem));
        if (index >= 0)
        {
          SettingsHandler.SettingsCollection foundSetting = settingsObject.SettingsList.FirstOrDefault(sc => sc.SettingsName.Equals(selectedItem));
          // The file is rewritten only when a profile was actually removed.
          if (settingsObject.SettingsList.Remove(foundSetting))
          {
            SettingsHandler.SaveSettingsToXml(settingsObject);
            // After a removal, the position of the standard profile in the updated list is
            // selected. If there is none, index 0 is selected.
            int foundIndex = settingsObject.SettingsList.FindIndex(IsStandardSettings);
            if (foundIndex >= 0) { SelectSettingsIndex(foundIndex); }
            else { SelectSettingsIndex(0); }
          }
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region Set Settings Controls

    /// <summary>
    /// Properties are copied first, because the control refresh, the grid rebuild and the licence
    /// check at the end read the state just set.
    /// </summary>
    internal void ApplySettings(SettingsHandler.SettingsCollection settingsObject)
    {
      try
      {
        Options = settingsObject.Options;
        SettingsName = settingsObject.SettingsName;
        MinVol = settingsObject.MinVol;
        MidVol = settingsObject.MidVol;
        MaxVol = settingsObject.MaxVol;
        MinSoundVol = settingsObject.MinSoundVol;
        MidSoundVol = settingsObject.MidSoundVol;
        MaxSoundVol = settingsObject.MaxSoundVol;
        NoteDuration = settingsObject.NoteDuration;
        AlertDuration = settingsObject.AlertDuration;
        AggregateVolume = settingsObject.AggregateVolume;
        TimeWindow = settingsObject.TimeWindow;
        AutoCenter = settingsObject.AutoCenter;
        LeftSpeaker = settingsObject.LeftSpeaker;
        RightSpeaker = settingsObject.RightSpeaker;
        TradeBidSound = settingsObject.TradeBidSound;
        TradeAskSound = settingsObject.TradeAskSound;
        AlertSound = settingsObject.AlertSound;
        SoundInterval = settingsObject.SoundInterval;
        TradeSoundsEnabled = settingsObject.TradeSoundsEnabled;
        AlertSoundsEnabled = settingsObject.AlertSoundsEnabled;
        VolumeControlEnabled = settingsObject.VolumeControlEnabled;
        NewBidAskEnabled = settingsObject.NewBidAskEnabled;
        NewPriceOnlyEnabled = settingsObject.NewPriceOnlyEnabled;
        StereoSelected = settingsObject.StereoSelected;
        MonoSelected = settingsObject.MonoSelected;
        LeftSpeakerSelected = settingsObject.LeftSpeakerSelected;
        AggregateVolumeEnabled = settingsObject.AggregateVolumeEnabled;
        BidAskPitchEnabled = settingsObject.BidAskPitchEnabled;
        AutoCenterEnabled = settingsObject.AutoCenterEnabled;
        AlwaysOnTop = settingsObject.AlwaysOnTop;

        this.Left = settingsObject.Dimensions.Left;
        this.Top = settingsObject.Dimensions.Top;
        int height = settingsObject.Dimensions.Height;
        int width = settingsObject.Dimensions.Width;

        // Stored bounds are raised to a minimum in two steps. First Height is at least 40 and
        // Width at least 100, then Size is at least 100 high and 200 wide. A saved 50 × 30 window
        // ends up 200 × 100.
        this.Height = Math.Max(height, 40);
        this.Width = Math.Max(width, 100);

        Location = new Point(this.Left, this.Top);

        Size = new Size(Math.Max(200, this.Width), Math.Max(100, this.Height));

        Symbol = settingsObject.Symbol;
        ExpiryDate = settingsObject.ExpiryDate;
        DataGridLayout = settingsObject.DataGridLayout;
                
        // RestoreColumnLayout runs only when columnOrder has entries. An empty order leaves the
        // current column arrangement unchanged.
        if (columnOrder.Count > 0) { RestoreColumnLayout(columnOrder); }

        AlertsList = settingsObject.AlertsList;
        LocalHotkeys = settingsObject.LocalHotkeys;
        // Hotkeys are re-registered right after LocalHotkeys is replaced, so the new bindings take
        // effect.
        RefreshHotkeys();
        ApplySettingsToControls();
        RebuildPriceGrid();
        // For a pro licence, a licenseCache entry is compared against an expected value. Any
        // mismatch turns the pro state off after the profile is applied.
        if (isLicensedPro)
        {
          if (licenseCache[StringLookup.kx(1776912458)] != StringLookup.kx(1776915123)) { ApplyProState(false); }
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // Show About box ------------------------------------

    // Show form button handler
    private void OnAboutClick(object sender, EventArgs e)
    {
      try
      {
        using (About aboutWindow = new About(licenseCache))
        {
          aboutWindow.ShowIcon = false;
          aboutWindow.StartPosition = FormStartPosition.CenterScreen;
          aboutWindow.FormBorderStyle = FormBorderStyle.FixedDialog;
          aboutWindow.SizeGripStyle = SizeGripStyle.Hide;
          aboutWindow.ShowDialog(this);
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // License form ------------------------------------

    private void OnLicenseClick(object sender, EventArgs e)
    {
      try
      {
        using (LicenseForm licenseWindow = new LicenseForm())
        {
          licenseWindow.ShowIcon = false;
          licenseWindow.StartPosition = FormStartPosition.CenterScreen;
          licenseWindow.FormBorderStyle = FormBorderStyle.FixedDialog;
          licenseWindow.SizeGripStyle = SizeGripStyle.Hide;
          // LicenseFormClosed is subscribed before the modal dialog opens, so the close
          // notification reaches this form.
          licenseWindow.LicenseFormClosed += new EventHandler<LicenseForm.LicenseFormClosedEventArgs>(LicenseFormClosed);
          licenseWindow.ShowDialog(this);
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    // Shows the license form
    public void ShowLicenseForm()
    {
      try
      {
        // A cooldownSeconds value of exactly 1 blocks the dialog and logs an error instead. Any
        // other value, including 0, opens it.
        if (cooldownSeconds != 1)
        {
          using (LicenseForm licenseWindow = new LicenseForm())
          {
            licenseWindow.ShowIcon = false;
            licenseWindow.StartPosition = FormStartPosition.CenterScreen;
            licenseWindow.FormBorderStyle = FormBorderStyle.FixedDialog;
            licenseWindow.SizeGripStyle = SizeGripStyle.Hide;
            licenseWindow.LicenseFormClosed += new EventHandler<LicenseForm.LicenseFormClosedEventArgs>(LicenseFormClosed);
            licenseWindow.ShowDialog(this);
          }
        }
        else
        {
          logger.AddLog(LogEntryType.Error, string.Format(StringLookup.kx(1776937265)));
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // Reset view port button ----------------------------

    private void OnResetViewClick(object sender, EventArgs e)
    {
      try
      {
        ResetVP();
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // Data grid layout control ---------------------------

    // Tracks the row height changed
    private void SyncRowHeights(object sender, DataGridViewRowEventArgs e)
    {
      // One resized row sets the height for the whole grid. The value is saved in userOptions,
      // applied to every existing row, and copied to RowTemplate so rows added later match.
      try
      {
        userOptions.RowHeight = e.Row.Height;
        foreach (DataGridViewRow row in priceGrid.Rows)
        {
          row.Height = userOptions.RowHeight;
        }
        priceGrid.RowTemplate.Height = userOptions.RowHeight;
        OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
      }
    }

    #endregion

    #region // Dispose -------------------------------------------

    protected override void Dispose(bool disposing)
    {
      // Only managed resources in components are released here. Teardown of workers, timers and
      // channels is done in Cleanup.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
