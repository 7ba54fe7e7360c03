using System;
using System.Runtime.CompilerServices;

namespace RalraVia.ReconstructedTapeV5
{
	public partial class JTRTSettings : System.Windows.Forms.Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadBlockAudioOptions()
		{
			// Any stored value other than the two table entries checked here selects the user-file
			// radio. That includes the value OnBlockBuyAudioChanged writes for "User File" and any
			// unknown value. Setting Checked raises the radio handlers, which only write back
			// while isLoading is false.
			if (consolidator.Data.BlockBuyAudio == StringTable.StringTable.Get(105170))
			{
				meterDisplay3Radio.Checked = true;
				SetBuyAudioFileEnabled(false);
			}
			else if (consolidator.Data.BlockBuyAudio == StringTable.StringTable.Get(102600))
			{
				meterDisplay2Radio.Checked = true;
				SetBuyAudioFileEnabled(false);
			}
			else // It's User File
			{
				meterDisplay1Radio.Checked = true;
				SetBuyAudioFileEnabled(true);
			}

			// The sell side uses the same three-way mapping as the buy side, with the same
			// fall-through to the user-file radio.
			if (consolidator.Data.BlockSellAudio == StringTable.StringTable.Get(105170))
			{
				tradeAlignRightRadio.Checked = true;
				SetSellAudioFileEnabled(false);
			}
			else if (consolidator.Data.BlockSellAudio == StringTable.StringTable.Get(102600))
			{
				tradeAlignCenterRadio.Checked = true;
				SetSellAudioFileEnabled(false);
			}
			else // It's User File
			{
				tradeAlignLeftRadio.Checked = true;
				SetSellAudioFileEnabled(true);
			}
		}

		// Enable or disable the "Browse..." button and the associated label
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetBuyAudioFileEnabled(bool enabled)
		{
			// The button is hidden as well as disabled, so the built-in choices show no file
			// controls at all.
			meterFontButton.Enabled = enabled;
			meterFontButton.Visible = enabled;
			
			meterDisplayLabel.Visible = enabled;
			if (enabled) {
				// The label is refreshed only when it becomes visible. While it is hidden it keeps
				// whatever text it last had.
				meterDisplayLabel.Text = GetAudioFileLabel(consolidator.Data.BlockBuyAudioFile);
			}
		}

