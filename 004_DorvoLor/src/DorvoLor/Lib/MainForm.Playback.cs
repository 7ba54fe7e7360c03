/*
 * Plays MIDI feedback for the form and keeps a queue of tune events. PlayNote sends a note at
 * once. ScheduleEventTune lays out fixed patterns on NoteClock. UpdateDepthData turns matching
 * pairs of incoming events into tune types 1 or 2 and adds them to PendingEvents under QueueLock.
 * When no drain is active (age false), it schedules CallbackHandlerClock2 on TuneClock; that
 * callback reaches ProcessPendingEvents, which takes or collapses queued events and calls
 * ScheduleTune, whose own closing callback repeats the drain until the queue is empty and age is
 * cleared. ScrollToPrice centres the price grid, and the menu handlers update settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midi;
using Control = Midi.Control;
using System.Threading;
namespace DorvoLor.Lib
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Queue length up to which ProcessPendingEvents plays events one at a time; a longer queue
        /// is collapsed into a single tune and cleared.
        /// </summary>
        private const int MAX_COUNT1 = 2;
        /// <summary>
        /// Step, in MIDI note numbers, between successive notes in ScheduleTune: 3 for the
        /// descending or lower runs, 4 (TUNE_HIGH) for the rising or upper runs.
        /// </summary>
        private const int TUNE_LOW = 3;
        private const int TUNE_HIGH = 4;
        /// <summary>
        /// True while a CallbackHandlerClock2 drain is scheduled on TuneClock; read and written
        /// under QueueLock, set by UpdateDepthData and cleared when the queue is found empty or the
        /// MIDI output is closed.
        /// </summary>
        private bool age;
        /// <summary>
        /// Delegates created lazily by ProcessPendingEvents and then reused, so counting the queue
        /// does not allocate a new delegate each time.
        /// </summary>
        private Func<int, bool> FirstCountPredicate;
        private Func<int, bool> SecondCountPredicate;
        /// <summary>
        ///   Immediately play specified sound
        /// </summary>
        private void PlayNote(Channel aChart, Pitch aPitch, int aVelocity, bool isPercussion)
        {
            NoteOnOffMessage msgK = default, msgM = default;
            int msgD;
            try
            {
                // The & evaluates both flags. Sound must be enabled, initialization done and the
                // output open, otherwise nothing is sent and the clock is not started.
                if (!(IsSoundEnabled & IsInitialized) || !midiOutput.IsOpen)
                {
                    return;
                }

                // Notes are stamped with NoteClock.Time and timed against NoteClock, so the clock
                // is started on first use.
                if (!NoteClock.IsRunning)
                {
                    NoteClock.Start();
                }

                // The melodic path plays on the current instrument of aChart for NoteDuration.
                if (!isPercussion)
                {
                    var Msg1 = new NoteOnOffMessage(midiOutput, aChart, aPitch, aVelocity, NoteClock.Time, NoteClock, NoteDuration);
                    msgK = Msg1;
                    msgK.SendNow();
                }

                else if (ProgramNumber <= 127)
                {
                    // ProgramNumber 0 to 127 is treated as a melodic instrument: the channel is
                    // switched to it, the note is played with ProgramVolume as its duration
                    // argument, and the channel is then switched back.
                    midiOutput.SendProgramChange(aChart, (Instrument)ProgramNumber);
                    var Msg1 = new NoteOnOffMessage(midiOutput, aChart, aPitch, aVelocity, NoteClock.Time, NoteClock, ProgramVolume);
                    msgM = Msg1;
                    msgM.SendNow();
                    // The restore depends on the channel: leftChannel goes back to PostInstrument
                    // and any other channel to FallbackInstrument.
                    if (aChart == leftChannel)
                    {
                        midiOutput.SendProgramChange(aChart, (Instrument)PostInstrument);
                    }

                    else
                    {
                        midiOutput.SendProgramChange(aChart, (Instrument)FallbackInstrument);
                    }
                }
                else
                {
                    // Above 127 the number is shifted into the Percussion range, so 128 becomes
                    // 35. The hit is played on Channel10 through a PercussionMessage at time 0.
                    int msgI = ProgramNumber - 93;
                    msgD = msgI;
                    midiOutput.SendProgramChange(Channel.Channel10, (Instrument)msgD);
                    var Msg2 = new PercussionMessage(midiOutput, (Percussion)msgD, aVelocity, 0F);
                    Msg2.SendNow();
                }


            }


            catch (Exception aK)
            {
                // Failures are only logged, so the caller cannot tell whether a note was sent.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), aK);
            }


        }
        /// <summary>
        /// From a non-UI thread the read runs on the UI thread with Invoke, which waits for it.
        /// </summary>
        private int GetComboSelectedIndex(ComboBox aComboBox)
        {
            MethodInvoker msgC = null;
            // The state object carries the combo box to the UI thread and brings the index back,
            // because a delegate cannot return a value through Invoke.
            var msgE = new ComboBoxReadState();
            msgE.Combo = aComboBox;
            // 0 is the result when the read throws before any index is stored.
            msgE.SelectedIndex = 0;
            try
            {
                if (msgE.Combo.InvokeRequired)
                {
                    if (msgC is null)
                    {
                        msgC = new MethodInvoker(msgE.CaptureSelectedIndex);
                    }

                    // Invoke blocks until CaptureSelectedIndex has run on the UI thread, so the
                    // state object holds its result before the return below reads it.
                    Invoke(msgC);
                }
                else
                {
                    msgE.SelectedIndex = msgE.Combo.SelectedIndex;
                }


            }
            catch (Exception msgU)
            {
                // After logging, the method still returns whatever index the state object holds,
                // which is 0 unless it was set first.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgU);
            }
            return msgE.SelectedIndex;


        }

        /// <summary>
        /// Folds a stream of event codes into tune types. A 2 followed by a 3 (or the reverse)
        /// yields type 2, and a 1 followed by a 4 (or the reverse) yields type 1. When tunes are
        /// enabled and not paused, the result is queued and a drain is started if none is running.
        /// </summary>
        public void UpdateDepthData(int insideEvent, double eventPrice)
        {

            // 0 means the current event completed no pair, so nothing is queued.
            int msgE = 0;
            if (insideEvent > 0)
            {
                // & binds tighter than ||, so each side is a pair test. Example: a call with 2
                // stores LastEvent = 2; a following call with 3 matches, gives type 2 and resets
                // LastEvent to 0, so a pair is used up once.
                if (insideEvent == 3 & LastEvent == 2 || insideEvent == 2 & LastEvent == 3)
                {
                    msgE = 2;
                    LastEvent = 0;
                }

                else if (insideEvent == 1 & LastEvent == 4 || insideEvent == 4 & LastEvent == 1)
                {
                    msgE = 1;
                    LastEvent = 0;
                }
                else
                {
                    // An event that completes no pair replaces the remembered one, so 2, 2, 3
                    // still pairs the last two. Zero or negative codes leave LastEvent as it is.
                    LastEvent = insideEvent;
                }
            }

            // Pairing above still runs while tunes are off or paused; only queueing is skipped.
            if (IsTuneEnabled & !IsPaused)
            {

                // A type is queued only when its setting is non-zero: PanMode for type 2 and
                // LowCount for type 1. The same settings choose the pan position in ScheduleTune.
                if (msgE == 2 & PanMode != 0 || msgE == 1 & LowCount != 0)
                {
                    object msgQ;
                    // Monitor.Enter/Exit here works the same as lock on QueueLock, the lock that
                    // ProcessPendingEvents and ScheduleTune also take for PendingEvents and age.
                    Monitor.Enter(msgQ = QueueLock);
                    try
                    {

                        PendingEvents.Add(msgE);
                        // Only the first event of a burst schedules a callback, 10 clock units
                        // ahead. Later events just join the queue, and the running drain picks
                        // them up.
                        if (!age)
                        {
                            TuneClock.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(CallbackHandlerClock2), TuneClock.Time + 10.0F));
                            age = true;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(msgQ);
                    }
                }
            }
        }

        /// <summary>
        /// Plays one of seven fixed patterns on NoteClock, chosen by type, with every message timed
        /// as an offset from one snapshot of the clock. Only type 1 ends with a callback, which
        /// goes to CallbackHandlerClock1. Any other type value schedules nothing.
        /// </summary>
        public void ScheduleEventTune(int type)
        {
            int msgG;
            float msgE;
            int msgO;
            try
            {
                // This checks the shared output device's open state rather than midiOutput. Unlike
                // PlayNote, IsInitialized is not checked.
                if (!SoundOutputDevice.Instance.MidiOutputDevice.IsOpen)
                {
                    return;
                }

                if (!(IsSoundEnabled))
                {
                    return;
                }

                if (!(NoteClock.IsRunning))
                {
                    NoteClock.Start();
                }
                // MIDI note 60 is C4. It is the centre of the fixed patterns in types 3 and 7.
                int msgH = 60;
                // All offsets below are added to this one reading, so the pattern keeps its
                // spacing however long the scheduling calls take.
                float msgL = NoteClock.Time;
                msgE = msgL;
                int msgI = type;
                msgG = msgI;
                switch (msgG)
                {
                    // Type 1 switches leftChannel to ProgramNumber at +20 and plays C4 at +30, +60
                    // and +90 with MaxSoundVol as velocity. Sustain is held from +80 to +150, and
                    // the channel returns to PostInstrument at +120.
                    case 1:
                        if (ProgramNumber <= 127)
                        {
                            NoteClock.Schedule(new ProgramChangeMessage(midiOutput, leftChannel, (Instrument)ProgramNumber, msgE + 20.0F));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, MaxSoundVol, msgE + 30.0F, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, MaxSoundVol, msgE + 60.0F, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.SustainPedal, 127, msgE + 80.0F));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, MaxSoundVol, msgE + 90.0F, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new ProgramChangeMessage(midiOutput, leftChannel, (Instrument)PostInstrument, msgE + 120.0F));
                            NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.SustainPedal, 0, msgE + 150.0F));
                            // The CallbackHandlerClock1 callback lands at +200, after the sustain
                            // release at +150.
                            NoteClock.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(CallbackHandlerClock1), msgE + 200.0F));
                        }
                        else
                        {
                            // For numbers above 127 the same three beats (+30, +60, +90) are
                            // played as percussion hits, using the same shift as PlayNote, for
                            // example 130 to 37.
                            int msgN = ProgramNumber - 93;
                            msgO = msgN;
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE + 30.0F));
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE + 60.0F));
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE + 90.0F));
                            NoteClock.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(CallbackHandlerClock1), msgE + 200.0F));
                        }
                        break;
                    // Type 2 pans both channels hard right (127) and plays BaseNote left then
                    // right. It then pans both hard left (0) and plays SecondNote left then right,
                    // and re-centres both (63) at +50.
                    case 2:
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 127, msgE));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 127, msgE));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(BaseNote), NoteVelocity, msgE + 10.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(BaseNote), NoteVelocity, msgE + 20.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 0, msgE + 30.0F));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 0, msgE + 30.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(SecondNote), NoteVelocity, msgE + 30.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(SecondNote), NoteVelocity, msgE + 40.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, msgE + 50.0F));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 63, msgE + 50.0F));
                        break;
                    // Type 3 walks the pitch on leftChannel 57, 60, 63, 60, 57 at +10 to +50 while
                    // moving the pan between 0, 63 and 127.
                    case 3:
                        int msgD = 3;
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 0, msgE));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgH - msgD), NoteVelocity, msgE + 10.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, msgE + 30.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgH), NoteVelocity, msgE + 20.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 127, msgE + 30.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgH + msgD), NoteVelocity, msgE + 30.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, msgE + 40.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgH), NoteVelocity, msgE + 40.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 0, msgE + 60.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgH - msgD), NoteVelocity, msgE + 50.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, msgE + 60.0F));
                        break;
                    // Type 4 plays C4 and then C4 plus PitchInterval on the left at +10 and +30,
                    // and the same on the right at +70 and +90. For example, PitchInterval 7 gives
                    // note 67.
                    case 4:
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE + 10.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(60 + (int)PitchInterval), NoteVelocity, msgE + 30.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, Pitch.C4, NoteVelocity, msgE + 70.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(60 + (int)PitchInterval), NoteVelocity, msgE + 90.0F, NoteClock, TuneNoteDuration));
                        break;
                    // Type 5 plays C4 left then right with both channels panned hard left, repeats
                    // it with both hard right from +50, and re-centres both at +110.
                    case 5:
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 0, msgE));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 0, msgE));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE + 10.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, Pitch.C4, NoteVelocity, msgE + 30.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 127, msgE + 50.0F));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 127, msgE + 50.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE + 70.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, Pitch.C4, NoteVelocity, msgE + 90.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, msgE + 110.0F));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 63, msgE + 110.0F));
                        break;
                    // Type 6 plays four beats at +0, +40, +50 and +80 on ProgramNumber, or as
                    // percussion above 127. There is no callback, and the instrument returns to
                    // PostInstrument at +100 only on the melodic path.
                    case 6:
                        if (ProgramNumber <= 127)
                        {
                            NoteClock.Schedule(new ProgramChangeMessage(midiOutput, leftChannel, (Instrument)ProgramNumber, msgE));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE + 40.0F, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE + 50.0F, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, Pitch.C4, NoteVelocity, msgE + 80.0F, NoteClock, ProgramVolume));
                            NoteClock.Schedule(new ProgramChangeMessage(midiOutput, leftChannel, (Instrument)PostInstrument, msgE + 100.0F));
                        }
                        else
                        {
                            int msgM = ProgramNumber - 93;
                            msgO = msgM;
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE));
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE + 40.0F));
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE + 50.0F));
                            NoteClock.Schedule(new PercussionMessage(midiOutput, (Percussion)msgO, NoteVelocity, msgE + 80.0F));
                        }
                        break;
                    // Type 7 is the type 3 pattern played on rightChannel.
                    case 7:
                        int msgI1 = 3;
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 0, msgE));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(msgH - msgI1), NoteVelocity, msgE + 10.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 63, msgE + 30.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(msgH), NoteVelocity, msgE + 20.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 127, msgE + 30.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(msgH + msgI1), NoteVelocity, msgE + 30.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 63, msgE + 40.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(msgH), NoteVelocity, msgE + 40.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 0, msgE + 60.0F));
                        NoteClock.Schedule(new NoteOnOffMessage(midiOutput, rightChannel, ClampToPitch(msgH - msgI1), NoteVelocity, msgE + 50.0F, NoteClock, TuneNoteDuration));
                        NoteClock.Schedule(new ControlChangeMessage(midiOutput, rightChannel, Control.Pan, 63, msgE + 60.0F));
                        break;
                }
            }
            catch (Exception msgR)
            {
                // Exceptions end the method after logging. Messages already scheduled before the
                // failure stay on the clock.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgR);
                return;
            }
        }
        /// <summary>
        /// A time of 0 means "now on TuneClock". Types 1 and 2 play three notes stepping away from
        /// BasePitch, and tuneSeq reverses their direction. Every type ends with a
        /// CallbackHandlerClock2 callback that drains the next queued event. Any other type
        /// schedules nothing, so the drain chain stops until the next enqueue. With the MIDI
        /// output closed nothing is scheduled and the age flag is cleared, so the next enqueue
        /// starts a new drain.
        /// </summary>
        public void ScheduleTune(int type, float time = 0, bool tuneSeq = false)
        {
            // Pan defaults to 63 (centre). msgE is BasePitch truncated to a note number, and all
            // offsets in this method are relative to it.
            int msgI, msgV;
            int msgK = 0, msgE = (int)BasePitch, msgJ = 63;
            // ProcessPendingEvents calls this while holding QueueLock. Monitor locks can be
            // entered again by the same thread, so this lock does not deadlock there. Clearing age
            // lets the next queued event start a fresh drain.
            if (!SoundOutputDevice.Instance.MidiOutputDevice.IsOpen)
            {
                lock (QueueLock)
                {
                    age = false;
                }
                return;
            }


            if (time == 0)
            {
                time = TuneClock.Time;
            }

            try
            {
                int msgL = type;
                msgI = msgL;
                switch (msgI)
                {
                    case 1:
                        // Type 1 plays on rightChannel with its pan taken from LowCount: 1 gives
                        // 0, 2 gives 127, 3 gives 63, and any other value gives 127.
                        int msgW = LowCount;
                        Channel msgX = rightChannel;
                        msgV = msgW;
                        switch (msgV)
                        {
                            case 1:
                                msgJ = 0;
                                break;
                            case 2:
                                msgJ = 127;
                                break;
                            case 3:
                                msgJ = 63;
                                break;
                            default:
                                msgJ = 127;
                                break;
                        }
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, msgX, Control.SustainPedal, 127, time));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, msgX, Control.Pan, msgJ, time));
                        // With BasePitch 60, the tuneSeq run is 51, 54, 57, rising toward the
                        // base. Otherwise the run is 64, 68, 72 at +10, +20 and +30.
                        if (tuneSeq)
                        {
                            msgK = TUNE_LOW;
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, msgX, ClampToPitch(msgE - msgK - msgK - msgK), NoteVelocity, time + 10, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, msgX, ClampToPitch(msgE - msgK - msgK), NoteVelocity, time + 20, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, msgX, ClampToPitch(msgE - msgK), NoteVelocity, time + 30, TuneClock, TuneNoteDuration));
                        }
                        else
                        {
                            msgK = TUNE_HIGH;
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, msgX, ClampToPitch(msgE + msgK), NoteVelocity, time + 10, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, msgX, ClampToPitch(msgE + msgK + msgK), NoteVelocity, time + 20, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, msgX, ClampToPitch(msgE + msgK + msgK + msgK), NoteVelocity, time + 30, TuneClock, TuneNoteDuration));
                        }
                        // Sustain is released and the pan re-centred at +40, just after the last
                        // note, and the drain callback follows at +50.
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, msgX, Control.SustainPedal, 0, time + 40));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, msgX, Control.Pan, 63, time + 40));
                        TuneClock.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(CallbackHandlerClock2), time + 50));
                        break;
                    case 2:
                        // Type 2 plays on leftChannel and takes its pan from PanMode, with the
                        // same mapping as LowCount above.
                        switch (PanMode)
                        {
                            case 1:
                                msgJ = 0;
                                break;
                            case 2:
                                msgJ = 127;
                                break;
                            case 3:
                                msgJ = 63;
                                break;
                            default:
                                msgJ = 127;
                                break;

                        }
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.SustainPedal, 127, time));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, msgJ, time));
                        // With BasePitch 60, the tuneSeq run is 72, 68, 64, falling toward the
                        // base. Otherwise the run is 57, 54, 51.
                        if (tuneSeq)
                        {
                            msgK = TUNE_HIGH;
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE + msgK + msgK + msgK), NoteVelocity, time + 10, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE + msgK + msgK), NoteVelocity, time + 20, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE + msgK), NoteVelocity, time + 30, TuneClock, TuneNoteDuration));
                        }
                        else
                        {
                            msgK = TUNE_LOW;
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE - msgK), NoteVelocity, time + 10, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE - msgK - msgK), NoteVelocity, time + 20, TuneClock, TuneNoteDuration));
                            TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE - msgK - msgK - msgK), NoteVelocity, time + 30, TuneClock, TuneNoteDuration));
                        }
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.SustainPedal, 0, time + 40));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, time + 40));
                        TuneClock.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(CallbackHandlerClock2), time + 50));
                        break;
                    // In type 3 each pan change is timed one unit before its note (+19 before +20,
                    // and so on), so the note sounds at the new position. Example with BasePitch
                    // 60: 57, 60, 63, 60, 57.
                    case 3:
                        msgK = TUNE_LOW;
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 0, time));
                        TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE - msgK), NoteVelocity, time + 10, TuneClock, TuneNoteDuration));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, time + 19));
                        TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE), NoteVelocity, time + 20, TuneClock, TuneNoteDuration));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 127, time + 29));
                        TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE + msgK), NoteVelocity, time + 30, TuneClock, TuneNoteDuration));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, time + 39));
                        TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE), NoteVelocity, time + 40, TuneClock, TuneNoteDuration));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 0, time + 49));
                        TuneClock.Schedule(new NoteOnOffMessage(midiOutput, leftChannel, ClampToPitch(msgE - msgK), NoteVelocity, time + 50, TuneClock, TuneNoteDuration));
                        TuneClock.Schedule(new ControlChangeMessage(midiOutput, leftChannel, Control.Pan, 63, time + 60));
                        // Type 3 runs longer, so its drain callback comes at +70 instead of +50.
                        TuneClock.Schedule(new CallbackMessage(new CallbackMessage.CallbackType(CallbackHandlerClock2), time + 70));
                        break;
                }
            }
            catch (Exception msgG)
            {
                // Failures are logged only. Any messages scheduled before the exception still
                // play.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgG);
            }
        }

        /// <summary>
        ///   Callback handler to delegate to the main thread
        /// </summary>
        /// <param name = "time" ></param>
        public void CallbackHandlerClock1(float time)
        {
            MethodInvoker msgH = null;
            try
            {
                // The callback arrives from NoteClock at the end of event tune type 1. From
                // another thread, BeginInvoke queues RunDeferredApply without waiting, so the
                // clock is not held up. On the UI thread, ResetPitch runs directly.
                if (InvokeRequired)
                {
                    if (msgH is null)
                    {
                        MethodInvoker msgI = new MethodInvoker(RunDeferredApply);
                        msgH = msgI;
                    }

                    BeginInvoke(msgH);
                }
                else
                {
                    ResetPitch();
                }


            }
            catch (Exception msgJ)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgJ);
            }
        }

        /// <summary>
        ///   Callback handler to delegate to the main thread
        /// </summary>
        /// <param name = "time" ></param>
        public void CallbackHandlerClock2(float time)
        {
            MethodInvoker msgH = null;
            try
            {
                // Each drain step arrives here from TuneClock. Off the UI thread,
                // RunDeferredRefresh is queued with BeginInvoke without blocking the clock. On the
                // UI thread, ProcessPendingEvents runs at once.
                if (InvokeRequired)
                {
                    if (msgH is null)
                    {
                        MethodInvoker msgI = new MethodInvoker(RunDeferredRefresh);
                        msgH = msgI;
                    }

                    BeginInvoke(msgH);
                }
                else
                {
                    ProcessPendingEvents();
                }


            }
            catch (Exception msgJ)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgJ);
            }
        }

        /// <summary>
        /// Takes one step of the drain. Up to MAX_COUNT1 queued events are played one per step in
        /// arrival order. A longer backlog is collapsed into a single tune and the queue is
        /// emptied. An empty queue clears age, which ends the chain.
        /// </summary>
        private void ProcessPendingEvents()
        {
            try
            {
                int msgM = 0;
                int msgT = 0;
                bool msgZ = false;
                bool msgQ = false;
                object msgH;
                // The whole decision, including the ScheduleTune call, happens under QueueLock, so
                // UpdateDepthData cannot add events between the count and the removal.
                Monitor.Enter(msgH = QueueLock);
                try
                {
                    msgM = PendingEvents.Count;
                    if (msgM > 0)
                    {
                        // With one or two entries the oldest is taken. Each following step, fired
                        // by ScheduleTune's closing callback, takes the next one.
                        if (msgM <= MAX_COUNT1)
                        {
                            msgT = PendingEvents[0];
                            PendingEvents.RemoveAt(0);
                        }
                        else
                        {
                            // The backlog is reduced to whichever type IsModeOne or IsModeTwo
                            // matches more often, and a tie gives type 3. Example: if the first
                            // predicate matches three entries and the second one, type 1 is played
                            // once and the rest are dropped.
                            int msgL, msgO;
                            List<int> msgJ = PendingEvents;
                            if (FirstCountPredicate is null)
                            {
                                FirstCountPredicate = new Func<int, bool>(IsModeOne);
                            }

                            msgL = msgJ.Count(FirstCountPredicate);
                            List<int> msgN = PendingEvents;
                            if (SecondCountPredicate is null)
                            {
                                SecondCountPredicate = new Func<int, bool>(IsModeTwo);
                            }

                            msgO = msgN.Count(SecondCountPredicate);
                            if (msgL > msgO)
                            {
                                msgT = 1;
                            }
                            else if (msgO > msgL)
                            {
                                msgT = 2;
                            }
                            else
                            {
                                msgT = 3;
                            }

                            // msgQ marks a collapsed batch; the reversal test below and the
                            // LastTuneType update read it.
                            msgQ = true;
                            PendingEvents.Clear();
                        }

                        float msgK = TuneClock.Time;
                        // & binds tighter than ||, so the !msgQ applies only to the 1-then-2 case.
                        // Example: type 2 played at time 100, then type 1 at 110; 110 - 100 = 10 <
                        // 15, so tuneSeq is true and the run is reversed.
                        if (LastTuneType == 2 & msgT == 1 || LastTuneType == 1 & msgT == 2 & !msgQ)
                        {
                            if (msgK - LastTuneTime < 15)
                            {
                                msgZ = true;
                            }
                        }
                        ScheduleTune(msgT, msgK, msgZ);
                        // After a collapsed batch, 3 is recorded, so the next tune never counts as
                        // a direction flip.
                        LastTuneType = !msgQ ? msgT : 3;
                        // The time is stored truncated to an int, so the 15-unit test can be off
                        // by up to one unit.
                        LastTuneTime = (int)msgK;
                    }
                    else
                    {
                        // Clearing age here ends the chain. The next event that UpdateDepthData
                        // queues will schedule a new callback.
                        age = false;
                    }

                }
                finally
                {
                    Monitor.Exit(msgH);
                }
            }
            catch (Exception msgL)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgL);
            }
        }
        /// <summary>
        /// Scrolls priceGrid so the row whose price matches the given value sits about half a
        /// screen from the top. It also clears IsScrollPending whenever such a row exists.
        /// </summary>
        private void ScrollToPrice(double msgE)
        {
            Func<MainForm.PriceData, bool> msgC = null;
            var msgG = new PriceBandMatcher();
            msgG.BandValue = msgE;
            msgG.BandOwner = this;
            try
            {
                // A value within 1e-7 of zero is treated as no price, and nothing happens.
                if (Math.Abs(msgG.BandValue - 0d) > 1e-07)
                {
                    if (priceGrid is object && priceGrid.DisplayedRowCount(false) > 0)
                    {
                        MethodInvoker msgK = null;
                        var msgI = new GridScrollRestorer();
                        msgI.Band = msgG;
                        // msgJ is half the fully visible rows; it serves as the margin for the
                        // test and as the offset for the target row.
                        int msgJ = priceGrid.DisplayedRowCount(false) / 2;
                        GridScrollRestorer msgH = msgI;
                        if (msgC is null)
                        {
                            msgC = new Func<MainForm.PriceData, bool>(msgG.MatchesBandPrice);
                        }

                        // SingleOrDefault throws when more than one row matches, and that is
                        // caught and logged below. When no row matches, it yields null, which
                        // IndexOf does not find, so ScrollIndex is negative and nothing scrolls.
                        msgH.ScrollIndex = priceRows.IndexOf(priceRows.SingleOrDefault(msgC));
                        if (msgI.ScrollIndex >= 0)
                        {
                            // The decision to scroll looks at CurrentPriceRow against the top and
                            // bottom margins of the visible window, not at the matched row.
                            if (priceGrid.FirstDisplayedScrollingRowIndex + msgJ > CurrentPriceRow | priceGrid.FirstDisplayedScrollingRowIndex + priceGrid.DisplayedRowCount(false) - msgJ <= CurrentPriceRow)
                            {
                                // Example: 20 rows visible gives a margin of 10. A match at row
                                // 130 scrolls to 120, and a match at row 4 is clamped to 0.
                                msgI.ScrollIndex = Math.Max(msgI.ScrollIndex - msgJ, 0);
                                // Off the UI thread the GridScrollRestorer carries the target
                                // index into RestoreScrollPosition, queued with BeginInvoke
                                // without waiting.
                                if (priceGrid.InvokeRequired)
                                {
                                    if (msgK is null)
                                    {
                                        msgK = new MethodInvoker(msgI.RestoreScrollPosition);
                                    }

                                    BeginInvoke(msgK);
                                }
                                else
                                {
                                    priceGrid.FirstDisplayedScrollingRowIndex = msgI.ScrollIndex;
                                }
                            }
                            // The flag is cleared whenever a matching row exists, even if the grid
                            // was left where it was.
                            IsScrollPending = false;
                        }
                    }
                }


            }
            catch (Exception msgL)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgL);
            }
        }

        private void OnTuneSettingChanged(object sender, EventArgs e)
        {
            // Raises the settings change with a name taken from StringLookup.
            OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937731)));
        }

        private void OnTuneMenuClick(object sender, EventArgs e)
        {
            try
            {
                // The menu check state is copied into IsTuneEnabled, which UpdateDepthData reads
                // before queueing tune events.
                if (TuneMenuItem.Checked == true)
                {
                    IsTuneEnabled = true;
                }
                else
                {
                    IsTuneEnabled = false;
                }

                // An empty name is passed here, unlike the other handlers, which pass a name from
                // StringLookup.
                OnSettingsChanged(new SettingsChangedEventArgs(string.Empty));
            }
            catch (Exception msgE)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), msgE);
            }
        }
        /// <summary>
        /// The hotkey dialog is shown modally, and the map is read back from the static
        /// HotkeyRegister.
        /// </summary>
        private void OnHotkeyMenuClick(object sender, EventArgs e)
        {
            using (HotkeyForm innerForm = new HotkeyForm(this, HotkeyMap))
            {
                innerForm.ShowDialog(this);
                // The map is copied back however the dialog was closed, since the ShowDialog
                // result is not checked.
                HotkeyMap = HotkeyForm.HotkeyRegister;
            }
        }
        private void OnOptionsMenuClick(object sender, EventArgs e)
        {
            using (OptionsForm OForm = new OptionsForm(userOptions))
            {
                // The dialog is centred on this form and shown modally; the using block disposes
                // it after it closes.
                OForm.StartPosition = FormStartPosition.CenterParent;
                OForm.ShowDialog(this);
            }
            // The grid is rebuilt and the settings change raised after every close of the dialog,
            // whatever its result.
            RebuildPriceGrid();
            OnSettingsChanged(new SettingsChangedEventArgs(StringLookup.kx(1776937753)));
        }

    }
}
