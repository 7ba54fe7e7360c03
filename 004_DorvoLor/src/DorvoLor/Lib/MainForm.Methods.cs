/*
 * Keeps the form's controls, price ladder and MIDI output in step with the stored settings and
 * incoming trades. ApplySettingsToControls fills each dropdown once through its Load*List helper,
 * which also picks the saved entry, and on later calls only reselects. InitializeMidiOutput runs
 * AssignMidiChannels, which hands 1-based channel numbers to SetChannel, then derives the note
 * range and sends program changes taken from the instrument dropdowns, so those lists must be
 * filled first. The ladder is built by FillPriceLadder, with grid handlers attached by
 * RebuildPriceLadder and swapped around a refill in ResetPriceLadder. UpdateTickData turns each
 * tick into a record, rebuilds the ladder on the first tick after a symbol change, and queues the
 * record under hotkeyLock.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Midi;
using System.Threading;
using System.Globalization;
using DorvoLor.Lib;
using System.Reflection;

namespace DorvoLor.Lib
{
	public partial class MainForm : Form
	{
	/// <summary>
	/// Any exception, such as a NumericUpDown or TrackBar rejecting an out-of-range value, is
	/// logged and skips every assignment after the failing one.
	/// </summary>
	void ApplySettingsToControls() {
	try {
	
	// A dropdown is filled only while empty, and the loader also picks the saved entry; later
	// calls just reselect, so items are never added twice.
	if (soundIntervalBox.Items.Count == 0)
			LoadBidInstrumentList(TradeBidSound);
		else
			soundIntervalBox.SelectedItem = TradeBidSound;
	if (volumeModeBox.Items.Count == 0)
			LoadAskInstrumentList(TradeAskSound);
		else
			volumeModeBox.SelectedItem = TradeAskSound;
	if (leftSpeakerBox.Items.Count == 0)
			LoadIntervalList(SoundInterval);
		else
			leftSpeakerBox.SelectedItem = SoundInterval;
	if (rightSpeakerBox.Items.Count == 0)
			LoadAlertInstrumentList(AlertSound);
		else
			rightSpeakerBox.SelectedItem = AlertSound;
	if (leftSpeakerCombo.Items.Count == 0)
			LoadLeftSpeakerList(LeftSpeaker);
		else
			leftSpeakerCombo.SelectedItem = LeftSpeaker;
	if (leftInstrumentCombo.Items.Count == 0)
			LoadRightSpeakerList(RightSpeaker);
		else
			leftInstrumentCombo.SelectedItem = RightSpeaker;
	volumeModeCombo.SelectedIndex= ((int)userOptions.VolumeMode);
	fileMenuItem.Checked= TradeSoundsEnabled;
	helpMenuItem.Checked= AlertSoundsEnabled;
	viewMenuItem.Checked= VolumeControlEnabled;
	TuneMenuItem.Checked= NewBidAskEnabled;
	settingsMenuItem.Checked= NewPriceOnlyEnabled;
	aboutMenuItem.Checked= AlwaysOnTop;
	enableChannelsCheckBox.Checked= StereoSelected;
	alwaysOnTopCheck.Checked= MonoSelected;
	stereoRadio.Checked= LeftSpeakerSelected;
	// Both radios come from the same setting, so exactly one of them is checked.
	monoRadio.Checked= !LeftSpeakerSelected;
	tradeSoundCheck.Checked= AggregateVolumeEnabled;
	bidAskPitchCheckBox.Checked= BidAskPitchEnabled;
	thresholdEnabledCheck.Checked= AutoCenterEnabled;
	licenseExpiryBox.Text= Convert.ToString(MinVol);
	askBox.Text= Convert.ToString(MidVol);
	bidBox.Text= Convert.ToString(MaxVol);
	aggregateVolumeTextBox.Text= Convert.ToString(AggregateVolume);
	midTrackBar.Value= MinSoundVol;
	maxTrackBar.Value= MidSoundVol;
	volumeTrackBar.Value= MaxSoundVol;
	// A zero setting is shown as the control's Minimum instead of zero.
	ackDurationInput.Value= NoteDuration == 0?ackDurationInput.Minimum:(decimal)NoteDuration;
	autoCenterInput.Value= AutoCenter == 0?autoCenterInput.Minimum:(decimal)AutoCenter;
	durationInput.Value= TimeWindow == 0?durationInput.Minimum:(decimal)TimeWindow;
	soundVolumeInput.Value= AlertDuration == 0?soundVolumeInput.Minimum:(decimal)AlertDuration;
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Turning pro off unchecks, resets and disables each pro control and clears the matching
	/// options. Turning it back on only re-enables the controls and restores none of the cleared
	/// values.
	/// </summary>
	void ApplyProState(bool state) {
	try {
	
	userOptions.IsPro= state;
	if(!state) {
	TuneMenuItem.Checked= false;
	TuneMenuItem.Enabled= false;
	settingsMenuItem.Checked= false;
	settingsMenuItem.Enabled= false;
	volumeModeCombo.SelectedIndex= 0;
	volumeModeCombo.Enabled= false;
	userOptions.VolumeMode= VolumeControlMode.TimeAndSales;
	tradeSoundCheck.Checked= false;
	tradeSoundCheck.Enabled= false;
	bidAskPitchCheckBox.Checked= false;
	bidAskPitchCheckBox.Enabled= false;
	aggregateVolumeTextBox.Enabled= false;
	durationInput.Enabled= false;
	userOptions.VolumeProfileEnabled= false;
	userOptions.VolumeProfileTextEnabled= false;
	// AND with the complement clears only these two flags and keeps any other equalizer mode bits.
	equalizerMode&= ~EqualizerMode.VolumeProfile;
	equalizerMode&= ~EqualizerMode.TimeAndSales;
	} else {
	TuneMenuItem.Enabled= true;
	settingsMenuItem.Enabled= true;
	volumeModeCombo.Enabled= true;
	tradeSoundCheck.Enabled= true;
	bidAskPitchCheckBox.Enabled= true;
	aggregateVolumeTextBox.Enabled= true;
	durationInput.Enabled= true;
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Plays a fixed pattern: on the right channel panned hard right (127), three notes at offsets
	/// 0, 10 and 20 rising by 7 semitones each; then on the left channel panned hard left (0), the
	/// same notes falling at 50, 60 and 70; at 100 the left channel is recentred and sound is
	/// re-enabled.
	/// </summary>
	void PlayTestChime() {
	try {
	
	if(MainForm.SoundOutputDevice.Instance.MidiOutputDevice.IsOpen) {
	TuneClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Midi.Control.Pan, 127, 0));
	TuneClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch((int) BasePitch), MaxSoundVol, 0, TuneClock, NoteDuration));
	TuneClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch((int) BasePitch + 7), MaxSoundVol, 10, TuneClock, NoteDuration));
	TuneClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch((int) BasePitch + 7 + 7), MaxSoundVol, 20, TuneClock, NoteDuration));
	TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Midi.Control.Pan, 0, 50));
	TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch((int) BasePitch + 7 + 7), MaxSoundVol, 50, TuneClock, NoteDuration));
	TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch((int) BasePitch + 7), MaxSoundVol, 60, TuneClock, NoteDuration));
	TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch((int) BasePitch), MaxSoundVol, 70, TuneClock, NoteDuration));
	TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Midi.Control.Pan, 63, 100));
	// Scheduled at the same offset as the recentring, so IsSoundEnabled turns true once the
	// pattern has ended.
	TuneClock.Schedule(new CallbackMessage((float offset) => { IsSoundEnabled= true; }, 100));
	TuneClock.Start();
	} else {
	logger.AddLog(LogEntryType.Error, "MIDI Output device is not open.");
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Builds the ladder once and wires the grid events. Each call adds every handler again, so a
	/// second call would make each event run twice.
	/// </summary>
	void RebuildPriceLadder(double price, double tickSize) {
	try {
	
	// A NaN price produces a single placeholder row at price 0 with no alert.
	if(!Double.IsNaN(price))
	FillPriceLadder(price, tickSize);
	else
	priceRows.Add(new PriceData(0.0, 0.0, false));
	if(columnOrder.Count > 0)
	RestoreColumnLayout(columnOrder);
	EnsureEqualizerCheckBox();
	priceGrid.CellValueChanged += new DataGridViewCellEventHandler(OnPriceCellClick);
	priceGrid.CurrentCellDirtyStateChanged += new EventHandler(CommitGridEdits);
	priceGrid.CellPainting += new DataGridViewCellPaintingEventHandler(OnCellPainting);
	// The grid's own vertical scroll bar is found among its child controls so scrolling can add
	// rows.
	foreach(VScrollBar vsb in priceGrid.Controls.OfType<VScrollBar>()) {
	vsb.Scroll += new ScrollEventHandler(ExpandPriceRowsOnScroll);
	}
	// alertLimit and alertCount are snapshots taken after the rows exist.
	alertLimit= priceGrid.RowCount;
	alertCount= AlertsList.Count();
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Handlers are detached before the rows are cleared and refilled and reattached afterwards, so
	/// none of them fires while the ladder is rebuilt. Removing with a new delegate works because
	/// delegates compare equal by target and method. The scroll handler is left attached.
	/// </summary>
	void ResetPriceLadder(double price, double tickSize) {
	try {
	
	priceGrid.CellValueChanged -= new DataGridViewCellEventHandler(OnPriceCellClick);
	priceGrid.CurrentCellDirtyStateChanged -= new EventHandler(CommitGridEdits);
	priceGrid.CellPainting -= new DataGridViewCellPaintingEventHandler(OnCellPainting);
	priceRows.Clear();
	FillPriceLadder(price, tickSize);
	priceGrid.CellValueChanged += new DataGridViewCellEventHandler(OnPriceCellClick);
	priceGrid.CurrentCellDirtyStateChanged += new EventHandler(CommitGridEdits);
	priceGrid.CellPainting += new DataGridViewCellPaintingEventHandler(OnCellPainting);
	alertLimit= priceGrid.RowCount;
	alertCount= AlertsList.Count();
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Builds rows around price, highest first. With price 100 and tickSize 0.25 the first loop
	/// adds 100 down to 75.25 (100 rows), and the second inserts 100.25 up to 124.75 at the top one
	/// at a time, so 124.75 ends first; 199 rows in all.
	/// </summary>
	void FillPriceLadder(double price, double tickSize) {
	try {
	
	double n = 100;
	double h = 100;
	for(int i = 0; i < n; i++) {
	// Rounding to 7 decimals removes floating drift, so a row matches an alert price with exact
	// equality.
	double p = Math.Round(price - i * tickSize, 7);
	bool x = AlertsList.FindIndex(z => z == p)>= 0;
	priceRows.Add(new PriceData(p, 0, x));
	}
	for(int i = 1; i < h; i++) {
	double p = Math.Round(price + i * tickSize, 7);
	bool x = AlertsList.FindIndex(z => z == p)>= 0;
	priceRows.Insert(0, new PriceData(p, 0, x));
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Returns 0 on success and -1 when a hand still has no channel or any step throws.
	/// </summary>
	int InitializeMidiOutput() {
	try {
	
	AssignMidiChannels();
	
	if(leftChannel == ((Channel) (- 1)) || rightChannel == ((Channel) (- 1))) {
	return - 1;
	}
	
	// start from middle C
	BasePitch= (Pitch) (60 * 1);
	
	// assign intervals as selected using the combo box dropdown
	PitchInterval = (Midi.Interval) leftSpeakerBox.SelectedIndex;
	
	// calculate the note range
	UpdateNoteRange();
	
	if(! midiOutput.IsOpen)
	midiOutput.Open();
	// The instrument dropdowns hold Instrument names in value order, so each SelectedIndex is used
	// directly as the program number.
	midiOutput.SendProgramChange(leftChannel, (Instrument) soundIntervalBox.SelectedIndex);
	midiOutput.SendProgramChange(rightChannel, (Instrument) volumeModeBox.SelectedIndex);
	midiOutput.SendControlChange(leftChannel, Midi.Control.Pan, 63); // 63 MEANS CENTER
	midiOutput.SendControlChange(rightChannel, Midi.Control.Pan, 63); // 63 MEANS CENTER
	return 0;
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	return - 1;
	}
	}
	
	/// <summary>
	/// Spreads notes around middle C by interval times autoCenterLimit. With interval 4 and a limit
	/// of 10 the range is 20 to 100; with 12 and 10 it would be -60 to 180, clamped to 0 to 127. An
	/// interval of 0 counts as 1 so the range never collapses to a single note.
	/// </summary>
	void UpdateNoteRange() {
	// calculate the note range around middle C
	int intervalMod = (int) PitchInterval > 0?(int) PitchInterval:1;
	BaseNote= (int) (intervalMod * autoCenterLimit) + 60;
	SecondNote= 60 - (int) (intervalMod * autoCenterLimit);
	if(BaseNote > 127)
	// 127 is the maximum pitch possible
	BaseNote= 127;
	if(SecondNote < 0)
	// 0 is the lowest pitch possible
	SecondNote= 0;
	}
	
	/// <summary>
	/// Left (bid) goes to slot 0 and right (ask) to slot 1 of SetChannel. Any channel number of -1
	/// or below is treated as none available.
	/// </summary>
	void AssignMidiChannels() {
	try {
	
	int askChannel= 0;
	int bidChannel= 0;
	
	// Only a hand still unassigned (-1) asks the device for a new channel; an assigned hand keeps
	// its own 1-based channel number.
	if(leftChannel == ((Channel) (- 1)))
	bidChannel= SoundOutputDevice.Instance.GetChannel();
	else
	bidChannel= ((int) leftChannel) + 1;
	
	if(rightChannel == ((Channel) (- 1))) {
	// identical trade sounds share the bid channel
	if(!TradeAskSound.Equals(TradeBidSound))
	askChannel= SoundOutputDevice.Instance.GetChannel();
	else
	askChannel= bidChannel;
	}
	else
	askChannel= ((int) rightChannel) + 1;
	if(bidChannel > - 1)
	SetChannel(0, bidChannel);
	else
	System.Windows.Forms.MessageBox.Show("MIDI setup failed", "Error: No Available MIDI Channels", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
	// When no ask channel is free but a bid channel exists, the ask side falls back to sharing the
	// bid channel after the error box.
	if(askChannel > - 1)
	SetChannel(1, askChannel);
	else {
	System.Windows.Forms.MessageBox.Show("MIDI setup failed", "Error: No Available MIDI Channels", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
	if(bidChannel > - 1) {
	askChannel= bidChannel;
	SetChannel(1, askChannel);
	}
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <param name="hand">0 = left, 1 = right</param>
	void ReassignChannel(int hand) {
	// Acts only when a hand's instrument has just changed. A shared channel gets split if the
	// instruments now differ, and separate channels get merged if they now match. Separate
	// channels with differing instruments are left alone.
	try {
	
	int channel= 0;
	
	if(leftChannel == rightChannel) {
	// different instruments need a channel of their own
	if(soundIntervalBox.SelectedIndex != volumeModeBox.SelectedIndex) {
	channel= SoundOutputDevice.Instance.GetChannel();
	}
	if(channel == - 1) {
	System.Windows.Forms.MessageBox.Show("MIDI setup failed", "Error: No Available MIDI Channels", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
	else
	SetChannel(hand, channel);
	} else {
	if(soundIntervalBox.SelectedIndex == volumeModeBox.SelectedIndex) {
	if(hand == 0)
	// release the left channel and share the right one
	{
	// CloseChannel takes the 1-based number, one more than the Channel enum's integer value.
	SoundOutputDevice.Instance.CloseChannel(((int) leftChannel) + 1);
	leftChannel= rightChannel;
	} else
	// release the right channel and share the left one
	{
	SoundOutputDevice.Instance.CloseChannel(((int) rightChannel) + 1);
	rightChannel= leftChannel;
	}
	}
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <summary>
	/// Converts a 1-based channel number to the Channel enum. Any value outside 1 to 16, including
	/// 0 and -1, becomes Channel1. Hand 0 sets the left channel and any other value sets the right.
	/// </summary>
	void SetChannel(int hand, int channel) {
	try {
	
	Channel mchannel;
	switch(channel) {
	case 1:
	mchannel= Channel.Channel1;
	break;
	case 2:
	mchannel= Channel.Channel2;
	break;
	case 3:
	mchannel= Channel.Channel3;
	break;
	case 4:
	mchannel= Channel.Channel4;
	break;
	case 5:
	mchannel= Channel.Channel5;
	break;
	case 6:
	mchannel= Channel.Channel6;
	break;
	case 7:
	mchannel= Channel.Channel7;
	break;
	case 8:
	mchannel= Channel.Channel8;
	break;
	case 9:
	mchannel= Channel.Channel9;
	break;
	case 10:
	mchannel= Channel.Channel10;
	break;
	case 11:
	mchannel= Channel.Channel11;
	break;
	case 12:
	mchannel= Channel.Channel12;
	break;
	case 13:
	mchannel= Channel.Channel13;
	break;
	case 14:
	mchannel= Channel.Channel14;
	break;
	case 15:
	mchannel= Channel.Channel15;
	break;
	case 16:
	mchannel= Channel.Channel16;
	break;
	default:
	mchannel= Channel.Channel1;
	break;
	}
	if(hand == 0)
	
	leftChannel= mchannel;
	else
	
	rightChannel= mchannel;
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <param name="tSSound">Interprets input and determines the bid sound</param>
	void LoadBidInstrumentList(string tSSound) {
	try {
	// Fills the list from Enum.GetValues in value order, so a list position equals the Instrument
	// value parsed below.
	foreach(Instrument en in Enum.GetValues(typeof(Instrument))) {
	soundIntervalBox.Items.Add(en.Name());
	}
	string removeThree= tSSound.Replace(" (Channel 3)", "");
	
	// A name with a parenthesised part is joined with its first letter upper-cased and ")"
	// removed, e.g. "Abc(def)" becomes "AbcDef". Text after a second "(" is dropped. A null
	// argument throws here, and the error is logged after the list has been filled.
	if(removeThree.Contains('(')) {
	string[] s= removeThree.Split('(');
	char[] c= s[1].ToCharArray();
	c[0]= Char.ToUpper(c[0]);
	removeThree= s[0] + new string(c).Replace(")", string.Empty);
	}
	if (Enum.IsDefined(typeof(Instrument), removeThree))
		{
		Object selected = Enum.Parse(typeof (Instrument), removeThree);
		soundIntervalBox.SelectedIndex = (int) selected;
		}
		else
		{
		// An unknown name falls back to a fixed list position.
		soundIntervalBox.SelectedIndex = 115;
		}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <param name="soundBox">Interprets input and determines the ask sound</param>
	void LoadAskInstrumentList(string soundBox) {
	try {
	foreach(Instrument en in Enum.GetValues(typeof(Instrument))) {
	volumeModeBox.Items.Add(en.Name());
	}
	string removeThree= soundBox.Replace(" (Channel 3)", "");
	if(removeThree.Contains('(')) {
	string[] s= removeThree.Split('(');
	char[] c= s[1].ToCharArray();
	c[0]= Char.ToUpper(c[0]);
	removeThree= s[0] + new string(c).Replace(")", string.Empty);
	}
	if(Enum.IsDefined(typeof(Instrument), removeThree)) {
	Object selected= Enum.Parse(typeof(Instrument), removeThree);
	volumeModeBox.SelectedIndex = (int) selected;
	} else
	// sets the TradeAskSound box to be the same as the TradeBidSound box
	{
	// Copying the bid selection needs the bid list to be loaded first, as ApplySettingsToControls
	// does.
	volumeModeBox.SelectedIndex = soundIntervalBox.SelectedIndex;
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	void LoadIntervalList(string interval) {
	try {
	foreach(Midi.Interval en in Enum.GetValues(typeof(Midi.Interval))) {
	leftSpeakerBox.Items.Add(en.Name());
	}
	var ci= System.Threading.Thread.CurrentThread.CurrentCulture;
	TextInfo ti= ci.TextInfo;
	// ToTitleCase follows the current thread's culture and upper-cases the first letter of each
	// word before the enum lookup.
	string omitSpaceAndCapitalize= ti.ToTitleCase(interval);
	omitSpaceAndCapitalize= omitSpaceAndCapitalize.Replace(" (Channel 3)", string.Empty);
	if(Enum.IsDefined(typeof(Midi.Interval), omitSpaceAndCapitalize)) {
	var enumInt32= Enum.Parse(typeof(Midi.Interval), omitSpaceAndCapitalize);
	leftSpeakerBox.SelectedIndex = (int) enumInt32;
	} else {
	// An unrecognised interval selects the second entry.
	leftSpeakerBox.SelectedIndex = 1;
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <param name="alertBox">Interprets input and determines alert sound</param>
	void LoadAlertInstrumentList(string alertBox) {
	try {
	// Instruments come first and percussion after, so a percussion entry's position depends on the
	// instrument count.
	foreach(Instrument en in Enum.GetValues(typeof(Instrument))) {
	rightSpeakerBox.Items.Add(en.Name());
	}
	foreach(Percussion en in Enum.GetValues(typeof(Percussion))) {
	rightSpeakerBox.Items.Add(en.Name());
	}
	string removeThree= alertBox.Replace(" (Channel 3)", "");
	if (Enum.IsDefined(typeof(Instrument), removeThree))
		{
		Object selected = Enum.Parse(typeof (Instrument), removeThree);
		rightSpeakerBox.SelectedIndex = (int) selected;
		}
		else if (Enum.IsDefined(typeof(Percussion), removeThree))
		{
		Object selected = Enum.Parse(typeof (Percussion), removeThree);
		// Maps a percussion value to its position assuming 128 instrument entries before it and
		// percussion values starting at 35: value 35 lands at 128, value 36 at 129.
		rightSpeakerBox.SelectedIndex = 128 + (int)selected - 35;
		}
		else
		{
		rightSpeakerBox.SelectedIndex = 127;
		}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	void LoadLeftSpeakerList(string soundBox) {
	try {
	leftSpeakerCombo.Items.Add("Left");
	leftSpeakerCombo.Items.Add("Right");
	leftSpeakerCombo.Items.Add("Stereo");
	// A null setting selects "Left". The right-speaker loader below defaults to "Right" the same
	// way.
	if(soundBox != null) {
	leftSpeakerCombo.SelectedItem = soundBox;
	} else {
	leftSpeakerCombo.SelectedIndex = 0;
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	void LoadRightSpeakerList(string soundBox) {
	try {
	leftInstrumentCombo.Items.Add("Left");
	leftInstrumentCombo.Items.Add("Right");
	leftInstrumentCombo.Items.Add("Stereo");
	if(soundBox != null) {
	leftInstrumentCombo.SelectedItem = soundBox;
	} else {
	leftInstrumentCombo.SelectedIndex = 1;
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}

	
	/// <summary>
	/// Records a trade whose side is unknown, stamped with the local clock, with volume truncated
	/// to an int.
	/// </summary>
	public void UpdateTickData(double tickPrice, double tickVol, double bidPrice, double askPrice) {
	try {
	
	TimeAndSales datum= new TimeAndSales();
	datum.Time= DateTime.Now;
	datum.Price= tickPrice;
	datum.Vol= (int)tickVol;
	datum.Bid= bidPrice;
	datum.Ask= askPrice;
	// a "-1" here symbolizes NOT having information about whether a trade
	// was Bid or Ask, i.e., it was between bid and ask
	datum.BidOrAsk= -1;
	if(symbolChanged == true) {
	// After a symbol change the ladder is rebuilt only when the tick's exact price is not already
	// a row. The base and average prices restart at this tick either way.
	if(priceRows.ToList().FindIndex(z => z.Price == tickPrice) < 0)
	{ ResetPriceLadder(tickPrice, tickSize); }
	basePrice= tickPrice;
	averagePrice= tickPrice;
	ResetPitch();
	symbolChanged= false;
	}
	// The queue is touched only inside hotkeyLock, so it never races any other code that takes the
	// same lock.
	lock(hotkeyLock) {
	timeAndSalesQueue.Enqueue(datum);
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	
	/// <param name="bidOrAsk">side of the trade, -1 when unknown</param>
	public void UpdateTickData(double tickPrice, double tickVol, double bidPrice, double askPrice, int bidOrAsk) {
	try {
	
	TimeAndSales datum= new TimeAndSales();
	datum.Time= DateTime.Now;
	datum.Price= tickPrice;
	datum.Vol= (int)tickVol;
	datum.Bid= bidPrice;
	datum.Ask= askPrice;
	datum.BidOrAsk= bidOrAsk;
	if(symbolChanged == true) {
	if(priceRows.ToList().FindIndex(z => z.Price == tickPrice) < 0)
	{ ResetPriceLadder(tickPrice, tickSize); }
	basePrice= tickPrice;
	averagePrice= tickPrice;
	ResetPitch();
	symbolChanged= false;
	}
	lock(hotkeyLock) {
	timeAndSalesQueue.Enqueue(datum);
	}
	} catch(Exception ex) {
	logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
	}
	}
	}
}
