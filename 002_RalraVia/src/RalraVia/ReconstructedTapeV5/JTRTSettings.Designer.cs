#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

#endregion

namespace RalraVia.ReconstructedTapeV5
{
	public partial class JTRTSettings : Form
	{
		/// <summary>
		/// Builds the whole dialog; layout is suspended until every control is configured, then
		/// resumed once.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTRTSettings));
			mainTabs = new System.Windows.Forms.TabControl();
			generalTab = new System.Windows.Forms.TabPage();
			algorithmPanel = new System.Windows.Forms.Panel();
			algorithmGroup = new System.Windows.Forms.GroupBox();
			algorithmStandardRadio = new System.Windows.Forms.RadioButton();
			algorithmAltRadio = new System.Windows.Forms.RadioButton();
			pModeGroup = new System.Windows.Forms.GroupBox();
			pMode3Radio = new System.Windows.Forms.RadioButton();
			pMode2Radio = new System.Windows.Forms.RadioButton();
			pMode1Radio = new System.Windows.Forms.RadioButton();
			generalPanel = new System.Windows.Forms.Panel();
			maxPrintsCaptionLabel = new System.Windows.Forms.Label();
			maxPrintsInput = new System.Windows.Forms.NumericUpDown();
			maxPrintsLabel = new System.Windows.Forms.Label();
			filterToLabel = new System.Windows.Forms.Label();
			filterToInput = new System.Windows.Forms.NumericUpDown();
			reconstructTradesLabel = new System.Windows.Forms.Label();
			displayDurationLabel = new System.Windows.Forms.Label();
			displayDurationInput = new System.Windows.Forms.NumericUpDown();
			filterFromInput = new System.Windows.Forms.NumericUpDown();
			blockTradeLabel = new System.Windows.Forms.Label();
			blockTradeInput = new System.Windows.Forms.NumericUpDown();
			reconstructTradesCheck = new System.Windows.Forms.CheckBox();
			numRowsLabel = new System.Windows.Forms.Label();
			numRowsInput = new System.Windows.Forms.NumericUpDown();
			alwaysOnTopCheck = new System.Windows.Forms.CheckBox();
			colorsTab = new System.Windows.Forms.TabPage();
			columnsPanel = new System.Windows.Forms.Panel();
			resetDefaultsButton = new System.Windows.Forms.Button();
			applyButton = new System.Windows.Forms.Button();
			okButton = new System.Windows.Forms.Button();
			cancelButton = new System.Windows.Forms.Button();
			allColumnsLabel = new System.Windows.Forms.Label();
			orderLabel = new System.Windows.Forms.Label();
			orderList = new System.Windows.Forms.ListBox();
			allColumnsList = new System.Windows.Forms.ListBox();
			filterPanel = new System.Windows.Forms.Panel();
			hlSessionCheck = new System.Windows.Forms.CheckBox();
			tickUpDownColorsCheck = new System.Windows.Forms.CheckBox();
			filterFromLabel = new System.Windows.Forms.Label();
			columnSpacingInput = new System.Windows.Forms.NumericUpDown();
			leastDigitsLabel = new System.Windows.Forms.Label();
			leastDigitsInput = new System.Windows.Forms.NumericUpDown();
			sweepColorsCheck = new System.Windows.Forms.CheckBox();
			reverseHighLowCheck = new System.Windows.Forms.CheckBox();
			meterTab = new System.Windows.Forms.TabPage();
			colorsPanel = new System.Windows.Forms.Panel();
			tradeAlignGroup = new System.Windows.Forms.GroupBox();
			tradeAlignLabel = new System.Windows.Forms.Label();
			tradeAlignButton = new System.Windows.Forms.Button();
			tradeAlignLeftRadio = new System.Windows.Forms.RadioButton();
			tradeAlignCenterRadio = new System.Windows.Forms.RadioButton();
			tradeAlignRightRadio = new System.Windows.Forms.RadioButton();
			meterDisplayGroup = new System.Windows.Forms.GroupBox();
			meterDisplayLabel = new System.Windows.Forms.Label();
			meterFontButton = new System.Windows.Forms.Button();
			meterDisplay1Radio = new System.Windows.Forms.RadioButton();
			meterDisplay2Radio = new System.Windows.Forms.RadioButton();
			meterDisplay3Radio = new System.Windows.Forms.RadioButton();
			blockColorsPanel = new System.Windows.Forms.Panel();
			blockBackLabel = new System.Windows.Forms.Label();
			blockBackButton = new System.Windows.Forms.Button();
			blockBackTitleLabel = new System.Windows.Forms.Label();
			blockSellValueLabel = new System.Windows.Forms.Label();
			blockSellButton = new System.Windows.Forms.Button();
			blockSellTitleLabel = new System.Windows.Forms.Label();
			blockBuyValueLabel = new System.Windows.Forms.Label();
			blockBuyButton = new System.Windows.Forms.Button();
			blockBuyTitleLabel = new System.Windows.Forms.Label();
			blockAlertsPanel = new System.Windows.Forms.Panel();
			blockTradeAlertMarkerCheck = new System.Windows.Forms.CheckBox();
			blockTradeAlertCheck = new System.Windows.Forms.CheckBox();
			columnsTab = new System.Windows.Forms.TabPage();
			subTabs = new System.Windows.Forms.TabControl();
			pricesTab = new System.Windows.Forms.TabPage();
			backNameLabel1 = new System.Windows.Forms.Label();
			backSwatch1 = new System.Windows.Forms.Button();
			colorCaptionLabel1 = new System.Windows.Forms.Label();
			foreNameLabel1 = new System.Windows.Forms.Label();
			foreSwatch1 = new System.Windows.Forms.Button();
			colorCaptionLabel2 = new System.Windows.Forms.Label();
			backNameLabel0 = new System.Windows.Forms.Label();
			backSwatch0 = new System.Windows.Forms.Button();
			colorCaptionLabel3 = new System.Windows.Forms.Label();
			foreNameLabel0 = new System.Windows.Forms.Label();
			foreSwatch0 = new System.Windows.Forms.Button();
			colorCaptionLabel4 = new System.Windows.Forms.Label();
			volumesTab = new System.Windows.Forms.TabPage();
			backNameLabel3 = new System.Windows.Forms.Label();
			backSwatch3 = new System.Windows.Forms.Button();
			colorCaptionLabel13 = new System.Windows.Forms.Label();
			foreNameLabel3 = new System.Windows.Forms.Label();
			foreSwatch3 = new System.Windows.Forms.Button();
			colorCaptionLabel14 = new System.Windows.Forms.Label();
			conditionsTab = new System.Windows.Forms.TabPage();
			backNameLabel4 = new System.Windows.Forms.Label();
			backSwatch4 = new System.Windows.Forms.Button();
			colorCaptionLabel15 = new System.Windows.Forms.Label();
			foreNameLabel4 = new System.Windows.Forms.Label();
			foreSwatch4 = new System.Windows.Forms.Button();
			colorCaptionLabel16 = new System.Windows.Forms.Label();
			strengthTab = new System.Windows.Forms.TabPage();
			backNameLabel2 = new System.Windows.Forms.Label();
			backSwatch2 = new System.Windows.Forms.Button();
			colorCaptionLabel17 = new System.Windows.Forms.Label();
			foreNameLabel2 = new System.Windows.Forms.Label();
			foreSwatch2 = new System.Windows.Forms.Button();
			colorCaptionLabel18 = new System.Windows.Forms.Label();
			turnPowerTab = new System.Windows.Forms.TabPage();
			backNameLabel5 = new System.Windows.Forms.Label();
			backSwatch5 = new System.Windows.Forms.Button();
			colorCaptionLabel5 = new System.Windows.Forms.Label();
			foreNameLabel5 = new System.Windows.Forms.Label();
			foreSwatch5 = new System.Windows.Forms.Button();
			colorCaptionLabel6 = new System.Windows.Forms.Label();
			backNameLabel6 = new System.Windows.Forms.Label();
			backSwatch6 = new System.Windows.Forms.Button();
			colorCaptionLabel7 = new System.Windows.Forms.Label();
			foreNameLabel6 = new System.Windows.Forms.Label();
			foreSwatch6 = new System.Windows.Forms.Button();
			colorCaptionLabel8 = new System.Windows.Forms.Label();
			alertsTab = new System.Windows.Forms.TabPage();
			arrayColor1Label = new System.Windows.Forms.Label();
			arrayColor1Button = new System.Windows.Forms.Button();
			colorCaptionLabel9 = new System.Windows.Forms.Label();
			foreNameLabel7 = new System.Windows.Forms.Label();
			foreSwatch7 = new System.Windows.Forms.Button();
			colorCaptionLabel10 = new System.Windows.Forms.Label();
			arrayColor3Label = new System.Windows.Forms.Label();
			arrayColor3Button = new System.Windows.Forms.Button();
			colorCaptionLabel11 = new System.Windows.Forms.Label();
			arrayColor2Label = new System.Windows.Forms.Label();
			arrayColor2Button = new System.Windows.Forms.Button();
			colorCaptionLabel12 = new System.Windows.Forms.Label();
			tradesTab = new System.Windows.Forms.TabPage();
			tradesPanel = new System.Windows.Forms.Panel();
			strengthColor3Label = new System.Windows.Forms.Label();
			strengthColor3Button = new System.Windows.Forms.Button();
			strengthTextColorTitleLabel = new System.Windows.Forms.Label();
			strengthColor2Label = new System.Windows.Forms.Label();
			strengthColor2Button = new System.Windows.Forms.Button();
			tradesAtAskTitleLabel = new System.Windows.Forms.Label();
			strengthColor1Label = new System.Windows.Forms.Label();
			strengthColor1Button = new System.Windows.Forms.Button();
			tradesTitleLabel = new System.Windows.Forms.Label();
			fontPanel = new System.Windows.Forms.Panel();
			fontLabel = new System.Windows.Forms.Label();
			strengthFontButton = new System.Windows.Forms.Button();
			strengthFontTitleLabel = new System.Windows.Forms.Label();
			displayFontLabel = new System.Windows.Forms.Label();
			displayFontButton = new System.Windows.Forms.Button();
			displayFontTitleLabel = new System.Windows.Forms.Label();
			extrasTab = new System.Windows.Forms.TabPage();
			extrasPanel = new System.Windows.Forms.Panel();
			shortTermTurnGroup = new System.Windows.Forms.GroupBox();
			shortTermOtherTradesRadio = new System.Windows.Forms.RadioButton();
			shortTermAllTradesRadio = new System.Windows.Forms.RadioButton();
			shortTermPanel = new System.Windows.Forms.Panel();
			resetMeterCheckBox = new System.Windows.Forms.CheckBox();
			longTermPanel = new System.Windows.Forms.Panel();
			shortTermPowerMeterCheckBox = new System.Windows.Forms.CheckBox();
			strengthMeterCheck = new System.Windows.Forms.CheckBox();
			strengthMeterLabel = new System.Windows.Forms.Label();
			fontDialog = new System.Windows.Forms.FontDialog();
			colorDialog = new System.Windows.Forms.ColorDialog();
			openFileDialog = new System.Windows.Forms.OpenFileDialog();
			shortTermSecondsLabel = new System.Windows.Forms.Label();
			shortTermSecondsInput = new System.Windows.Forms.NumericUpDown();
			longTermTurnGroup = new System.Windows.Forms.GroupBox();
			longTermSecondsLabel = new System.Windows.Forms.Label();
			longTermSecondsInput = new System.Windows.Forms.NumericUpDown();
			longTermOtherTradesRadio = new System.Windows.Forms.RadioButton();
			longTermPowerMeterCheckBox = new System.Windows.Forms.CheckBox();
			longTermAllTradesRadio = new System.Windows.Forms.RadioButton();
			mainTabs.SuspendLayout();
			generalTab.SuspendLayout();
			algorithmPanel.SuspendLayout();
			algorithmGroup.SuspendLayout();
			pModeGroup.SuspendLayout();
			generalPanel.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(maxPrintsInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(filterToInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(displayDurationInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(filterFromInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(blockTradeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numRowsInput)).BeginInit();
			colorsTab.SuspendLayout();
			columnsPanel.SuspendLayout();
			filterPanel.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(columnSpacingInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(leastDigitsInput)).BeginInit();
			meterTab.SuspendLayout();
			colorsPanel.SuspendLayout();
			tradeAlignGroup.SuspendLayout();
			meterDisplayGroup.SuspendLayout();
			blockColorsPanel.SuspendLayout();
			blockAlertsPanel.SuspendLayout();
			columnsTab.SuspendLayout();
			subTabs.SuspendLayout();
			pricesTab.SuspendLayout();
			volumesTab.SuspendLayout();
			conditionsTab.SuspendLayout();
			strengthTab.SuspendLayout();
			turnPowerTab.SuspendLayout();
			alertsTab.SuspendLayout();
			tradesTab.SuspendLayout();
			tradesPanel.SuspendLayout();
			fontPanel.SuspendLayout();
			extrasTab.SuspendLayout();
			extrasPanel.SuspendLayout();
			shortTermTurnGroup.SuspendLayout();
			shortTermPanel.SuspendLayout();
			longTermPanel.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(shortTermSecondsInput)).BeginInit();
			longTermTurnGroup.SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(longTermSecondsInput)).BeginInit();
			SuspendLayout();
			// 
			// mainTabs
			// 
			mainTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			mainTabs.Controls.Add(generalTab);
			mainTabs.Controls.Add(colorsTab);
			mainTabs.Controls.Add(meterTab);
			mainTabs.Controls.Add(columnsTab);
			mainTabs.Controls.Add(extrasTab);
			mainTabs.Location = new System.Drawing.Point(-5, -2);
			mainTabs.Name = "tabSettings";
			mainTabs.SelectedIndex = 0;
			mainTabs.Size = new System.Drawing.Size(538, 257);
			mainTabs.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			generalTab.Controls.Add(algorithmPanel);
			generalTab.Controls.Add(generalPanel);
			generalTab.Location = new System.Drawing.Point(4, 22);
			generalTab.Name = "tabPageGeneral";
			generalTab.Padding = new System.Windows.Forms.Padding(3);
			generalTab.Size = new System.Drawing.Size(530, 231);
			generalTab.TabIndex = 0;
			generalTab.Text = "General";
			generalTab.UseVisualStyleBackColor = true;
			// 
			// panelExportTick
			// 
			algorithmPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			algorithmPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			algorithmPanel.Controls.Add(algorithmGroup);
			algorithmPanel.Controls.Add(pModeGroup);
			algorithmPanel.Location = new System.Drawing.Point(6, 108);
			algorithmPanel.Name = "panelExportTick";
			algorithmPanel.Size = new System.Drawing.Size(516, 117);
			algorithmPanel.TabIndex = 1;
			// 
			// grpTSVCompliance
			// 
			algorithmGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			algorithmGroup.Controls.Add(algorithmStandardRadio);
			algorithmGroup.Controls.Add(algorithmAltRadio);
			algorithmGroup.Location = new System.Drawing.Point(3, 61);
			algorithmGroup.Name = "grpTSVCompliance";
			algorithmGroup.Size = new System.Drawing.Size(508, 50);
			algorithmGroup.TabIndex = 2;
			algorithmGroup.TabStop = false;
			algorithmGroup.Text = "TSV Compliance Strings";
			// 
			// RBOff
			// 
			algorithmStandardRadio.AutoSize = true;
			algorithmStandardRadio.Location = new System.Drawing.Point(109, 23);
			algorithmStandardRadio.Name = "RBOff";
			algorithmStandardRadio.Size = new System.Drawing.Size(52, 17);
			algorithmStandardRadio.TabIndex = 1;
			algorithmStandardRadio.Text = "Off";
			algorithmStandardRadio.UseVisualStyleBackColor = true;
			algorithmStandardRadio.CheckedChanged += new System.EventHandler(OnAlgorithmChanged);
			// 
			// RBOn
			// 
			algorithmAltRadio.AutoSize = true;
			algorithmAltRadio.Location = new System.Drawing.Point(6, 23);
			algorithmAltRadio.Name = "RBOn";
			algorithmAltRadio.Size = new System.Drawing.Size(71, 17);
			algorithmAltRadio.TabIndex = 0;
			algorithmAltRadio.Text = "On (Yes!)";
			algorithmAltRadio.UseVisualStyleBackColor = true;
			algorithmAltRadio.CheckedChanged += new System.EventHandler(OnAlgorithmChanged);
			// 
			// grpFilesDestination
			// 
			pModeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			pModeGroup.Controls.Add(pMode3Radio);
			pModeGroup.Controls.Add(pMode2Radio);
			pModeGroup.Controls.Add(pMode1Radio);
			pModeGroup.Location = new System.Drawing.Point(3, 3);
			pModeGroup.Name = "grpFilesDestination";
			pModeGroup.Size = new System.Drawing.Size(512, 58);
			pModeGroup.TabIndex = 1;
			pModeGroup.TabStop = false;
			pModeGroup.Text = "Filed Destination Folder";
			// 
			// RBCustom
			// 
			pMode3Radio.AutoSize = true;
			pMode3Radio.Location = new System.Drawing.Point(176, 24);
			pMode3Radio.Name = "RBCustom";
			pMode3Radio.Size = new System.Drawing.Size(66, 17);
			pMode3Radio.TabIndex = 2;
			pMode3Radio.Text = "Custom";
			pMode3Radio.UseVisualStyleBackColor = true;
			pMode3Radio.CheckedChanged += new System.EventHandler(OnPModeChanged);
			// 
			// RBTemp
			// 
			pMode2Radio.AutoSize = true;
			pMode2Radio.Location = new System.Drawing.Point(93, 23);
			pMode2Radio.Name = "RBTemp";
			pMode2Radio.Size = new System.Drawing.Size(67, 17);
			pMode2Radio.TabIndex = 1;
			pMode2Radio.Text = "Temp dir";
			pMode2Radio.UseVisualStyleBackColor = true;
			pMode2Radio.CheckedChanged += new System.EventHandler(OnPModeChanged);
			// 
			// RBUsers
			// 
			pMode1Radio.AutoSize = true;
			pMode1Radio.Location = new System.Drawing.Point(6, 23);
			pMode1Radio.Name = "RBUsers";
			pMode1Radio.Size = new System.Drawing.Size(72, 17);
			pMode1Radio.TabIndex = 0;
			pMode1Radio.Text = "User Files";
			pMode1Radio.UseVisualStyleBackColor = true;
			pMode1Radio.CheckedChanged += new System.EventHandler(OnPModeChanged);
			// 
			// pnlPlaybackControls
			// 
			generalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			generalPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			generalPanel.Controls.Add(maxPrintsCaptionLabel);
			generalPanel.Controls.Add(maxPrintsInput);
			generalPanel.Controls.Add(maxPrintsLabel);
			generalPanel.Controls.Add(filterToLabel);
			generalPanel.Controls.Add(filterToInput);
			generalPanel.Controls.Add(reconstructTradesLabel);
			generalPanel.Controls.Add(displayDurationLabel);
			generalPanel.Controls.Add(displayDurationInput);
			generalPanel.Controls.Add(filterFromInput);
			generalPanel.Controls.Add(blockTradeLabel);
			generalPanel.Controls.Add(blockTradeInput);
			generalPanel.Controls.Add(reconstructTradesCheck);
			generalPanel.Controls.Add(numRowsLabel);
			generalPanel.Controls.Add(numRowsInput);
			generalPanel.Controls.Add(alwaysOnTopCheck);
			generalPanel.Location = new System.Drawing.Point(6, 4);
			generalPanel.Name = "pnlPlaybackControls";
			generalPanel.Size = new System.Drawing.Size(516, 98);
			generalPanel.TabIndex = 0;
			// 
			// label44
			// 
			maxPrintsCaptionLabel.AutoSize = true;
			maxPrintsCaptionLabel.Location = new System.Drawing.Point(392, 43);
			maxPrintsCaptionLabel.Name = "label44";
			maxPrintsCaptionLabel.Size = new System.Drawing.Size(109, 13);
			maxPrintsCaptionLabel.TabIndex = 11;
			maxPrintsCaptionLabel.Text = "tenths of a second";
			// 
			// numFixedDelayBetweenDynamicEventTriggers
			// 
			maxPrintsInput.Location = new System.Drawing.Point(324, 38);
			maxPrintsInput.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			maxPrintsInput.Name = "numFixedDelayBetweenDynamicEventTriggers";
			maxPrintsInput.Size = new System.Drawing.Size(62, 20);
			maxPrintsInput.TabIndex = 10;
			maxPrintsInput.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			maxPrintsInput.ValueChanged += new System.EventHandler(OnMaxPrintsChanged);
			// 
			// label33
			// 
			maxPrintsLabel.AutoSize = true;
			maxPrintsLabel.Location = new System.Drawing.Point(6, 69);
			maxPrintsLabel.Name = "label33";
			maxPrintsLabel.Size = new System.Drawing.Size(52, 13);
			maxPrintsLabel.TabIndex = 9;
			maxPrintsLabel.Text = "C.5 Dynamic Trigger Delay";
			// 
			// label32
			// 
			filterToLabel.AutoSize = true;
			filterToLabel.Location = new System.Drawing.Point(392, 69);
			filterToLabel.Name = "label32";
			filterToLabel.Size = new System.Drawing.Size(20, 13);
			filterToLabel.TabIndex = 3;
			filterToLabel.Text = "tenths of a sec";
			// 
			// numDynamicStrengthEventTimeout
			// 
			filterToInput.Location = new System.Drawing.Point(324, 67);
			filterToInput.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			filterToInput.Name = "numDynamicStrengthEventTimeout";
			filterToInput.Size = new System.Drawing.Size(62, 20);
			filterToInput.TabIndex = 4;
			filterToInput.ValueChanged += new System.EventHandler(OnFilterToChanged);
			// 
			// label23
			// 
			reconstructTradesLabel.AutoSize = true;
			reconstructTradesLabel.Location = new System.Drawing.Point(211, 69);
			reconstructTradesLabel.Name = "label23";
			reconstructTradesLabel.Size = new System.Drawing.Size(30, 13);
			reconstructTradesLabel.TabIndex = 1;
			reconstructTradesLabel.Text = "sounds";
			// 
			// label31
			// 
			displayDurationLabel.AutoSize = true;
			displayDurationLabel.Location = new System.Drawing.Point(392, 9);
			displayDurationLabel.Name = "label31";
			displayDurationLabel.Size = new System.Drawing.Size(84, 13);
			displayDurationLabel.TabIndex = 8;
			displayDurationLabel.Text = "tenths of a sec";
			// 
			// numericSingleEventHighlightDelay
			// 
			displayDurationInput.Location = new System.Drawing.Point(324, 7);
			displayDurationInput.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			displayDurationInput.Name = "numericSingleEventHighlightDelay";
			displayDurationInput.Size = new System.Drawing.Size(62, 20);
			displayDurationInput.TabIndex = 7;
			displayDurationInput.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			displayDurationInput.ValueChanged += new System.EventHandler(OnDisplayDurationChanged);
			// 
			// number_MaxSounds
			// 
			filterFromInput.Location = new System.Drawing.Point(143, 67);
			filterFromInput.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			filterFromInput.Name = "number_MaxSounds";
			filterFromInput.Size = new System.Drawing.Size(62, 20);
			filterFromInput.TabIndex = 2;
			filterFromInput.ValueChanged += new System.EventHandler(OnFilterFromChanged);
			// 
			// label27
			// 
			blockTradeLabel.AutoSize = true;
			blockTradeLabel.Location = new System.Drawing.Point(211, 38);
			blockTradeLabel.Name = "label27";
			blockTradeLabel.Size = new System.Drawing.Size(65, 13);
			blockTradeLabel.TabIndex = 6;
			blockTradeLabel.Text = "milliseconds";
			// 
			// number_SoundCueLevel2Level3min
			// 
			blockTradeInput.Location = new System.Drawing.Point(143, 36);
			blockTradeInput.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			blockTradeInput.Name = "number_SoundCueLevel2Level3min";
			blockTradeInput.Size = new System.Drawing.Size(62, 20);
			blockTradeInput.TabIndex = 5;
			blockTradeInput.ValueChanged += new System.EventHandler(OnBlockTradeChanged);
			// 
			// checkBox_MuteRegularAlgo
			// 
			reconstructTradesCheck.AutoSize = true;
			reconstructTradesCheck.Location = new System.Drawing.Point(8, 39);
			reconstructTradesCheck.Name = "checkBox_MuteRegularAlgo";
			reconstructTradesCheck.Size = new System.Drawing.Size(120, 17);
			reconstructTradesCheck.TabIndex = 0;
			reconstructTradesCheck.Text = "Mute ALL sound cues";
			reconstructTradesCheck.UseVisualStyleBackColor = true;
			reconstructTradesCheck.CheckedChanged += new System.EventHandler(OnReconstructTradesChanged);
			// 
			// label25
			// 
			numRowsLabel.AutoSize = true;
			numRowsLabel.Location = new System.Drawing.Point(211, 11);
			numRowsLabel.Name = "label25";
			numRowsLabel.Size = new System.Drawing.Size(88, 13);
			numRowsLabel.TabIndex = 2;
			numRowsLabel.Text = "Tick buffer setting";
			// 
			// Num_Ticks
			// 
			numRowsInput.Location = new System.Drawing.Point(143, 7);
			numRowsInput.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			numRowsInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numRowsInput.Name = "Num_Ticks";
			numRowsInput.Size = new System.Drawing.Size(62, 20);
			numRowsInput.TabIndex = 1;
			numRowsInput.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
			numRowsInput.ValueChanged += new System.EventHandler(OnNumRowsChanged);
			// 
			// checkbox_BufferPlaybackRecording
			// 
			alwaysOnTopCheck.AutoSize = true;
			alwaysOnTopCheck.Location = new System.Drawing.Point(8, 10);
			alwaysOnTopCheck.Name = "checkbox_BufferPlaybackRecording";
			alwaysOnTopCheck.Size = new System.Drawing.Size(98, 17);
			alwaysOnTopCheck.TabIndex = 0;
			alwaysOnTopCheck.Text = "Buffer tape ticks";
			alwaysOnTopCheck.UseVisualStyleBackColor = true;
			alwaysOnTopCheck.CheckedChanged += new System.EventHandler(OnAlwaysOnTopChanged);
			// 
			// tabPageSound
			// 
			colorsTab.Controls.Add(columnsPanel);
			colorsTab.Controls.Add(filterPanel);
			colorsTab.Location = new System.Drawing.Point(4, 22);
			colorsTab.Name = "tabPageSound";
			colorsTab.Padding = new System.Windows.Forms.Padding(3);
			colorsTab.Size = new System.Drawing.Size(530, 231);
			colorsTab.TabIndex = 1;
			colorsTab.Text = "Sound";
			colorsTab.UseVisualStyleBackColor = true;
			// 
			// columnsPanel
			// 
			columnsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			columnsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			columnsPanel.Controls.Add(resetDefaultsButton);
			columnsPanel.Controls.Add(applyButton);
			columnsPanel.Controls.Add(okButton);
			columnsPanel.Controls.Add(cancelButton);
			columnsPanel.Controls.Add(allColumnsLabel);
			columnsPanel.Controls.Add(orderLabel);
			columnsPanel.Controls.Add(orderList);
			columnsPanel.Controls.Add(allColumnsList);
			columnsPanel.Location = new System.Drawing.Point(4, 86);
			columnsPanel.Name = "columnsPanel";
			columnsPanel.Size = new System.Drawing.Size(495, 142);
			columnsPanel.TabIndex = 1;
			// 
			// button8
			// 
			resetDefaultsButton.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
			resetDefaultsButton.Location = new System.Drawing.Point(441, 93);
			resetDefaultsButton.Name = "button8";
			resetDefaultsButton.Size = new System.Drawing.Size(36, 23);
			resetDefaultsButton.TabIndex = 7;
			resetDefaultsButton.UseVisualStyleBackColor = true;
			resetDefaultsButton.Click += new System.EventHandler(OnMoveDown);
			// 
			// button5
			// 
			applyButton.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
			applyButton.Location = new System.Drawing.Point(441, 48);
			applyButton.Name = "button5";
			applyButton.Size = new System.Drawing.Size(36, 23);
			applyButton.TabIndex = 6;
			applyButton.UseVisualStyleBackColor = true;
			applyButton.Click += new System.EventHandler(OnMoveUp);
			// 
			// button4
			// 
			okButton.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
			okButton.Location = new System.Drawing.Point(198, 93);
			okButton.Name = "button4";
			okButton.Size = new System.Drawing.Size(36, 23);
			okButton.TabIndex = 5;
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new System.EventHandler(OnMoveToAvailable);
			// 
			// button1
			// 
			cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			cancelButton.Location = new System.Drawing.Point(198, 48);
			cancelButton.Name = "button1";
			cancelButton.Size = new System.Drawing.Size(36, 23);
			cancelButton.TabIndex = 4;
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += new System.EventHandler(OnMoveToSelected);
			// 
			// label35
			// 
			allColumnsLabel.AutoSize = true;
			allColumnsLabel.Location = new System.Drawing.Point(267, 13);
			allColumnsLabel.Name = "label35";
			allColumnsLabel.Size = new System.Drawing.Size(80, 13);
			allColumnsLabel.TabIndex = 3;
			allColumnsLabel.Text = "Destination list:";
			// 
			// label30
			// 
			orderLabel.AutoSize = true;
			orderLabel.Location = new System.Drawing.Point(8, 13);
			orderLabel.Name = "label30";
			orderLabel.Size = new System.Drawing.Size(84, 13);
			orderLabel.TabIndex = 2;
			orderLabel.Text = "Soundfiles list:";
			// 
			// listbox_AllDestinationPlayers
			// 
			orderList.AllowDrop = true;
			orderList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			orderList.FormattingEnabled = true;
			orderList.Location = new System.Drawing.Point(270, 29);
			orderList.Name = "listbox_AllDestinationPlayers";
			orderList.Size = new System.Drawing.Size(150, 108);
			orderList.TabIndex = 1;
			// 
			// listbox_SoundOptions
			// 
			allColumnsList.AllowDrop = true;
			allColumnsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			allColumnsList.FormattingEnabled = true;
			allColumnsList.Location = new System.Drawing.Point(9, 29);
			allColumnsList.Name = "listbox_SoundOptions";
			allColumnsList.Size = new System.Drawing.Size(150, 108);
			allColumnsList.TabIndex = 0;
			// 
			// panel3
			// 
			filterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			filterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			filterPanel.Controls.Add(hlSessionCheck);
			filterPanel.Controls.Add(tickUpDownColorsCheck);
			filterPanel.Controls.Add(filterFromLabel);
			filterPanel.Controls.Add(columnSpacingInput);
			filterPanel.Controls.Add(leastDigitsLabel);
			filterPanel.Controls.Add(leastDigitsInput);
			filterPanel.Controls.Add(sweepColorsCheck);
			filterPanel.Controls.Add(reverseHighLowCheck);
			filterPanel.Location = new System.Drawing.Point(3, 3);
			filterPanel.Name = "panel3";
			filterPanel.Size = new System.Drawing.Size(496, 75);
			filterPanel.TabIndex = 0;
			// 
			// chkUseLevel1Sounds
			// 
			hlSessionCheck.AutoSize = true;
			hlSessionCheck.Checked = true;
			hlSessionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			hlSessionCheck.Enabled = false;
			hlSessionCheck.Location = new System.Drawing.Point(10, 46);
			hlSessionCheck.Name = "chkUseLevel1Sounds";
			hlSessionCheck.Size = new System.Drawing.Size(139, 17);
			hlSessionCheck.TabIndex = 7;
			hlSessionCheck.Text = "Use CueLevel1 Sound";
			hlSessionCheck.UseVisualStyleBackColor = true;
			hlSessionCheck.CheckedChanged += new System.EventHandler(OnHLSessionChanged);
			// 
			// checkBlockAnyPlaybakckSession
			// 
			tickUpDownColorsCheck.AutoSize = true;
			tickUpDownColorsCheck.Location = new System.Drawing.Point(350, 12);
			tickUpDownColorsCheck.Name = "checkBlockAnyPlaybakckSession";
			tickUpDownColorsCheck.Size = new System.Drawing.Size(138, 17);
			tickUpDownColorsCheck.TabIndex = 6;
			tickUpDownColorsCheck.Text = "Mute playback sessions";
			tickUpDownColorsCheck.UseVisualStyleBackColor = true;
			tickUpDownColorsCheck.CheckedChanged += new System.EventHandler(OnTickUpDownColorsChanged);
			// 
			// label24
			// 
			filterFromLabel.AutoSize = true;
			filterFromLabel.Location = new System.Drawing.Point(221, 45);
			filterFromLabel.Name = "label24";
			filterFromLabel.Size = new System.Drawing.Size(84, 13);
			filterFromLabel.TabIndex = 5;
			filterFromLabel.Text = "seconds wait";
			// 
			// number_IntervalSoundCue
			// 
			columnSpacingInput.Location = new System.Drawing.Point(153, 43);
			columnSpacingInput.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			columnSpacingInput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			columnSpacingInput.Name = "number_IntervalSoundCue";
			columnSpacingInput.Size = new System.Drawing.Size(62, 20);
			columnSpacingInput.TabIndex = 4;
			columnSpacingInput.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			columnSpacingInput.ValueChanged += new System.EventHandler(OnColumnSpacingChanged);
			// 
			// label22
			// 
			leastDigitsLabel.AutoSize = true;
			leastDigitsLabel.Location = new System.Drawing.Point(221, 13);
			leastDigitsLabel.Name = "label22";
			leastDigitsLabel.Size = new System.Drawing.Size(114, 13);
			leastDigitsLabel.TabIndex = 3;
			leastDigitsLabel.Text = "simultaneous cues";
			// 
			// number_Soundcues
			// 
			leastDigitsInput.Location = new System.Drawing.Point(153, 9);
			leastDigitsInput.Name = "number_Soundcues";
			leastDigitsInput.Size = new System.Drawing.Size(62, 20);
			leastDigitsInput.TabIndex = 2;
			leastDigitsInput.ValueChanged += new System.EventHandler(OnLeastSignificantDigitsChanged);
			// 
			// mute_FocusChart
			// 
			sweepColorsCheck.AutoSize = true;
			sweepColorsCheck.Location = new System.Drawing.Point(350, 46);
			sweepColorsCheck.Name = "mute_FocusChart";
			sweepColorsCheck.Size = new System.Drawing.Size(91, 17);
			sweepColorsCheck.TabIndex = 1;
			sweepColorsCheck.Text = "Mute Focus playback";
			sweepColorsCheck.UseVisualStyleBackColor = true;
			sweepColorsCheck.CheckedChanged += new System.EventHandler(OnSweepColorsChanged);
			// 
			// reverseHighLowCheck
			// 
			reverseHighLowCheck.AutoSize = true;
			reverseHighLowCheck.Location = new System.Drawing.Point(10, 12);
			reverseHighLowCheck.Name = "checkEnableAlertSounds";
			reverseHighLowCheck.Size = new System.Drawing.Size(114, 17);
			reverseHighLowCheck.TabIndex = 0;
			reverseHighLowCheck.Text = "Enable playback";
			reverseHighLowCheck.UseVisualStyleBackColor = true;
			reverseHighLowCheck.CheckedChanged += new System.EventHandler(OnReverseHighLowChanged);
			// 
			// meterTab
			// 
			meterTab.Controls.Add(colorsPanel);
			meterTab.Controls.Add(blockColorsPanel);
			meterTab.Controls.Add(blockAlertsPanel);
			meterTab.Location = new System.Drawing.Point(4, 22);
			meterTab.Name = "meterTab";
			meterTab.Size = new System.Drawing.Size(530, 231);
			meterTab.TabIndex = 2;
			meterTab.Text = "Setups";
			meterTab.UseVisualStyleBackColor = true;
			// 
			// colorsPanel
			// 
			colorsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			colorsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			colorsPanel.Controls.Add(tradeAlignGroup);
			colorsPanel.Controls.Add(meterDisplayGroup);
			colorsPanel.Location = new System.Drawing.Point(9, 140);
			colorsPanel.Name = "colorsPanel";
			colorsPanel.Size = new System.Drawing.Size(490, 88);
			colorsPanel.TabIndex = 2;
			// 
			// tradeAlignGroup
			// 
			tradeAlignGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			tradeAlignGroup.Controls.Add(tradeAlignLabel);
			tradeAlignGroup.Controls.Add(tradeAlignButton);
			tradeAlignGroup.Controls.Add(tradeAlignLeftRadio);
			tradeAlignGroup.Controls.Add(tradeAlignCenterRadio);
			tradeAlignGroup.Controls.Add(tradeAlignRightRadio);
			tradeAlignGroup.Location = new System.Drawing.Point(245, 4);
			tradeAlignGroup.Name = "tradeAlignGroup";
			tradeAlignGroup.Size = new System.Drawing.Size(240, 79);
			tradeAlignGroup.TabIndex = 1;
			tradeAlignGroup.TabStop = false;
			tradeAlignGroup.Text = "Footprint bubbles sensitivity";
			// 
			// tradeAlignLabel
			// 
			tradeAlignLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tradeAlignLabel.Location = new System.Drawing.Point(126, 22);
			tradeAlignLabel.Name = "tradeAlignLabel";
			tradeAlignLabel.Size = new System.Drawing.Size(100, 23);
			tradeAlignLabel.TabIndex = 21;
			tradeAlignLabel.Text = "THIS";
			tradeAlignLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tradeAlignButton
			// 
			tradeAlignButton.Location = new System.Drawing.Point(126, 56);
			tradeAlignButton.Margin = new System.Windows.Forms.Padding(2);
			tradeAlignButton.Name = "tradeAlignButton";
			tradeAlignButton.Size = new System.Drawing.Size(100, 20);
			tradeAlignButton.TabIndex = 20;
			tradeAlignButton.Text = "Apply";
			tradeAlignButton.UseVisualStyleBackColor = true;
			tradeAlignButton.Click += new System.EventHandler(OnBrowseSellAudioFile);
			// 
			// radCustom
			// 
			tradeAlignLeftRadio.AutoSize = true;
			tradeAlignLeftRadio.Location = new System.Drawing.Point(6, 58);
			tradeAlignLeftRadio.Name = "radCustom";
			tradeAlignLeftRadio.Size = new System.Drawing.Size(60, 17);
			tradeAlignLeftRadio.TabIndex = 5;
			tradeAlignLeftRadio.TabStop = true;
			tradeAlignLeftRadio.Text = "Custom";
			tradeAlignLeftRadio.UseVisualStyleBackColor = true;
			tradeAlignLeftRadio.CheckedChanged += new System.EventHandler(OnBlockSellAudioChanged);
			// 
			// radSoft
			// 
			tradeAlignCenterRadio.AutoSize = true;
			tradeAlignCenterRadio.Location = new System.Drawing.Point(6, 39);
			tradeAlignCenterRadio.Name = "radSoft";
			tradeAlignCenterRadio.Size = new System.Drawing.Size(59, 17);
			tradeAlignCenterRadio.TabIndex = 4;
			tradeAlignCenterRadio.TabStop = true;
			tradeAlignCenterRadio.Text = "Regular";
			tradeAlignCenterRadio.UseVisualStyleBackColor = true;
			tradeAlignCenterRadio.CheckedChanged += new System.EventHandler(OnBlockSellAudioChanged);
			// 
			// radHard
			// 
			tradeAlignRightRadio.AutoSize = true;
			tradeAlignRightRadio.Location = new System.Drawing.Point(6, 19);
			tradeAlignRightRadio.Name = "radHard";
			tradeAlignRightRadio.Size = new System.Drawing.Size(51, 17);
			tradeAlignRightRadio.TabIndex = 3;
			tradeAlignRightRadio.TabStop = true;
			tradeAlignRightRadio.Text = "Hard";
			tradeAlignRightRadio.UseVisualStyleBackColor = true;
			tradeAlignRightRadio.CheckedChanged += new System.EventHandler(OnBlockSellAudioChanged);
			// 
			// groupBox15
			// 
			meterDisplayGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			meterDisplayGroup.Controls.Add(meterDisplayLabel);
			meterDisplayGroup.Controls.Add(meterFontButton);
			meterDisplayGroup.Controls.Add(meterDisplay1Radio);
			meterDisplayGroup.Controls.Add(meterDisplay2Radio);
			meterDisplayGroup.Controls.Add(meterDisplay3Radio);
			meterDisplayGroup.Location = new System.Drawing.Point(4, 4);
			meterDisplayGroup.Name = "groupBox15";
			meterDisplayGroup.Size = new System.Drawing.Size(234, 79);
			meterDisplayGroup.TabIndex = 0;
			meterDisplayGroup.TabStop = false;
			meterDisplayGroup.Text = "Size of ladder on Footprint bubble";
			// 
			// meterDisplayLabel
			// 
			meterDisplayLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			meterDisplayLabel.Location = new System.Drawing.Point(112, 21);
			meterDisplayLabel.Name = "meterDisplayLabel";
			meterDisplayLabel.Size = new System.Drawing.Size(100, 23);
			meterDisplayLabel.TabIndex = 19;
			meterDisplayLabel.Text = "THIS";
			meterDisplayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// meterFontButton
			// 
			meterFontButton.Location = new System.Drawing.Point(112, 55);
			meterFontButton.Margin = new System.Windows.Forms.Padding(2);
			meterFontButton.Name = "meterFontButton";
			meterFontButton.Size = new System.Drawing.Size(100, 20);
			meterFontButton.TabIndex = 18;
			meterFontButton.Text = "Apply";
			meterFontButton.UseVisualStyleBackColor = true;
			meterFontButton.Click += new System.EventHandler(OnBrowseBuyAudioFile);
			// 
			// radioButton6
			// 
			meterDisplay1Radio.AutoSize = true;
			meterDisplay1Radio.Location = new System.Drawing.Point(6, 58);
			meterDisplay1Radio.Name = "radioButton6";
			meterDisplay1Radio.Size = new System.Drawing.Size(60, 17);
			meterDisplay1Radio.TabIndex = 2;
			meterDisplay1Radio.TabStop = true;
			meterDisplay1Radio.Text = "Custom";
			meterDisplay1Radio.UseVisualStyleBackColor = true;
			meterDisplay1Radio.CheckedChanged += new System.EventHandler(OnBlockBuyAudioChanged);
			// 
			// radioButton5
			// 
			meterDisplay2Radio.AutoSize = true;
			meterDisplay2Radio.Location = new System.Drawing.Point(6, 39);
			meterDisplay2Radio.Name = "radioButton5";
			meterDisplay2Radio.Size = new System.Drawing.Size(59, 17);
			meterDisplay2Radio.TabIndex = 1;
			meterDisplay2Radio.TabStop = true;
			meterDisplay2Radio.Text = "Regular";
			meterDisplay2Radio.UseVisualStyleBackColor = true;
			meterDisplay2Radio.CheckedChanged += new System.EventHandler(OnBlockBuyAudioChanged);
			// 
			// radioButton7
			// 
			meterDisplay3Radio.AutoSize = true;
			meterDisplay3Radio.Location = new System.Drawing.Point(6, 19);
			meterDisplay3Radio.Name = "radioButton7";
			meterDisplay3Radio.Size = new System.Drawing.Size(51, 17);
			meterDisplay3Radio.TabIndex = 0;
			meterDisplay3Radio.TabStop = true;
			meterDisplay3Radio.Text = "Hard";
			meterDisplay3Radio.UseVisualStyleBackColor = true;
			meterDisplay3Radio.CheckedChanged += new System.EventHandler(OnBlockBuyAudioChanged);
			// 
			// blockColorsPanel
			// 
			blockColorsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			blockColorsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			blockColorsPanel.Controls.Add(blockBackLabel);
			blockColorsPanel.Controls.Add(blockBackButton);
			blockColorsPanel.Controls.Add(blockBackTitleLabel);
			blockColorsPanel.Controls.Add(blockSellValueLabel);
			blockColorsPanel.Controls.Add(blockSellButton);
			blockColorsPanel.Controls.Add(blockSellTitleLabel);
			blockColorsPanel.Controls.Add(blockBuyValueLabel);
			blockColorsPanel.Controls.Add(blockBuyButton);
			blockColorsPanel.Controls.Add(blockBuyTitleLabel);
			blockColorsPanel.Location = new System.Drawing.Point(8, 47);
			blockColorsPanel.Name = "blockColorsPanel";
			blockColorsPanel.Size = new System.Drawing.Size(491, 87);
			blockColorsPanel.TabIndex = 1;
			// 
			// blockBackLabel
			// 
			blockBackLabel.AutoSize = true;
			blockBackLabel.Location = new System.Drawing.Point(289, 63);
			blockBackLabel.Name = "blockBackLabel";
			blockBackLabel.Size = new System.Drawing.Size(35, 13);
			blockBackLabel.TabIndex = 60;
			blockBackLabel.Text = "DF";
			// 
			// blockBackButton
			// 
			blockBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			blockBackButton.Location = new System.Drawing.Point(180, 63);
			blockBackButton.Margin = new System.Windows.Forms.Padding(2);
			blockBackButton.Name = "blockBackButton";
			blockBackButton.Size = new System.Drawing.Size(89, 13);
			blockBackButton.TabIndex = 59;
			blockBackButton.UseVisualStyleBackColor = true;
			blockBackButton.Click += new System.EventHandler(PickAlertColor2);
			// 
			// blockBackTitleLabel
			// 
			blockBackTitleLabel.AutoSize = true;
			blockBackTitleLabel.Location = new System.Drawing.Point(12, 63);
			blockBackTitleLabel.Name = "blockBackTitleLabel";
			blockBackTitleLabel.Size = new System.Drawing.Size(146, 13);
			blockBackTitleLabel.TabIndex = 58;
			blockBackTitleLabel.Text = "Delta Profile POC Low >= ";
			// 
			// blockSellValueLabel
			// 
			blockSellValueLabel.AutoSize = true;
			blockSellValueLabel.Location = new System.Drawing.Point(289, 37);
			blockSellValueLabel.Name = "blockSellValueLabel";
			blockSellValueLabel.Size = new System.Drawing.Size(35, 13);
			blockSellValueLabel.TabIndex = 57;
			blockSellValueLabel.Text = "DF";
			// 
			// blockSellButton
			// 
			blockSellButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			blockSellButton.Location = new System.Drawing.Point(180, 37);
			blockSellButton.Margin = new System.Windows.Forms.Padding(2);
			blockSellButton.Name = "blockSellButton";
			blockSellButton.Size = new System.Drawing.Size(89, 13);
			blockSellButton.TabIndex = 56;
			blockSellButton.UseVisualStyleBackColor = true;
			blockSellButton.Click += new System.EventHandler(PickAlertColor1);
			// 
			// blockSellTitleLabel
			// 
			blockSellTitleLabel.AutoSize = true;
			blockSellTitleLabel.Location = new System.Drawing.Point(13, 37);
			blockSellTitleLabel.Name = "blockSellTitleLabel";
			blockSellTitleLabel.Size = new System.Drawing.Size(105, 13);
			blockSellTitleLabel.TabIndex = 55;
			blockSellTitleLabel.Text = "Delta Profile POC High <= ";
			// 
			// blockBuyValueLabel
			// 
			blockBuyValueLabel.AutoSize = true;
			blockBuyValueLabel.Location = new System.Drawing.Point(289, 12);
			blockBuyValueLabel.Name = "blockBuyValueLabel";
			blockBuyValueLabel.Size = new System.Drawing.Size(35, 13);
			blockBuyValueLabel.TabIndex = 54;
			blockBuyValueLabel.Text = "DF";
			// 
			// blockBuyButton
			// 
			blockBuyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			blockBuyButton.Location = new System.Drawing.Point(180, 12);
			blockBuyButton.Margin = new System.Windows.Forms.Padding(2);
			blockBuyButton.Name = "blockBuyButton";
			blockBuyButton.Size = new System.Drawing.Size(89, 13);
			blockBuyButton.TabIndex = 53;
			blockBuyButton.UseVisualStyleBackColor = true;
			blockBuyButton.Click += new System.EventHandler(PickAlertColor0);
			// 
			// blockBuyTitleLabel
			// 
			blockBuyTitleLabel.AutoSize = true;
			blockBuyTitleLabel.Location = new System.Drawing.Point(12, 12);
			blockBuyTitleLabel.Name = "blockBuyTitleLabel";
			blockBuyTitleLabel.Size = new System.Drawing.Size(106, 13);
			blockBuyTitleLabel.TabIndex = 52;
			blockBuyTitleLabel.Text = "Delta Profile POC Size Min >= ";
			// 
			// blockAlertsPanel
			// 
			blockAlertsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			blockAlertsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			blockAlertsPanel.Controls.Add(blockTradeAlertMarkerCheck);
			blockAlertsPanel.Controls.Add(blockTradeAlertCheck);
			blockAlertsPanel.Location = new System.Drawing.Point(7, 7);
			blockAlertsPanel.Name = "blockAlertsPanel";
			blockAlertsPanel.Size = new System.Drawing.Size(492, 34);
			blockAlertsPanel.TabIndex = 0;
			// 
			// blockTradeAlertMarkerCheck
			// 
			blockTradeAlertMarkerCheck.AutoSize = true;
			blockTradeAlertMarkerCheck.Location = new System.Drawing.Point(158, 12);
			blockTradeAlertMarkerCheck.Name = "blockTradeAlertMarkerCheck";
			blockTradeAlertMarkerCheck.Size = new System.Drawing.Size(144, 17);
			blockTradeAlertMarkerCheck.TabIndex = 1;
			blockTradeAlertMarkerCheck.Text = "1/3 Extended Bubble Setup";
			blockTradeAlertMarkerCheck.UseVisualStyleBackColor = true;
			blockTradeAlertMarkerCheck.CheckedChanged += new System.EventHandler(OnBlockTradeAlertMarkerChanged);
			// 
			// blockTradeAlertCheck
			// 
			blockTradeAlertCheck.AutoSize = true;
			blockTradeAlertCheck.Location = new System.Drawing.Point(16, 12);
			blockTradeAlertCheck.Name = "blockTradeAlertCheck";
			blockTradeAlertCheck.Size = new System.Drawing.Size(108, 17);
			blockTradeAlertCheck.TabIndex = 0;
			blockTradeAlertCheck.Text = "Delta POC Setup B";
			blockTradeAlertCheck.UseVisualStyleBackColor = true;
			blockTradeAlertCheck.CheckedChanged += new System.EventHandler(OnBlockTradeAlertChanged);
			// 
			// tabPageChartSettings
			// 
			columnsTab.Controls.Add(subTabs);
			columnsTab.Controls.Add(fontPanel);
			columnsTab.Location = new System.Drawing.Point(4, 22);
			columnsTab.Name = "tabPageChartSettings";
			columnsTab.Size = new System.Drawing.Size(530, 231);
			columnsTab.TabIndex = 3;
			columnsTab.Text = "Charts";
			columnsTab.UseVisualStyleBackColor = true;
			// 
			// tabControl_ChartTabs
			// 
			subTabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			subTabs.Controls.Add(pricesTab);
			subTabs.Controls.Add(volumesTab);
			subTabs.Controls.Add(conditionsTab);
			subTabs.Controls.Add(strengthTab);
			subTabs.Controls.Add(turnPowerTab);
			subTabs.Controls.Add(alertsTab);
			subTabs.Controls.Add(tradesTab);
			subTabs.Location = new System.Drawing.Point(8, 45);
			subTabs.Name = "tabControl_ChartTabs";
			subTabs.SelectedIndex = 0;
			subTabs.Size = new System.Drawing.Size(514, 183);
			subTabs.TabIndex = 1;
			// 
			// tabPageFocus
			// 
			pricesTab.Controls.Add(backNameLabel1);
			pricesTab.Controls.Add(backSwatch1);
			pricesTab.Controls.Add(colorCaptionLabel1);
			pricesTab.Controls.Add(foreNameLabel1);
			pricesTab.Controls.Add(foreSwatch1);
			pricesTab.Controls.Add(colorCaptionLabel2);
			pricesTab.Controls.Add(backNameLabel0);
			pricesTab.Controls.Add(backSwatch0);
			pricesTab.Controls.Add(colorCaptionLabel3);
			pricesTab.Controls.Add(foreNameLabel0);
			pricesTab.Controls.Add(foreSwatch0);
			pricesTab.Controls.Add(colorCaptionLabel4);
			pricesTab.Location = new System.Drawing.Point(4, 22);
			pricesTab.Name = "tabPageFocus";
			pricesTab.Padding = new System.Windows.Forms.Padding(3);
			pricesTab.Size = new System.Drawing.Size(506, 157);
			pricesTab.TabIndex = 0;
			pricesTab.Text = "Focus";
			pricesTab.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			backNameLabel1.AutoSize = true;
			backNameLabel1.Location = new System.Drawing.Point(323, 102);
			backNameLabel1.Name = "label17";
			backNameLabel1.Size = new System.Drawing.Size(35, 13);
			backNameLabel1.TabIndex = 72;
			backNameLabel1.Text = "DF";
			// 
			// button34
			// 
			backSwatch1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch1.Location = new System.Drawing.Point(208, 102);
			backSwatch1.Margin = new System.Windows.Forms.Padding(2);
			backSwatch1.Name = "button34";
			backSwatch1.Size = new System.Drawing.Size(89, 10);
			backSwatch1.TabIndex = 71;
			backSwatch1.UseVisualStyleBackColor = true;
			backSwatch1.Click += new System.EventHandler(PickDownArrayColor1);
			// 
			// label10
			// 
			colorCaptionLabel1.AutoSize = true;
			colorCaptionLabel1.Location = new System.Drawing.Point(6, 101);
			colorCaptionLabel1.Name = "label10";
			colorCaptionLabel1.Size = new System.Drawing.Size(153, 13);
			colorCaptionLabel1.TabIndex = 70;
			colorCaptionLabel1.Text = "Green zone, FootPrint POC >= ";
			// 
			// label23
			// 
			foreNameLabel1.AutoSize = true;
			foreNameLabel1.Location = new System.Drawing.Point(323, 71);
			foreNameLabel1.Name = "label23";
			foreNameLabel1.Size = new System.Drawing.Size(35, 13);
			foreNameLabel1.TabIndex = 69;
			foreNameLabel1.Text = "DF";
			// 
			// button33
			// 
			foreSwatch1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch1.Location = new System.Drawing.Point(211, 71);
			foreSwatch1.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch1.Name = "button33";
			foreSwatch1.Size = new System.Drawing.Size(89, 10);
			foreSwatch1.TabIndex = 68;
			foreSwatch1.UseVisualStyleBackColor = true;
			foreSwatch1.Click += new System.EventHandler(PickUpArrayColor1);
			// 
			// label16
			// 
			colorCaptionLabel2.AutoSize = true;
			colorCaptionLabel2.Location = new System.Drawing.Point(6, 71);
			colorCaptionLabel2.Name = "label16";
			colorCaptionLabel2.Size = new System.Drawing.Size(152, 13);
			colorCaptionLabel2.TabIndex = 67;
			colorCaptionLabel2.Text = "Red zone, FootPrint POC Delta <= ";
			// 
			// label15
			// 
			backNameLabel0.AutoSize = true;
			backNameLabel0.Location = new System.Drawing.Point(323, 42);
			backNameLabel0.Name = "label15";
			backNameLabel0.Size = new System.Drawing.Size(35, 13);
			backNameLabel0.TabIndex = 66;
			backNameLabel0.Text = "DF";
			// 
			// button32
			// 
			backSwatch0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch0.Location = new System.Drawing.Point(211, 45);
			backSwatch0.Margin = new System.Windows.Forms.Padding(2);
			backSwatch0.Name = "button32";
			backSwatch0.Size = new System.Drawing.Size(89, 10);
			backSwatch0.TabIndex = 65;
			backSwatch0.UseVisualStyleBackColor = true;
			backSwatch0.Click += new System.EventHandler(PickDownArrayColor0);
			// 
			// label14
			// 
			colorCaptionLabel3.AutoSize = true;
			colorCaptionLabel3.Location = new System.Drawing.Point(6, 42);
			colorCaptionLabel3.Name = "label14";
			colorCaptionLabel3.Size = new System.Drawing.Size(142, 13);
			colorCaptionLabel3.TabIndex = 64;
			colorCaptionLabel3.Text = "Green zone, FootPrint POC Size >= ";
			// 
			// label13
			// 
			foreNameLabel0.AutoSize = true;
			foreNameLabel0.Location = new System.Drawing.Point(323, 15);
			foreNameLabel0.Name = "label13";
			foreNameLabel0.Size = new System.Drawing.Size(35, 13);
			foreNameLabel0.TabIndex = 63;
			foreNameLabel0.Text = "DF";
			// 
			// button31
			// 
			foreSwatch0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch0.Location = new System.Drawing.Point(211, 18);
			foreSwatch0.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch0.Name = "button31";
			foreSwatch0.Size = new System.Drawing.Size(89, 10);
			foreSwatch0.TabIndex = 62;
			foreSwatch0.UseVisualStyleBackColor = true;
			foreSwatch0.Click += new System.EventHandler(PickUpArrayColor0);
			// 
			// label12
			// 
			colorCaptionLabel4.AutoSize = true;
			colorCaptionLabel4.Location = new System.Drawing.Point(6, 13);
			colorCaptionLabel4.Name = "label12";
			colorCaptionLabel4.Size = new System.Drawing.Size(138, 13);
			colorCaptionLabel4.TabIndex = 61;
			colorCaptionLabel4.Text = "Red zone, FootPrint POC Delta <= ";
			// 
			// tabPage1
			// 
			volumesTab.Controls.Add(backNameLabel3);
			volumesTab.Controls.Add(backSwatch3);
			volumesTab.Controls.Add(colorCaptionLabel13);
			volumesTab.Controls.Add(foreNameLabel3);
			volumesTab.Controls.Add(foreSwatch3);
			volumesTab.Controls.Add(colorCaptionLabel14);
			volumesTab.Location = new System.Drawing.Point(4, 22);
			volumesTab.Name = "tabPage1";
			volumesTab.Padding = new System.Windows.Forms.Padding(3);
			volumesTab.Size = new System.Drawing.Size(506, 157);
			volumesTab.TabIndex = 1;
			volumesTab.Text = "Action";
			volumesTab.UseVisualStyleBackColor = true;
			// 
			// label21
			// 
			backNameLabel3.AutoSize = true;
			backNameLabel3.Location = new System.Drawing.Point(260, 40);
			backNameLabel3.Name = "label21";
			backNameLabel3.Size = new System.Drawing.Size(35, 13);
			backNameLabel3.TabIndex = 72;
			backNameLabel3.Text = "DF";
			// 
			// button35
			// 
			backSwatch3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch3.Location = new System.Drawing.Point(151, 40);
			backSwatch3.Margin = new System.Windows.Forms.Padding(2);
			backSwatch3.Name = "button35";
			backSwatch3.Size = new System.Drawing.Size(89, 13);
			backSwatch3.TabIndex = 71;
			backSwatch3.UseVisualStyleBackColor = true;
			backSwatch3.Click += new System.EventHandler(PickDownArrayColor3);
			// 
			// label16
			// 
			colorCaptionLabel13.AutoSize = true;
			colorCaptionLabel13.Location = new System.Drawing.Point(7, 40);
			colorCaptionLabel13.Name = "label16";
			colorCaptionLabel13.Size = new System.Drawing.Size(120, 13);
			colorCaptionLabel13.TabIndex = 70;
			colorCaptionLabel13.Text = "Red zone, Bar Range >= ";
			// 
			// label15
			// 
			foreNameLabel3.AutoSize = true;
			foreNameLabel3.Location = new System.Drawing.Point(260, 15);
			foreNameLabel3.Name = "label15";
			foreNameLabel3.Size = new System.Drawing.Size(35, 13);
			foreNameLabel3.TabIndex = 69;
			foreNameLabel3.Text = "DF";
			// 
			// button36
			// 
			foreSwatch3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch3.Location = new System.Drawing.Point(151, 15);
			foreSwatch3.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch3.Name = "button36";
			foreSwatch3.Size = new System.Drawing.Size(89, 13);
			foreSwatch3.TabIndex = 68;
			foreSwatch3.UseVisualStyleBackColor = true;
			foreSwatch3.Click += new System.EventHandler(PickUpArrayColor3);
			// 
			// label17
			// 
			colorCaptionLabel14.AutoSize = true;
			colorCaptionLabel14.Location = new System.Drawing.Point(6, 15);
			colorCaptionLabel14.Name = "label17";
			colorCaptionLabel14.Size = new System.Drawing.Size(116, 13);
			colorCaptionLabel14.TabIndex = 67;
			colorCaptionLabel14.Text = "Green zone, Bar Range >= ";
			// 
			// tabPage2
			// 
			conditionsTab.Controls.Add(backNameLabel4);
			conditionsTab.Controls.Add(backSwatch4);
			conditionsTab.Controls.Add(colorCaptionLabel15);
			conditionsTab.Controls.Add(foreNameLabel4);
			conditionsTab.Controls.Add(foreSwatch4);
			conditionsTab.Controls.Add(colorCaptionLabel16);
			conditionsTab.Location = new System.Drawing.Point(4, 22);
			conditionsTab.Name = "tabPage2";
			conditionsTab.Size = new System.Drawing.Size(506, 157);
			conditionsTab.TabIndex = 2;
			conditionsTab.Text = "Delta";
			conditionsTab.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			backNameLabel4.AutoSize = true;
			backNameLabel4.Location = new System.Drawing.Point(266, 38);
			backNameLabel4.Name = "label19";
			backNameLabel4.Size = new System.Drawing.Size(35, 13);
			backNameLabel4.TabIndex = 72;
			backNameLabel4.Text = "DF";
			// 
			// button37
			// 
			backSwatch4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch4.Location = new System.Drawing.Point(157, 38);
			backSwatch4.Margin = new System.Windows.Forms.Padding(2);
			backSwatch4.Name = "button37";
			backSwatch4.Size = new System.Drawing.Size(89, 13);
			backSwatch4.TabIndex = 71;
			backSwatch4.UseVisualStyleBackColor = true;
			backSwatch4.Click += new System.EventHandler(PickDownArrayColor4);
			// 
			// label20
			// 
			colorCaptionLabel15.AutoSize = true;
			colorCaptionLabel15.Location = new System.Drawing.Point(13, 38);
			colorCaptionLabel15.Name = "label20";
			colorCaptionLabel15.Size = new System.Drawing.Size(115, 13);
			colorCaptionLabel15.TabIndex = 70;
			colorCaptionLabel15.Text = "Delta POC Low >= ";
			// 
			// label24
			// 
			foreNameLabel4.AutoSize = true;
			foreNameLabel4.Location = new System.Drawing.Point(266, 13);
			foreNameLabel4.Name = "label24";
			foreNameLabel4.Size = new System.Drawing.Size(35, 13);
			foreNameLabel4.TabIndex = 69;
			foreNameLabel4.Text = "DF";
			// 
			// button38
			// 
			foreSwatch4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch4.Location = new System.Drawing.Point(157, 13);
			foreSwatch4.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch4.Name = "button38";
			foreSwatch4.Size = new System.Drawing.Size(89, 13);
			foreSwatch4.TabIndex = 68;
			foreSwatch4.UseVisualStyleBackColor = true;
			foreSwatch4.Click += new System.EventHandler(PickUpArrayColor4);
			// 
			// label21
			// 
			colorCaptionLabel16.AutoSize = true;
			colorCaptionLabel16.Location = new System.Drawing.Point(12, 13);
			colorCaptionLabel16.Name = "label21";
			colorCaptionLabel16.Size = new System.Drawing.Size(111, 13);
			colorCaptionLabel16.TabIndex = 67;
			colorCaptionLabel16.Text = "Delta POC High <= ";
			// 
			// tabPage3
			// 
			strengthTab.Controls.Add(backNameLabel2);
			strengthTab.Controls.Add(backSwatch2);
			strengthTab.Controls.Add(colorCaptionLabel17);
			strengthTab.Controls.Add(foreNameLabel2);
			strengthTab.Controls.Add(foreSwatch2);
			strengthTab.Controls.Add(colorCaptionLabel18);
			strengthTab.Location = new System.Drawing.Point(4, 22);
			strengthTab.Name = "tabPage3";
			strengthTab.Size = new System.Drawing.Size(506, 157);
			strengthTab.TabIndex = 3;
			strengthTab.Text = "Regular";
			strengthTab.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			backNameLabel2.AutoSize = true;
			backNameLabel2.Location = new System.Drawing.Point(289, 39);
			backNameLabel2.Name = "label26";
			backNameLabel2.Size = new System.Drawing.Size(35, 13);
			backNameLabel2.TabIndex = 72;
			backNameLabel2.Text = "DF";
			// 
			// button39
			// 
			backSwatch2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch2.Location = new System.Drawing.Point(180, 39);
			backSwatch2.Margin = new System.Windows.Forms.Padding(2);
			backSwatch2.Name = "button39";
			backSwatch2.Size = new System.Drawing.Size(89, 13);
			backSwatch2.TabIndex = 71;
			backSwatch2.UseVisualStyleBackColor = true;
			backSwatch2.Click += new System.EventHandler(PickDownArrayColor2);
			// 
			// label27
			// 
			colorCaptionLabel17.AutoSize = true;
			colorCaptionLabel17.Location = new System.Drawing.Point(13, 39);
			colorCaptionLabel17.Name = "label27";
			colorCaptionLabel17.Size = new System.Drawing.Size(151, 13);
			colorCaptionLabel17.TabIndex = 70;
			colorCaptionLabel17.Text = "FootPrint POC Size Delta >= ";
			// 
			// label31
			// 
			foreNameLabel2.AutoSize = true;
			foreNameLabel2.Location = new System.Drawing.Point(289, 14);
			foreNameLabel2.Name = "label31";
			foreNameLabel2.Size = new System.Drawing.Size(35, 13);
			foreNameLabel2.TabIndex = 69;
			foreNameLabel2.Text = "DF";
			// 
			// button40
			// 
			foreSwatch2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch2.Location = new System.Drawing.Point(180, 14);
			foreSwatch2.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch2.Name = "button40";
			foreSwatch2.Size = new System.Drawing.Size(89, 13);
			foreSwatch2.TabIndex = 68;
			foreSwatch2.UseVisualStyleBackColor = true;
			foreSwatch2.Click += new System.EventHandler(PickUpArrayColor2);
			// 
			// label32
			// 
			colorCaptionLabel18.AutoSize = true;
			colorCaptionLabel18.Location = new System.Drawing.Point(12, 14);
			colorCaptionLabel18.Name = "label32";
			colorCaptionLabel18.Size = new System.Drawing.Size(147, 13);
			colorCaptionLabel18.TabIndex = 67;
			colorCaptionLabel18.Text = "FootPrint POC Size Delta <= ";
			// 
			// turnPowerTab
			// 
			turnPowerTab.Controls.Add(backNameLabel5);
			turnPowerTab.Controls.Add(backSwatch5);
			turnPowerTab.Controls.Add(colorCaptionLabel5);
			turnPowerTab.Controls.Add(foreNameLabel5);
			turnPowerTab.Controls.Add(foreSwatch5);
			turnPowerTab.Controls.Add(colorCaptionLabel6);
			turnPowerTab.Controls.Add(backNameLabel6);
			turnPowerTab.Controls.Add(backSwatch6);
			turnPowerTab.Controls.Add(colorCaptionLabel7);
			turnPowerTab.Controls.Add(foreNameLabel6);
			turnPowerTab.Controls.Add(foreSwatch6);
			turnPowerTab.Controls.Add(colorCaptionLabel8);
			turnPowerTab.Location = new System.Drawing.Point(4, 22);
			turnPowerTab.Name = "turnPowerTab";
			turnPowerTab.Size = new System.Drawing.Size(506, 157);
			turnPowerTab.TabIndex = 4;
			turnPowerTab.Text = "Abs";
			turnPowerTab.UseVisualStyleBackColor = true;
			// 
			// label18
			// 
			backNameLabel5.AutoSize = true;
			backNameLabel5.Location = new System.Drawing.Point(265, 93);
			backNameLabel5.Name = "label18";
			backNameLabel5.Size = new System.Drawing.Size(35, 13);
			backNameLabel5.TabIndex = 84;
			backNameLabel5.Text = "DF";
			// 
			// button30
			// 
			backSwatch5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch5.Location = new System.Drawing.Point(156, 93);
			backSwatch5.Margin = new System.Windows.Forms.Padding(2);
			backSwatch5.Name = "button30";
			backSwatch5.Size = new System.Drawing.Size(89, 13);
			backSwatch5.TabIndex = 83;
			backSwatch5.UseVisualStyleBackColor = true;
			backSwatch5.Click += new System.EventHandler(PickDownArrayColor5);
			// 
			// label11
			// 
			colorCaptionLabel5.AutoSize = true;
			colorCaptionLabel5.Location = new System.Drawing.Point(11, 93);
			colorCaptionLabel5.Name = "label11";
			colorCaptionLabel5.Size = new System.Drawing.Size(122, 13);
			colorCaptionLabel5.TabIndex = 82;
			colorCaptionLabel5.Text = "FootPrint POC Size Abs >= ";
			// 
			// label9
			// 
			foreNameLabel5.AutoSize = true;
			foreNameLabel5.Location = new System.Drawing.Point(265, 67);
			foreNameLabel5.Name = "label9";
			foreNameLabel5.Size = new System.Drawing.Size(35, 13);
			foreNameLabel5.TabIndex = 81;
			foreNameLabel5.Text = "DF";
			// 
			// button29
			// 
			foreSwatch5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch5.Location = new System.Drawing.Point(156, 67);
			foreSwatch5.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch5.Name = "button29";
			foreSwatch5.Size = new System.Drawing.Size(89, 13);
			foreSwatch5.TabIndex = 80;
			foreSwatch5.UseVisualStyleBackColor = true;
			foreSwatch5.Click += new System.EventHandler(PickUpArrayColor5);
			// 
			// label8
			// 
			colorCaptionLabel6.AutoSize = true;
			colorCaptionLabel6.Location = new System.Drawing.Point(11, 67);
			colorCaptionLabel6.Name = "label8";
			colorCaptionLabel6.Size = new System.Drawing.Size(118, 13);
			colorCaptionLabel6.TabIndex = 79;
			colorCaptionLabel6.Text = "FootPrint POC Size High < = ";
			// 
			// label7
			// 
			backNameLabel6.AutoSize = true;
			backNameLabel6.Location = new System.Drawing.Point(265, 41);
			backNameLabel6.Name = "label7";
			backNameLabel6.Size = new System.Drawing.Size(35, 13);
			backNameLabel6.TabIndex = 78;
			backNameLabel6.Text = "DF";
			// 
			// button28
			// 
			backSwatch6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backSwatch6.Location = new System.Drawing.Point(156, 41);
			backSwatch6.Margin = new System.Windows.Forms.Padding(2);
			backSwatch6.Name = "button28";
			backSwatch6.Size = new System.Drawing.Size(89, 13);
			backSwatch6.TabIndex = 77;
			backSwatch6.UseVisualStyleBackColor = true;
			backSwatch6.Click += new System.EventHandler(PickDownArrayColor6);
			// 
			// label6
			// 
			colorCaptionLabel7.AutoSize = true;
			colorCaptionLabel7.Location = new System.Drawing.Point(12, 41);
			colorCaptionLabel7.Name = "label6";
			colorCaptionLabel7.Size = new System.Drawing.Size(119, 13);
			colorCaptionLabel7.TabIndex = 76;
			colorCaptionLabel7.Text = "FootPrint POC Size Low < = ";
			// 
			// label5
			// 
			foreNameLabel6.AutoSize = true;
			foreNameLabel6.Location = new System.Drawing.Point(265, 16);
			foreNameLabel6.Name = "label5";
			foreNameLabel6.Size = new System.Drawing.Size(35, 13);
			foreNameLabel6.TabIndex = 75;
			foreNameLabel6.Text = "DF";
			// 
			// button9
			// 
			foreSwatch6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch6.Location = new System.Drawing.Point(156, 16);
			foreSwatch6.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch6.Name = "button9";
			foreSwatch6.Size = new System.Drawing.Size(89, 13);
			foreSwatch6.TabIndex = 74;
			foreSwatch6.UseVisualStyleBackColor = true;
			foreSwatch6.Click += new System.EventHandler(PickUpArrayColor6);
			// 
			// label4
			// 
			colorCaptionLabel8.AutoSize = true;
			colorCaptionLabel8.Location = new System.Drawing.Point(11, 16);
			colorCaptionLabel8.Name = "label4";
			colorCaptionLabel8.Size = new System.Drawing.Size(115, 13);
			colorCaptionLabel8.TabIndex = 73;
			colorCaptionLabel8.Text = "FootPrint POC Low >= < = ";
			// 
			// tabPage5
			// 
			alertsTab.Controls.Add(arrayColor1Label);
			alertsTab.Controls.Add(arrayColor1Button);
			alertsTab.Controls.Add(colorCaptionLabel9);
			alertsTab.Controls.Add(foreNameLabel7);
			alertsTab.Controls.Add(foreSwatch7);
			alertsTab.Controls.Add(colorCaptionLabel10);
			alertsTab.Controls.Add(arrayColor3Label);
			alertsTab.Controls.Add(arrayColor3Button);
			alertsTab.Controls.Add(colorCaptionLabel11);
			alertsTab.Controls.Add(arrayColor2Label);
			alertsTab.Controls.Add(arrayColor2Button);
			alertsTab.Controls.Add(colorCaptionLabel12);
			alertsTab.Location = new System.Drawing.Point(4, 22);
			alertsTab.Name = "tabPage5";
			alertsTab.Size = new System.Drawing.Size(506, 157);
			alertsTab.TabIndex = 5;
			alertsTab.Text = "Profile";
			alertsTab.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			arrayColor1Label.AutoSize = true;
			arrayColor1Label.Location = new System.Drawing.Point(261, 90);
			arrayColor1Label.Name = "label28";
			arrayColor1Label.Size = new System.Drawing.Size(35, 13);
			arrayColor1Label.TabIndex = 96;
			arrayColor1Label.Text = "DF";
			// 
			// button41
			// 
			arrayColor1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			arrayColor1Button.Location = new System.Drawing.Point(152, 90);
			arrayColor1Button.Margin = new System.Windows.Forms.Padding(2);
			arrayColor1Button.Name = "button41";
			arrayColor1Button.Size = new System.Drawing.Size(89, 13);
			arrayColor1Button.TabIndex = 95;
			arrayColor1Button.UseVisualStyleBackColor = true;
			arrayColor1Button.Click += new System.EventHandler(OnArrayColor1Click);
			// 
			// label34
			// 
			colorCaptionLabel9.AutoSize = true;
			colorCaptionLabel9.Location = new System.Drawing.Point(7, 90);
			colorCaptionLabel9.Name = "label34";
			colorCaptionLabel9.Size = new System.Drawing.Size(110, 13);
			colorCaptionLabel9.TabIndex = 94;
			colorCaptionLabel9.Text = "Delta Profile POC Size >= ";
			// 
			// label33
			// 
			foreNameLabel7.AutoSize = true;
			foreNameLabel7.Location = new System.Drawing.Point(261, 64);
			foreNameLabel7.Name = "label33";
			foreNameLabel7.Size = new System.Drawing.Size(35, 13);
			foreNameLabel7.TabIndex = 93;
			foreNameLabel7.Text = "DF";
			// 
			// button42
			// 
			foreSwatch7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			foreSwatch7.Location = new System.Drawing.Point(152, 64);
			foreSwatch7.Margin = new System.Windows.Forms.Padding(2);
			foreSwatch7.Name = "button42";
			foreSwatch7.Size = new System.Drawing.Size(89, 13);
			foreSwatch7.TabIndex = 92;
			foreSwatch7.UseVisualStyleBackColor = true;
			foreSwatch7.Click += new System.EventHandler(PickUpArrayColor7);
			// 
			// label32
			// 
			colorCaptionLabel10.AutoSize = true;
			colorCaptionLabel10.Location = new System.Drawing.Point(7, 64);
			colorCaptionLabel10.Name = "label32";
			colorCaptionLabel10.Size = new System.Drawing.Size(106, 13);
			colorCaptionLabel10.TabIndex = 91;
			colorCaptionLabel10.Text = "Delta Profile POC Low >= ";
			// 
			// label31
			// 
			arrayColor3Label.AutoSize = true;
			arrayColor3Label.Location = new System.Drawing.Point(261, 38);
			arrayColor3Label.Name = "label31";
			arrayColor3Label.Size = new System.Drawing.Size(35, 13);
			arrayColor3Label.TabIndex = 90;
			arrayColor3Label.Text = "DF";
			// 
			// button43
			// 
			arrayColor3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			arrayColor3Button.Location = new System.Drawing.Point(152, 38);
			arrayColor3Button.Margin = new System.Windows.Forms.Padding(2);
			arrayColor3Button.Name = "button43";
			arrayColor3Button.Size = new System.Drawing.Size(89, 13);
			arrayColor3Button.TabIndex = 89;
			arrayColor3Button.UseVisualStyleBackColor = true;
			arrayColor3Button.Click += new System.EventHandler(OnArrayColor3Click);
			// 
			// label30
			// 
			colorCaptionLabel11.AutoSize = true;
			colorCaptionLabel11.Location = new System.Drawing.Point(8, 38);
			colorCaptionLabel11.Name = "label30";
			colorCaptionLabel11.Size = new System.Drawing.Size(107, 13);
			colorCaptionLabel11.TabIndex = 88;
			colorCaptionLabel11.Text = "Delta Profile POC High <= ";
			// 
			// label29
			// 
			arrayColor2Label.AutoSize = true;
			arrayColor2Label.Location = new System.Drawing.Point(261, 13);
			arrayColor2Label.Name = "label29";
			arrayColor2Label.Size = new System.Drawing.Size(35, 13);
			arrayColor2Label.TabIndex = 87;
			arrayColor2Label.Text = "DF";
			// 
			// button44
			// 
			arrayColor2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			arrayColor2Button.Location = new System.Drawing.Point(152, 13);
			arrayColor2Button.Margin = new System.Windows.Forms.Padding(2);
			arrayColor2Button.Name = "button44";
			arrayColor2Button.Size = new System.Drawing.Size(89, 13);
			arrayColor2Button.TabIndex = 86;
			arrayColor2Button.UseVisualStyleBackColor = true;
			arrayColor2Button.Click += new System.EventHandler(OnArrayColor2Click);
			// 
			// label28
			// 
			colorCaptionLabel12.AutoSize = true;
			colorCaptionLabel12.Location = new System.Drawing.Point(7, 13);
			colorCaptionLabel12.Name = "label28";
			colorCaptionLabel12.Size = new System.Drawing.Size(103, 13);
			colorCaptionLabel12.TabIndex = 85;
			colorCaptionLabel12.Text = "Delta Profile POC Low <= ";
			// 
			// tabPage6
			// 
			tradesTab.Controls.Add(tradesPanel);
			tradesTab.Location = new System.Drawing.Point(4, 22);
			tradesTab.Name = "tabPage6";
			tradesTab.Size = new System.Drawing.Size(506, 157);
			tradesTab.TabIndex = 6;
			tradesTab.Text = "Footprint";
			tradesTab.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			tradesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			tradesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tradesPanel.Controls.Add(strengthColor3Label);
			tradesPanel.Controls.Add(strengthColor3Button);
			tradesPanel.Controls.Add(strengthTextColorTitleLabel);
			tradesPanel.Controls.Add(strengthColor2Label);
			tradesPanel.Controls.Add(strengthColor2Button);
			tradesPanel.Controls.Add(tradesAtAskTitleLabel);
			tradesPanel.Controls.Add(strengthColor1Label);
			tradesPanel.Controls.Add(strengthColor1Button);
			tradesPanel.Controls.Add(tradesTitleLabel);
			tradesPanel.Location = new System.Drawing.Point(4, 3);
			tradesPanel.Name = "panel5";
			tradesPanel.Size = new System.Drawing.Size(499, 150);
			tradesPanel.TabIndex = 0;
			// 
			// label42
			// 
			strengthColor3Label.AutoSize = true;
			strengthColor3Label.Location = new System.Drawing.Point(289, 83);
			strengthColor3Label.Name = "label42";
			strengthColor3Label.Size = new System.Drawing.Size(35, 13);
			strengthColor3Label.TabIndex = 82;
			strengthColor3Label.Text = "DF";
			// 
			// button48
			// 
			strengthColor3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			strengthColor3Button.Location = new System.Drawing.Point(170, 86);
			strengthColor3Button.Margin = new System.Windows.Forms.Padding(2);
			strengthColor3Button.Name = "button48";
			strengthColor3Button.Size = new System.Drawing.Size(89, 10);
			strengthColor3Button.TabIndex = 81;
			strengthColor3Button.UseVisualStyleBackColor = true;
			strengthColor3Button.Click += new System.EventHandler(OnStrengthColor3Click);
			// 
			// label31
			// 
			strengthTextColorTitleLabel.AutoSize = true;
			strengthTextColorTitleLabel.Location = new System.Drawing.Point(3, 85);
			strengthTextColorTitleLabel.Name = "label31";
			strengthTextColorTitleLabel.Size = new System.Drawing.Size(55, 13);
			strengthTextColorTitleLabel.TabIndex = 80;
			strengthTextColorTitleLabel.Text = "PlayBackDelta POC Size >= ";
			// 
			// label40
			// 
			strengthColor2Label.AutoSize = true;
			strengthColor2Label.Location = new System.Drawing.Point(289, 54);
			strengthColor2Label.Name = "label40";
			strengthColor2Label.Size = new System.Drawing.Size(35, 13);
			strengthColor2Label.TabIndex = 79;
			strengthColor2Label.Text = "DF";
			// 
			// button47
			// 
			strengthColor2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			strengthColor2Button.Location = new System.Drawing.Point(170, 54);
			strengthColor2Button.Margin = new System.Windows.Forms.Padding(2);
			strengthColor2Button.Name = "button47";
			strengthColor2Button.Size = new System.Drawing.Size(89, 10);
			strengthColor2Button.TabIndex = 78;
			strengthColor2Button.UseVisualStyleBackColor = true;
			strengthColor2Button.Click += new System.EventHandler(OnStrengthColor2Click);
			// 
			// label39
			// 
			tradesAtAskTitleLabel.AutoSize = true;
			tradesAtAskTitleLabel.Location = new System.Drawing.Point(3, 51);
			tradesAtAskTitleLabel.Name = "label39";
			tradesAtAskTitleLabel.Size = new System.Drawing.Size(129, 13);
			tradesAtAskTitleLabel.TabIndex = 77;
			tradesAtAskTitleLabel.Text = "PlayBackDelta POC Size = ";
			// 
			// label38
			// 
			strengthColor1Label.AutoSize = true;
			strengthColor1Label.Location = new System.Drawing.Point(289, 18);
			strengthColor1Label.Name = "label38";
			strengthColor1Label.Size = new System.Drawing.Size(35, 13);
			strengthColor1Label.TabIndex = 76;
			strengthColor1Label.Text = "DF";
			// 
			// button46
			// 
			strengthColor1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			strengthColor1Button.Location = new System.Drawing.Point(170, 18);
			strengthColor1Button.Margin = new System.Windows.Forms.Padding(2);
			strengthColor1Button.Name = "button46";
			strengthColor1Button.Size = new System.Drawing.Size(89, 10);
			strengthColor1Button.TabIndex = 75;
			strengthColor1Button.UseVisualStyleBackColor = true;
			strengthColor1Button.Click += new System.EventHandler(OnStrengthColor1Click);
			// 
			// label37
			// 
			tradesTitleLabel.AutoSize = true;
			tradesTitleLabel.Location = new System.Drawing.Point(3, 15);
			tradesTitleLabel.Name = "label37";
			tradesTitleLabel.Size = new System.Drawing.Size(126, 13);
			tradesTitleLabel.TabIndex = 74;
			tradesTitleLabel.Text = "FootPrint POC Size Min =";
			// 
			// panelVolumeTrapColorsGreenToRedPresets
			// 
			fontPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			fontPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			fontPanel.Controls.Add(fontLabel);
			fontPanel.Controls.Add(strengthFontButton);
			fontPanel.Controls.Add(strengthFontTitleLabel);
			fontPanel.Controls.Add(displayFontLabel);
			fontPanel.Controls.Add(displayFontButton);
			fontPanel.Controls.Add(displayFontTitleLabel);
			fontPanel.Location = new System.Drawing.Point(5, 5);
			fontPanel.Name = "panelVolumeTrapColorsGreenToRedPresets";
			fontPanel.Size = new System.Drawing.Size(522, 34);
			fontPanel.TabIndex = 0;
			// 
			// labelDef19
			// 
			fontLabel.AutoSize = true;
			fontLabel.Location = new System.Drawing.Point(379, 10);
			fontLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			fontLabel.Name = "labelDef19";
			fontLabel.Size = new System.Drawing.Size(84, 13);
			fontLabel.TabIndex = 76;
			fontLabel.Text = "Step Set Control";
			// 
			// ButtonApplyStepSetTickCountChoice
			// 
			strengthFontButton.Location = new System.Drawing.Point(329, 5);
			strengthFontButton.Margin = new System.Windows.Forms.Padding(2);
			strengthFontButton.Name = "ButtonApplyStepSetTickCountChoice";
			strengthFontButton.Size = new System.Drawing.Size(46, 20);
			strengthFontButton.TabIndex = 75;
			strengthFontButton.Text = "Apply";
			strengthFontButton.UseVisualStyleBackColor = true;
			strengthFontButton.Click += new System.EventHandler(OnFontClick);
			// 
			// label24
			// 
			strengthFontTitleLabel.AutoSize = true;
			strengthFontTitleLabel.Location = new System.Drawing.Point(253, 10);
			strengthFontTitleLabel.Name = "label24";
			strengthFontTitleLabel.Size = new System.Drawing.Size(61, 13);
			strengthFontTitleLabel.TabIndex = 74;
			strengthFontTitleLabel.Text = "Step Set Ticks";
			// 
			// labelDef9
			// 
			displayFontLabel.AutoSize = true;
			displayFontLabel.Location = new System.Drawing.Point(118, 9);
			displayFontLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			displayFontLabel.Name = "labelDef9";
			displayFontLabel.Size = new System.Drawing.Size(84, 13);
			displayFontLabel.TabIndex = 18;
			displayFontLabel.Text = "Step Set Control";
			// 
			// ButtonApplyVolTrapColorStepSetTickCountValue
			// 
			displayFontButton.Location = new System.Drawing.Point(66, 5);
			displayFontButton.Margin = new System.Windows.Forms.Padding(2);
			displayFontButton.Name = "ButtonApplyVolTrapColorStepSetTickCountValue";
			displayFontButton.Size = new System.Drawing.Size(46, 20);
			displayFontButton.TabIndex = 17;
			displayFontButton.Text = "Apply";
			displayFontButton.UseVisualStyleBackColor = true;
			displayFontButton.Click += new System.EventHandler(OnChooseFont);
			// 
			// label6
			// 
			displayFontTitleLabel.AutoSize = true;
			displayFontTitleLabel.Location = new System.Drawing.Point(7, 9);
			displayFontTitleLabel.Name = "label6";
			displayFontTitleLabel.Size = new System.Drawing.Size(54, 13);
			displayFontTitleLabel.TabIndex = 0;
			displayFontTitleLabel.Text = "Step Ticks";
			// 
			// TabPage_R
			// 
			extrasTab.Controls.Add(extrasPanel);
			extrasTab.Location = new System.Drawing.Point(4, 22);
			extrasTab.Name = "TabPage_R";
			extrasTab.Size = new System.Drawing.Size(530, 231);
			extrasTab.TabIndex = 4;
			extrasTab.Text = "Rising";
			extrasTab.UseVisualStyleBackColor = true;
			// 
			// RisingPanel
			// 
			extrasPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			extrasPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			extrasPanel.Controls.Add(shortTermPanel);
			extrasPanel.Controls.Add(longTermPanel);
			extrasPanel.Location = new System.Drawing.Point(3, 3);
			extrasPanel.Name = "RisingPanel";
			extrasPanel.Size = new System.Drawing.Size(527, 225);
			extrasPanel.TabIndex = 1;
			// 
			// GB_RisingPresetSelectionRiding
			// 
			shortTermTurnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			shortTermTurnGroup.Controls.Add(shortTermSecondsLabel);
			shortTermTurnGroup.Controls.Add(shortTermSecondsInput);
			shortTermTurnGroup.Controls.Add(shortTermOtherTradesRadio);
			shortTermTurnGroup.Controls.Add(shortTermPowerMeterCheckBox);
			shortTermTurnGroup.Controls.Add(shortTermAllTradesRadio);
			shortTermTurnGroup.Location = new System.Drawing.Point(130, 27);
			shortTermTurnGroup.Name = "GB_RisingPresetSelectionRiding";
			shortTermTurnGroup.Size = new System.Drawing.Size(186, 113);
			shortTermTurnGroup.TabIndex = 35;
			shortTermTurnGroup.TabStop = false;
			// 
			// RD2_RisingColorUsesAbsoluteValue
			// 
			shortTermOtherTradesRadio.AutoSize = true;
			shortTermOtherTradesRadio.Location = new System.Drawing.Point(6, 87);
			shortTermOtherTradesRadio.Name = "RD2_RisingColorUsesAbsoluteValue";
			shortTermOtherTradesRadio.Size = new System.Drawing.Size(95, 17);
			shortTermOtherTradesRadio.TabIndex = 1;
			shortTermOtherTradesRadio.Text = "Color uses ZERO center";
			shortTermOtherTradesRadio.UseVisualStyleBackColor = true;
			// 
			// RD1_RisingColorUsesHistoricalBaseLine
			// 
			shortTermAllTradesRadio.AutoSize = true;
			shortTermAllTradesRadio.Location = new System.Drawing.Point(6, 55);
			shortTermAllTradesRadio.Name = "RD1_RisingColorUsesHistoricalBaseLine";
			shortTermAllTradesRadio.Size = new System.Drawing.Size(72, 17);
			shortTermAllTradesRadio.TabIndex = 0;
			shortTermAllTradesRadio.Text = "User Files";
			shortTermAllTradesRadio.UseVisualStyleBackColor = true;
			shortTermAllTradesRadio.CheckedChanged += new System.EventHandler(OnShortTermShowAllTradeChanged);
			// 
			// panelRisingEnableAndMode
			// 
			shortTermPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			shortTermPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			shortTermPanel.Controls.Add(resetMeterCheckBox);
			shortTermPanel.Location = new System.Drawing.Point(3, 3);
			shortTermPanel.Name = "panelRisingEnableAndMode";
			shortTermPanel.Size = new System.Drawing.Size(520, 65);
			shortTermPanel.TabIndex = 34;
			// 
			// chkEnableRisingFeature
			// 
			resetMeterCheckBox.AutoSize = true;
			resetMeterCheckBox.Location = new System.Drawing.Point(3, 11);
			resetMeterCheckBox.Name = "chkEnableRisingFeature";
			resetMeterCheckBox.Size = new System.Drawing.Size(136, 17);
			resetMeterCheckBox.TabIndex = 0;
			resetMeterCheckBox.Text = "Enable Rising";
			resetMeterCheckBox.UseVisualStyleBackColor = true;
			resetMeterCheckBox.CheckedChanged += new System.EventHandler(OnResetMeterCheckedChanged);
			// 
			// panelRisingSettings
			// 
			longTermPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			longTermPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			longTermPanel.Controls.Add(longTermTurnGroup);
			longTermPanel.Controls.Add(shortTermTurnGroup);
			longTermPanel.Controls.Add(strengthMeterCheck);
			longTermPanel.Controls.Add(strengthMeterLabel);
			longTermPanel.Location = new System.Drawing.Point(3, 75);
			longTermPanel.Name = "panelRisingSettings";
			longTermPanel.Size = new System.Drawing.Size(520, 145);
			longTermPanel.TabIndex = 33;
			// 
			// checkBox_ChangeColorAfterRisingNBars
			// 
			shortTermPowerMeterCheckBox.AutoSize = true;
			shortTermPowerMeterCheckBox.Location = new System.Drawing.Point(6, 9);
			shortTermPowerMeterCheckBox.Name = "checkBox_ChangeColorAfterRisingNBars";
			shortTermPowerMeterCheckBox.Size = new System.Drawing.Size(166, 17);
			shortTermPowerMeterCheckBox.TabIndex = 30;
			shortTermPowerMeterCheckBox.Text = "After Rising Color DF";
			shortTermPowerMeterCheckBox.UseVisualStyleBackColor = true;
			shortTermPowerMeterCheckBox.CheckedChanged += new System.EventHandler(OnShortTermPowerMeterCheckedChanged);
			// 
			// RunRising
			// 
			strengthMeterCheck.AutoSize = true;
			strengthMeterCheck.Location = new System.Drawing.Point(8, 35);
			strengthMeterCheck.Name = "RunRising";
			strengthMeterCheck.Size = new System.Drawing.Size(122, 17);
			strengthMeterCheck.TabIndex = 28;
			strengthMeterCheck.Text = "Run Rising...";
			strengthMeterCheck.UseVisualStyleBackColor = true;
			strengthMeterCheck.CheckedChanged += new System.EventHandler(OnStrengthMeterCheckedChanged);
			// 
			// RisingSettings
			// 
			strengthMeterLabel.AutoSize = true;
			strengthMeterLabel.Location = new System.Drawing.Point(6, 9);
			strengthMeterLabel.Name = "RisingSettings";
			strengthMeterLabel.Size = new System.Drawing.Size(66, 13);
			strengthMeterLabel.TabIndex = 25;
			strengthMeterLabel.Text = "Settings";
			// 
			// FontDialog_TrapChartText
			// 
			fontDialog.Color = System.Drawing.SystemColors.ControlText;
			// 
			// openFileDialogSettingsSaveLoad
			// 
			openFileDialog.AddExtension = false;
			openFileDialog.Filter = "csv files (*.csv)|*.csv";
			// 
			// shortTermSecondsLabel
			// 
			shortTermSecondsLabel.AutoSize = true;
			shortTermSecondsLabel.Location = new System.Drawing.Point(2, 31);
			shortTermSecondsLabel.Name = "DF";
			shortTermSecondsLabel.Size = new System.Drawing.Size(112, 13);
			shortTermSecondsLabel.TabIndex = 32;
			shortTermSecondsLabel.Text = "Original Applied Color";
			// 
			// NUD2_RisingMultiplierToApplyColor
			// 
			shortTermSecondsInput.Location = new System.Drawing.Point(118, 29);
			shortTermSecondsInput.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			shortTermSecondsInput.Name = "NUD2_RisingMultiplierToApplyColor";
			shortTermSecondsInput.Size = new System.Drawing.Size(62, 20);
			shortTermSecondsInput.TabIndex = 31;
			shortTermSecondsInput.ValueChanged += new System.EventHandler(OnShortTermSecondChanged);
			// 
			// GB_RisingPresetSelectionFalling
			// 
			longTermTurnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			longTermTurnGroup.Controls.Add(longTermSecondsLabel);
			longTermTurnGroup.Controls.Add(longTermSecondsInput);
			longTermTurnGroup.Controls.Add(longTermOtherTradesRadio);
			longTermTurnGroup.Controls.Add(longTermPowerMeterCheckBox);
			longTermTurnGroup.Controls.Add(longTermAllTradesRadio);
			longTermTurnGroup.Location = new System.Drawing.Point(327, 28);
			longTermTurnGroup.Name = "GB_RisingPresetSelectionFalling";
			longTermTurnGroup.Size = new System.Drawing.Size(186, 112);
			longTermTurnGroup.TabIndex = 36;
			longTermTurnGroup.TabStop = false;
			// 
			// label43
			// 
			longTermSecondsLabel.AutoSize = true;
			longTermSecondsLabel.Location = new System.Drawing.Point(2, 31);
			longTermSecondsLabel.Name = "label43";
			longTermSecondsLabel.Size = new System.Drawing.Size(112, 13);
			longTermSecondsLabel.TabIndex = 32;
			longTermSecondsLabel.Text = "Original Applied Color";
			// 
			// NUD2_FallingMultiplierToApplyColor
			// 
			longTermSecondsInput.Location = new System.Drawing.Point(118, 29);
			longTermSecondsInput.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			longTermSecondsInput.Name = "NUD2_FallingMultiplierToApplyColor";
			longTermSecondsInput.Size = new System.Drawing.Size(62, 20);
			longTermSecondsInput.TabIndex = 31;
			longTermSecondsInput.ValueChanged += new System.EventHandler(OnLongTermSecondChanged);
			// 
			// RD2_FallingColorUsesAbsoluteValue
			// 
			longTermOtherTradesRadio.AutoSize = true;
			longTermOtherTradesRadio.Location = new System.Drawing.Point(6, 87);
			longTermOtherTradesRadio.Name = "RD2_FallingColorUsesAbsoluteValue";
			longTermOtherTradesRadio.Size = new System.Drawing.Size(95, 17);
			longTermOtherTradesRadio.TabIndex = 1;
			longTermOtherTradesRadio.Text = "Color uses ZERO center";
			longTermOtherTradesRadio.UseVisualStyleBackColor = true;
			// 
			// RD1_FallingColorUsesProfile
			// 
			longTermPowerMeterCheckBox.AutoSize = true;
			longTermPowerMeterCheckBox.Location = new System.Drawing.Point(6, 9);
			longTermPowerMeterCheckBox.Name = "RD1_FallingColorUsesProfile";
			longTermPowerMeterCheckBox.Size = new System.Drawing.Size(165, 17);
			longTermPowerMeterCheckBox.TabIndex = 30;
			longTermPowerMeterCheckBox.Text = "After Falling Color DF: ";
			longTermPowerMeterCheckBox.UseVisualStyleBackColor = true;
			longTermPowerMeterCheckBox.CheckedChanged += new System.EventHandler(OnLongTermPowerMeterCheckedChanged);
			// 
			// RD1_FallingColorUsesHistoricalBaseLine
			// 
			longTermAllTradesRadio.AutoSize = true;
			longTermAllTradesRadio.Location = new System.Drawing.Point(6, 55);
			longTermAllTradesRadio.Name = "RD1_FallingColorUsesHistoricalBaseLine";
			longTermAllTradesRadio.Size = new System.Drawing.Size(72, 17);
			longTermAllTradesRadio.TabIndex = 0;
			longTermAllTradesRadio.Text = "User Files";
			longTermAllTradesRadio.UseVisualStyleBackColor = true;
			longTermAllTradesRadio.CheckedChanged += new System.EventHandler(OnLongTermShowAllTradeChanged);
			// 
			// JTRTSettings
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(533, 252);
			Controls.Add(mainTabs);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "JTRTSettings";
			Text = "Reconstructed Tape Settings";
			TopMost = true;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
			Load += new System.EventHandler(OnFormLoad);
			mainTabs.ResumeLayout(false);
			generalTab.ResumeLayout(false);
			algorithmPanel.ResumeLayout(false);
			algorithmGroup.ResumeLayout(false);
			algorithmGroup.PerformLayout();
			pModeGroup.ResumeLayout(false);
			pModeGroup.PerformLayout();
			generalPanel.ResumeLayout(false);
			generalPanel.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(maxPrintsInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(filterToInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(displayDurationInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(filterFromInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(blockTradeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numRowsInput)).EndInit();
			colorsTab.ResumeLayout(false);
			columnsPanel.ResumeLayout(false);
			columnsPanel.PerformLayout();
			filterPanel.ResumeLayout(false);
			filterPanel.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(columnSpacingInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(leastDigitsInput)).EndInit();
			meterTab.ResumeLayout(false);
			colorsPanel.ResumeLayout(false);
			tradeAlignGroup.ResumeLayout(false);
			tradeAlignGroup.PerformLayout();
			meterDisplayGroup.ResumeLayout(false);
			meterDisplayGroup.PerformLayout();
			blockColorsPanel.ResumeLayout(false);
			blockColorsPanel.PerformLayout();
			blockAlertsPanel.ResumeLayout(false);
			blockAlertsPanel.PerformLayout();
			columnsTab.ResumeLayout(false);
			subTabs.ResumeLayout(false);
			pricesTab.ResumeLayout(false);
			pricesTab.PerformLayout();
			volumesTab.ResumeLayout(false);
			volumesTab.PerformLayout();
			conditionsTab.ResumeLayout(false);
			conditionsTab.PerformLayout();
			strengthTab.ResumeLayout(false);
			strengthTab.PerformLayout();
			turnPowerTab.ResumeLayout(false);
			turnPowerTab.PerformLayout();
			alertsTab.ResumeLayout(false);
			alertsTab.PerformLayout();
			tradesTab.ResumeLayout(false);
			tradesPanel.ResumeLayout(false);
			tradesPanel.PerformLayout();
			fontPanel.ResumeLayout(false);
			fontPanel.PerformLayout();
			extrasTab.ResumeLayout(false);
			extrasPanel.ResumeLayout(false);
			shortTermTurnGroup.ResumeLayout(false);
			shortTermTurnGroup.PerformLayout();
			shortTermPanel.ResumeLayout(false);
			shortTermPanel.PerformLayout();
			longTermPanel.ResumeLayout(false);
			longTermPanel.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(shortTermSecondsInput)).EndInit();
			longTermTurnGroup.ResumeLayout(false);
			longTermTurnGroup.PerformLayout();

			((System.ComponentModel.ISupportInitialize)(longTermSecondsInput)).EndInit();
			ResumeLayout(false);
		}
	}
}
