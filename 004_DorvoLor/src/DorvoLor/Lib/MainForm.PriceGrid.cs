using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Midi;

namespace DorvoLor.Lib
{
  public partial class MainForm : Form
  {
    #region Evented methods

    /// <summary>
    /// Applies the appearance and behavior attributes to the DataGridView and its columns, per
    /// the options selected by the user.
    /// </summary>
    private void RebuildPriceGrid()
    {
      try
      {
        // Check if the user is a consumer, and remove pro options if so
        if (isLicensedPro)
        {
          // A licensed user whose cached flag is not "yes" is dropped to the non-pro options, and
          // both volume profile displays are turned off.
          if (licenseCache[StringLookup.kx(1776912458)] != "yes")
          {
            userOptions.IsPro = false;
            userOptions.VolumeProfileEnabled = false;
            userOptions.VolumeProfileTextEnabled = false;
          }
          else
          {
            userOptions.IsPro = true;
          }
        }

        // Set DataGridView parameters of the options dialog.
        priceGrid.BackgroundColor = userOptions.BackgroundColor;
        priceGrid.DefaultCellStyle.BackColor = userOptions.BackgroundColor;
        priceGrid.DefaultCellStyle.ForeColor = userOptions.PriceColor;
        Font font = new Font("Lucida Console", 
          (float)userOptions.TextSize, FontStyle.Bold);
        priceGrid.DefaultCellStyle.Font = font;
        priceGrid.RowTemplate.Height = userOptions.RowHeight;
        priceGrid.DefaultCellStyle.SelectionBackColor = userOptions.PriceTradedBackgroundColor;
        priceGrid.DefaultCellStyle.SelectionForeColor = userOptions.PriceTradedTextColor;

        // Render price column DataGridView cells same as the other cells.
        for (int i = 0; i < priceGrid.Rows.Count; i++)
        {
          priceGrid.Rows[i].Cells["ColumnPrice"].Style.BackColor = userOptions.BackgroundColor;
          priceGrid.Rows[i].Cells["ColumnPrice"].Style.ForeColor = userOptions.PriceColor;
          priceGrid.Rows[i].Height = userOptions.RowHeight;
        }
        priceGrid.Refresh();
        UpdateEqualizerMode();

        // Set datagridview columns style in the PriceData collection
        if (priceRows != null && priceRows.Count > 0)
        {
          // The current volume cells are saved and every row is swapped to a blank cell. The grid
          // is then refreshed before the rebuilt cells are applied, so stale bars are cleared
          // first.
          List<AnimationCell> existingStyles = new List<AnimationCell>();
          AnimationCell style = new AnimationCell();
          var cellData = priceRows.Where(HasNonZeroProfile);
          foreach (var p in cellData)
          {
            existingStyles.Add(p.Equalizer);
            p.Equalizer = style;
          }

          priceGrid.Refresh();
          ApplyAnimationCells(existingStyles);

          // With the equalizer off, the pending animation cells are dropped and the refresh timer
          // is stopped.
          if (!userOptions.EqualizerEnabled)
          {
            animationCells.Clear();
            refreshTimer.Enabled = false;
          }
          else
            refreshTimer.Enabled = true;
        }

        // Pass the lookback of the volume analysis on.
        settingsStore.SetWindowMinutes(userOptions.VolumeAnalysisLookback);
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Applies the appearance to the price data feeds based on the user settings,
    /// i.e. volume colors, bar graph, etc.
    /// </summary>
    /// <param name="input">The animation cells whose appearance is applied to the PriceData instances.</param>
    private void ApplyAnimationCells(List<AnimationCell> input)
    {
      // The scale is reset for each pass, so bars are sized relative to this pass only.
      maxVolumeProfile = 1;
      foreach (AnimationCell cell in input)
        if (cell.VolumeProfile > maxVolumeProfile)
          maxVolumeProfile = cell.VolumeProfile;
      foreach (AnimationCell a in input)
      {
        // Rows are matched by exact price equality. A cell whose price is no longer in the ladder
        // is built but never assigned.
        var tempData = priceRows.ToList();
        int i = tempData.FindIndex(c => c.Price == a.AnimationPrice);
        AnimationCell appearance = new AnimationCell();
        appearance.AnimationPrice = a.AnimationPrice;

        // Obtains both parts of the analysis needed to assign proper colors to the volume bar graph.
        if (userOptions.VolumeProfileEnabled)
        {
          appearance.VolumeProfile = a.VolumeProfile;
          appearance.VPBarColor = userOptions.VPBarColor;
          if (userOptions.VPIncrements > 0)
          {
            // A bar gets a non-zero multiplier only when the volume reaches at least one full
            // increment. Example: a volume of 7 with increments of 5 gives 1.4, while 3 gives 0.
            var multiplier = ((float) appearance.VolumeProfile / userOptions.VPIncrements);
            appearance.VPMultiplier = multiplier < 1 ? 0 : multiplier;
            // Setting this to 0 sends any later cell that takes the else branch to a multiplier of
            // 0.
            maxVolumeProfile = 0;
          }
          else
            appearance.VPMultiplier = maxVolumeProfile > 0 
                                        ? (float) appearance.VolumeProfile / maxVolumeProfile 
                                        : 0;
        }
        else
          appearance.Mode &= ~EqualizerMode.VP;

        // Obtains the volume text used for tick volume of instrument data feed.
        if (userOptions.VolumeProfileTextEnabled)
        {
          appearance.VolumeProfile = a.VolumeProfile;
          appearance.VPTextColor = userOptions.VPTextColor;
        }
        else
          appearance.Mode &= ~EqualizerMode.VPText;

        if (i >= 0)
          priceRows[i].Equalizer = appearance;
      }
      priceGrid.Refresh();
    }

    /// <summary>
    /// Builds the <see cref="EqualizerMode"/> flags from the volume analysis
    /// options selected by the user.
    /// </summary>
    private void UpdateEqualizerMode()
    {
      try
      {
        equalizerMode = 0;

        if (userOptions.VolumeProfileTextEnabled)
          equalizerMode |= EqualizerMode.VPText;

        if (userOptions.VolumeProfileEnabled)
          equalizerMode |= EqualizerMode.VP;

        if (userOptions.EqualizerEnabled)
          equalizerMode |= EqualizerMode.Equalizer;
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    private void ResetPlaceholder()
    {

    }

    #endregion
    #region DataGridView event handlers and methods

    /// <summary>
    /// Handles the CurrentCellDirtyStateChanged event of the DataGridView.
    /// </summary>
    private void CommitGridEdits(object sender, EventArgs e)
    {
      try
      {
        if (priceGrid.IsCurrentCellDirty)
          priceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);

        // Check box cells are committed on every change, so the click handler reads the new value
        // instead of the old one.
        if (priceGrid.CurrentCell is DataGridViewCheckBoxCell)
          priceGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles a column setting change of the DataGridView control. 
    /// </summary>
    private void OnGridColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
    {
      OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937791)));
    }

    /// <summary>
    /// Handles the ColumnWidthChanged event of the DataGridView control. 
    /// </summary>
    private void OnGridColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937156)));
    }

    /// <summary>
    /// Handles the Scroll event of the DataGridView control and adds price rows
    /// when either end of the grid is reached. 
    /// </summary>
    private void ExpandPriceRowsOnScroll(object sender, ScrollEventArgs e)
    {
      try
      {
        int firstIndex = priceGrid.FirstDisplayedScrollingRowIndex;
        int displayedRows = priceGrid.DisplayedRowCount(true);
        int lastIndex = (firstIndex + displayedRows) - 1;
        int totalIndex = priceGrid.RowCount - 1;

        if (e.Type == ScrollEventType.EndScroll)
        {
          // Rows are added only when a scroll ends at either edge. Up to 100 lower prices are
          // appended below, or 100 higher prices are inserted above.
          if (lastIndex == totalIndex)
          {
            SuspendLayout();

            // add rows below
            double priceTemp = priceRows[priceRows.Count - 1].Price;
            // No rows are added below a price of zero or less. The loop stops after adding the row
            // whose price rounds to zero, so the ladder never goes negative.
            if (priceTemp > 0)
              for (int i = 1; i <= 100; i++)
              {
                // Prices are rounded to 8 places so that repeated tick multiples match the values
                // stored in AlertsList.
                double calcPrice = Math.Round(priceTemp - tickSize * i, 8);

                bool alert = AlertsList.FindIndex(x => x.Equals(calcPrice)) >= 0;
                priceRows.Add(new PriceData(calcPrice, 0, alert));

                // Stop once the price reaches zero
                if (Math.Abs(Math.Round(priceTemp - tickSize * i, 7)) < 
                  0.0000001)
                  break;
              }

            ResumeLayout();
          }
          else if (firstIndex == 0)
          {
            SuspendLayout();

            // add rows above
            double firstPrice = priceRows[0].Price;
            for (int i = 1; i <= 100; i++)
            {
              double calcPrice = Math.Round(firstPrice + tickSize * i, 8);

              bool alert = AlertsList.FindIndex(x => x.Equals(calcPrice)) >= 0;
              priceRows.Insert(0, new PriceData(calcPrice, 0, alert));
            }

            // Inserting 100 rows at the top shifts the view. Scrolling back by 100 keeps the same
            // prices on screen.
            priceGrid.FirstDisplayedScrollingRowIndex = 100;
            ResumeLayout();
          }
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the MouseClick event of the header check box. 
    /// </summary>
    private void OnAlertCheckBoxClicked(object sender, MouseEventArgs e)
      => SetAllAlertChecks((CheckBox) sender);

    /// <summary>
    /// Handles the KeyUp event of the header check box. 
    /// </summary>
    private void OnAlertCheckBoxKeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Space)
        SetAllAlertChecks((CheckBox) sender);
    }

    /// <summary>
    /// Handles the CellClick event of the DataGridView control. 
    /// </summary>
    private void OnPriceCellClick(object sender, DataGridViewCellEventArgs e)
    {
      // This is skipped while SetAllAlertChecks is writing every row, so bulk updates do not add
      // or remove single alerts.
      if (!suppressRowEvents && e.RowIndex >= 0 && e.ColumnIndex >= 0
          && priceGrid.Columns[e.ColumnIndex].Name == "ColumnAlert")
      {
        UpdateEqualizerCheckState(priceGrid[e.ColumnIndex, e.RowIndex]);
        PriceData rowData = priceRows[e.RowIndex];

        // The row's Alert value has already been committed by CommitGridEdits, so it holds the new
        // check state.
        if (priceRows[e.RowIndex].Alert)
        {
          AlertsList.Add(rowData.Price);
          OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937175)));
        }
        else
        {
          AlertsList.Remove(rowData.Price);
          // Unchecking a price also removes any alert entries already raised for it.
          alertRows.RemoveAll(x => x.GetSnapshotPrice() == rowData.Price);
          OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937189)));
        }
      }
    }

    /// <summary>
    /// Handles the CellPainting event of the DataGridView control. 
    /// </summary>
    private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      // Only the header row, at index -1, is handled, so the check box follows the header cell
      // when the grid repaints.
      if (e.RowIndex != -1)
        return;

      if (priceGrid.Columns[e.ColumnIndex].Name == "ColumnAlert")
        PositionEqualizerCheckBox(e.ColumnIndex, e.RowIndex);
    }

    /// <summary>
    /// Creates the header check box and adds it to the grid.
    /// </summary>
    private void EnsureEqualizerCheckBox()
    {
      try
      {
        if (autoCenterCheckBox == null)
        {
          autoCenterCheckBox = new CheckBox
          {
            Size = new Size(15, 15),
          };

          autoCenterCheckBox.KeyUp += OnAlertCheckBoxKeyUp;
          autoCenterCheckBox.MouseClick += OnAlertCheckBoxClicked;
        }

        if (!priceGrid.Controls.Contains(autoCenterCheckBox))
          priceGrid.Controls.Add(autoCenterCheckBox);
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Centers the header check box in the given cell.
    /// </summary>
    /// <param name="column">The column.</param>
    /// <param name="row">The row.</param>
    private void PositionEqualizerCheckBox(int column, int row)
    {
      try
      {
        Rectangle cellPoint = priceGrid.GetCellDisplayRectangle(column, row, true);

        if (autoCenterCheckBox != null)
        {
          var loc = new Point();
          var point = cellPoint.Location;
          // The 1-pixel offset is added after centering the 15x15 box in the header cell.
          loc.X = point.X + (cellPoint.Width - autoCenterCheckBox.Width)/2 + 1;

          var cell = cellPoint.Location;
          loc.Y = cell.Y + (cellPoint.Height - autoCenterCheckBox.Height)/2 + 1;

          Point result = loc;
          autoCenterCheckBox.Location = result;
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Sets the alert of every row to the state of the header check box.
    /// </summary>
    /// <param name="checkBox">The check box.</param>
    private void SetAllAlertChecks(CheckBox checkBox)
    {
      try
      {
        suppressRowEvents = true;

        foreach (DataGridViewRow row in priceGrid.Rows)
        {
          // Only prices that are not already checked are added, so checking all does not create
          // duplicates.
          if (checkBox.Checked)
            if (!(bool) row.Cells["ColumnAlert"].Value)
              AlertsList.Add((double) row.Cells["ColumnPrice"].Value);

          row.Cells["ColumnAlert"].Value = checkBox.Checked;
        }

        if (!checkBox.Checked)
        {
          AlertsList.Clear();
          alertRows.Clear();
        }

        priceGrid.RefreshEdit();
        // alertCount is set straight to the limit or to zero, matching the header state, instead
        // of being counted.
        alertCount = checkBox.Checked ? alertLimit : 0;
        suppressRowEvents = false;
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Counts the alerts.
    /// </summary>
    /// <param name="cell">The data grid view cell.</param>
    private void UpdateEqualizerCheckState(DataGridViewCell cell)
    {
      try
      {
        if (cell != null)
        {
          // The count goes up on a check while below the limit; otherwise it goes down to no lower
          // than zero. When it reaches the limit, the header box shows as checked.
          if ((bool) cell.Value && alertCount < alertLimit)
            alertCount += 1;
          else if (alertCount > 0)
            alertCount -= 1;

          if (alertCount < alertLimit)
          {
            if (autoCenterCheckBox != null)
              autoCenterCheckBox.Checked = false;
          }
          else if (alertCount == alertLimit)
          {
            if (autoCenterCheckBox != null)
              autoCenterCheckBox.Checked = true;
          }
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the CellFormatting event of the dataGridView control.
    /// </summary>
    private void FormatPriceCell(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        if (e.ColumnIndex >= 0 && e.Value != null)
          if (priceGrid.Columns[e.ColumnIndex].Name ==
              "ColumnPrice")
          {
            double d;
            bool success = Double.TryParse(e.Value.ToString(), out d);
            if (success)
            {
              StringBuilder formattedNum = new StringBuilder();
              int dec = decimalSeparatorMode;
              double decimals = Math.Truncate(d);
              // The fraction is scaled to 320ths of a point, and 0.0001 is subtracted before
              // rounding so a value sitting just above a whole count is not pushed up to the next
              // tick. Example: 0.5 gives 320 * 0.5 - 0.0001, which rounds to 160.
              long ticks = Convert.ToInt64(320d * Math.Abs(d - decimals) - 0.0001);
              string formatted = string.Empty;
              // For a tick size of 1/32, the count of 320ths is divided by 10 to give 32nds.
              // Counts below 10 are shown with "+" and higher counts with an apostrophe, so 0.5
              // shows as 16 after the whole part.
              if (Math.Abs(tickSize - 0.03125) < 0.0000001)
              {
                ticks /= 10;
                if (ticks < 10)
                  formattedNum.Append(decimals + "+" + ticks);
                else
                  formattedNum.Append(decimals + "'" + ticks);
              }
              else if (Math.Abs(tickSize - 0.015625) < 0.0000001 
                || Math.Abs(tickSize - 0.0078125) < 0.0000001)
              {
                // For 1/64 and 1/128 ticks, the 320ths count is shown directly. It gets a
                // leading-zero separator below 10, "+" below 100, and an apostrophe from 100 up.
                if (ticks < 10)
                  formattedNum.Append(decimals + "’0" + ticks);
                else if (ticks < 100)
                  formattedNum.Append(decimals + "+" + ticks);
                else
                  formattedNum.Append(decimals + "'" + ticks);
              }
              else
              {
                // Other tick sizes use the plain number, padded with zeros to decimalPlaces. The
                // padding happens only when decimalSeparatorMode is 1 (dot) or 2 (comma); any
                // other mode leaves the number unpadded.
                formattedNum.Append(d.ToString());

                if (dec == 1)
                {
                  if (!formattedNum.ToString().Contains("."))
                    formattedNum.Append(".");

                  while (formattedNum.ToString().Split('.')[1].Length < 
                    decimalPlaces)
                    formattedNum.Append('0');
                }
                else if (dec == 2)
                {
                  if (!formattedNum.ToString().Contains(",")) 
                    formattedNum.Append(",");

                  while (formattedNum.ToString().Split(',')[1].Length < 
                    decimalPlaces)
                    formattedNum.Append('0');
                }
              }

              // The leftmost characters are dropped so that only the last PriceDigits characters
              // are shown. Example: "1234.50" with 5 digits shows "34.50".
              if (formattedNum.Length > userOptions.PriceDigits)
                formatted = formattedNum.ToString().Substring(formattedNum.Length - 
                  userOptions.PriceDigits);
              else
                formatted = formattedNum.ToString();

              e.Value = formatted;
              e.FormattingApplied = true;
            }
          }
      }
      catch (FormatException fex)
      {
        e.FormattingApplied = false;
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    #endregion
    #region Control event handlers

    /// <summary>
    /// Loads the settings selected in the settings combobox and applies them to the controls.
    /// </summary>
    private void LoadSelectedSettings(object sender, EventArgs e)
    {
      try
      {
        List<SettingsHandler.SettingsCollection> settings 
          = SettingsHandler.OpenSettingsFromXml().SettingsList;
        int savedSettingsIndex = settings.FindIndex(d => d.SettingsName == (string)settingsComboBox.SelectedItem);

        // The "Default" entry cannot be removed or loaded through these buttons.
        removeSettingsButton.Enabled = !settingsComboBox.SelectedItem.ToString().Equals("Default");
        loadSettingsButton.Enabled = !settingsComboBox.SelectedItem.ToString().Equals("Default");
        if (savedSettingsIndex >= 0)
        {
          SettingsHandler.SettingsCollection currentSettings = settings[savedSettingsIndex];
          ApplySettings(currentSettings);
        }
        else
        {
          // No saved settings with the selected name means nothing was applied; this is logged as
          // an error.
          string message = "Failed to find index of settings in settings list. BoxDD image text is: " 
            + settingsComboBox.SelectedText;
          throw new InvalidOperationException(message);
        }

        OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937035)));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the value change of the auto center control.
    /// </summary>
    private void OnAutoCenterChanged(object sender, EventArgs e)
    {
      try
      {
        AutoCenter = (int)autoCenterInput.Value;
        UpdateNoteRange();

        // Tune when the auto center value changes.
        ScheduleEventTune(2);
        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the value change of the time window control.
    /// </summary>
    private void OnTimeWindowChanged(object sender, EventArgs e)
    {
      try
      {
        TimeWindow = (int)durationInput.Value;
        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Toggles the paused state and swaps the button icons accordingly.
    /// </summary>
    private void ToggleIconStyle(object sender, EventArgs e)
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
        }

        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the CheckedChanged event of the stereo check box.
    /// </summary>
    private void OnStereoToggled(object sender, EventArgs e)
    {
      try
      {
        if (enableChannelsCheckBox.Checked)
        {
          // Turning stereo on also clears the always-on-top check.
          alwaysOnTopCheck.Checked = false;
          StereoSelected = true;
          leftSpeakerCombo.Enabled = true;
          leftInstrumentCombo.Enabled = true;
          ScheduleEventTune(5);
        }
        else
        {
          // Leaving stereo recenters the left channel, since pan 63 is the middle of the 0 to 127
          // range. The command is sent only if the output is open.
          if (midiOutput.IsOpen)
            midiOutput.SendControlChange(leftChannel, Midi.Control.Pan, 63);
          leftSpeakerCombo.Enabled = false;
          leftInstrumentCombo.Enabled = false;
          StereoSelected = false;
        }
        UpdateChannelMapping();
        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }

    }

    /// <summary>
    /// Handles the CheckedChanged event of the bid/ask pitch check box.
    /// </summary>
    private void OnBidAskPitchToggled(object sender, EventArgs e)
    {
      try
      {
        if (bidAskPitchCheckBox.Checked)
          BidAskPitchEnabled = true;
        else
          BidAskPitchEnabled = false;

        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the CheckedChanged event of the speaker selection.
    /// </summary>
    private void OnSpeakerToggled(object sender, EventArgs e)
    {
      try
      {
        // Both channels are panned fully to 127 before the speaker mode is applied.
        if ((int)leftChannel >= 0)
        {
          midiOutput.SendControlChange(leftChannel, Midi.Control.Pan, 127);
          midiOutput.SendControlChange(rightChannel, Midi.Control.Pan, 127);
        }

        if (monoRadio.Checked)
        {
          LeftSpeakerSelected = false;
          // In mono, a C4 test note is played on the right channel, if one is assigned.
          if ((int)rightChannel > -1)
            PlayNote(rightChannel, Pitch.C4, NoteVelocity, false);
        }
        else
        {
          LeftSpeakerSelected = true;
        }

        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    /// <summary>
    /// Handles the KeyPress event of the textbox control, and prevents characters other than numbers from being entered.
    /// </summary>
    private void OnNumericKeyPress(object sender, KeyPressEventArgs e)
    {
      try
      {
        // Backspace (8) is always allowed; any other non-digit is blocked.
        if (e.KeyChar != 8)
          e.Handled = !Char.IsNumber(e.KeyChar);

        // Leave the textbox when enter is pressed
        if (e.KeyChar == (char)Keys.Enter)
        {
          TextBox numericTextBox = sender as TextBox;
          // Enter moves focus to the parent, so the text box loses focus.
          if (numericTextBox != null)
            numericTextBox.Parent.Focus();
        }
      }
      catch (Exception ex)
      {
        logger.AddLog(LogEntryType.Error,
          MethodInfo.GetCurrentMethod(),
          ex);
      }
    }

    #endregion 
  }
}
