using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    public partial class JTDSParameters : Form
    {
        private Label alertHighlightColorLabel;
        private Label bidDepthTotalColorLabel;
        private Label bidCurrentBackColorLabel;
        private Label askTotalBackColorLabel;
        private Label cancelButtonForeColorLabel;
        private Button bidCurrentHistogramColorButton;
        private Button askDepthHighlightColorButton;
        private Button orderBuyBackColorButton;
        private Button orderBuyForeColorButton;
        private Button flatButtonForeColorButton;
        private CheckBox column2CheckBox;
        private CheckBox column5CheckBox;
        private CheckBox vwapCheck;
        private CheckBox jPml5oomnI;

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the dialog's controls on five tabs (general, columns and histograms, colours,
        /// trading, shortcuts) and wires each handler to the control it reads. Their values are
        /// filled later, by LoadSettings when the form loads.
        /// </summary>
        private void apAGMQR8D1()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JTDSParameters));
            fontDialog = new FontDialog();
            colorDialog = new ColorDialog();
            mainTabs = new TabControl();
            generalTab = new TabPage("General");
            displayTab = new TabPage("Columns");
            colorsTab = new TabPage("Colours");
            tradesTab = new TabPage("Trading");
            hotkeyTab = new TabPage("Shortcuts");
            foreach (TabPage tab in new TabPage[] { generalTab, displayTab, colorsTab, tradesTab, hotkeyTab })
            {
                tab.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true });
                mainTabs.TabPages.Add(tab);
            }
            mainTabs.Dock = DockStyle.Fill;
            mainTabs.Selecting += OnTabSelecting;

            // General
            AddRow(generalTab, "Scheme", fontComboBox = new ComboBox());
            fontComboBox.SelectedIndexChanged += ApplyDisplaySchemeSelection;
            Button saveAsButton = new Button { Name = "saveAsButton", Text = "Save as" };
            saveAsButton.Click += SaveSchemeAsNew;
            AddRow(generalTab, null, applyButton = new Button { Text = "Save" }, saveAsButton, removeButton = new Button { Text = "Delete" });
            applyButton.Click += SaveSelectedScheme;
            removeButton.Click += DeleteSelectedScheme;
            AddRow(generalTab, "Font", fontButton = new Button { Text = "Font" }, fontLabel = new Label { AutoSize = true });
            fontButton.Click += OnFontClick;
            AddCheck(generalTab, alertEmailCheck = new CheckBox(), "Always on top", ToggleAlwaysOnTop);
            AddCheck(generalTab, alertPopupCheck = new CheckBox(), "Centre line", ToggleCenterLine);
            AddCheck(generalTab, alertSoundCheck = new CheckBox(), "Auto centre", ToggleAutoCenter);
            AddNumber(generalTab, "Ticks before centring", fontSizeUpDown = new NumericUpDown(), ApplyTicksBeforeAutoCenter);
            AddNumber(generalTab, "Scroll wheel cells", delayUpDown = new NumericUpDown(), ApplyScrollWheelCells);
            AddNumber(generalTab, "Update interval", marginUpDown = new NumericUpDown(), ApplyUpdateInterval);
            AddNumber(generalTab, "Prints interval", spacingUpDown = new NumericUpDown(), ApplyUpdateIntervalPrints);
            AddNumber(generalTab, "Clear level interval", thresholdUpDown = new NumericUpDown(), ApplyClearLevelInterval);
            AddNumber(generalTab, "Market depth", columnsUpDown = new NumericUpDown(), ApplyMarketDepthSettings);
            AddNumber(generalTab, "Snapshot depth", rowsUpDown = new NumericUpDown(), ApplySnapshotDepthSettings);
            AddNumber(generalTab, "Snapshot filter", opacityUpDown = new NumericUpDown(), ApplySnapshotFilter);
            AddRow(generalTab, "Snapshot style", colorComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            colorComboBox.Items.AddRange(new object[] { StringTable.StringTable.Get(59060), StringTable.StringTable.Get(59074) });
            colorComboBox.SelectedIndexChanged += ApplyInsideSnapshotStyle;
            AddCheck(generalTab, showVolumeCheck = new CheckBox(), "Print outliers", TogglePrintOutliers);
            AddCheck(generalTab, filterSellCheck = new CheckBox(), "eSignal mode", ToggleSignalMode);
            AddCheck(generalTab, boldCheck = new CheckBox(), "Reset on new session", HandleResetNewSessionChanged);
            AddCheck(generalTab, footerBoldCheck = new CheckBox(), "Reset profiles on new bar", OnResetOnNewBarChanged);

            // Columns and histograms
            AddCheck(displayTab, column0CheckBox = new CheckBox(), "Column 0", OnColumn0CheckedChanged);
            AddCheck(displayTab, column2CheckBox = new CheckBox(), "Column 2", OnColumn2CheckedChanged);
            AddCheck(displayTab, column3CheckBox = new CheckBox(), "Column 3", OnColumn3CheckedChanged);
            AddCheck(displayTab, column4CheckBox = new CheckBox(), "Column 4", OnColumn4CheckedChanged);
            AddCheck(displayTab, column5CheckBox = new CheckBox(), "Column 5", null);
            AddCheck(displayTab, jPml5oomnI = new CheckBox(), "Column 6", OnColumn6CheckedChanged);
            AddCheck(displayTab, column7CheckBox = new CheckBox(), "Column 7", OnColumn7CheckedChanged);
            AddCheck(displayTab, column9CheckBox = new CheckBox(), "Column 9", OnColumn9CheckedChanged);
            AddCheck(displayTab, column10CheckBox = new CheckBox(), "Column 10", OnColumn10CheckedChanged);
            AddCheck(displayTab, column11CheckBox = new CheckBox(), "Column 11", OnColumn11CheckedChanged);
            AddCheck(displayTab, clusterEnabledCheck = new CheckBox(), "Volume histogram", HandleVolumeHistogramChanged);
            AddRow(displayTab, "Volume histogram", clusterRowRadio = new RadioButton { Text = "Left", AutoSize = true }, clusterColumnRadio = new RadioButton { Text = "Justified", AutoSize = true });
            clusterColumnRadio.CheckedChanged += HandleJustifyHistogramChanged;
            AddCheck(displayTab, footerAutoCheck = new CheckBox(), "Bid total histogram", HandleBidTotalHistogramStateChanged);
            AddCheck(displayTab, footerPrintCheck = new CheckBox(), "Ask total histogram", HandleAskTotalHistogramStateChanged);
            AddCheck(displayTab, footerDrawCheck = new CheckBox(), "Bid current histogram", HandleBidCurrentHistogramStateChanged);
            AddCheck(displayTab, footerGridCheck = new CheckBox(), "Ask current histogram", HandleAskCurrentHistogramStateChanged);
            AddCheck(displayTab, alarmRepeatCheck = new CheckBox(), "Order book histogram", HandleOrderOverviewOrdersHistogramChanged);
            AddCheck(displayTab, filterNeutralCheck = new CheckBox(), "Snapshot histogram", HandleOrderOverviewSnapshotHistogramChanged);
            AddRow(displayTab, "Order book histogram", displayLeftRadio = new RadioButton { Text = "Left", AutoSize = true }, displayRightRadio = new RadioButton { Text = "Justified", AutoSize = true });
            displayRightRadio.CheckedChanged += HandleJustifyOrderBookHistogramChanged;
            AddNumber(displayTab, "Histogram scaling", displayMarginUpDown = new NumericUpDown(), HandleRelativeHistogramScalingChanged);
            AddCheck(displayTab, footerEnabledCheck = new CheckBox(), "Bid depth histogram", HandleBidDepthHistogramChanged);
            AddCheck(displayTab, footerLockedCheck = new CheckBox(), "Ask depth histogram", HandleAskDepthHistogramChanged);
            AddCheck(displayTab, filterInvertCheck = new CheckBox(), "Highlight large bids", HandleHighlightLargeBidsChanged);
            AddNumber(displayTab, "Large bid size", filterMinUpDown = new NumericUpDown(), HandleLargeBidSizeChanged);
            AddCheck(displayTab, filterBuyCheck = new CheckBox(), "Highlight large asks", HandleHighlightLargeAsksChanged);
            AddNumber(displayTab, "Large ask size", filterMaxUpDown = new NumericUpDown(), HandleLargeAskSizeChanged);
            AddAlpha(displayTab, "Ask orders alpha", scaleTrackBar = new TrackBar(), HandleAskAlphaChanged);
            AddAlpha(displayTab, "Bid orders alpha", alarmSpeedTrackBar = new TrackBar(), HandleBidAlphaChanged);
            AddAlpha(displayTab, "Added orders alpha", alarmVolumeTrackBar = new TrackBar(), HandleAddAlphaChanged);
            AddAlpha(displayTab, "Pulled orders alpha", alarmDelayTrackBar = new TrackBar(), HandlePullAlphaChanged);
            AddCheck(displayTab, centerVisibleCheck = new CheckBox(), "Point of control", HandlePointOfControlChanged);
            AddCheck(displayTab, centerLockCheck = new CheckBox(), "Value area", OnValueAreaChanged);
            AddCheck(displayTab, vwapCheck = new CheckBox(), "VWAP", OnVwapChanged);
            AddCheck(displayTab, footerShowTimeCheck = new CheckBox(), "Queue position", OnQueuePositionChanged);
            AddCheck(displayTab, footerVisibleCheck = new CheckBox(), "Pulled orders", OnPulledOrdersChanged);
            AddNumber(displayTab, "Pulled orders %", footerHeightUpDown = new NumericUpDown(), OnPulledOrdersPercentageChanged);
            AddCheck(displayTab, footerShowCountCheck = new CheckBox(), "Reduce order font", OnReduceOrderFontChanged);
            AddCheck(displayTab, displayOrdersVerticalCheckBox = new CheckBox(), "Orders vertical", OnDisplayOrdersVerticalChanged);
            AddCheck(displayTab, footerFlatCheck = new CheckBox(), "Depth history", OnShowDepthHistoryChanged);

            // Colours
            AddColor("Grid lines", exportClearButton = new Button(), exportStatusLabel = new Label(), OnGridLineColorClick);
            AddColor("Centre line", exportOpenButton = new Button(), exportTypeLabel = new Label(), OnCenterLineColorClick);
            AddColor("Alert text", gridLineButton = new Button(), timeLabel = new Label(), OnAlertForeColorClick);
            AddColor("Alert back", scaleApplyButton = new Button(), zoomLabel = new Label(), OnAlertBackColorClick);
            AddColor("Alert highlight", timeResetButton = new Button(), alertHighlightColorLabel = new Label(), PickAlertHighlightColor);
            AddColor("Traded price text", hotkeyBrowseButton = new Button(), hotkeyNoteLabel = new Label(), OnTradedPriceForeColorClick);
            AddColor("Traded price back", hotkeyExportButton = new Button(), hotkeyPrefixLabel = new Label(), OnTradedPriceBackColorClick);
            AddColor("Last price text", hotkeyClearButton = new Button(), hotkeyConflictLabel = new Label(), PickLatestTradedPriceForeColor);
            AddColor("Last price back", hotkeyAssignButton = new Button(), hotkeyActionLabel = new Label(), PickLatestTradedPriceBackColor);
            AddColor("Untraded price text", hotkeyImportButton = new Button(), hotkeyExportLabel = new Label(), OnNonTradedPriceForeColorClick);
            AddColor("Untraded price back", hotkeyRestoreButton = new Button(), hotkeyListLabel = new Label(), OnNonTradedPriceBackColorClick);
            AddColor("Bid total text", layoutLoadButton = new Button(), layoutPositionLabel = new Label(), OnBidTotalForeColorClick);
            AddColor("Bid total back", layoutSaveButton = new Button(), layoutWidthLabel = new Label(), OnBidTotalBackColorClick);
            AddColor("Bid total highlight", layoutDeleteButton = new Button(), layoutListLabel = new Label(), PickBidTotalHighlightColor);
            AddColor("Bid total histogram", bidTotalColorButton = new Button(), bidTotalColorLabel = new Label(), OnBidTotalColorClick);
            AddColor("Ask total text", deltaResetButton = new Button(), deltaSizeLabel = new Label(), OnAskTotalForeColorClick);
            AddColor("Ask total back", deltaButton = new Button(), askTotalBackColorLabel = new Label(), OnAskTotalBackColorClick);
            AddColor("Ask total highlight", deltaApplyButton = new Button(), deltaColorLabel = new Label(), PickAskTotalHighlightColor);
            AddColor("Ask total histogram", askTotalColorButton = new Button(), askTotalColorLabel = new Label(), OnAskTotalColorClick);
            AddColor("Bid snapshot text", miscResetButton = new Button(), miscTitleLabel = new Label(), OnBidSnapshotForeColorClick);
            AddColor("Bid snapshot back", miscButton = new Button(), miscInfoLabel = new Label(), OnBidSnapshotBackColorClick);
            AddColor("Bid snapshot inside", miscOpenButton = new Button(), miscStateLabel = new Label(), OnBidSnapshotInsideBackColorClick);
            AddColor("Ask snapshot text", footprintResetButton = new Button(), footprintSizeLabel = new Label(), OnAskSnapshotForeColorClick);
            AddColor("Ask snapshot back", footprintButton = new Button(), footprintDepthLabel = new Label(), OnAskSnapshotBackColorClick);
            AddColor("Ask snapshot inside", footprintApplyButton = new Button(), footprintColorLabel = new Label(), OnAskSnapshotInsideBackColorClick);
            AddColor("Bid depth text", pricesResetButton = new Button(), pricesFormatLabel = new Label(), OnBidDepthForeColorClick);
            AddColor("Bid depth back", pricesButton = new Button(), pricesDecimalsLabel = new Label(), OnBidDepthBackColorClick);
            AddColor("Bid depth total", pricesApplyButton = new Button(), bidDepthTotalColorLabel = new Label(), OnBidDepthTotalForeColorClick);
            AddColor("Bid depth highlight", pricesCopyButton = new Button(), pricesStatusLabel = new Label(), PickBidDepthHighlightColor);
            AddColor("Ask depth text", bookResetButton = new Button(), bookSizeLabel = new Label(), OnAskDepthForeColorClick);
            AddColor("Ask depth back", bookButton = new Button(), bookDepthLabel = new Label(), OnAskDepthBackColorClick);
            AddColor("Ask depth total", bookApplyButton = new Button(), bookStatusLabel = new Label(), OnAskDepthTotalForeColorClick);
            AddColor("Ask depth highlight", askDepthHighlightColorButton = new Button(), bookColorLabel = new Label(), PickAskDepthHighlightColor);
            AddColor("Bid current text", volumeResetButton = new Button(), volumeMinLabel = new Label(), OnBidCurrentForeColorClick);
            AddColor("Bid current back", volumeButton = new Button(), bidCurrentBackColorLabel = new Label(), OnBidCurrentBackColorClick);
            AddColor("Bid current inside", volumeApplyButton = new Button(), volumeColorLabel = new Label(), OnBidCurrentInsideBackColorClick);
            AddColor("Bid current highlight", volumeCopyButton = new Button(), volumeStatusLabel = new Label(), OnBidCurrentHighlightClick);
            AddColor("Bid current histogram", bidCurrentHistogramColorButton = new Button(), bidCurrentColorLabel = new Label(), OnBidCurrentColorClick);
            AddColor("Ask current text", tradesResetButton = new Button(), tradesSizeLabel = new Label(), OnAskCurrentForeColorClick);
            AddColor("Ask current back", tradesButton = new Button(), tradesCountLabel = new Label(), OnAskCurrentBackColorClick);
            AddColor("Ask current inside", tradesApplyButton = new Button(), tradesColorLabel = new Label(), OnAskCurrentInsideBackColorClick);
            AddColor("Ask current highlight", tradesCopyButton = new Button(), tradesStatusLabel = new Label(), OnAskCurrentHighlightClick);
            AddColor("Ask current histogram", askCurrentColorButton = new Button(), askCurrentColorLabel = new Label(), OnAskCurrentColorClick);
            AddColor("Volume profile text", clusterApplyButton = new Button(), clusterColorLabel = new Label(), PickVolumeProfileForeColor);
            AddColor("Volume profile back", clusterCopyButton = new Button(), clusterTimeLabel = new Label(), PickVolumeProfileBackColor);
            AddColor("Volume profile highlight", clusterResetButton = new Button(), clusterPriceLabel = new Label(), PickVolumeProfileHighlightColor);
            AddColor("Volume histogram", clusterButton = new Button(), clusterLabel = new Label(), PickHistogramColor);
            AddColor("Point of control", centerResetButton = new Button(), centerPositionLabel = new Label(), PickPointOfControlColor);
            AddColor("Value area", centerButton = new Button(), centerLabel = new Label(), PickValueAreaColor);
            AddColor("VWAP", centerApplyButton = new Button(), centerStatusLabel = new Label(), PickVwapColor);
            AddColor("Ask orders histogram", scaleResetButton = new Button(), scaleLabel = new Label(), OnAskOrdersColorClick);
            AddColor("Bid orders histogram", alarmStopButton = new Button(), alarmSpeedLabel = new Label(), OnBidOrdersColorClick);
            AddColor("Added orders histogram", alarmHelpButton = new Button(), alarmDirectionLabel = new Label(), OnAddOrdersColorClick);
            AddColor("Pulled orders histogram", alarmPlayButton = new Button(), alarmOffsetLabel = new Label(), OnPullOrdersColorClick);
            AddColor("Order grid lines", exportRunButton = new Button(), exportNameLabel = new Label(), PickOrderGridColor);
            AddColor("Order back", imbalanceTestButton = new Button(), imbalanceThresholdLabel = new Label(), OnOrderDataBackColorClick);
            AddColor("Order highlight", imbalanceSaveButton = new Button(), imbalanceMarkerLabel = new Label(), PickOrderDataHighlightColor);
            AddColor("Buy order back", orderBuyBackColorButton = new Button(), imbalanceTimeLabel = new Label(), PickOrderBuyBackColor);
            AddColor("Buy order text", orderBuyForeColorButton = new Button(), imbalancePriceLabel = new Label(), PickOrderBuyForeColor);
            AddColor("Sell order back", imbalanceResetButton = new Button(), imbalanceSideLabel = new Label(), PickOrderSellBackColor);
            AddColor("Sell order text", imbalanceButton = new Button(), imbalanceLabel = new Label(), PickOrderSellForeColor);
            AddColor("Buy button back", alarmEnableButton = new Button(), alarmVolumeLabel = new Label(), PickBuyButtonBackColor);
            AddColor("Buy button text", alarmRemoveButton = new Button(), alarmListLabel = new Label(), PickBuyButtonForeColor);
            AddColor("Sell button back", alarmSaveButton = new Button(), alarmMarkerLabel = new Label(), PickSellButtonBackColor);
            AddColor("Sell button text", alarmTestButton = new Button(), alarmThresholdLabel = new Label(), PickSellButtonForeColor);
            AddColor("Flatten button back", alarmCopyButton = new Button(), alarmStatusLabel = new Label(), PickFlatButtonBackColor);
            AddColor("Flatten button text", flatButtonForeColorButton = new Button(), alarmColorLabel = new Label(), PickFlatButtonForeColor);
            AddColor("Cancel button back", alarmResetButton = new Button(), alarmPriceLabel = new Label(), PickCancelButtonBackColor);
            AddColor("Cancel button text", alarmButton = new Button(), cancelButtonForeColorLabel = new Label(), PickCancelButtonForeColor);
            AddColor("Simulation back", exportBrowseButton = new Button(), exportPathLabel = new Label(), PickSimBackColor);

            // Trading
            AddNumber(tradesTab, "Order quantity step", volumeUpDown = new NumericUpDown(), HandleOrderQtyStepChanged);
            AddCheck(tradesTab, filterEnabledCheck = new CheckBox(), "Cancel outstanding orders", HandleCancelOutstandingOrdersChanged);
            AddCheck(tradesTab, displayGridCheck = new CheckBox(), "Meter: reset on new position", HandleResetNewPositionChanged);
            AddCheck(tradesTab, displayShadowCheck = new CheckBox(), "Meter: reset when flat", HandleResetClearPositionChanged);
            AddCheck(tradesTab, displayLabelsCheck = new CheckBox(), "Meter: active position", HandleActivePositionChanged);
            AddCheck(tradesTab, displayBorderCheck = new CheckBox(), "Meter: reset on new session", HandleResetMeterNewSessionChanged);
            AddCheck(tradesTab, displayBoldCheck = new CheckBox(), "Strength meter", HandleStrengthMeterOnChanged);
            AddCheck(tradesTab, displayAnimateCheck = new CheckBox(), "Bid/ask meter", HandleBidAskMeterOnChanged);
            AddNumber(tradesTab, "Bid/ask meter levels", displayOpacityUpDown = new NumericUpDown(), HandleBidAskMeterLevelsChanged);
            AddCheck(tradesTab, displayAntialiasCheck = new CheckBox(), "Snapshot meter", HandleSnapshotMeterOnChanged);
            AddNumber(tradesTab, "Snapshot meter levels", displayWidthUpDown = new NumericUpDown(), HandleSnapshotMeterLevelsChanged);
            AddCheck(tradesTab, displayFooterCheck = new CheckBox(), "Clear trades on new position", HandleClearCurrentTradesNewPositionChanged);
            AddCheck(tradesTab, displayHeaderCheck = new CheckBox(), "... in all windows", HandleClearCurrentTradesAllWinChanged);
            AddCheck(tradesTab, displayCompactCheck = new CheckBox(), "Centre on new position", HandleReCenterNewPositionChanged);
            AddCheck(tradesTab, displayFlashCheck = new CheckBox(), "... in all windows", HandleReCenterNewPositionAllWinChanged);
            AddCheck(tradesTab, displayScrollCheck = new CheckBox(), "Clearing trades resets meter", HandleResetSMClearCurrentTradesChanged);
            AddCheck(tradesTab, displayTooltipCheck = new CheckBox(), "Hide account name", HandleHideAccountNameChanged);
            AddNumber(tradesTab, "Hidden account digits", displayRowsUpDown = new NumericUpDown(), HandleHideAccountDigitsChanged);

            // Shortcuts: double-click an action to capture its keys.
            shortcutList = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, Size = new Size(520, 220) };
            shortcutList.Columns.AddRange(new ColumnHeader[] { keyColumn = new ColumnHeader { Text = "Action", Width = 300 }, fileColumn = new ColumnHeader { Text = "Keys", Width = 200 } });
            shortcutList.DoubleClick += EditShortcutKey;
            Button clearKeyButton = new Button { Name = "clearKeyButton", Text = "Clear" };
            clearKeyButton.Click += ClearShortcutKey;
            hotkeyTab.Controls[0].Controls.AddRange(new Control[] { shortcutList, clearKeyButton });

            footerHeightUpDown.Maximum = 100;
            Controls.Add(mainTabs);
            ClientSize = new Size(620, 330);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "JTDSParameters";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Depth & Sales settings";
            Load += OnFormLoad;
            FormClosing += OnFormClosing;
            KeyDown += OnKeyDown;
            KeyUp += OnKeyUp;
        }

        /// <summary>
        /// Adds one row to a tab: a caption when one is given, then the controls side by side.
        /// </summary>
        private static void AddRow(TabPage tab, string caption, params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { Size = new Size(290, 28) };
            if (caption != null)
                row.Controls.Add(new Label { Text = caption, Size = new Size(125, 23), TextAlign = ContentAlignment.MiddleLeft });
            row.Controls.AddRange(controls);
            tab.Controls[0].Controls.Add(row);
        }

        private static void AddCheck(TabPage tab, CheckBox box, string text, EventHandler changed)
        {
            box.Text = text;
            box.AutoSize = true;
            AddRow(tab, null, box);
            box.CheckedChanged += changed;
        }

        private static void AddNumber(TabPage tab, string caption, NumericUpDown number, EventHandler changed)
        {
            number.Width = 70;
            AddRow(tab, caption, number);
            number.ValueChanged += changed;
        }

        /// <summary>
        /// An alpha bar runs from 0 to 255, the range Color.FromArgb takes.
        /// </summary>
        private static void AddAlpha(TabPage tab, string caption, TrackBar bar, EventHandler changed)
        {
            bar.Maximum = 255;
            bar.TickStyle = TickStyle.None;
            bar.AutoSize = false;
            bar.Size = new Size(120, 24);
            AddRow(tab, caption, bar);
            bar.ValueChanged += changed;
        }

        /// <summary>
        /// A colour row: the button is the swatch that opens the colour dialog, the label shows
        /// the colour's name.
        /// </summary>
        private void AddColor(string caption, Button swatch, Label name, EventHandler click)
        {
            swatch.Size = new Size(40, 23);
            name.Size = new Size(100, 23);
            name.TextAlign = ContentAlignment.MiddleLeft;
            AddRow(colorsTab, caption, swatch, name);
            swatch.Click += click;
        }

        #endregion
    }
}
