// The winmm constants that MidiNative.cs (first commit) uses and does not define: result codes, open flags,
// callback messages and the capability values of MIDIOUTCAPS (public winmm values).
internal static partial class MidiNative
{
    /// <summary>MMRESULT: the result of a winmm call.</summary>
    public enum MidiResult : uint
    {
        NoError = 0,
        Error = 1,
        BadDeviceId = 2,
        Allocated = 4,
        InvalidHandle = 5,
        NoDriver = 6,
        NoMemory = 7,
        InvalidParameter = 11
    }

    /// <summary>The callback kind given to midiOutOpen and midiInOpen.</summary>
    public enum MidiCallbackFlags : uint
    {
        Function = 0x30000
    }

    /// <summary>The messages a MIDI output callback receives (MOM_*).</summary>
    public enum MidiOutCallbackArgs : uint
    {
        Open = 0x3C7,
        Close = 0x3C8,
        Done = 0x3C9
    }

    /// <summary>The messages a MIDI input callback receives (MIM_*).</summary>
    public enum MidiInCallbackArgs : uint
    {
        Open = 0x3C1,
        Close = 0x3C2,
        Data = 0x3C3,
        LongData = 0x3C4,
        Error = 0x3C5,
        LongError = 0x3C6,
        MoreData = 0x3CC
    }

    /// <summary>wTechnology of MIDIOUTCAPS (MOD_*).</summary>
    public enum MidiTechnologyType : ushort
    {
        MidiPort = 1,
        Synth = 2,
        SquareSynth = 3,
        FmSynth = 4,
        Mapper = 5,
        Wavetable = 6,
        SoftwareSynth = 7
    }

    /// <summary>dwSupport of MIDIOUTCAPS (MIDICAPS_*).</summary>
    [System.Flags]
    public enum MidiSupportFlags : uint
    {
        Volume = 1,
        LeftRightVolume = 2,
        Cache = 4,
        Stream = 8
    }
}
