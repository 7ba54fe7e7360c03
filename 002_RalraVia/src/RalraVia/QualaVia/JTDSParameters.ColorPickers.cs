/*
 * Event handlers for the Parameters window that turn user edits into changes on the shared grid
 * object. Each color handler opens the shared colorDialog modally. Only when the user confirms
 * with OK and the chosen color differs from the grid's current value does it repaint a swatch
 * button, put the color's name in a label, apply the color through a grid Change method, and
 * assign grid.Data to grid.JtPersistence.CurrentAppearance. The check box and numeric handlers
 * return early while isLoading is set, write the control's value into grid.Data or a grid method,
 * and end with the same persistence assignment, with some numeric values clamped first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    /* Handles the Parameters window */
    public partial class JTDSParameters : Form
    {
        #region Event Handlers

        //determines and assigns selected color, colors the button and shows the color name in the label
        private void PickLatestTradedPriceForeColor(object sender, System.EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and any result other than OK (Cancel, or
            // closing the window) leaves the grid, the swatch and persistence untouched.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Picking the color that is already in effect does nothing, so an unchanged value
                // is neither re-applied nor handed to persistence again.
                if (grid.LastTradedPriceFore != colorDialog.Color)
                {
                    // The button doubles as a swatch, so its BackColor always shows the last color
                    // applied through this handler.
                    hotkeyClearButton.BackColor = colorDialog.Color;
                    hotkeyConflictLabel.Text = ColorToName(colorDialog.Color);
                    // The grid is changed before the next line, so grid.Data already carries the
                    // new color when it is handed to persistence; swapping the two lines would
                    // pass the appearance object before the change is made.
                    grid.ChangeLatestTradedPriceForeColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Same dialog, compare, swatch, label, apply and persist sequence as above, with the
        /// result going to grid.ChangeSimBackColor.
        /// </summary>
        private void PickSimBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.LastTradedPriceFore != colorDialog.Color)
                {
                    exportBrowseButton.BackColor = colorDialog.Color;
                    exportPathLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeSimBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Background counterpart of the latest traded price color; it is compared with
        /// grid.LastTradedPriceBack and applied through ChangeLatestTradedPriceBackColor.
        /// </summary>
        private void PickLatestTradedPriceBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.LastTradedPriceBack != colorDialog.Color)
                {
                    hotkeyAssignButton.BackColor = colorDialog.Color;
                    hotkeyActionLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeLatestTradedPriceBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Guarded by grid.AlertHighlight; after the change, the swatch button and
        /// alertHighlightColorLabel show the new color.
        /// </summary>
        private void PickAlertHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.AlertHighlight != colorDialog.Color)
                {
                    timeResetButton.BackColor = colorDialog.Color;
                    // The label text comes from ColorToName, so whatever that helper returns for
                    // the color is what the user sees.
                    alertHighlightColorLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeAlertHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Order data highlight color; the label update and grid change happen only after the
        /// comparison with grid.OrderDataHighlight.
        /// </summary>
        private void PickOrderDataHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.OrderDataHighlight != colorDialog.Color)
                {
                    imbalanceSaveButton.BackColor = colorDialog.Color;
                    imbalanceMarkerLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeOrderDataHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Bid total highlight color, compared with grid.BidTotalHighlight before
        /// ChangeBidTotalHighlightColor runs.
        /// </summary>
        private void PickBidTotalHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.BidTotalHighlight != colorDialog.Color)
                {
                    layoutDeleteButton.BackColor = colorDialog.Color;
                    layoutListLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeBidTotalHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Bid depth highlight color; it mirrors the ask depth handler below, differing only in the
        /// grid property and method used.
        /// </summary>
        private void PickBidDepthHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.BidDepthHighlight != colorDialog.Color)
                {
                    pricesCopyButton.BackColor = colorDialog.Color;
                    pricesStatusLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeBidDepthHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Ask depth highlight color, checked against grid.AskDepthHighlight.
        /// </summary>
        private void PickAskDepthHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.AskDepthHighlight != colorDialog.Color)
                {
                    askDepthHighlightColorButton.BackColor = colorDialog.Color;
                    bookColorLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeAskDepthHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Ask total highlight color, checked against grid.AskTotalHighlight.
        /// </summary>
        private void PickAskTotalHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.AskTotalHighlight != colorDialog.Color)
                {
                    deltaApplyButton.BackColor = colorDialog.Color;
                    deltaColorLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeAskTotalHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Volume profile text color; the three volume profile handlers each keep their own grid
        /// property (VolProfileFore, VolProfileBack, VolProfileHighlight) and their own Change
        /// method.
        /// </summary>
        private void PickVolumeProfileForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.VolProfileFore != colorDialog.Color)
                {
                    clusterApplyButton.BackColor = colorDialog.Color;
                    clusterColorLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeVolumeProfileForeColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Volume profile background color, compared with grid.VolProfileBack.
        /// </summary>
        private void PickVolumeProfileBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.VolProfileBack != colorDialog.Color)
                {
                    clusterCopyButton.BackColor = colorDialog.Color;
                    clusterTimeLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeVolumeProfileBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Volume profile highlight color, compared with grid.VolProfileHighlight.
        /// </summary>
        private void PickVolumeProfileHighlightColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.VolProfileHighlight != colorDialog.Color)
                {
                    clusterResetButton.BackColor = colorDialog.Color;
                    clusterPriceLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeVolumeProfileHighlightColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// The four order data handlers share two grid methods, ChangeOrderDataBack and
        /// ChangeOrderDataFore, and pass a boolean to pick the side.
        /// </summary>
        private void PickOrderBuyBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.OrderDataBuyBack != colorDialog.Color)
                {
                    orderBuyBackColorButton.BackColor = colorDialog.Color;
                    imbalanceTimeLabel.Text = ColorToName(colorDialog.Color);
                    // Passes true, matching the guard on grid.OrderDataBuyBack; the sell handler
                    // passes false with the guard on grid.OrderDataSellBack.
                    grid.ChangeOrderDataBack(true, colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Text color for the side whose current value is grid.OrderDataBuyFore.
        /// </summary>
        private void PickOrderBuyForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.OrderDataBuyFore != colorDialog.Color)
                {
                    orderBuyForeColorButton.BackColor = colorDialog.Color;
                    imbalancePriceLabel.Text = ColorToName(colorDialog.Color);
                    // The true argument here pairs with the false argument in
                    // PickOrderSellForeColor, since both go through ChangeOrderDataFore.
                    grid.ChangeOrderDataFore(true, colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Background color for the side whose current value is grid.OrderDataSellBack.
        /// </summary>
        private void PickOrderSellBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.OrderDataSellBack != colorDialog.Color)
                {
                    imbalanceResetButton.BackColor = colorDialog.Color;
                    imbalanceSideLabel.Text = ColorToName(colorDialog.Color);
                    // The false argument selects the side compared against OrderDataSellBack
                    // above.
                    grid.ChangeOrderDataBack(false, colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Text color for the side whose current value is grid.OrderDataSellFore, applied with
        /// false.
        /// </summary>
        private void PickOrderSellForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.OrderDataSellFore != colorDialog.Color)
                {
                    imbalanceButton.BackColor = colorDialog.Color;
                    imbalanceLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeOrderDataFore(false, colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// The button color handlers write the comparison with the dialog color first, which gives
        /// the same result as the other order.
        /// </summary>
        private void PickBuyButtonBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.BuyButtonBack)
                {
                    alarmEnableButton.BackColor = colorDialog.Color;
                    alarmVolumeLabel.Text = ColorToName(colorDialog.Color);
                    // The method name is plural, so one call applies the color to every button the
                    // grid treats as a buy button.
                    grid.ChangeBuyButtonsBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Text color of the buy buttons, checked against grid.BuyButtonFore.
        /// </summary>
        private void PickBuyButtonForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.BuyButtonFore)
                {
                    alarmRemoveButton.BackColor = colorDialog.Color;
                    alarmListLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeBuyButtonsForeColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Background of the sell buttons, checked against grid.SellButtonBack and applied through
        /// ChangeSellButtonsBackColor.
        /// </summary>
        private void PickSellButtonBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.SellButtonBack)
                {
                    alarmSaveButton.BackColor = colorDialog.Color;
                    alarmMarkerLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeSellButtonsBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Text color of the sell buttons, checked against grid.SellButtonFore.
        /// </summary>
        private void PickSellButtonForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.SellButtonFore)
                {
                    alarmTestButton.BackColor = colorDialog.Color;
                    alarmThresholdLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeSellButtonsForeColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Background of the flat button, checked against grid.FlatButtonBack.
        /// </summary>
        private void PickFlatButtonBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.FlatButtonBack)
                {
                    alarmCopyButton.BackColor = colorDialog.Color;
                    alarmStatusLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeFlatButtonBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Text color of the flat button, checked against grid.FlatButtonFore.
        /// </summary>
        private void PickFlatButtonForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.FlatButtonFore)
                {
                    flatButtonForeColorButton.BackColor = colorDialog.Color;
                    alarmColorLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeFlatButtonForeColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Background of the cancel button, checked against grid.CancelButtonBack.
        /// </summary>
        private void PickCancelButtonBackColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.CancelButtonBack)
                {
                    alarmResetButton.BackColor = colorDialog.Color;
                    alarmPriceLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeCancelButtonBackColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Text color of the cancel button, checked against grid.CancelButtonFore.
        /// </summary>
        private void PickCancelButtonForeColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (colorDialog.Color != grid.CancelButtonFore)
                {
                    alarmButton.BackColor = colorDialog.Color;
                    cancelButtonForeColorLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeCancelButtonForeColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Histogram color; it follows the same sequence and compares with grid.Histogram.
        /// </summary>
        private void PickHistogramColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.Histogram != colorDialog.Color)
                {
                    clusterButton.BackColor = colorDialog.Color;
                    clusterLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeHistogramColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Grid line color of the order area, compared with grid.OrderGridLine.
        /// </summary>
        private void PickOrderGridColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.OrderGridLine != colorDialog.Color)
                {
                    exportRunButton.BackColor = colorDialog.Color;
                    exportNameLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeOrderGridColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Point of control color, compared with grid.PointOfControlColor.
        /// </summary>
        private void PickPointOfControlColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.PointOfControlColor != colorDialog.Color)
                {
                    centerResetButton.BackColor = colorDialog.Color;
                    centerPositionLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangePointOfControlColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// Value area color, compared with grid.ValueAreaColor.
        /// </summary>
        private void PickValueAreaColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.ValueAreaColor != colorDialog.Color)
                {
                    centerButton.BackColor = colorDialog.Color;
                    centerLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeValueAreaColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        /// <summary>
        /// VWAP line color, compared with grid.VWAPColor and applied with ChangeVWAPColor.
        /// </summary>
        private void PickVwapColor(object sender, System.EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                if (grid.VWAPColor != colorDialog.Color)
                {
                    centerApplyButton.BackColor = colorDialog.Color;
                    centerStatusLabel.Text = ColorToName(colorDialog.Color);
                    grid.ChangeVWAPColor(colorDialog.Color);
                    grid.JtPersistence.CurrentAppearance = grid.Data;
                }
            }
        }

        //When Below Checked/Unchecked commit option to persist 
        private void ToggleAlwaysOnTop(object sender, System.EventArgs e)
        {
            // While isLoading is set the handler returns at once, so a Checked change raised then
            // writes nothing to grid.Data or persistence.
            if (isLoading)
                return;
            // The setting goes to the grid first, and the next line applies the same flag to this
            // Parameters form, so both windows stay on top together or not at all.
            grid.ChangeAlwaysOnTop(alertEmailCheck.Checked);
            TopMost = alertEmailCheck.Checked;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Center line on or off, taken from alertPopupCheck.Checked and applied through
        /// grid.ChangeCenterLine.
        /// </summary>
        private void ToggleCenterLine(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.ChangeCenterLine(alertPopupCheck.Checked);
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Auto-centering on or off, taken from alertSoundCheck.Checked.
        /// </summary>
        private void ToggleAutoCenter(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.ChangeAutoCenter(alertSoundCheck.Checked);
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Writes straight into grid.Data instead of calling a grid Change method, so only the
        /// stored data and persistence are updated.
        /// </summary>
        private void ToggleSignalMode(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.Data.ESignalMode = filterSellCheck.Checked;
            // The mode flag also sets the factor: checked gives ESignalFactor 100, unchecked gives
            // 1, so the two values never disagree after this handler runs.
            if (grid.Data.ESignalMode)
                grid.Data.ESignalFactor = 100;
            else
                grid.Data.ESignalFactor = 1;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Stores showVolumeCheck.Checked in grid.Data.PrintOutliners directly.
        /// </summary>
        private void TogglePrintOutliers(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.Data.PrintOutliners = showVolumeCheck.Checked;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        //Commit Numeric Up Down changes - with value checks if necessary 
        private void ApplyTicksBeforeAutoCenter(object sender, System.EventArgs e)
        {
            // Same loading guard as the toggles; values set on the controls while isLoading is on
            // are not written back.
            if (isLoading)
                return;
            // The limit of 20 ticks applies only when grid.StaticDOM is false; a static grid
            // stores any value the control allows.
            if (!grid.StaticDOM)
            {
                // Example: with StaticDOM false and 25 entered, the user sees a warning whose text
                // and caption come from the string table, the control is reset to 20, and 20 is
                // stored; an entry of 15 is stored as is.
                if (fontSizeUpDown.Value > 20)
                {
                    MessageBox.Show(StringTable.StringTable.Get(61652), StringTable.StringTable.Get(61710), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    fontSizeUpDown.Value = 20;
                    grid.Data.TicksBeforeAutoCenter = 20;
                }
                else
                {
                    grid.Data.TicksBeforeAutoCenter = (int)fontSizeUpDown.Value;
                }
            }
            else
            {
                // Static grid path: the control value is stored without the upper check.
                grid.Data.TicksBeforeAutoCenter = (int)fontSizeUpDown.Value;
            }
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Number of cells a mouse wheel step moves, copied from delayUpDown as an int.
        /// </summary>
        private void ApplyScrollWheelCells(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.Data.ScrollWheelCells = (int)delayUpDown.Value;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Besides storing the value, this handler is the one that passes the new interval to
        /// depthAndSales so its catch-up timer changes at once.
        /// </summary>
        private void ApplyUpdateInterval(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.Data.UpdateInterval = (int)marginUpDown.Value;
            // Reads the interval back from grid.Data, so the timer gets exactly the value that was
            // just stored.
            depthAndSales.ChangeCatchUpTimerInterval(grid.Data.UpdateInterval);
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Interval for prints, stored only in grid.Data without restarting any timer here.
        /// </summary>
        private void ApplyUpdateIntervalPrints(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.Data.UpdateIntervalPrints = (int)spacingUpDown.Value;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Clear level interval copied from thresholdUpDown.
        /// </summary>
        private void ApplyClearLevelInterval(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.Data.ClearLevelInterval = (int)thresholdUpDown.Value;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Market depth comes from columnsUpDown and snapshot depth from rowsUpDown, and snapshot
        /// depth is kept no larger than market depth.
        /// </summary>
        private void ApplyMarketDepthSettings(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            // Compares the stored SnapshotDepth with the new market depth; example: stored
            // snapshot 10 and columns set to 5 gives rows 5, so both depths are stored as 5.
            if (grid.Data.SnapshotDepth > (int)columnsUpDown.Value)
                rowsUpDown.Value = columnsUpDown.Value;
            // Both values are stored after the clamp, so grid.Data holds the adjusted rows value,
            // not the one the user left.
            grid.Data.MarketDepth = (int)columnsUpDown.Value;
            grid.Data.SnapshotDepth = (int)rowsUpDown.Value;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Entry point when the snapshot depth control changes; the check is made against the
        /// stored MarketDepth, not against the columns control.
        /// </summary>
        private void ApplySnapshotDepthSettings(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            // Example: MarketDepth 10 with rows set to 12 puts rows back to the columns value, 10,
            // before storing; rows 8 is kept as is.
            if ((int)rowsUpDown.Value > grid.Data.MarketDepth)
                rowsUpDown.Value = columnsUpDown.Value;
            grid.Data.SnapshotDepth = (int)rowsUpDown.Value;
            grid.Data.MarketDepth = (int)columnsUpDown.Value;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        /// <summary>
        /// Unlike the other numeric handlers, this one sets a grid property, SnapShotFilter, rather
        /// than a field of grid.Data, and then hands grid.Data to persistence as usual.
        /// </summary>
        private void ApplySnapshotFilter(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            grid.SnapShotFilter = (int)opacityUpDown.Value;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        #endregion
    }
}
