/*
 * Fills the settings dialog's controls from the grid's current state, places the dialog beside the
 * grid on its screen, and turns colors into display names. LoadSettings reads from this.grid and
 * this.grid.Data, which together hold every value shown. It also writes a few values back: the
 * auto-center flag, the tick limit, ESignalFactor and the default shortcuts. It raises isLoading
 * for the whole load and lowers it on both the success and the failure path, then hands off to
 * UpdateControls. ColorToName is used for every color label. KeepFormOnScreen works on its own,
 * using only the grid's and the form's geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
	public partial class JTDSParameters : Form
	{
/// <summary>
/// Pushes every grid setting into the dialog's controls in one pass. Any exception stops the pass
/// at that point and is logged, so controls after the failing line keep whatever values they had
/// before.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadSettings()
		{
			try
			{
				// Raised before any control is touched, so it is already true for every change
				// this method makes, including the call to UpdateControls.
				this.isLoading = true;
				// A zero entry in ColumnPositions means the column is off, and any other value
				// means it is on; ColumnPositions[3] = 4, for example, checks column3CheckBox.
				// Only indices 0, 2, 3, 4, 5, 7, 9, 10 and 11 have a check box here.
				if (this.grid.Data.ColumnPositions[0] == 0)
				{
					this.column0CheckBox.Checked = false;
				}
				else
				{
					this.column0CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[3] == 0)
				{
					this.column3CheckBox.Checked = false;
				}
				else
				{
					this.column3CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[4] == 0)
				{
					this.column4CheckBox.Checked = false;
				}
				else
				{
					this.column4CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[5] == 0)
				{
					this.column5CheckBox.Checked = false;
				}
				else
				{
					this.column5CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[7] == 0)
				{
					this.column7CheckBox.Checked = false;
				}
				else
				{
					this.column7CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[9] == 0)
				{
					this.column9CheckBox.Checked = false;
				}
				else
				{
					this.column9CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[10] == 0)
				{
					this.column10CheckBox.Checked = false;
				}
				else
				{
					this.column10CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[11] == 0)
				{
					this.column11CheckBox.Checked = false;
				}
				else
				{
					this.column11CheckBox.Checked = true;
				}
				if (this.grid.Data.ColumnPositions[2] == 0)
				{
					this.column2CheckBox.Checked = false;
				}
				else
				{
					this.column2CheckBox.Checked = true;
				}
				// TrackBar.Value throws when the value lies outside the bar's Minimum..Maximum. A
				// stored alpha outside that range would therefore skip everything below and land
				// in the catch.
				this.scaleTrackBar.Value = this.grid.Data.AskAlpha;
				this.alarmSpeedTrackBar.Value = this.grid.Data.BidAlpha;
				this.alarmVolumeTrackBar.Value = this.grid.Data.AddAlpha;
				this.alarmDelayTrackBar.Value = this.grid.Data.PullAlpha;
				// Each color setting fills a pair: a button whose BackColor acts as the swatch,
				// and a label holding ColorToName of the same color. The control names do not
				// describe the colors they show; the grid property on the right of each line is
				// what that control displays.
				this.exportClearButton.BackColor = this.grid.GridLineColor;
				this.exportStatusLabel.Text = this.ColorToName(this.grid.GridLineColor);
				this.exportOpenButton.BackColor = this.grid.CenterLineColor;
				this.exportTypeLabel.Text = this.ColorToName(this.grid.CenterLineColor);
				this.gridLineButton.BackColor = this.grid.AlertFore;
				this.timeLabel.Text = this.ColorToName(this.grid.AlertFore);
				this.scaleApplyButton.BackColor = this.grid.AlertBack;
				this.zoomLabel.Text = this.ColorToName(this.grid.AlertBack);
				this.timeResetButton.BackColor = this.grid.AlertHighlight;
				this.alertHighlightColorLabel.Text = this.ColorToName(this.grid.AlertHighlight);
				this.hotkeyBrowseButton.BackColor = this.grid.TradedPriceFore;
				this.hotkeyNoteLabel.Text = this.ColorToName(this.grid.TradedPriceFore);
				this.hotkeyExportButton.BackColor = this.grid.TradedPriceBack;
				this.hotkeyPrefixLabel.Text = this.ColorToName(this.grid.TradedPriceBack);
				this.hotkeyClearButton.BackColor = this.grid.LastTradedPriceFore;
				this.hotkeyConflictLabel.Text = this.ColorToName(this.grid.LastTradedPriceFore);
				this.hotkeyAssignButton.BackColor = this.grid.LastTradedPriceBack;
				this.hotkeyActionLabel.Text = this.ColorToName(this.grid.LastTradedPriceBack);
				this.hotkeyImportButton.BackColor = this.grid.NonTradedPriceFore;
				this.hotkeyExportLabel.Text = this.ColorToName(this.grid.NonTradedPriceFore);
				this.hotkeyRestoreButton.BackColor = this.grid.NonTradedPriceBack;
				this.hotkeyListLabel.Text = this.ColorToName(this.grid.NonTradedPriceBack);
				this.layoutLoadButton.BackColor = this.grid.BidTotalFore;
				this.layoutPositionLabel.Text = this.ColorToName(this.grid.BidTotalFore);
				// The two labels of this group are filled in a different order from their buttons,
				// but each label still reads the same property as its matching button.
				this.layoutSaveButton.BackColor = this.grid.BidTotalBack;
				this.layoutDeleteButton.BackColor = this.grid.BidTotalHighlight;
				this.layoutListLabel.Text = this.ColorToName(this.grid.BidTotalHighlight);
				this.layoutWidthLabel.Text = this.ColorToName(this.grid.BidTotalBack);
				this.bidTotalColorButton.BackColor = this.grid.BidTotalHistogram;
				this.bidTotalColorLabel.Text = this.ColorToName(this.grid.BidTotalHistogram);
				this.miscResetButton.BackColor = this.grid.BidSnapshotFore;
				this.miscTitleLabel.Text = this.ColorToName(this.grid.BidSnapshotFore);
				this.miscButton.BackColor = this.grid.BidSnapshotBack;
				this.miscInfoLabel.Text = this.ColorToName(this.grid.BidSnapshotBack);
				this.miscOpenButton.BackColor = this.grid.BidSnapshotInsideBack;
				this.miscStateLabel.Text = this.ColorToName(this.grid.BidSnapshotInsideBack);
				this.pricesResetButton.BackColor = this.grid.BidDepthFore;
				this.pricesFormatLabel.Text = this.ColorToName(this.grid.BidDepthFore);
				this.pricesButton.BackColor = this.grid.BidDepthBack;
				this.pricesDecimalsLabel.Text = this.ColorToName(this.grid.BidDepthBack);
				this.pricesApplyButton.BackColor = this.grid.BidDepthTotalFore;
				this.pricesCopyButton.BackColor = this.grid.BidDepthHighlight;
				this.pricesStatusLabel.Text = this.ColorToName(this.grid.BidDepthHighlight);
				this.bidDepthTotalColorLabel.Text = this.ColorToName(this.grid.BidDepthTotalFore);
				this.volumeResetButton.BackColor = this.grid.BidCurrentFore;
				this.volumeMinLabel.Text = this.ColorToName(this.grid.BidCurrentFore);
				this.volumeButton.BackColor = this.grid.BidCurrentBack;
				this.bidCurrentBackColorLabel.Text = this.ColorToName(this.grid.BidCurrentBack);
				this.volumeApplyButton.BackColor = this.grid.BidCurrentInsideBack;
				this.volumeColorLabel.Text = this.ColorToName(this.grid.BidCurrentInsideBack);
				this.volumeCopyButton.BackColor = this.grid.BidCurrentHighlight;
				this.volumeStatusLabel.Text = this.ColorToName(this.grid.BidCurrentHighlight);
				this.bidCurrentHistogramColorButton.BackColor = this.grid.BidCurrentHistogram;
				this.bidCurrentColorLabel.Text = this.ColorToName(this.grid.BidCurrentHistogram);
				this.tradesResetButton.BackColor = this.grid.AskCurrentFore;
				this.tradesSizeLabel.Text = this.ColorToName(this.grid.AskCurrentFore);
				this.tradesButton.BackColor = this.grid.AskCurrentBack;
				this.tradesCountLabel.Text = this.ColorToName(this.grid.AskCurrentBack);
				this.tradesApplyButton.BackColor = this.grid.AskCurrentInsideBack;
				this.tradesColorLabel.Text = this.ColorToName(this.grid.AskCurrentInsideBack);
				this.tradesCopyButton.BackColor = this.grid.AskCurrentHighlight;
				this.tradesStatusLabel.Text = this.ColorToName(this.grid.AskCurrentHighlight);
				this.askCurrentColorButton.BackColor = this.grid.AskCurrentHistogram;
				this.askCurrentColorLabel.Text = this.ColorToName(this.grid.AskCurrentHistogram);
				this.bookResetButton.BackColor = this.grid.AskDepthFore;
				this.bookSizeLabel.Text = this.ColorToName(this.grid.AskDepthFore);
				this.bookButton.BackColor = this.grid.AskDepthBack;
				this.bookDepthLabel.Text = this.ColorToName(this.grid.AskDepthBack);
				this.bookApplyButton.BackColor = this.grid.AskDepthTotalFore;
				this.bookStatusLabel.Text = this.ColorToName(this.grid.AskDepthTotalFore);
				this.askTotalColorButton.BackColor = this.grid.AskTotalHistogram;
				this.askTotalColorLabel.Text = this.ColorToName(this.grid.AskTotalHistogram);
				this.askDepthHighlightColorButton.BackColor = this.grid.AskDepthHighlight;
				this.bookColorLabel.Text = this.ColorToName(this.grid.AskDepthHighlight);
				this.footprintResetButton.BackColor = this.grid.AskSnapshotFore;
				this.footprintSizeLabel.Text = this.ColorToName(this.grid.AskSnapshotFore);
				this.footprintButton.BackColor = this.grid.AskSnapshotBack;
				this.footprintDepthLabel.Text = this.ColorToName(this.grid.AskSnapshotBack);
				this.footprintApplyButton.BackColor = this.grid.AskSnapshotInsideBack;
				this.footprintColorLabel.Text = this.ColorToName(this.grid.AskSnapshotInsideBack);
				this.deltaResetButton.BackColor = this.grid.AskTotalFore;
				this.deltaSizeLabel.Text = this.ColorToName(this.grid.AskTotalFore);
				this.deltaButton.BackColor = this.grid.AskTotalBack;
				this.askTotalBackColorLabel.Text = this.ColorToName(this.grid.AskTotalBack);
				this.deltaApplyButton.BackColor = this.grid.AskTotalHighlight;
				this.deltaColorLabel.Text = this.ColorToName(this.grid.AskTotalHighlight);
				this.clusterApplyButton.BackColor = this.grid.VolProfileFore;
				this.clusterColorLabel.Text = this.ColorToName(this.grid.VolProfileFore);
				this.clusterCopyButton.BackColor = this.grid.VolProfileBack;
				this.clusterTimeLabel.Text = this.ColorToName(this.grid.VolProfileBack);
				this.clusterResetButton.BackColor = this.grid.VolProfileHighlight;
				this.clusterPriceLabel.Text = this.ColorToName(this.grid.VolProfileHighlight);
				this.clusterButton.BackColor = this.grid.Histogram;
				this.clusterLabel.Text = this.ColorToName(this.grid.Histogram);
				this.exportRunButton.BackColor = this.grid.OrderGridLine;
				this.exportNameLabel.Text = this.ColorToName(this.grid.OrderGridLine);
				this.imbalanceTestButton.BackColor = this.grid.OrderDataBack;
				this.imbalanceThresholdLabel.Text = this.ColorToName(this.grid.OrderDataBack);
				this.imbalanceSaveButton.BackColor = this.grid.OrderDataHighlight;
				this.imbalanceMarkerLabel.Text = this.ColorToName(this.grid.OrderDataHighlight);
				this.orderBuyBackColorButton.BackColor = this.grid.OrderDataBuyBack;
				this.imbalanceTimeLabel.Text = this.ColorToName(this.grid.OrderDataBuyBack);
				this.orderBuyForeColorButton.BackColor = this.grid.OrderDataBuyFore;
				this.imbalancePriceLabel.Text = this.ColorToName(this.grid.OrderDataBuyFore);
				this.imbalanceResetButton.BackColor = this.grid.OrderDataSellBack;
				this.imbalanceSideLabel.Text = this.ColorToName(this.grid.OrderDataSellBack);
				this.imbalanceButton.BackColor = this.grid.OrderDataSellFore;
				this.imbalanceLabel.Text = this.ColorToName(this.grid.OrderDataSellFore);
				this.alarmEnableButton.BackColor = this.grid.BuyButtonBack;
				this.alarmVolumeLabel.Text = this.ColorToName(this.grid.BuyButtonBack);
				this.alarmRemoveButton.BackColor = this.grid.BuyButtonFore;
				this.alarmListLabel.Text = this.ColorToName(this.grid.BuyButtonFore);
				this.alarmSaveButton.BackColor = this.grid.SellButtonBack;
				this.alarmMarkerLabel.Text = this.ColorToName(this.grid.SellButtonBack);
				this.alarmTestButton.BackColor = this.grid.SellButtonFore;
				this.alarmThresholdLabel.Text = this.ColorToName(this.grid.SellButtonFore);
				this.alarmCopyButton.BackColor = this.grid.FlatButtonBack;
				this.alarmStatusLabel.Text = this.ColorToName(this.grid.FlatButtonBack);
				this.flatButtonForeColorButton.BackColor = this.grid.FlatButtonFore;
				this.alarmColorLabel.Text = this.ColorToName(this.grid.FlatButtonFore);
				this.alarmResetButton.BackColor = this.grid.CancelButtonBack;
				this.alarmPriceLabel.Text = this.ColorToName(this.grid.CancelButtonBack);
				this.alarmButton.BackColor = this.grid.CancelButtonFore;
				this.cancelButtonForeColorLabel.Text = this.ColorToName(this.grid.CancelButtonFore);
				this.exportBrowseButton.BackColor = this.grid.SimBackColor;
				this.exportPathLabel.Text = this.ColorToName(this.grid.SimBackColor);
				this.centerResetButton.BackColor = this.grid.PointOfControlColor;
				this.centerPositionLabel.Text = this.ColorToName(this.grid.PointOfControlColor);
				this.centerButton.BackColor = this.grid.ValueAreaColor;
				this.centerLabel.Text = this.ColorToName(this.grid.ValueAreaColor);
				this.centerApplyButton.BackColor = this.grid.VWAPColor;
				this.centerStatusLabel.Text = this.ColorToName(this.grid.VWAPColor);
				// Each of these four swatches shows its histogram color passed through WithAlpha,
				// using the same alpha already loaded into a track bar. AddAlpha goes with
				// alarmVolumeTrackBar, PullAlpha with alarmDelayTrackBar, AskAlpha with
				// scaleTrackBar and BidAlpha with alarmSpeedTrackBar. ColorToName masks off the
				// alpha byte, so the label names only the RGB part.
				this.alarmHelpButton.BackColor = this.WithAlpha(this.grid.Data.AddAlpha, this.grid.AddOrderHistogram);
				this.alarmDirectionLabel.Text = this.ColorToName(this.WithAlpha(this.grid.Data.AddAlpha, this.grid.AddOrderHistogram));
				this.alarmPlayButton.BackColor = this.WithAlpha(this.grid.Data.PullAlpha, this.grid.PullOrderHistogram);
				this.alarmOffsetLabel.Text = this.ColorToName(this.WithAlpha(this.grid.Data.PullAlpha, this.grid.PullOrderHistogram));
				this.scaleResetButton.BackColor = this.WithAlpha(this.grid.Data.AskAlpha, this.grid.AskOrderHistogram);
				this.scaleLabel.Text = this.ColorToName(this.WithAlpha(this.grid.Data.AskAlpha, this.grid.AskOrderHistogram));
				this.alarmStopButton.BackColor = this.WithAlpha(this.grid.Data.BidAlpha, this.grid.BidOrderHistogram);
				this.alarmSpeedLabel.Text = this.ColorToName(this.WithAlpha(this.grid.Data.BidAlpha, this.grid.BidOrderHistogram));
				// The label joins the font's name, size and style, putting the same separator
				// string from the string table between each part.
				this.fontLabel.Text = string.Format(this.grid.DisplayFont.Name + StringTable.StringTable.Get(56240) + this.grid.DisplayFont.Size + StringTable.StringTable.Get(56240) + this.grid.DisplayFont.Style.ToString());
				// NumericUpDown.Value throws when the value is outside Minimum..Maximum. Raising
				// Maximum to int.MaxValue first lets any non-negative stored value load; Minimum
				// is left as it is.
				this.opacityUpDown.Maximum = int.MaxValue;
				this.opacityUpDown.Value = (decimal)this.grid.SnapShotFilter;
				// Picks one of two string-table entries for the combo's text, depending on whether
				// the inside snapshot style is on.
				if (this.grid.InsideSnapshotStyle)
				{
					this.colorComboBox.Text = StringTable.StringTable.Get(59060);
				}
				else
				{
					this.colorComboBox.Text = StringTable.StringTable.Get(59074);
				}
				this.alertPopupCheck.Checked = this.grid.Data.CenterLine;
				// One assignment sets the form's TopMost property and the check box from
				// AlwaysOnTop, so the dialog's own stacking follows the setting as it loads.
				this.alertEmailCheck.Checked = (this.TopMost = this.grid.Data.AlwaysOnTop);
				this.alertSoundCheck.Checked = this.grid.Data.AutoCenter;
				this.fontSizeUpDown.Maximum = int.MaxValue;
				this.fontSizeUpDown.Value = (decimal)this.grid.Data.TicksBeforeAutoCenter;
				this.volumeUpDown.Maximum = int.MaxValue;
				this.volumeUpDown.Value = (decimal)this.grid.Data.OrderQtyStep;
				// When the grid is not static, auto-center is forced on: the check box is checked
				// and locked, and Data.AutoCenter is written as true. TicksBeforeAutoCenter is
				// capped at 20 in both the data and the up-down. A stored 35 becomes 20; a stored
				// 12 is left alone.
				if (!this.grid.StaticDOM)
				{
					this.alertSoundCheck.Checked = true;
					this.alertSoundCheck.Enabled = false;
					this.grid.Data.AutoCenter = true;
					if (this.grid.Data.TicksBeforeAutoCenter > 20)
					{
						this.grid.Data.TicksBeforeAutoCenter = 20;
						this.fontSizeUpDown.Value = 20m;
					}
				}
				this.columnsUpDown.Maximum = int.MaxValue;
				this.columnsUpDown.Value = (decimal)this.grid.Data.MarketDepth;
				this.rowsUpDown.Maximum = int.MaxValue;
				this.rowsUpDown.Value = (decimal)this.grid.Data.SnapshotDepth;
				this.thresholdUpDown.Maximum = int.MaxValue;
				this.thresholdUpDown.Value = (decimal)this.grid.Data.ClearLevelInterval;
				this.marginUpDown.Maximum = int.MaxValue;
				this.marginUpDown.Value = (decimal)this.grid.Data.UpdateInterval;
				this.spacingUpDown.Maximum = int.MaxValue;
				this.spacingUpDown.Value = (decimal)this.grid.Data.UpdateIntervalPrints;
				// volumeUpDown and alertSoundCheck are loaded a second time here. Because of the
				// forcing above, the AutoCenter value read at this point is already true whenever
				// the grid is not static.
				this.volumeUpDown.Maximum = int.MaxValue;
				this.volumeUpDown.Value = (decimal)this.grid.Data.OrderQtyStep;
				this.showVolumeCheck.Checked = this.grid.Data.PrintOutliners;
				this.alertSoundCheck.Checked = this.grid.Data.AutoCenter;
				this.filterSellCheck.Checked = this.grid.Data.ESignalMode;
				// ESignalFactor is worked out from the mode rather than loaded: 100 when
				// ESignalMode is on, 1 when it is off. It is stored back into Data during the
				// load.
				if (this.grid.Data.ESignalMode)
				{
					this.grid.Data.ESignalFactor = 100;
				}
				else
				{
					this.grid.Data.ESignalFactor = 1;
				}
				this.delayUpDown.Maximum = int.MaxValue;
				this.delayUpDown.Value = (decimal)this.grid.Data.ScrollWheelCells;
				this.filterEnabledCheck.Checked = this.grid.Data.CancelOutstandingOrders;
				// The scheme list is rebuilt from the keys of GridSchemes in the dictionary's own
				// order. Clearing it first stops the names piling up when the dialog loads more
				// than once.
				this.fontComboBox.Items.Clear();
				foreach (KeyValuePair<string, JTGridData> scheme in this.grid.GridSchemes)
				{
					this.fontComboBox.Items.Add(scheme.Key);
				}
				string schemeName;
				// The combo's text and schemeName both take the grid's current scheme name.
				string text = (this.fontComboBox.Text = this.grid.DisplaySchemeName);
				schemeName = text;
				// When the current scheme equals any of these six string-table names, the apply
				// and remove buttons are disabled; any other name enables them. The comparison is
				// an exact, case-sensitive string match.
				if (schemeName == StringTable.StringTable.Get(59094) || schemeName == StringTable.StringTable.Get(56740) || schemeName == StringTable.StringTable.Get(59112) || schemeName == StringTable.StringTable.Get(59132) || schemeName == StringTable.StringTable.Get(59162) || schemeName == StringTable.StringTable.Get(59180))
				{
					this.applyButton.Enabled = false;
					this.removeButton.Enabled = false;
				}
				else
				{
					this.applyButton.Enabled = true;
					this.removeButton.Enabled = true;
				}
				this.boldCheck.Checked = this.grid.Data.ResetNewSession;
				this.clusterEnabledCheck.Checked = this.grid.Data.VolumeHistogram;
				this.footerAutoCheck.Checked = this.grid.Data.BidTotalHistogramState;
				this.footerPrintCheck.Checked = this.grid.Data.AskTotalHistogramState;
				this.footerDrawCheck.Checked = this.grid.Data.BidCurrentHistogramState;
				this.footerGridCheck.Checked = this.grid.Data.AskCurrentHistogramState;
				// Only the radio that matches the flag is set here; the other radio of the pair is
				// not cleared by this code.
				if (this.grid.Data.JustifyHistogram)
				{
					this.clusterColumnRadio.Checked = true;
				}
				else
				{
					this.clusterRowRadio.Checked = true;
				}
				if (this.grid.Data.JustifyOrderBookHistogram)
				{
					this.displayRightRadio.Checked = true;
				}
				else
				{
					this.displayLeftRadio.Checked = true;
				}
				this.alarmRepeatCheck.Checked = this.grid.Data.OrderOverviewOrdersHistogram;
				this.filterNeutralCheck.Checked = this.grid.Data.OrderOverviewSnapshotHistogram;
				this.filterInvertCheck.Checked = this.grid.Data.HighlightLargeBids;
				this.footerEnabledCheck.Checked = this.grid.Data.BidDepthHistogram;
				this.filterBuyCheck.Checked = this.grid.Data.HighlightLargsAsks;
				this.footerLockedCheck.Checked = this.grid.Data.AskDepthHistogram;
				this.filterMinUpDown.Maximum = int.MaxValue;
				this.filterMinUpDown.Value = (decimal)this.grid.Data.LargeBidSize;
				this.filterMaxUpDown.Maximum = int.MaxValue;
				this.filterMaxUpDown.Value = (decimal)this.grid.Data.LargeAskSize;
				// An empty shortcut table is filled with defaults straight into grid.Data. No
				// control in this method shows the shortcuts.
				if (this.grid.Data.ShortcutDictionary.Count == 0)
				{
					this.grid.LoadDefaultShortcuts(this.grid.Data);
				}
				this.displayGridCheck.Checked = this.grid.Data.ResetNewPosition;
				this.displayShadowCheck.Checked = this.grid.Data.ResetClearPosition;
				this.displayLabelsCheck.Checked = this.grid.Data.ActivePositionOn;
				this.displayBorderCheck.Checked = this.grid.Data.ResetMeterNewSession;
				this.displayBoldCheck.Checked = this.grid.Data.StrengthMeterOn;
				this.displayAnimateCheck.Checked = this.grid.Data.BidAskMeterOn;
				this.displayAntialiasCheck.Checked = this.grid.Data.SnapshotMeterOn;
				this.displayOpacityUpDown.Maximum = int.MaxValue;
				this.displayOpacityUpDown.Value = (decimal)this.grid.Data.BidAskMeterLevels;
				this.displayWidthUpDown.Maximum = int.MaxValue;
				this.displayWidthUpDown.Value = (decimal)this.grid.Data.SnapshotMeterLevels;
				this.displayFooterCheck.Checked = this.grid.Data.ClearCurrentTradesNewPosition;
				this.displayHeaderCheck.Checked = this.grid.Data.ClearCurrentTradesNewPositionAllWin;
				this.displayCompactCheck.Checked = this.grid.Data.ReCenterNewPosition;
				this.displayFlashCheck.Checked = this.grid.Data.ReCenterNewPositionAllWin;
				this.displayScrollCheck.Checked = this.grid.Data.ResetSMClearCurrentTrades;
				this.displayTooltipCheck.Checked = this.grid.Data.HideAccountName;
				this.displayRowsUpDown.Maximum = int.MaxValue;
				this.displayRowsUpDown.Value = (decimal)this.grid.Data.HideAccountDigits;
				this.displayMarginUpDown.Maximum = int.MaxValue;
				this.displayMarginUpDown.Value = (decimal)this.grid.Data.RelativeHistogramScalingVolume;
				this.centerVisibleCheck.Checked = this.grid.Data.PointOfControl;
				this.centerLockCheck.Checked = this.grid.Data.ValueArea;
				this.vwapCheck.Checked = this.grid.Data.VWAP;
				this.footerShowTimeCheck.Checked = this.grid.Data.QueuePosition;
				// Unlike the other up-downs, this one keeps its designed Maximum.
				// PulledOrdersPercentage must already fall within that range, or the load stops in
				// the catch.
				this.footerHeightUpDown.Value = (decimal)this.grid.Data.PulledOrdersPercentage;
				this.footerVisibleCheck.Checked = this.grid.Data.PulledOrders;
				this.footerShowCountCheck.Checked = this.grid.Data.ReduceOrderFont;
				this.displayOrdersVerticalCheckBox.Checked = this.grid.Data.DisplayOrdersVertical;
				this.footerBoldCheck.Checked = this.grid.Data.ResetBidAskProfilesOnNewBar;
				this.footerFlatCheck.Checked = this.grid.Data.ShowDepthHistory;
				// Called while isLoading is still true, after every control holds its loaded
				// value.
				this.UpdateControls();
				this.isLoading = false;
			}
			catch (Exception ex)
			{
				// Lowered here as well, so a failed load does not leave the form stuck in its
				// loading state. The log entry is a string-table prefix followed by the full
				// exception text.
				this.isLoading = false;
				JTLogger.Log(StringTable.StringTable.Get(59192) + ex.ToString());
			}
		}

/// <summary>
/// Moves the dialog to one side of the grid at the grid's top edge. It uses the free space between
/// the grid and the edges of the working area of the screen showing the grid. The right side is
/// tried first. If neither side is wider than the dialog, the dialog stays where it is.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void KeepFormOnScreen()
		{
			// num holds the free width to the grid's right, and num2 the free width to its left.
			int num = 0;
			int num2 = 0;
			int x = this.grid.Location.X;
			int y = this.grid.Location.Y;
			int width = this.grid.Size.Width;
			// WorkingArea leaves out taskbars and docked bars, so the dialog is not placed
			// underneath them.
			int width2 = Screen.FromControl(this.grid).WorkingArea.Size.Width;
			int x2 = Screen.FromControl(this.grid).WorkingArea.X;
			// A negative working-area X means the screen lies left of the origin, and this branch
			// measures the gaps with absolute values. With X = -1920, width 1920, grid x = -1800
			// and grid width 800: num2 = 1920 - 1800 = 120 and num = 1000 - 0 = 1000.
			if (x2 < 0)
			{
				num2 = Math.Abs(x2) - Math.Abs(x);
				num = Math.Abs(x + width) - Math.Abs(x2 + width2);
			}
			else
			{
				// With X = 0, width 1920, grid x = 100 and grid width 800: num2 = 100 and num =
				// 1920 - 900 = 1020.
				num2 = x - x2;
				num = x2 + width2 - (x + width);
			}
			// The comparison is strict, so a gap exactly as wide as the dialog does not count. In
			// the 1020 example, a 400-wide dialog goes to (900, y), right against the grid's right
			// edge.
			if (num > base.Size.Width)
			{
				base.Location = new Point(x + width, y);
				return;
			}
			// Reached only when the right side is too narrow. The dialog's right edge is placed on
			// the grid's left edge.
			if (num2 > base.Size.Width)
			{
				base.Location = new Point(x - base.Size.Width, y);
			}
		}
/// <summary>
/// Finds a name for a color. Alpha is ignored and only the RGB part is matched against the named
/// colors. Opaque green 0xFF00FF00 masks to 0x00FF00, which matches Lime, so the result is "Lime".
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string ColorToName(Color value)
		{
			int num = value.ToArgb() & 0xffffff;
			// The named colors are checked in KnownColor enum order and the first match wins. A
			// color whose RGB matches two names therefore always gets the same one of them.
			foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
			{
				Color color = Color.FromKnownColor(knownColor);
				// System colors are skipped so results such as "Control" never appear. Colors with
				// zero alpha are skipped so that Transparent, whose RGB is white, cannot name
				// white.
				if (!color.IsSystemColor && color.A != 0 && (color.ToArgb() & 0xffffff) == num)
				{
					return color.Name;
				}
			}
			// With no named match, the name of the masked value is returned. For such an unnamed
			// color, Color.Name is the hexadecimal form of its value.
			return Color.FromArgb(num).Name;
		}
	}
}
