/*
 * Handlers of a settings form that copy checkbox, number-box and color-dialog choices into the
 * grid's appearance data, grid.Data, and ask the grid to redraw what changed. Each handler then
 * assigns grid.Data to grid.JtPersistence.CurrentAppearance, which is how a change is saved. The
 * isLoading flag, shared with the form's loading code, stops the toggle handlers while controls
 * are filled in code. The color handlers open the shared colorDialog and stop on cancel or on an
 * unchanged color. ReleaseReferences drops the grid and the other references, and Dispose frees
 * the designer components.
 */
#region Using declarations
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
#endregion

namespace RalraVia.QualaVia
{
    public partial class JTDSParameters : Form
    {
        /// <summary>
        /// Every handler here returns early while isLoading is true, so setting that flag lets
        /// control values be changed without writing to grid.Data or persistence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueAreaChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            // The flag is stored whether the box is ticked or not, so grid.Data always matches the
            // checkbox.
            grid.Data.ValueArea = centerLockCheck.Checked;
            
            // The volume visuals are recalculated only when the box is turned on, and turning it
            // off changes only the flag.
            if(centerLockCheck.Checked)
                grid.CalculateVolumeVisuals();
            
            // The same grid.Data object is handed to persistence after every change, so the
            // appearance stays saved without a separate save step.
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVwapChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            grid.Data.VWAP = vwapCheck.Checked;
            
            // This follows the same rule as the value-area box: recalculate on enable only.
            if(vwapCheck.Checked)
                grid.CalculateVolumeVisuals();
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQueuePositionChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            grid.Data.QueuePosition = footerShowTimeCheck.Checked;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPulledOrdersChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            grid.Data.PulledOrders = footerVisibleCheck.Checked;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPulledOrdersPercentageChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            // The cast from decimal to int drops the fraction toward zero, so 12.7 becomes 12. The
            // up-down's Minimum and Maximum bound the value.
            grid.Data.PulledOrdersPercentage = (int)footerHeightUpDown.Value;
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnReduceOrderFontChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            grid.Data.ReduceOrderFont = footerShowCountCheck.Checked;
            
            // Unlike the volume visuals, the order column is rebuilt on both ticking and
            // unticking, after the new flag is in grid.Data.
            grid.ChangeOrderDataColumn();
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDisplayOrdersVerticalChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            grid.Data.DisplayOrdersVertical = displayOrdersVerticalCheckBox.Checked;
            
            // This shares the column rebuild with the reduced-font toggle, so both flags are read
            // together when the column is rebuilt.
            grid.ChangeOrderDataColumn();
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResetOnNewBarChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            grid.Data.ResetBidAskProfilesOnNewBar = footerBoldCheck.Checked;
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShowDepthHistoryChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            
            grid.Data.ShowDepthHistory = footerFlatCheck.Checked;
            grid.JtPersistence.CurrentAppearance = grid.Data;
            
            // Here persistence is updated before the grid applies the change, and the new state is
            // passed straight from the checkbox.
            grid.ChangeShowDepthHistory(footerFlatCheck.Checked);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void UpdateSchemeList(string scheme)
        {
            // The name is appended with no duplicate check, so adding the same name twice lists it
            // twice. RefreshSchemeList clears the list before refilling it.
            fontComboBox.Items.Add(scheme);
        }

        /// <summary>
        /// Refills the scheme list from the grid's schemes and shows the grid's current scheme.
        /// isLoading is raised meanwhile, so the refill does not switch the scheme again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSchemeList()
        {
            isLoading = true;
            // Clearing first leaves the list holding exactly the names in GridSchemes.Keys, in the
            // order they are enumerated.
            fontComboBox.Items.Clear();
            foreach (string scheme in grid.GridSchemes.Keys)
                fontComboBox.Items.Add(scheme);
            fontComboBox.Text = grid.DisplaySchemeName;
            isLoading = false;
        }

        /// <summary>
        /// Fills what LoadSettings leaves out, while isLoading is still raised: the column 6 box
        /// and the shortcut list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateControls()
        {
            // A nonzero value at index 6 ticks the box and zero leaves it clear, so 3 ticks it.
            // ColumnPositions needs at least seven entries.
            jPml5oomnI.Checked = grid.Data.ColumnPositions[6] != 0;
            PopulateShortcuts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNoOp1(object sender, EventArgs e)
        {							
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBidTotalColorClick(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the swatch, the label, the grid and persistence untouched.
            if (colorDialog.ShowDialog() != DialogResult.OK) return;

            // Choosing the color already in use skips every update below, so nothing is written or
            // saved.
            if (grid.BidTotalHistogram == colorDialog.Color) return;
            
            bidTotalColorButton.BackColor = colorDialog.Color;
            bidTotalColorLabel.Text = ColorToName(colorDialog.Color);
            
            // This handler does not write grid.Data, so persistence receives whatever this grid
            // call has left in it.
            grid.ChangeBidTotalHistogramColor(colorDialog.Color);
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAskTotalColorClick(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK)
                return;

            if (grid.AskTotalHistogram == colorDialog.Color) return;
            
            askTotalColorButton.BackColor = colorDialog.Color;
            askTotalColorLabel.Text = ColorToName(colorDialog.Color);
            
            // The ask-total path matches the bid-total one: compare, update the swatch and label,
            // apply to the grid, then persist.
            grid.ChangeAskTotalHistogramColor(colorDialog.Color);
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBidCurrentColorClick(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK)
                return;
            if (grid.BidCurrentHistogram == colorDialog.Color) return;
            
            // The bid-current swatch is the control named bidCurrentHistogramColorButton.
            bidCurrentHistogramColorButton.BackColor = colorDialog.Color;
            bidCurrentColorLabel.Text = ColorToName(colorDialog.Color);
            
            grid.ChangeBidCurrentHistogramColor(colorDialog.Color);
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAskCurrentColorClick(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK)
                return;
            if (grid.AskCurrentHistogram == colorDialog.Color) return;
            
            askCurrentColorButton.BackColor = colorDialog.Color;
            askCurrentColorLabel.Text = ColorToName(colorDialog.Color);
            
            grid.ChangeAskCurrentHistogramColor(colorDialog.Color);
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNoOp2(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNoOp3(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReleaseReferences()
        {
            // After this, any handler that reaches grid throws NullReferenceException, so it must
            // run only once the form no longer gets events.
            grid = null;
            depthAndSales = null;
            tradingInterface=null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNoOp4(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose and only if it was
            // created, while base.Dispose runs in every case.
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }
    }
}