		// Enable or disable the "Browse..." button and the associated label
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSellAudioFileEnabled(bool enabled)
		{
			tradeAlignButton.Enabled = enabled;
			tradeAlignButton.Visible = enabled;
			
			tradeAlignLabel.Visible = enabled;
			if (enabled) {
				tradeAlignLabel.Text = GetAudioFileLabel(consolidator.Data.BlockSellAudioFile);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetAudioFileLabel(string path)
		{
			// This default text is returned when the path is empty or the file cannot be found.
			string myBlockBuyAudioDisplayString = StringTable.StringTable.Get(105408);
			
			// File existence is checked on every call. A file deleted after it was chosen shows
			// the default text the next time the label is built. A null path fails File.Exists and
			// also gets the default.
			if (path != "") {
				// If there is a filename present...
				if (System.IO.File.Exists(path)) {
					// ...and it's actually there when we check for it...
					myBlockBuyAudioDisplayString = System.IO.Path.GetFileName(path);  // ...show it.
				}
				else {
					// It doesn't actually exist so blank out the path
					path = "";
				}
			}
			// Only the display string is returned. The caller's stored path is left as it was.
			return myBlockBuyAudioDisplayString;
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnFormLoad(object sender, System.EventArgs e)
		{
			// The form is kept on screen before the settings are filled in, so the controls are
			// loaded into a visible window.
			this.KeepFormOnScreen();
			this.LoadSettings();
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) // FormClosing 
		{
			// Clearing the reference means mainView no longer holds this form after it closes.
			mainView.Settings = null;  // Release this object by setting it to null
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnAlwaysOnTopChanged(object sender, System.EventArgs e) // "Always on Top" checkbox
		{
			// Each handler applies the change to consolidator.Data first and then assigns
			// persistence.Settings. This saves the change immediately, with no OK or Apply step.
			if (!(this.isLoading)) {
				consolidator.Data.AlwaysOnTop = alwaysOnTopCheck.Checked;

				// Only the main view and, if present, the strength meter get TopMost. This
				// dialog's own TopMost is not changed here.
				mainView.TopMost = alwaysOnTopCheck.Checked;  // This changes the main window's TopMost property
				// Also change the Strength Meter, if it exists
				if (mainView.StrengthMeter != null) {
					mainView.StrengthMeter.TopMost = alwaysOnTopCheck.Checked;
				}

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnNumRowsChanged(object sender, System.EventArgs e) // Num Rows
		{
			if (!(this.isLoading)) {
				// Casting the decimal input to int truncates any fraction, so the spinner's
				// increments decide the values that are possible.
				consolidator.Data.NumRows = (int)this.numRowsInput.Value;
				// The row count goes to two places. Data is what gets saved, and DisplayList is
				// set directly so the running display changes without waiting for a reload.
				consolidator.DisplayList.NumRows = (int)this.numRowsInput.Value;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBlockTradeChanged(object sender, System.EventArgs e) // Block Trade Volume 
		{
			if (!(this.isLoading)) {
				consolidator.Data.BlockTrade = (int)this.blockTradeInput.Value;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnDisplayDurationChanged(object sender, System.EventArgs e)
		{
			if (!(this.isLoading)) {
				consolidator.Data.DisplayDuration = (int)this.displayDurationInput.Value;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnPModeChanged(object sender, System.EventArgs e)
		{
			if (!(this.isLoading)) {
				int myPMode;

				// Each radio change recomputes the mode from the current state. When one radio
				// unchecks and another checks, both events write the same final value. A mode of 3
				// covers every case where neither of the first two is checked.
				if (this.pMode1Radio.Checked) {
					myPMode = 1;
				}
				else if (this.pMode2Radio.Checked) {
					myPMode = 2;
				}
				else {  // ...the only remaining choice
					myPMode = 3;
				}
				consolidator.Data.PMode = myPMode;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnAlgorithmChanged(object sender, System.EventArgs e)
		{
			// Default to algorithm 2 unless the alternative radio button is checked
			int myAlgorithm = 2;

			if (!(this.isLoading)) {  // Take no action when the radio buttons are being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				if (this.algorithmAltRadio.Checked) {
					myAlgorithm = 1;
				}
				consolidator.Data.Algorithm = myAlgorithm;
				// The flag is set on every user change, even when the same algorithm is picked
				// again. Whatever reads it sees a change request, not a difference.
				consolidator.Data.AlgorithmChanged = true;  // Flag that the algorithm has changed


                persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnReconstructTradesChanged(object sender, System.EventArgs e) // Event Handler for "Reconstruct Trades" checkbox
		{
			if (!(this.isLoading)) {  // Take no action when the checkbox is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.ReconstructTrades = this.reconstructTradesCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnFilterFromChanged(object sender, System.EventArgs e) // Event Handler for "From" filter control
		{
			if (!(this.isLoading)) {  // Take no action when the control is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.FilterFrom = (int)this.filterFromInput.Value;

				// AdjustFilterValues runs after the new From value is stored so it works on it. It
				// runs before saving so any adjusted values are the ones persisted.
				consolidator.AdjustFilterValues();

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnFilterToChanged(object sender, System.EventArgs e) // Event Handler for "To" filter control
		{
			if (!(this.isLoading)) {  // Take no action when the control is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.FilterTo = (int)this.filterToInput.Value;

				// The To side follows the same order as From: store, adjust, then save.
				consolidator.AdjustFilterValues();

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnMaxPrintsChanged(object sender, System.EventArgs e) // Event Handler for "Max Prints" control
		{
			if (!(this.isLoading)) {  // Take no action when the control is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.MaxPrints = (int)this.maxPrintsInput.Value;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnReverseHighLowChanged(object sender, System.EventArgs e) // Reverse High/Lows
		{
			if (!(this.isLoading)) {  // Take no action when the checkbox is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.ReverseHighLow = this.reverseHighLowCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnHLSessionChanged(object sender, System.EventArgs e) // HL Session
		{
			if (!(this.isLoading)) {  // Take no action when the checkbox is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.HLSession = this.hlSessionCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnSweepColorsChanged(object sender, System.EventArgs e) // Sweep Colors
		{
			if (!(this.isLoading)) {  // Take no action when the checkbox is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.SweepColors = this.sweepColorsCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnLeastSignificantDigitsChanged(object sender, System.EventArgs e) // Least Significant Digits
		{
			if (!(this.isLoading)) {  // Take no action when the control is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.LeastSignificantDigits = (int)this.leastDigitsInput.Value;

				//Regenerate the number formatting strings
				consolidator.GenerateFormatString(consolidator.OutputPrice);

				persistence.Settings = consolidator.Data;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnColumnSpacingChanged(object sender, System.EventArgs e) // Column Spacing
		{
			if (!(this.isLoading)) {  // Take no action when the control is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.ColumnSpacing = (int)this.columnSpacingInput.Value;

				// Spacing is set before AdjustColumns so the columns are laid out with the new
				// value.
				consolidator.SetColumnSpacing();
				consolidator.AdjustColumns();

				persistence.Settings = consolidator.Data;
			}
		}

		// Event Handler for "Tick Up/Down Colors" checkbox
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnTickUpDownColorsChanged(object sender, System.EventArgs e) // Tick Up/Down Colors
		{
			if (!(this.isLoading)) {  // Take no action when the check box is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.TickUpDownColors = this.tickUpDownColorsCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnMoveToSelected(object sender, System.EventArgs e)
		{
			// Column moves have no isLoading guard because they only come from button clicks,
			// never from loading.
			if (this.allColumnsList.SelectedIndex != -1) {  // SelectedIndex is -1 when no item is selected, so if we have selected something...
				// SelectedItem is read for the add before the remove. After removal the selection
				// is gone.
				this.orderList.Items.Add(this.allColumnsList.SelectedItem);  // Add the selected string item to the destination list...
				this.allColumnsList.Items.Remove(this.allColumnsList.SelectedItem);  // ...and remove it from the source list

				// SaveColumnOrder runs after both lists reach their final contents, and only then
				// is Data saved.
				this.SaveColumnOrder();

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnMoveToAvailable(object sender, System.EventArgs e)
		{
			// With nothing selected the click does nothing and nothing is saved.
			if (this.orderList.SelectedIndex != -1) {  // If something is selected...
				
				this.allColumnsList.Items.Add(this.orderList.SelectedItem);  // Add the selected string item to the destination list...
				this.orderList.Items.Remove(this.orderList.SelectedItem);  // ...and remove it from the source list

				this.SaveColumnOrder();

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnMoveUp(object sender, System.EventArgs e) // Move up button
		{
			if (this.orderList.SelectedItems.Count > 0) {  // If something is selected...(should be for this type of control)
				Object selectedItem = this.orderList.SelectedItem;
				int selectedIndex = this.orderList.Items.IndexOf(selectedItem);
				int container_size = this.orderList.Items.Count;

				// Moving up from the top wraps to the bottom. With 4 items, removing index 0
				// leaves 3, and Insert(3) appends at index 3, the last slot.
				if (selectedIndex == 0) { // If it's the 1st item it needs to go the end of the line. Index = 0 to ...
					this.orderList.Items.Remove(selectedItem);
					this.orderList.Items.Insert(container_size-1, selectedItem);
					// SetSelected keeps the moved item highlighted so repeated clicks keep moving
					// the same item.
					this.orderList.SetSelected(container_size-1, true);  // Scroll the highlight to selectedIndex
				} else {	// ... Otherwise it can just jump one slot in the list
					this.orderList.Items.Remove(selectedItem);
					// In other positions the item moves up one. For example, index 2 becomes index
					// 1 after the remove and insert.
					this.orderList.Items.Insert(selectedIndex-1, selectedItem);
					this.orderList.SetSelected(selectedIndex-1, true);  // Scroll the highlight to selectedIndex
				}


				this.SaveColumnOrder();
			

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnMoveDown(object sender, System.EventArgs e) // Move down button
		{
			if (this.orderList.SelectedItems.Count > 0) {  // If something is selected...(should be for this type of control)
				Object selectedItem = this.orderList.SelectedItem;
				int selectedIndex = this.orderList.Items.IndexOf(selectedItem);
				int container_size = this.orderList.Items.Count;

				// Moving down from the bottom wraps to the top. With 4 items, index 3 is
				// reinserted at 0.
				if (selectedIndex == container_size-1) {
				  // If it's the last one, it needs to go all the way to the beginning
					this.orderList.Items.Remove(selectedItem);
					this.orderList.Items.Insert(0, selectedItem);
					this.orderList.SetSelected(0, true);  // need to scroll the highlight to selectedIndex
				} else {	// It can just jump one slot in the list
					this.orderList.Items.Remove(selectedItem);
					// The insert at selectedIndex+1 is made after the remove. With 4 items, index
					// 1 goes to index 2.
					this.orderList.Items.Insert(selectedIndex+1, selectedItem);
					this.orderList.SetSelected(selectedIndex+1, true);  // need to scroll the highlight to selectedIndex
				}

				this.SaveColumnOrder();
			
				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBlockTradeAlertChanged(object sender, System.EventArgs e) // Block Trade ALERT checkbox
		{
			if (!(this.isLoading)) {  // Take no action when the check box is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.BlockTradeAlert = this.blockTradeAlertCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}

		// Event Handler for Block trades Show ALERT Marker checkbox
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBlockTradeAlertMarkerChanged(object sender, System.EventArgs e)
		{
			if (!(this.isLoading)) {  // Take no action when the check box is being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				consolidator.Data.BlockTradeAlertMarker = this.blockTradeAlertMarkerCheck.Checked;

				persistence.Settings = consolidator.Data;
			}
		}

		// Event handlers for individually changing the Alert Colors
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickAlertColor0(object sender, System.EventArgs e)
		{
			// If the dialog is cancelled, the swatch, label and saved settings all stay unchanged.
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.blockBuyButton.BackColor = this.colorDialog.Color;
				this.blockBuyValueLabel.Text = this.ColorToName(this.colorDialog.Color);
				// Index 0, 1 and 2 pick which alert colour changes, matching the three pickers
				// here. The swatch and label are updated before the colour is applied and saved.
				consolidator.ChangeAlertColors(0, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickAlertColor1(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.blockSellButton.BackColor = this.colorDialog.Color;
				this.blockSellValueLabel.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.ChangeAlertColors(1, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickAlertColor2(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.blockBackButton.BackColor = this.colorDialog.Color;
				this.blockBackLabel.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.ChangeAlertColors(2, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBlockBuyAudioChanged(object sender, System.EventArgs e) // Block Trade Sounds Radio Event Handler
		{
			if (!(this.isLoading)) {  // Take no action when the radio buttons are being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				if (this.meterDisplay3Radio.Checked) {
					// The value written for each radio must match the comparisons in
					// LoadBlockAudioOptions, or the wrong radio is checked on the next load.
					consolidator.Data.BlockBuyAudio = StringTable.StringTable.Get(105170);
					SetBuyAudioFileEnabled(false);
				}
				else if (this.meterDisplay2Radio.Checked) {
					consolidator.Data.BlockBuyAudio = StringTable.StringTable.Get(102600);
					SetBuyAudioFileEnabled(false);
				}
				else {  // "User File"
					// This value is not one LoadBlockAudioOptions checks for, so it loads as the
					// user-file choice.
					consolidator.Data.BlockBuyAudio = StringTable.StringTable.Get(102160);
					SetBuyAudioFileEnabled(true);
				}
				
				// Fix BIP-55 by capturing changed state
				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBlockSellAudioChanged(object sender, System.EventArgs e) // Block Sell Trade Sounds Radio Event Handler
		{
			if (!(this.isLoading)) {  // Take no action when the radio buttons are being set programatically e.g. when the Settings form is first drawn for the user isLoading is True
				if (this.tradeAlignRightRadio.Checked) {
					consolidator.Data.BlockSellAudio = StringTable.StringTable.Get(105170);
					SetSellAudioFileEnabled(false);
				}
				else if (this.tradeAlignCenterRadio.Checked) {
					consolidator.Data.BlockSellAudio = StringTable.StringTable.Get(102600);
					SetSellAudioFileEnabled(false);
				}
				else {  // "User File"
					// The sell handler writes the same three values as the buy handler, so both
					// sides load back the same way.
					consolidator.Data.BlockSellAudio = StringTable.StringTable.Get(102160);
					SetSellAudioFileEnabled(true);
					this.tradeAlignLabel.Text = GetAudioFileLabel(consolidator.Data.BlockSellAudioFile);
				}
				
				// Fix BIP-55 by capturing changed state
				persistence.Settings = consolidator.Data;
			}
		}

		// Event handlers for browsing for Block Trade User Sound Files
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBrowseBuyAudioFile(object sender, System.EventArgs e) // Browse for Buy User Sound File
		{
			if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// The label is built from the chosen name before it is stored. A file that cannot
				// be found still gets stored but shows the default text.
				this.meterDisplayLabel.Text = GetAudioFileLabel(this.openFileDialog.FileName);
				consolidator.Data.BlockBuyAudioFile = this.openFileDialog.FileName;
				
				// Fix BIP-55 by capturing changed state
				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnBrowseSellAudioFile(object sender, System.EventArgs e) // Browse for Sell User Sound File
		{
			// The chosen sell file is stored as picked, even if the label shows the default text.
			if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.tradeAlignLabel.Text = GetAudioFileLabel(this.openFileDialog.FileName);
				consolidator.Data.BlockSellAudioFile = this.openFileDialog.FileName;
				
				// Fix BIP-55 by capturing changed state
				persistence.Settings = consolidator.Data;
			}
		}

		// Event Handler to select the display text font
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void OnChooseFont(object sender, System.EventArgs e) // Choose Font
		{
			if (this.fontDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {

				// The label shows the font name and size joined by a table string.
				this.displayFontLabel.Text = string.Format(this.fontDialog.Font.Name + StringTable.StringTable.Get(56240) + this.fontDialog.Font.Size);

				// Store the new font in the settings...
				consolidator.Data.TextFontJT.StoreFont(this.fontDialog.Font);

				// The font is stored before ChangeFont runs, so the main view reads the new one.
				mainView.ChangeFont();  // ...and have the main view use it

				persistence.Settings = consolidator.Data;

				// Now that the font is changed, keep our form on screen
				KeepFormOnScreen();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor0(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch0.BackColor = this.colorDialog.Color;
				this.foreNameLabel0.Text = this.ColorToName(this.colorDialog.Color);
				// true sets an up colour and false a down colour. The index picks the row,
				// matching the numbered swatch and label beside it.
				consolidator.SetArrayColors(true, 0, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor0(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch0.BackColor = this.colorDialog.Color;
				this.backNameLabel0.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 0, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor1(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch1.BackColor = this.colorDialog.Color;
				this.foreNameLabel1.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 1, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor1(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch1.BackColor = this.colorDialog.Color;
				this.backNameLabel1.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 1, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor2(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch2.BackColor = this.colorDialog.Color;
				this.foreNameLabel2.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 2, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor2(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch2.BackColor = this.colorDialog.Color;
				this.backNameLabel2.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 2, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor3(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch3.BackColor = this.colorDialog.Color;
				this.foreNameLabel3.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 3, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor3(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch3.BackColor = this.colorDialog.Color;
				this.backNameLabel3.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 3, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor4(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch4.BackColor = this.colorDialog.Color;
				this.foreNameLabel4.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 4, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor4(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch4.BackColor = this.colorDialog.Color;
				this.backNameLabel4.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 4, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor5(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch5.BackColor = this.colorDialog.Color;
				this.foreNameLabel5.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 5, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor5(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch5.BackColor = this.colorDialog.Color;
				this.backNameLabel5.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 5, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor6(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch6.BackColor = this.colorDialog.Color;
				this.foreNameLabel6.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 6, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickDownArrayColor6(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.backSwatch6.BackColor = this.colorDialog.Color;
				this.backNameLabel6.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(false, 6, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void PickUpArrayColor7(object sender, System.EventArgs e)
		{
			if (this.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.foreSwatch7.BackColor = this.colorDialog.Color;
				this.foreNameLabel7.Text = this.ColorToName(this.colorDialog.Color);
				consolidator.SetArrayColors(true, 7, this.colorDialog.Color);

				persistence.Settings = consolidator.Data;
			}
		}
	}
}
