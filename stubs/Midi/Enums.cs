// Stand-in for the Midi library the sound window was written against (not served by NuGet; see README):
// the enums of channels, pitches, controls, instruments, percussion and intervals, with the extension
// methods the program calls. Written from its callers.
using System;

namespace Midi
{
    /// <summary>MIDI channel, 0 to 15.</summary>
    public enum Channel
    {
        Channel1, Channel2, Channel3, Channel4, Channel5, Channel6, Channel7, Channel8,
        Channel9, Channel10, Channel11, Channel12, Channel13, Channel14, Channel15, Channel16
    }

    /// <summary>MIDI note number, 0 (C-1) to 127 (G9).</summary>
    public enum Pitch
    {
        CNeg1 = 0,
        C0 = 12,
        C4 = 60
    }

    /// <summary>MIDI control change numbers.</summary>
    public enum Control
    {
        Pan = 10,
        SustainPedal = 64,
        AllControllersOff = 121,
        AllNotesOff = 123
    }

    /// <summary>The 128 General MIDI instruments (program numbers 0 to 127).</summary>
    public enum Instrument
    {
        AcousticGrandPiano, BrightAcousticPiano, ElectricGrandPiano, HonkyTonkPiano, ElectricPiano1, ElectricPiano2, Harpsichord, Clavinet,
        Celesta, Glockenspiel, MusicBox, Vibraphone, Marimba, Xylophone, TubularBells, Dulcimer,
        DrawbarOrgan, PercussiveOrgan, RockOrgan, ChurchOrgan, ReedOrgan, Accordion, Harmonica, TangoAccordion,
        AcousticGuitarNylon, AcousticGuitarSteel, ElectricGuitarJazz, ElectricGuitarClean, ElectricGuitarMuted, OverdrivenGuitar, DistortionGuitar, GuitarHarmonics,
        AcousticBass, ElectricBassFinger, ElectricBassPick, FretlessBass, SlapBass1, SlapBass2, SynthBass1, SynthBass2,
        Violin, Viola, Cello, Contrabass, TremoloStrings, PizzicatoStrings, OrchestralHarp, Timpani,
        StringEnsemble1, StringEnsemble2, SynthStrings1, SynthStrings2, ChoirAahs, VoiceOohs, SynthVoice, OrchestraHit,
        Trumpet, Trombone, Tuba, MutedTrumpet, FrenchHorn, BrassSection, SynthBrass1, SynthBrass2,
        SopranoSax, AltoSax, TenorSax, BaritoneSax, Oboe, EnglishHorn, Bassoon, Clarinet,
        Piccolo, Flute, Recorder, PanFlute, BlownBottle, Shakuhachi, Whistle, Ocarina,
        Lead1Square, Lead2Sawtooth, Lead3Calliope, Lead4Chiff, Lead5Charang, Lead6Voice, Lead7Fifths, Lead8BassAndLead,
        Pad1NewAge, Pad2Warm, Pad3Polysynth, Pad4Choir, Pad5Bowed, Pad6Metallic, Pad7Halo, Pad8Sweep,
        FX1Rain, FX2Soundtrack, FX3Crystal, FX4Atmosphere, FX5Brightness, FX6Goblins, FX7Echoes, FX8SciFi,
        Sitar, Banjo, Shamisen, Koto, Kalimba, Bagpipe, Fiddle, Shanai,
        TinkleBell, Agogo, SteelDrums, Woodblock, TaikoDrum, MelodicTom, SynthDrum, ReverseCymbal,
        GuitarFretNoise, BreathNoise, Seashore, BirdTweet, TelephoneRing, Helicopter, Applause, Gunshot
    }

    /// <summary>General MIDI percussion sounds, the note numbers 35 to 81 on channel 10.</summary>
    public enum Percussion
    {
        BassDrum2 = 35, BassDrum1, SideStick, SnareDrum1, HandClap, SnareDrum2, LowTom2, ClosedHiHat,
        LowTom1, PedalHiHat, MidTom2, OpenHiHat, MidTom1, HighTom2, CrashCymbal1, HighTom1,
        RideCymbal1, ChineseCymbal, RideBell, Tambourine, SplashCymbal, Cowbell, CrashCymbal2, VibraSlap,
        RideCymbal2, HighBongo, LowBongo, MuteHighConga, OpenHighConga, LowConga, HighTimbale, LowTimbale,
        HighAgogo, LowAgogo, Cabasa, Maracas, ShortWhistle, LongWhistle, ShortGuiro, LongGuiro,
        Claves, HighWoodBlock, LowWoodBlock, MuteCuica, OpenCuica, MuteTriangle, OpenTriangle
    }

    /// <summary>Musical intervals, each value the number of semitones it spans.</summary>
    public enum Interval
    {
        Unison, MinorSecond, MajorSecond, MinorThird, MajorThird, PerfectFourth, Tritone,
        PerfectFifth, MinorSixth, MajorSixth, MinorSeventh, MajorSeventh, Octave
    }

    /// <summary>Checks and names of the Midi enums.</summary>
    public static class MidiEnumExtensions
    {
        /// <summary>Throws unless the channel is one of the 16.</summary>
        public static void Validate(this Channel channel)
        {
            if (channel < Channel.Channel1 || channel > Channel.Channel16)
                throw new ArgumentOutOfRangeException("channel");
        }

        /// <summary>True for the note numbers 0 to 127.</summary>
        public static bool IsInMidiRange(this Pitch pitch)
        {
            return (int)pitch >= 0 && (int)pitch <= 127;
        }

        /// <summary>Throws unless the control number fits in 7 bits.</summary>
        public static void Validate(this Control control)
        {
            if ((int)control < 0 || (int)control > 127)
                throw new ArgumentOutOfRangeException("control");
        }

        /// <summary>Throws unless the instrument is one of the 128.</summary>
        public static void Validate(this Instrument instrument)
        {
            if ((int)instrument < 0 || (int)instrument > 127)
                throw new ArgumentOutOfRangeException("instrument");
        }

        /// <summary>The instrument's name, as settings store it and Enum.Parse reads it back.</summary>
        public static string Name(this Instrument instrument)
        {
            return instrument.ToString();
        }

        /// <summary>The percussion sound's name, as settings store it.</summary>
        public static string Name(this Percussion percussion)
        {
            return percussion.ToString();
        }

        /// <summary>The interval's name, as settings store it.</summary>
        public static string Name(this Interval interval)
        {
            return interval.ToString();
        }
    }
}
