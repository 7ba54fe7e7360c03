namespace DorvoLor.Lib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripHost = new System.Windows.Forms.ToolStripContainer();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tickLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.settingsTabs = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.priceGrid = new System.Windows.Forms.DataGridView();
            this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeProgressColumn = new DataGridViewProgressColumn();
            this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedTab = new System.Windows.Forms.TabPage();
            this.hotkeyGroup = new System.Windows.Forms.GroupBox();
            this.settingsComboBox = new System.Windows.Forms.ComboBox();
            this.priceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tradeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.loadSettingsButton = new System.Windows.Forms.Button();
            this.removeHotkeyButton = new System.Windows.Forms.Button();
            this.removeSettingsButton = new System.Windows.Forms.Button();
            this.tradeGroup = new System.Windows.Forms.GroupBox();
            this.volumeModeCombo = new System.Windows.Forms.ComboBox();
            this.hotkeyLabel = new System.Windows.Forms.Label();
            this.tradeSoundCheck = new System.Windows.Forms.CheckBox();
            this.bidAskPitchCheckBox = new System.Windows.Forms.CheckBox();
            this.durationInput = new System.Windows.Forms.NumericUpDown();
            this.tradeLabel = new System.Windows.Forms.Label();
            this.aggregateVolumeTextBox = new System.Windows.Forms.TextBox();
            this.muteButton = new System.Windows.Forms.Button();
            this.speakerGroup = new System.Windows.Forms.GroupBox();
            this.leftInstrumentCombo = new System.Windows.Forms.ComboBox();
            this.leftSpeakerCombo = new System.Windows.Forms.ComboBox();
            this.bidLabel = new System.Windows.Forms.Label();
            this.askLabel = new System.Windows.Forms.Label();
            this.enableChannelsCheckBox = new System.Windows.Forms.CheckBox();
            this.monoRadio = new System.Windows.Forms.RadioButton();
            this.alwaysOnTopCheck = new System.Windows.Forms.CheckBox();
            this.stereoRadio = new System.Windows.Forms.RadioButton();
            this.alertGroup = new System.Windows.Forms.GroupBox();
            this.volumeModeLabel = new System.Windows.Forms.Label();
            this.volumeModeBox = new System.Windows.Forms.ComboBox();
            this.soundVolumeInput = new System.Windows.Forms.NumericUpDown();
            this.thresholdLabel = new System.Windows.Forms.Label();
            this.autoCenterInput = new System.Windows.Forms.NumericUpDown();
            this.thresholdEnabledCheck = new System.Windows.Forms.CheckBox();
            this.ackDurationInput = new System.Windows.Forms.NumericUpDown();
            this.ackDurationLabel = new System.Windows.Forms.Label();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.speakerLabel = new System.Windows.Forms.Label();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.leftSpeakerBox = new System.Windows.Forms.ComboBox();
            this.soundIntervalBox = new System.Windows.Forms.ComboBox();
            this.rightSpeakerBox = new System.Windows.Forms.ComboBox();
            this.midLabel = new System.Windows.Forms.Label();
            this.maxLabel = new System.Windows.Forms.Label();
            this.licenseGroup = new System.Windows.Forms.GroupBox();
            this.midTrackBar = new System.Windows.Forms.TrackBar();
            this.maxTrackBar = new System.Windows.Forms.TrackBar();
            this.volumeTrackBar = new System.Windows.Forms.TrackBar();
            this.licenseKeyLabel = new System.Windows.Forms.Label();
            this.licenseNameLabel = new System.Windows.Forms.Label();
            this.licenseExpiryLabel = new System.Windows.Forms.Label();
            this.bidBox = new System.Windows.Forms.TextBox();
            this.askBox = new System.Windows.Forms.TextBox();
            this.licenseExpiryBox = new System.Windows.Forms.TextBox();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.muteToolButton = new System.Windows.Forms.ToolStripButton();
            this.toolSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.optionsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TuneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.helpDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.clearButton = new System.Windows.Forms.ToolStripButton();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.volumeProgressColumn = new DataGridViewProgressColumn();
            this.priceProgressColumn = new DataGridViewProgressColumn();
            this.bidProgressColumn = new DataGridViewProgressColumn();
            this.askProgressColumn = new DataGridViewProgressColumn();
            this.tradeProgressColumn = new DataGridViewProgressColumn();
            this.volumeControlLabel = new System.Windows.Forms.Label();
            this.toolStripHost.BottomToolStripPanel.SuspendLayout();
            this.toolStripHost.ContentPanel.SuspendLayout();
            this.toolStripHost.TopToolStripPanel.SuspendLayout();
            this.toolStripHost.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.settingsTabs.SuspendLayout();
            this.generalTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.advancedTab.SuspendLayout();
            this.hotkeyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradeBindingSource)).BeginInit();
            this.tradeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durationInput)).BeginInit();
            this.speakerGroup.SuspendLayout();
            this.alertGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCenterInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ackDurationInput)).BeginInit();
            this.licenseGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.midTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripHost
            // 
            this.toolStripHost.BottomToolStripPanel.Controls.Add(this.statusBar);
            // 
            // toolStripHost.ContentPanel
            // 
            this.toolStripHost.ContentPanel.Controls.Add(this.settingsTabs);
            this.toolStripHost.ContentPanel.Size = new System.Drawing.Size(261, 654);
            this.toolStripHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripHost.Location = new System.Drawing.Point(0, 0);
            this.toolStripHost.Name = "toolStripContainer1";
            this.toolStripHost.Size = new System.Drawing.Size(261, 701);
            this.toolStripHost.TabIndex = 0;
            this.toolStripHost.Text = "toolStripContainer1";
            // 
            // toolStripHost.TopToolStripPanel
            // 
            this.toolStripHost.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // 
            // statusBar
            // 
            this.statusBar.Dock = System.Windows.Forms.DockStyle.None;
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.tickLabel});
            this.statusBar.Location = new System.Drawing.Point(0, 0);
            this.statusBar.Name = "statusStrip1";
            this.statusBar.Size = new System.Drawing.Size(261, 22);
            this.statusBar.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.statusLabel.Name = "lblStatusTime";
            this.statusLabel.Size = new System.Drawing.Size(138, 17);
            this.statusLabel.Text = "toolStripStatusLabel1";
            // 
            // tickLabel
            // 
            this.tickLabel.Name = "lblPing";
            this.tickLabel.Size = new System.Drawing.Size(108, 17);
            this.tickLabel.Spring = true;
            this.tickLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settingsTabs
            // 
            this.settingsTabs.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.settingsTabs.Controls.Add(this.generalTab);
            this.settingsTabs.Controls.Add(this.advancedTab);
            this.settingsTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsTabs.Location = new System.Drawing.Point(0, 0);
            this.settingsTabs.Multiline = true;
            this.settingsTabs.Name = "tabControl1";
            this.settingsTabs.SelectedIndex = 0;
            this.settingsTabs.Size = new System.Drawing.Size(261, 654);
            this.settingsTabs.TabIndex = 61;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.priceGrid);
            this.generalTab.Location = new System.Drawing.Point(4, 4);
            this.generalTab.Name = "tabPage1";
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(234, 646);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = "Instruments";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // priceGrid
            // 
            this.priceGrid.AllowUserToAddRows = false;
            this.priceGrid.AllowUserToDeleteRows = false;
            this.priceGrid.AllowUserToOrderColumns = true;
            this.priceGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(55)))));
            this.priceGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.priceGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.priceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.priceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.symbolColumn,
            this.sizeProgressColumn,
            this.selectedColumn});
            this.priceGrid.ContextMenuStrip = this.gridContextMenu;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(55)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.priceGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.priceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceGrid.GridColor = System.Drawing.Color.DarkGray;
            this.priceGrid.Location = new System.Drawing.Point(3, 3);
            this.priceGrid.Name = "grdInstruments";
            this.priceGrid.RowHeadersVisible = false;
            this.priceGrid.Size = new System.Drawing.Size(228, 640);
            this.priceGrid.TabIndex = 59;
            this.priceGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FormatPriceCell);
            this.priceGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnGridColumnSettingChanged);
            this.priceGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnGridColumnWidthChanged);
            this.priceGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.CommitGridEdits);
            this.priceGrid.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.SyncRowHeights);
            this.priceGrid.SelectionChanged += new System.EventHandler(delegate
                {
                    this.priceGrid.ClearSelection();
                });
            // 
            // symbolColumn
            // 
            this.symbolColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.symbolColumn.DataPropertyName = "Price";
            this.symbolColumn.HeaderText = "Price";
            this.symbolColumn.Name = "ColumnPrice";
            this.symbolColumn.ReadOnly = true;
            this.symbolColumn.Width = 80;
            // 
            // sizeProgressColumn
            // 
            this.sizeProgressColumn.DataPropertyName = "Volume";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            this.sizeProgressColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.sizeProgressColumn.HeaderText = "Initial Pitch Range";
            this.sizeProgressColumn.Name = "Progress";
            this.sizeProgressColumn.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.sizeProgressColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // selectedColumn
            // 
            this.selectedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.selectedColumn.DataPropertyName = "Alert";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.OrangeRed;
            this.selectedColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.selectedColumn.HeaderText = "";
            this.selectedColumn.Name = "ColumnAlert";
            this.selectedColumn.ToolTipText = "Toggle Sound";
            this.selectedColumn.Width = 5;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem});
            this.gridContextMenu.Name = "cmnuGrid";
            this.gridContextMenu.Size = new System.Drawing.Size(139, 26);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "cmnuGridRemove";
            this.copyMenuItem.Size = new System.Drawing.Size(138, 22);
            this.copyMenuItem.Text = "Remove Selected";
            this.copyMenuItem.Click += new System.EventHandler(this.OnResetViewClick);
            // 
            // advancedTab
            // 
            this.advancedTab.AutoScroll = true;
            this.advancedTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.advancedTab.Controls.Add(this.hotkeyGroup);
            this.advancedTab.Controls.Add(this.tradeGroup);
            this.advancedTab.Controls.Add(this.muteButton);
            this.advancedTab.Controls.Add(this.speakerGroup);
            this.advancedTab.Controls.Add(this.alertGroup);
            this.advancedTab.Controls.Add(this.licenseGroup);
            this.advancedTab.Location = new System.Drawing.Point(4, 4);
            this.advancedTab.Name = "tabPage2";
            this.advancedTab.Padding = new System.Windows.Forms.Padding(3);
            this.advancedTab.Size = new System.Drawing.Size(234, 646);
            this.advancedTab.TabIndex = 1;
            this.advancedTab.Text = "Audio Editor";
            // 
            // hotkeyGroup
            // 
            this.hotkeyGroup.Controls.Add(this.settingsComboBox);
            this.hotkeyGroup.Controls.Add(this.loadSettingsButton);
            this.hotkeyGroup.Controls.Add(this.removeHotkeyButton);
            this.hotkeyGroup.Controls.Add(this.removeSettingsButton);
            this.hotkeyGroup.Location = new System.Drawing.Point(8, 6);
            this.hotkeyGroup.Name = "grpLayoutBox";
            this.hotkeyGroup.Size = new System.Drawing.Size(217, 75);
            this.hotkeyGroup.TabIndex = 77;
            this.hotkeyGroup.TabStop = false;
            this.hotkeyGroup.Text = "Layout Options";
            // 
            // settingsComboBox
            // 
            this.settingsComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.priceBindingSource, "SettingsName", true));
            this.settingsComboBox.FormattingEnabled = true;
            this.settingsComboBox.Location = new System.Drawing.Point(12, 17);
            this.settingsComboBox.Name = "cmbSettings";
            this.settingsComboBox.Size = new System.Drawing.Size(191, 21);
            this.settingsComboBox.TabIndex = 75;
            this.settingsComboBox.SelectedValueChanged += new System.EventHandler(delegate
                {
                    OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937059)));
                });
            this.settingsComboBox.MouseClick += new System.Windows.Forms.MouseEventHandler(delegate
                {
                    try
                    {
                        ReloadSettingsItems();
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // priceBindingSource
            // 
            this.priceBindingSource.DataMember = "SettingsList";
            this.priceBindingSource.DataSource = this.tradeBindingSource;
            // 
            // tradeBindingSource
            // 
            this.tradeBindingSource.DataSource = typeof(SettingsHandler.DorvoLorSettingsClass);
            // 
            // loadSettingsButton
            // 
            this.loadSettingsButton.Location = new System.Drawing.Point(140, 44);
            this.loadSettingsButton.Name = "btnReset";
            this.loadSettingsButton.Size = new System.Drawing.Size(62, 23);
            this.loadSettingsButton.TabIndex = 73;
            this.loadSettingsButton.Text = "Reset";
            this.loadSettingsButton.UseVisualStyleBackColor = true;
            this.loadSettingsButton.Click += new System.EventHandler(this.DeleteSelectedSettings);
            // 
            // removeHotkeyButton
            // 
            this.removeHotkeyButton.Location = new System.Drawing.Point(76, 44);
            this.removeHotkeyButton.Name = "btnSave";
            this.removeHotkeyButton.Size = new System.Drawing.Size(62, 23);
            this.removeHotkeyButton.TabIndex = 74;
            this.removeHotkeyButton.Text = "Save";
            this.removeHotkeyButton.UseVisualStyleBackColor = true;
            this.removeHotkeyButton.Click += new System.EventHandler(delegate
                {
                    try
                    {
                        SettingsHandler.DorvoLorSettingsClass settings = SettingsHandler.OpenSettingsFromXml();

                        var promptValue = Prompt.ShowDialog(@"Save your current settings", @"Save", true);

                        if (!String.IsNullOrEmpty(promptValue))
                        {
                            SettingsHandler.SettingsCollection currentSettings = SettingsHandler.GetSettingsCollection(this);

                            currentSettings.SettingsName = promptValue.Trim();
                            int settingExists = settings.SettingsList.FindIndex(f => f.SettingsName == promptValue.Trim());

                            if (settingExists == -1)
                            {
                                settings.SettingsList.Add(currentSettings);

                                SettingsHandler.SaveSettingsToXml(settings);

                                int index = settings.SettingsList.IndexOf(currentSettings);

                                SelectSettingsIndex(index);
                            }
                            else
                            {
                                MessageBox.Show(@"Name exists; please select a new setting name", @"Saving Layout",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // removeSettingsButton
            // 
            this.removeSettingsButton.Location = new System.Drawing.Point(12, 44);
            this.removeSettingsButton.Name = "btnDelete";
            this.removeSettingsButton.Size = new System.Drawing.Size(62, 23);
            this.removeSettingsButton.TabIndex = 72;
            this.removeSettingsButton.Text = "Delete";
            this.removeSettingsButton.UseVisualStyleBackColor = true;
            this.removeSettingsButton.Click += new System.EventHandler(this.SaveCurrentSettings);
            // 
            // tradeGroup
            // 
            this.tradeGroup.Controls.Add(this.volumeModeCombo);
            this.tradeGroup.Controls.Add(this.hotkeyLabel);
            this.tradeGroup.Controls.Add(this.tradeSoundCheck);
            this.tradeGroup.Controls.Add(this.bidAskPitchCheckBox);
            this.tradeGroup.Controls.Add(this.durationInput);
            this.tradeGroup.Controls.Add(this.volumeControlLabel);
            this.tradeGroup.Controls.Add(this.tradeLabel);
            this.tradeGroup.Controls.Add(this.aggregateVolumeTextBox);
            this.tradeGroup.Location = new System.Drawing.Point(8, 469);
            this.tradeGroup.Name = "grpAgg";
            this.tradeGroup.Size = new System.Drawing.Size(217, 114);
            this.tradeGroup.TabIndex = 71;
            this.tradeGroup.TabStop = false;
            this.tradeGroup.Text = "Aggregate Volume";
            // 
            // volumeModeCombo
            // 
            this.volumeModeCombo.FormattingEnabled = true;
            this.volumeModeCombo.Location = new System.Drawing.Point(6, 35);
            this.volumeModeCombo.Name = "cmbAggMasterControl";
            this.volumeModeCombo.Size = new System.Drawing.Size(142, 21);
            this.volumeModeCombo.TabIndex = 77;
            this.volumeModeCombo.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        userOptions.VolumeMode = (VolumeControlMode)volumeModeCombo.SelectedValue;
                        string selectedMode = volumeModeCombo.SelectedValue.ToString();

                        if (selectedMode != null)
                        {
                            if (selectedMode == StringLookup.kx(1776937086))
                            {
                                durationInput.Enabled = false;
                                licenseExpiryBox.BackColor = System.Drawing.SystemColors.Window;
                                askBox.BackColor = System.Drawing.SystemColors.Window;
                                bidBox.BackColor = System.Drawing.SystemColors.Window;
                            }
                            else if (selectedMode == StringLookup.kx(1776936971))
                            {
                                licenseExpiryBox.BackColor = System.Drawing.SystemColors.Window;
                                askBox.BackColor = System.Drawing.SystemColors.Window;
                                bidBox.BackColor = System.Drawing.SystemColors.Window;
                                durationInput.Enabled = false;
                            }
                            else if (selectedMode == StringLookup.kx(1776936999))
                            {
                                licenseExpiryBox.BackColor = System.Drawing.SystemColors.Window;
                                askBox.BackColor = System.Drawing.SystemColors.Window;
                                bidBox.BackColor = System.Drawing.SystemColors.Window;
                                durationInput.Enabled = true;
                            }
                            else if (selectedMode == StringLookup.kx(1776937012))
                            {
                                licenseExpiryBox.BackColor = System.Drawing.SystemColors.Window;
                                askBox.BackColor = System.Drawing.SystemColors.Window;
                                bidBox.BackColor = System.Drawing.SystemColors.Window;
                                durationInput.Enabled = false;
                            }
                            else if (selectedMode == StringLookup.kx(1776937410))
                            {
                                durationInput.Enabled = true;
                                licenseExpiryBox.BackColor = System.Drawing.Color.LimeGreen;
                                askBox.BackColor = System.Drawing.Color.LimeGreen;
                                bidBox.BackColor = System.Drawing.Color.LimeGreen;
                            }
                        }

                        if (settingsStore.GetVolumeMode() != userOptions.VolumeMode)
                        {
                            settingsStore.Reset();
                            settingsStore.SetVolumeMode(userOptions.VolumeMode);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // hotkeyLabel
            // 
            this.hotkeyLabel.AutoSize = true;
            this.hotkeyLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hotkeyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hotkeyLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.hotkeyLabel.Location = new System.Drawing.Point(90, 11);
            this.hotkeyLabel.Name = "labelAdvancedHelp";
            this.hotkeyLabel.Size = new System.Drawing.Size(20, 24);
            this.hotkeyLabel.TabIndex = 75;
            this.hotkeyLabel.Text = "?";
            this.hotkeyLabel.Click += new System.EventHandler(this.LabelAdvancedHelpClick);
            // 
            // tradeSoundCheck
            // 
            this.tradeSoundCheck.AutoSize = true;
            this.tradeSoundCheck.Location = new System.Drawing.Point(6, 81);
            this.tradeSoundCheck.Name = "chkAggSort";
            this.tradeSoundCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tradeSoundCheck.Size = new System.Drawing.Size(113, 17);
            this.tradeSoundCheck.TabIndex = 73;
            this.tradeSoundCheck.Text = "Sort Alphabetically:";
            this.tradeSoundCheck.UseVisualStyleBackColor = true;
            this.tradeSoundCheck.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (tradeSoundCheck.Checked)
                        {
                            AggregateVolumeEnabled = true;
                            aggregateVolumeTextBox.Enabled = true;
                        }
                        else
                        {
                            aggregateVolumeTextBox.Enabled = false;
                            AggregateVolumeEnabled = false;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // bidAskPitchCheckBox
            // 
            this.bidAskPitchCheckBox.AutoSize = true;
            this.bidAskPitchCheckBox.Location = new System.Drawing.Point(6, 62);
            this.bidAskPitchCheckBox.Name = "chkAggregateVolume";
            this.bidAskPitchCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.bidAskPitchCheckBox.Size = new System.Drawing.Size(119, 17);
            this.bidAskPitchCheckBox.TabIndex = 69;
            this.bidAskPitchCheckBox.Text = "Aggregate Timer (s):";
            this.bidAskPitchCheckBox.UseVisualStyleBackColor = true;
            this.bidAskPitchCheckBox.CheckedChanged += new System.EventHandler(this.OnBidAskPitchToggled);
            // 
            // durationInput
            // 
            this.durationInput.Location = new System.Drawing.Point(150, 35);
            this.durationInput.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.durationInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationInput.Name = "numAggregateTimerInterval";
            this.durationInput.Size = new System.Drawing.Size(44, 20);
            this.durationInput.TabIndex = 66;
            this.durationInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.durationInput.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.durationInput.ValueChanged += new System.EventHandler(this.OnTimeWindowChanged);
            // 
            // tradeLabel
            // 
            this.tradeLabel.AutoSize = true;
            this.tradeLabel.Location = new System.Drawing.Point(6, 71);
            this.tradeLabel.Name = "lblTimingText";
            this.tradeLabel.Size = new System.Drawing.Size(0, 13);
            this.tradeLabel.TabIndex = 69;
            // 
            // aggregateVolumeTextBox
            // 
            this.aggregateVolumeTextBox.Location = new System.Drawing.Point(133, 78);
            this.aggregateVolumeTextBox.Name = "txtAggregateTimerInterval";
            this.aggregateVolumeTextBox.Size = new System.Drawing.Size(61, 20);
            this.aggregateVolumeTextBox.TabIndex = 70;
            this.aggregateVolumeTextBox.Text = "60";
            this.aggregateVolumeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumericKeyPress);
            this.aggregateVolumeTextBox.Validated += new System.EventHandler(this.OnAggregateVolumeChanged);
            // 
            // muteButton
            // 
            this.muteButton.Image = ((System.Drawing.Image)(IconProvider.MuteOn()));
            this.muteButton.Location = new System.Drawing.Point(193, 589);
            this.muteButton.Name = "btnResetMaster";
            this.muteButton.Size = new System.Drawing.Size(32, 31);
            this.muteButton.TabIndex = 34;
            this.muteButton.UseVisualStyleBackColor = true;
            this.muteButton.Click += new System.EventHandler(this.ToggleIconStyle);
            // 
            // speakerGroup
            // 
            this.speakerGroup.Controls.Add(this.leftInstrumentCombo);
            this.speakerGroup.Controls.Add(this.leftSpeakerCombo);
            this.speakerGroup.Controls.Add(this.bidLabel);
            this.speakerGroup.Controls.Add(this.askLabel);
            this.speakerGroup.Controls.Add(this.enableChannelsCheckBox);
            this.speakerGroup.Controls.Add(this.monoRadio);
            this.speakerGroup.Controls.Add(this.alwaysOnTopCheck);
            this.speakerGroup.Controls.Add(this.stereoRadio);
            this.speakerGroup.Location = new System.Drawing.Point(8, 268);
            this.speakerGroup.Name = "grpAudioOutput";
            this.speakerGroup.Size = new System.Drawing.Size(218, 81);
            this.speakerGroup.TabIndex = 65;
            this.speakerGroup.TabStop = false;
            this.speakerGroup.Text = "Audio Output";
            // 
            // leftInstrumentCombo
            // 
            this.leftInstrumentCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leftInstrumentCombo.FormattingEnabled = true;
            this.leftInstrumentCombo.Location = new System.Drawing.Point(157, 27);
            this.leftInstrumentCombo.Name = "cmbRightSpeaker";
            this.leftInstrumentCombo.Size = new System.Drawing.Size(50, 21);
            this.leftInstrumentCombo.TabIndex = 65;
            this.leftInstrumentCombo.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        RightSpeaker = (string)leftInstrumentCombo.SelectedItem;
                        UpdateChannelMapping();
                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // leftSpeakerCombo
            // 
            this.leftSpeakerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leftSpeakerCombo.FormattingEnabled = true;
            this.leftSpeakerCombo.Location = new System.Drawing.Point(104, 27);
            this.leftSpeakerCombo.Name = "cmbLeftSpeaker";
            this.leftSpeakerCombo.Size = new System.Drawing.Size(51, 21);
            this.leftSpeakerCombo.TabIndex = 64;
            this.leftSpeakerCombo.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        LeftSpeaker = (string)leftSpeakerCombo.SelectedItem;
                        UpdateChannelMapping();
                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // bidLabel
            // 
            this.bidLabel.AutoSize = true;
            this.bidLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bidLabel.Location = new System.Drawing.Point(175, 11);
            this.bidLabel.Name = "lblRightSpeaker";
            this.bidLabel.Size = new System.Drawing.Size(16, 13);
            this.bidLabel.TabIndex = 67;
            this.bidLabel.Text = "Pro";
            // 
            // askLabel
            // 
            this.askLabel.AutoSize = true;
            this.askLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.askLabel.Location = new System.Drawing.Point(123, 11);
            this.askLabel.Name = "lblLeftSpeaker";
            this.askLabel.Size = new System.Drawing.Size(14, 13);
            this.askLabel.TabIndex = 66;
            this.askLabel.Text = "L";
            // 
            // enableChannelsCheckBox
            // 
            this.enableChannelsCheckBox.AutoSize = true;
            this.enableChannelsCheckBox.Location = new System.Drawing.Point(7, 29);
            this.enableChannelsCheckBox.Name = "chkBoth";
            this.enableChannelsCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.enableChannelsCheckBox.Size = new System.Drawing.Size(88, 17);
            this.enableChannelsCheckBox.TabIndex = 59;
            this.enableChannelsCheckBox.Text = "Show all Tabs";
            this.enableChannelsCheckBox.UseVisualStyleBackColor = true;
            this.enableChannelsCheckBox.CheckStateChanged += new System.EventHandler(this.OnStereoToggled);
            // 
            // monoRadio
            // 
            this.monoRadio.AutoSize = true;
            this.monoRadio.Enabled = false;
            this.monoRadio.Location = new System.Drawing.Point(158, 52);
            this.monoRadio.Name = "rdoRight";
            this.monoRadio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.monoRadio.Size = new System.Drawing.Size(33, 17);
            this.monoRadio.TabIndex = 62;
            this.monoRadio.TabStop = true;
            this.monoRadio.Text = "Pro";
            this.monoRadio.UseVisualStyleBackColor = true;
            this.monoRadio.CheckedChanged += new System.EventHandler(this.OnSpeakerToggled);
            // 
            // alwaysOnTopCheck
            // 
            this.alwaysOnTopCheck.AutoSize = true;
            this.alwaysOnTopCheck.Location = new System.Drawing.Point(9, 52);
            this.alwaysOnTopCheck.Name = "chkMono";
            this.alwaysOnTopCheck.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.alwaysOnTopCheck.Size = new System.Drawing.Size(86, 17);
            this.alwaysOnTopCheck.TabIndex = 60;
            this.alwaysOnTopCheck.Text = "Show one Tab";
            this.alwaysOnTopCheck.UseVisualStyleBackColor = true;
            this.alwaysOnTopCheck.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (alwaysOnTopCheck.Checked)
                        {
                            enableChannelsCheckBox.Checked = false;
                            stereoRadio.Enabled = true;
                            monoRadio.Enabled = true;
                            stereoRadio.Checked = true;
                            MonoSelected = true;
                        }
                        else
                        {
                            stereoRadio.Checked = false;
                            stereoRadio.Enabled = false;
                            monoRadio.Checked = false;
                            monoRadio.Enabled = false;

                            if (midiOutput.IsOpen && IsInitialized)
                            {
                                midiOutput.SendControlChange(leftChannel, Midi.Control.Pan, 63);
                            }

                            MonoSelected = false;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // stereoRadio
            // 
            this.stereoRadio.AutoSize = true;
            this.stereoRadio.Enabled = false;
            this.stereoRadio.Location = new System.Drawing.Point(121, 52);
            this.stereoRadio.Name = "rdoLeft";
            this.stereoRadio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.stereoRadio.Size = new System.Drawing.Size(31, 17);
            this.stereoRadio.TabIndex = 61;
            this.stereoRadio.TabStop = true;
            this.stereoRadio.Text = "L";
            this.stereoRadio.UseVisualStyleBackColor = true;
            this.stereoRadio.CheckedChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if ((int)leftChannel >= 0)
                        {
                            midiOutput.SendControlChange(leftChannel, Midi.Control.Pan, 0);
                            midiOutput.SendControlChange(rightChannel, Midi.Control.Pan, 0);
                        }

                        if (stereoRadio.Checked)
                        {
                            LeftSpeakerSelected = true;
                            if ((int)leftChannel > -1)
                            {
                                PlayNote(leftChannel, Midi.Pitch.C4, NoteVelocity, false);
                            }
                        }
                        else
                        {
                            LeftSpeakerSelected = false;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // alertGroup
            // 
            this.alertGroup.Controls.Add(this.volumeModeLabel);
            this.alertGroup.Controls.Add(this.volumeModeBox);
            this.alertGroup.Controls.Add(this.soundVolumeInput);
            this.alertGroup.Controls.Add(this.thresholdLabel);
            this.alertGroup.Controls.Add(this.autoCenterInput);
            this.alertGroup.Controls.Add(this.thresholdEnabledCheck);
            this.alertGroup.Controls.Add(this.ackDurationInput);
            this.alertGroup.Controls.Add(this.ackDurationLabel);
            this.alertGroup.Controls.Add(this.volumeLabel);
            this.alertGroup.Controls.Add(this.speakerLabel);
            this.alertGroup.Controls.Add(this.intervalLabel);
            this.alertGroup.Controls.Add(this.leftSpeakerBox);
            this.alertGroup.Controls.Add(this.soundIntervalBox);
            this.alertGroup.Controls.Add(this.rightSpeakerBox);
            this.alertGroup.Controls.Add(this.midLabel);
            this.alertGroup.Controls.Add(this.maxLabel);
            this.alertGroup.Location = new System.Drawing.Point(8, 83);
            this.alertGroup.Name = "grpMusicalNote";
            this.alertGroup.Size = new System.Drawing.Size(218, 183);
            this.alertGroup.TabIndex = 66;
            this.alertGroup.TabStop = false;
            this.alertGroup.Text = "Musical Note";
            // 
            // volumeModeLabel
            // 
            this.volumeModeLabel.AutoSize = true;
            this.volumeModeLabel.Location = new System.Drawing.Point(136, 21);
            this.volumeModeLabel.Name = "lblSoundInstrument";
            this.volumeModeLabel.Size = new System.Drawing.Size(59, 13);
            this.volumeModeLabel.TabIndex = 70;
            this.volumeModeLabel.Text = "Instrument:";
            // 
            // volumeModeBox
            // 
            this.volumeModeBox.DropDownWidth = 104;
            this.volumeModeBox.FormattingEnabled = true;
            this.volumeModeBox.Location = new System.Drawing.Point(113, 38);
            this.volumeModeBox.Name = "cmbSoundInstrument";
            this.volumeModeBox.Size = new System.Drawing.Size(102, 21);
            this.volumeModeBox.TabIndex = 69;
            this.volumeModeBox.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if ((int)rightChannel >= 0 && midiOutput.IsOpen)
                        {
                            if (volumeModeBox.SelectedIndex != FallbackInstrument)
                            {
                                ReassignChannel(1);
                            }

                            midiOutput.SendNoteOff(rightChannel, BasePitch, 0); //stop playing any previous note

                            //send the Program (i.e. instrument) change
                            midiOutput.SendProgramChange(rightChannel, (Midi.Instrument)volumeModeBox.SelectedIndex);
                        }

                        if (volumeModeBox != null)
                        {
                            TradeAskSound = (string)volumeModeBox.SelectedItem;

                            FallbackInstrument = volumeModeBox.SelectedIndex;

                            ScheduleEventTune(7);
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // soundVolumeInput
            // 
            this.soundVolumeInput.Location = new System.Drawing.Point(157, 130);
            this.soundVolumeInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.soundVolumeInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.soundVolumeInput.Name = "numSoundRepeat";
            this.soundVolumeInput.Size = new System.Drawing.Size(51, 20);
            this.soundVolumeInput.TabIndex = 66;
            this.soundVolumeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.soundVolumeInput.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.soundVolumeInput.ValueChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        AlertDuration = (int)soundVolumeInput.Value;

                        PlayNote(leftChannel, Midi.Pitch.C4, NoteVelocity, true);

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // thresholdLabel
            // 
            this.thresholdLabel.AutoSize = true;
            this.thresholdLabel.Location = new System.Drawing.Point(119, 159);
            this.thresholdLabel.Name = "lblRepeat";
            this.thresholdLabel.Size = new System.Drawing.Size(33, 13);
            this.thresholdLabel.TabIndex = 65;
            this.thresholdLabel.Text = "Rate:";
            // 
            // autoCenterInput
            // 
            this.autoCenterInput.Location = new System.Drawing.Point(157, 155);
            this.autoCenterInput.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.autoCenterInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.autoCenterInput.Name = "numSoundLength";
            this.autoCenterInput.Size = new System.Drawing.Size(51, 20);
            this.autoCenterInput.TabIndex = 64;
            this.autoCenterInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.autoCenterInput.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.autoCenterInput.ValueChanged += new System.EventHandler(this.OnAutoCenterChanged);
            // 
            // thresholdEnabledCheck
            // 
            this.thresholdEnabledCheck.AutoSize = true;
            this.thresholdEnabledCheck.Location = new System.Drawing.Point(7, 158);
            this.thresholdEnabledCheck.Name = "chkAutoCenter";
            this.thresholdEnabledCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.thresholdEnabledCheck.Size = new System.Drawing.Size(106, 17);
            this.thresholdEnabledCheck.TabIndex = 63;
            this.thresholdEnabledCheck.Text = "Get Middle Price:";
            this.thresholdEnabledCheck.UseVisualStyleBackColor = true;
            this.thresholdEnabledCheck.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (thresholdEnabledCheck.Checked)
                        {
                            AutoCenterEnabled = true;
                            BasePitch = Midi.Pitch.C4;
                        }
                        else
                        {
                            AutoCenterEnabled = false;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // ackDurationInput
            // 
            this.ackDurationInput.Location = new System.Drawing.Point(101, 130);
            this.ackDurationInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ackDurationInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ackDurationInput.Name = "numSoundVolumeDuration";
            this.ackDurationInput.Size = new System.Drawing.Size(51, 20);
            this.ackDurationInput.TabIndex = 48;
            this.ackDurationInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ackDurationInput.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ackDurationInput.ValueChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        NoteDuration = (int)ackDurationInput.Value;

                        PlayNote(leftChannel, Midi.Pitch.C4, NoteVelocity, false);

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // ackDurationLabel
            // 
            this.ackDurationLabel.AutoSize = true;
            this.ackDurationLabel.Location = new System.Drawing.Point(4, 67);
            this.ackDurationLabel.Name = "lblSoundVolume";
            this.ackDurationLabel.Size = new System.Drawing.Size(62, 13);
            this.ackDurationLabel.TabIndex = 56;
            this.ackDurationLabel.Text = "Ask Sound:";
            // 
            // volumeLabel
            // 
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Location = new System.Drawing.Point(30, 21);
            this.volumeLabel.Name = "lblInstrument";
            this.volumeLabel.Size = new System.Drawing.Size(56, 13);
            this.volumeLabel.TabIndex = 55;
            this.volumeLabel.Text = "Bid Sound:";
            // 
            // speakerLabel
            // 
            this.speakerLabel.AutoSize = true;
            this.speakerLabel.Location = new System.Drawing.Point(4, 97);
            this.speakerLabel.Name = "lblInterval";
            this.speakerLabel.Size = new System.Drawing.Size(69, 13);
            this.speakerLabel.TabIndex = 54;
            this.speakerLabel.Text = "Bid/Ask Tone:";
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(4, 132);
            this.intervalLabel.Name = "lblCentreNote";
            this.intervalLabel.Size = new System.Drawing.Size(93, 13);
            this.intervalLabel.TabIndex = 49;
            this.intervalLabel.Text = "Sound Duration:";
            // 
            // leftSpeakerBox
            // 
            this.leftSpeakerBox.FormattingEnabled = true;
            this.leftSpeakerBox.Location = new System.Drawing.Point(94, 89);
            this.leftSpeakerBox.Name = "cmbSoundInterval";
            this.leftSpeakerBox.Size = new System.Drawing.Size(121, 21);
            this.leftSpeakerBox.TabIndex = 53;
            this.leftSpeakerBox.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (leftSpeakerBox != null)
                        {
                            PitchInterval = (Midi.Interval)leftSpeakerBox.SelectedIndex;

                            SoundInterval = leftSpeakerBox.Text;

                            ScheduleEventTune(4);
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // soundIntervalBox
            // 
            this.soundIntervalBox.DropDownWidth = 104;
            this.soundIntervalBox.FormattingEnabled = true;
            this.soundIntervalBox.Location = new System.Drawing.Point(4, 38);
            this.soundIntervalBox.Name = "cmbSoundInstrumentAsk";
            this.soundIntervalBox.Size = new System.Drawing.Size(106, 21);
            this.soundIntervalBox.TabIndex = 52;
            this.soundIntervalBox.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if ((int)leftChannel >= 0 && midiOutput.IsOpen)
                        {
                            if (soundIntervalBox.SelectedIndex != PostInstrument)
                            {
                                ReassignChannel(0);
                            }

                            midiOutput.SendNoteOff(leftChannel, BasePitch, 0); //stop playing any previous note

                            // send the Program (i.e. instrument) change
                            midiOutput.SendProgramChange(leftChannel, (Midi.Instrument)soundIntervalBox.SelectedIndex);
                        }

                        if (soundIntervalBox != null)
                        {
                            TradeBidSound = (string)soundIntervalBox.SelectedItem;

                            PostInstrument = soundIntervalBox.SelectedIndex;
                            ScheduleEventTune(3);
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // rightSpeakerBox
            // 
            this.rightSpeakerBox.FormattingEnabled = true;
            this.rightSpeakerBox.Location = new System.Drawing.Point(94, 64);
            this.rightSpeakerBox.Name = "cmbAlertSound";
            this.rightSpeakerBox.Size = new System.Drawing.Size(121, 21);
            this.rightSpeakerBox.TabIndex = 57;
            this.rightSpeakerBox.SelectedIndexChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (rightSpeakerBox != null)
                        {
                            AlertSound = (string)rightSpeakerBox.SelectedItem;

                            ProgramNumber = rightSpeakerBox.SelectedIndex;
                        }

                        ScheduleEventTune(6);

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // midLabel
            // 
            this.midLabel.AutoSize = true;
            this.midLabel.Location = new System.Drawing.Point(167, 114);
            this.midLabel.Name = "lblAlertSound";
            this.midLabel.Size = new System.Drawing.Size(28, 13);
            this.midLabel.TabIndex = 68;
            this.midLabel.Text = "SoundOff";
            // 
            // maxLabel
            // 
            this.maxLabel.AutoSize = true;
            this.maxLabel.Location = new System.Drawing.Point(114, 114);
            this.maxLabel.Name = "lblCentreNote";
            this.maxLabel.Size = new System.Drawing.Size(35, 13);
            this.maxLabel.TabIndex = 67;
            this.maxLabel.Text = "Sound";
            // 
            // licenseGroup
            // 
            this.licenseGroup.Controls.Add(this.midTrackBar);
            this.licenseGroup.Controls.Add(this.maxTrackBar);
            this.licenseGroup.Controls.Add(this.volumeTrackBar);
            this.licenseGroup.Controls.Add(this.licenseKeyLabel);
            this.licenseGroup.Controls.Add(this.licenseNameLabel);
            this.licenseGroup.Controls.Add(this.licenseExpiryLabel);
            this.licenseGroup.Controls.Add(this.bidBox);
            this.licenseGroup.Controls.Add(this.askBox);
            this.licenseGroup.Controls.Add(this.licenseExpiryBox);
            this.licenseGroup.Location = new System.Drawing.Point(8, 351);
            this.licenseGroup.Name = "grpVolumeThresholds";
            this.licenseGroup.Size = new System.Drawing.Size(217, 112);
            this.licenseGroup.TabIndex = 68;
            this.licenseGroup.TabStop = false;
            this.licenseGroup.Text = "Sound Volume";
            // 
            // midTrackBar
            // 
            this.midTrackBar.AutoSize = false;
            this.midTrackBar.LargeChange = 20;
            this.midTrackBar.Location = new System.Drawing.Point(134, 29);
            this.midTrackBar.Maximum = 127;
            this.midTrackBar.Name = "trkMaxVol";
            this.midTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.midTrackBar.Size = new System.Drawing.Size(77, 20);
            this.midTrackBar.TabIndex = 71;
            this.midTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.midTrackBar.Value = 127;
            this.midTrackBar.ValueChanged += new System.EventHandler(this.OnMinSoundVolumeScrolled);
            // 
            // maxTrackBar
            // 
            this.maxTrackBar.AutoSize = false;
            this.maxTrackBar.LargeChange = 20;
            this.maxTrackBar.Location = new System.Drawing.Point(134, 55);
            this.maxTrackBar.Maximum = 127;
            this.maxTrackBar.Name = "trkMidVol";
            this.maxTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.maxTrackBar.Size = new System.Drawing.Size(77, 20);
            this.maxTrackBar.TabIndex = 70;
            this.maxTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.maxTrackBar.Value = 127;
            this.maxTrackBar.ValueChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        MidSoundVol = maxTrackBar.Value;

                        PlayNote(leftChannel, Midi.Pitch.C4, MidSoundVol, false);

                        maxMidiValue = Math.Max(MinSoundVol, Math.Max(MidSoundVol, MaxSoundVol));

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // volumeTrackBar
            // 
            this.volumeTrackBar.AutoSize = false;
            this.volumeTrackBar.LargeChange = 20;
            this.volumeTrackBar.Location = new System.Drawing.Point(134, 81);
            this.volumeTrackBar.Maximum = 127;
            this.volumeTrackBar.Name = "trkMinVol";
            this.volumeTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.volumeTrackBar.Size = new System.Drawing.Size(77, 20);
            this.volumeTrackBar.TabIndex = 33;
            this.volumeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.volumeTrackBar.Value = 127;
            this.volumeTrackBar.ValueChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        MaxSoundVol = volumeTrackBar.Value;

                        PlayNote(leftChannel, Midi.Pitch.C4, MaxSoundVol, false);

                        // set the maximum value of the three control settings
                        maxMidiValue = Math.Max(MinSoundVol, Math.Max(MidSoundVol, MaxSoundVol));

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // licenseKeyLabel
            // 
            this.licenseKeyLabel.AutoSize = true;
            this.licenseKeyLabel.Location = new System.Drawing.Point(6, 84);
            this.licenseKeyLabel.Name = "lblMax";
            this.licenseKeyLabel.Size = new System.Drawing.Size(51, 13);
            this.licenseKeyLabel.TabIndex = 59;
            this.licenseKeyLabel.Text = "Least Vol:";
            // 
            // licenseNameLabel
            // 
            this.licenseNameLabel.AutoSize = true;
            this.licenseNameLabel.Location = new System.Drawing.Point(6, 58);
            this.licenseNameLabel.Name = "lblMid";
            this.licenseNameLabel.Size = new System.Drawing.Size(38, 13);
            this.licenseNameLabel.TabIndex = 59;
            this.licenseNameLabel.Text = "Mid Vol";
            // 
            // licenseExpiryLabel
            // 
            this.licenseExpiryLabel.AutoSize = true;
            this.licenseExpiryLabel.Location = new System.Drawing.Point(6, 32);
            this.licenseExpiryLabel.Name = "lblMin";
            this.licenseExpiryLabel.Size = new System.Drawing.Size(48, 13);
            this.licenseExpiryLabel.TabIndex = 59;
            this.licenseExpiryLabel.Text = "Min Vol:";
            // 
            // bidBox
            // 
            this.bidBox.Location = new System.Drawing.Point(76, 81);
            this.bidBox.Name = "txtMaxVol";
            this.bidBox.Size = new System.Drawing.Size(61, 20);
            this.bidBox.TabIndex = 67;
            this.bidBox.Text = "60";
            this.bidBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumericKeyPress);
            this.bidBox.Validated += new System.EventHandler(this.OnMaxVolumeChanged);
            // 
            // askBox
            // 
            this.askBox.Location = new System.Drawing.Point(76, 55);
            this.askBox.Name = "txtMidVol";
            this.askBox.Size = new System.Drawing.Size(61, 20);
            this.askBox.TabIndex = 67;
            this.askBox.Text = "65";
            this.askBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumericKeyPress);
            this.askBox.Validated += new System.EventHandler(this.OnMidVolumeChanged);
            // 
            // licenseExpiryBox
            // 
            this.licenseExpiryBox.Location = new System.Drawing.Point(76, 29);
            this.licenseExpiryBox.Name = "txtMinVol";
            this.licenseExpiryBox.Size = new System.Drawing.Size(61, 20);
            this.licenseExpiryBox.TabIndex = 67;
            this.licenseExpiryBox.Text = "0";
            this.licenseExpiryBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnNumericKeyPress);
            this.licenseExpiryBox.Validated += new System.EventHandler(delegate
                {
                    try
                    {
                        MinVol = Convert.ToInt32(licenseExpiryBox.Text);

                        if (Convert.ToInt32(licenseExpiryBox.Text) > MidVol)
                        {
                            askBox.Text = Convert.ToString(MinVol);
                            MidVol = MinVol;
                        }

                        if (Convert.ToInt32(licenseExpiryBox.Text) > MaxVol)
                        {
                            bidBox.Text = Convert.ToString(MinVol);
                            MaxVol = MinVol;
                        }

                        var newSoundLength = (int)Math.Round((double)(MaxSoundVol / 3), 0);

                        PlayNote(leftChannel, Midi.Pitch.C4, newSoundLength, false);

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muteToolButton,
            this.toolSeparatorOne,
            this.optionsDropDown,
            this.toolSeparatorTwo,
            this.helpDropDown,
            this.toolSeparatorThree,
            this.clearButton});
            this.mainToolStrip.Location = new System.Drawing.Point(3, 0);
            this.mainToolStrip.Name = "toolStrip1";
            this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mainToolStrip.Size = new System.Drawing.Size(198, 25);
            this.mainToolStrip.TabIndex = 0;
            // 
            // muteToolButton
            // 
            this.muteToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.muteToolButton.Image = ((System.Drawing.Image)(IconProvider.MuteOn()));
            this.muteToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.muteToolButton.Name = "Mute";
            this.muteToolButton.Size = new System.Drawing.Size(23, 22);
            this.muteToolButton.Text = "Mute";
            this.muteToolButton.Click += new System.EventHandler(delegate
                {
                    try
                    {
                        MuteButtonClick();
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // toolSeparatorOne
            // 
            this.toolSeparatorOne.Name = "toolStripSeparator1";
            this.toolSeparatorOne.Size = new System.Drawing.Size(6, 25);
            // 
            // optionsDropDown
            // 
            this.optionsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.optionsDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.helpMenuItem,
            this.viewMenuItem,
            this.TuneMenuItem,
            this.settingsMenuItem});
            this.optionsDropDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.optionsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.optionsDropDown.Name = "toolStripDropDownButton1";
            this.optionsDropDown.Size = new System.Drawing.Size(54, 22);
            this.optionsDropDown.Text = "Mode";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Checked = true;
            this.fileMenuItem.CheckOnClick = true;
            this.fileMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fileMenuItem.Name = "chkPlaySounds";
            this.fileMenuItem.Size = new System.Drawing.Size(172, 22);
            this.fileMenuItem.Text = "Play Sounds";
            this.fileMenuItem.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (!fileMenuItem.Checked)
                        {
                            foreach (PriceData price in priceRows)
                            {
                                price.Volume = 0d;
                            }

                            animationCells.Clear();
                            secondaryEnabled = false;
                        }
                        else
                        {
                            animationCells.Clear();
                            secondaryEnabled = true;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Checked = true;
            this.helpMenuItem.CheckOnClick = true;
            this.helpMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpMenuItem.Name = "chkShowTab";
            this.helpMenuItem.Size = new System.Drawing.Size(172, 22);
            this.helpMenuItem.Text = "Show Volume Column";
            this.helpMenuItem.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (!helpMenuItem.Checked)
                        {
                            DataGridViewColumn animationCol = priceGrid.Columns[StringLookup.kx(1776937736)];
                            if (animationCol != null)
                            {
                                priceGrid.Columns[StringLookup.kx(1776937736)].DefaultCellStyle.BackColor =
                                    priceGrid.Columns[StringLookup.kx(1776937736)].DefaultCellStyle.SelectionBackColor;
                                alertSoundsOn = false;
                            }
                        }
                        else
                        {
                            DataGridViewColumn animationCol = priceGrid.Columns[StringLookup.kx(1776937736)];
                            if (animationCol != null)
                            {
                                priceGrid.Columns[StringLookup.kx(1776937736)].DefaultCellStyle.BackColor =
                                    priceGrid.DefaultCellStyle.BackColor;
                                alertSoundsOn = true;
                            }
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.CheckOnClick = true;
            this.viewMenuItem.Name = "chkTextToSpeech";
            this.viewMenuItem.Size = new System.Drawing.Size(172, 22);
            this.viewMenuItem.Text = "Use Voice";
            this.viewMenuItem.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (viewMenuItem.Checked)
                        {
                            timeBasedVolume = true;
                            licenseExpiryBox.Enabled = true;
                            askBox.Enabled = true;
                            bidBox.Enabled = true;
                            volumeModeCombo.Enabled = userOptions.IsPro;
                            durationInput.Enabled = userOptions.IsPro;
                        }
                        else
                        {
                            timeBasedVolume = false;
                            licenseExpiryBox.Enabled = false;
                            askBox.Enabled = false;
                            bidBox.Enabled = false;
                            volumeModeCombo.Enabled = false;
                            durationInput.Enabled = false;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // TuneMenuItem
            // 
            this.TuneMenuItem.CheckOnClick = true;
            this.TuneMenuItem.Name = "chkVolumeIntensity";
            this.TuneMenuItem.Size = new System.Drawing.Size(172, 22);
            this.TuneMenuItem.Text = "Volume Intensity";
            this.TuneMenuItem.CheckStateChanged += new System.EventHandler(this.OnTuneMenuClick);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.CheckOnClick = true;
            this.settingsMenuItem.Name = "chkLogging";
            this.settingsMenuItem.Size = new System.Drawing.Size(172, 22);
            this.settingsMenuItem.Text = "Development Logging";
            this.settingsMenuItem.CheckStateChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        if (settingsMenuItem.Checked)
                        {
                            dualChannelRouting = true;
                        }
                        else
                        {
                            dualChannelRouting = false;
                        }

                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // toolSeparatorTwo
            // 
            this.toolSeparatorTwo.Name = "toolStripSeparator3";
            this.toolSeparatorTwo.Size = new System.Drawing.Size(6, 25);
            // 
            // helpDropDown
            // 
            this.helpDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.donateMenuItem,
            this.supportMenuItem,
            this.websiteMenuItem,
            this.updateMenuItem});
            this.helpDropDown.Image = ((System.Drawing.Image)(resources.GetObject("configureVolumeToolStripMenuItem.Image")));
            this.helpDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpDropDown.Name = "configureVolumeToolStripMenuItem";
            this.helpDropDown.Size = new System.Drawing.Size(45, 22);
            this.helpDropDown.Text = "Setup";
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.CheckOnClick = true;
            this.aboutMenuItem.Name = "chkKeepOnTop";
            this.aboutMenuItem.Size = new System.Drawing.Size(154, 22);
            this.aboutMenuItem.Text = "Keep on Top";
            this.aboutMenuItem.CheckedChanged += new System.EventHandler(delegate
                {
                    try
                    {
                        alwaysOnTopFlag = aboutMenuItem.Checked;
                        TopMost = alwaysOnTopFlag;
                        OnSettingsChanged(new SettingsChangedEventArgs(String.Empty));
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // donateMenuItem
            // 
            this.donateMenuItem.Name = "btnMinimise";
            this.donateMenuItem.Size = new System.Drawing.Size(154, 22);
            this.donateMenuItem.Text = "Minimise";
            this.donateMenuItem.Click += new System.EventHandler(this.OnHotkeyMenuClick);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Name = "btnExit";
            this.supportMenuItem.Size = new System.Drawing.Size(154, 22);
            this.supportMenuItem.Text = "Exit";
            this.supportMenuItem.Click += new System.EventHandler(this.OnOptionsMenuClick);
            // 
            // websiteMenuItem
            // 
            this.websiteMenuItem.Name = "modesToolStripMenuItem";
            this.websiteMenuItem.Size = new System.Drawing.Size(154, 22);
            this.websiteMenuItem.Text = "Classic";
            this.websiteMenuItem.Click += new System.EventHandler(this.OnLicenseClick);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Name = "accToolStripMenuItem";
            this.updateMenuItem.Size = new System.Drawing.Size(154, 22);
            this.updateMenuItem.Text = "Accessibility";
            this.updateMenuItem.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // toolSeparatorThree
            // 
            this.toolSeparatorThree.Name = "toolStripSeparator2";
            this.toolSeparatorThree.Size = new System.Drawing.Size(6, 25);
            // 
            // clearButton
            // 
            this.clearButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCenter.Image")));
            this.clearButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearButton.Name = "toolStripButtonCenter";
            this.clearButton.Size = new System.Drawing.Size(46, 22);
            this.clearButton.Text = "Creator";
            this.clearButton.Click += new System.EventHandler(delegate
                {
                    try
                    {
                        CenterButtonClick();
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 10;
            this.refreshTimer.Tick += new System.EventHandler(delegate
                {
                    try
                    {
                        lock (soundLock)
                        {
                            if (animationCells != null && animationCells.Count > 0 && !IsPaused)
                            {
                                List<AnimationCell> cells = animationCells.GroupBy(GetCellPrice).Select(ReduceCellGroup).ToList();

                                List<double> repeatedPrices = animationCells.GroupBy(ReadCellPrice).Where(HasMultipleCells).Select(GetGroupKey).ToList();

                                foreach (double repeatedPrice in repeatedPrices)
                                {
                                    var priceMatcher = new PriceAndCellMatcher();
                                    priceMatcher.TargetValue = repeatedPrice;

                                    int rowIndex = priceRows.IndexOf(priceRows.SingleOrDefault(priceMatcher.MatchesPriceValue));

                                    if (rowIndex < priceRows.Count && rowIndex >= 0)
                                    {
                                        priceRows[rowIndex].Volume = 0d;
                                    }
                                    else
                                    {
                                        cells.RemoveAll(priceMatcher.MatchesCellValue);
                                    }
                                }

                                foreach (AnimationCell cell in cells)
                                {
                                    var cellMatcher = new AnimationCellMatcher();
                                    cellMatcher.Cell = cell;

                                    int rowIndex = priceRows.IndexOf(priceRows.SingleOrDefault(cellMatcher.MatchesCellPrice));

                                    if (rowIndex >= 0 && priceRows.Count > rowIndex)
                                    {
                                        if (priceRows[rowIndex].Volume < 1e-07)
                                        {
                                            priceRows[rowIndex].Equalizer.AnimationBarColor = cellMatcher.Cell.AnimationBarColor;
                                            priceRows[rowIndex].Equalizer.AnimationVolume = cellMatcher.Cell.AnimationVolume;
                                        }

                                        if (priceRows[rowIndex].Volume >= 0d && priceRows[rowIndex].Volume < 100d)
                                        {
                                            priceRows[rowIndex].Volume += 10d;
                                        }
                                        else
                                        {
                                            priceRows[rowIndex].Volume += 20d;
                                        }

                                        if (priceRows[rowIndex].Volume >= 200d)
                                        {
                                            priceRows[rowIndex].Volume = 0d;
                                            cellMatcher.Cell.AnimationPrice = 0d;
                                        }
                                    }
                                }

                                cells.RemoveAll(IsPriceNearZero);

                                animationCells = cells;
                            }
                            else if (animationCells != null)
                            {
                                animationCells.Clear();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataMember = "SettingsList";
            this.settingsBindingSource.DataSource = this.tradeBindingSource;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(delegate
                {
                    try
                    {
                        if (Thread.CurrentThread.Name == null)
                        {
                            Thread.CurrentThread.Name = "UI THREAD";
                        }

                        ChartSettingsEventArgs snapshot = new ChartSettingsEventArgs();

                        while (!backgroundWorker.CancellationPending)
                        {
                            if (timeAndSalesQueue.Count > 0)
                            {
                                lock (hotkeyLock)
                                {
                                    snapshot = AggregateTrades();
                                }

                                int newSoundLength = 127;

                                if (!accumulateVolume || (accumulateVolume && snapshot.GetIsFalling()))
                                {
                                    snapshot.SetIsRising(ProcessSnapshot(snapshot, out newSoundLength));

                                    snapshot.SetOrder(userOptions.VolumeIntensity ? newSoundLength : 127);

                                    averagePrice = snapshot.GetPrice();
                                }

                                if (IsHandleCreated)
                                {
                                    backgroundWorker.ReportProgress(0, snapshot);
                                }

                                basePrice = snapshot.GetPrice();
                            }

                            if (!snapshot.GetIsClosed())
                            {
                                if (timeBasedVolume && (int)userOptions.VolumeMode >= 4)
                                {
                                    settingsStore.RemoveExpired();
                                }

                                if (cooldownSeconds >= 10)
                                {
                                    Thread.Sleep(5);
                                }
                                else
                                {
                                    Thread.Sleep(2);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnWorkerProgressChanged);
            // 
            // iconColumn
            // 
            this.iconColumn.DataPropertyName = "Volume";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = null;
            this.iconColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.iconColumn.HeaderText = "Initial Pitch Range";
            this.iconColumn.Name = "Animation";
            this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // volumeProgressColumn
            // 
            this.volumeProgressColumn.DataPropertyName = "VolumeAggregate";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.NullValue = null;
            this.volumeProgressColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.volumeProgressColumn.HeaderText = "Initial Pitch Range";
            this.volumeProgressColumn.Name = "AskSize";
            this.volumeProgressColumn.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // priceProgressColumn
            // 
            this.priceProgressColumn.DataPropertyName = "VolumeAggregate";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.NullValue = null;
            this.priceProgressColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.priceProgressColumn.HeaderText = "Initial Pitch Range";
            this.priceProgressColumn.Name = "AskPrice";
            this.priceProgressColumn.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // bidProgressColumn
            // 
            this.bidProgressColumn.DataPropertyName = "VolumeAggregate";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.NullValue = null;
            this.bidProgressColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.bidProgressColumn.HeaderText = "Initial Pitch Range";
            this.bidProgressColumn.Name = "BidPrice";
            this.bidProgressColumn.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // askProgressColumn
            // 
            this.askProgressColumn.DataPropertyName = "VolumeAggregate";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.NullValue = null;
            this.askProgressColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.askProgressColumn.HeaderText = "Initial Pitch Range";
            this.askProgressColumn.Name = "BidSize";
            this.askProgressColumn.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // tradeProgressColumn
            // 
            this.tradeProgressColumn.DataPropertyName = "VolumeAggregate";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.NullValue = null;
            this.tradeProgressColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.tradeProgressColumn.HeaderText = "Initial Pitch Range";
            this.tradeProgressColumn.Name = StringLookup.kx(1776942858);
            this.tradeProgressColumn.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // volumeControlLabel
            // 
            this.volumeControlLabel.AutoSize = true;
            this.volumeControlLabel.Location = new System.Drawing.Point(9, 19);
            this.volumeControlLabel.Name = "dynamicControl3";
            this.volumeControlLabel.Size = new System.Drawing.Size(75, 13);
            this.volumeControlLabel.TabIndex = 59;
            this.volumeControlLabel.Text = "dynamicControl3";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(261, 701);
            this.Controls.Add(this.toolStripHost);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DorvoLor";
            this.Text = "DorvoLor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(delegate
                {
                    try
                    {
                        GlobalHotkeyRegister.Instance.DeregisterForm(this.Handle);

                        if (HotkeyMap.Count > 0 && HotkeyMap != null)
                        {
                            foreach (KeyValuePair<int, GlobalHotkey> hotkey in HotkeyMap.ToList())
                            {
                                hotkey.Value.Unregister();
                                HotkeyMap.Remove(hotkey.Key);
                                logger.AddLog(LogEntryType.Debug, string.Format(StringLookup.kx(1776937624), hotkey.Value.GetKeySequence()));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
                    }
                });
            this.ResizeEnd += new System.EventHandler(this.OnTuneSettingChanged);
            this.toolStripHost.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripHost.BottomToolStripPanel.PerformLayout();
            this.toolStripHost.ContentPanel.ResumeLayout(false);
            this.toolStripHost.TopToolStripPanel.ResumeLayout(false);
            this.toolStripHost.TopToolStripPanel.PerformLayout();
            this.toolStripHost.ResumeLayout(false);
            this.toolStripHost.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.settingsTabs.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.advancedTab.ResumeLayout(false);
            this.hotkeyGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradeBindingSource)).EndInit();
            this.tradeGroup.ResumeLayout(false);
            this.tradeGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durationInput)).EndInit();
            this.speakerGroup.ResumeLayout(false);
            this.speakerGroup.PerformLayout();
            this.alertGroup.ResumeLayout(false);
            this.alertGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.soundVolumeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCenterInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ackDurationInput)).EndInit();
            this.licenseGroup.ResumeLayout(false);
            this.licenseGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.midTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
