using System;
using System.Reflection;
using Midi;
using Xunit;

public class DorvoLorTests
{
    static readonly Assembly DorvoLor = typeof(OutputDevice).Assembly;

    static object Call(string type, string method, object[] args)
    {
        try
        {
            return DorvoLor.GetType(type).GetMethod(method).Invoke(null, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    [Fact]
    public void MidiMessageCodecEncodesAndDecodesShortMessages()
    {
        uint on = (uint)Call("MidiMessageCodec", "EncodeNoteOn", new object[] { Channel.Channel2, Pitch.C4, 100 });
        Assert.Equal(0x00643C91u, on);
        var args = new object[] { (UIntPtr)on, (UIntPtr)7u, null, null, null, null };
        Call("MidiMessageCodec", "DecodeNoteOn", args);
        Assert.Equal(new object[] { (UIntPtr)on, (UIntPtr)7u, Channel.Channel2, Pitch.C4, 100, 7u }, args);

        uint off = (uint)Call("MidiMessageCodec", "EncodeNoteOff", new object[] { Channel.Channel1, (Pitch)61, 0 });
        Assert.Equal(0x00003D80u, off);
        Assert.True((bool)Call("MidiMessageCodec", "IsNoteOff", new object[] { (UIntPtr)off, UIntPtr.Zero }));

        uint pan = (uint)Call("MidiMessageCodec", "EncodeControlChange", new object[] { Channel.Channel16, Control.Pan, 127 });
        Assert.Equal(0x007F0ABFu, pan);
        args = new object[] { (UIntPtr)pan, UIntPtr.Zero, null, null, null, null };
        Call("MidiMessageCodec", "DecodeControlChange", args);
        Assert.Equal(new object[] { (UIntPtr)pan, UIntPtr.Zero, Channel.Channel16, Control.Pan, 127, 0u }, args);

        uint program = (uint)Call("MidiMessageCodec", "EncodeProgramChange", new object[] { Channel.Channel10, Instrument.Gunshot });
        Assert.Equal(0x00007FC9u, program);
        args = new object[] { (UIntPtr)program, UIntPtr.Zero, null, null, null };
        Call("MidiMessageCodec", "DecodeProgramChange", args);
        Assert.Equal(Instrument.Gunshot, args[3]);

        uint bend = (uint)Call("MidiMessageCodec", "EncodePitchBend", new object[] { Channel.Channel1, 8193 });
        Assert.Equal(0x004001E0u, bend);
        args = new object[] { (UIntPtr)bend, UIntPtr.Zero, null, null, null };
        Call("MidiMessageCodec", "DecodePitchBend", args);
        Assert.Equal(8193, args[3]);
    }

    [Fact]
    public void MidiMessageCodecRejectsAWrongStatusAndOutOfRangeValues()
    {
        var noteOff = (UIntPtr)0x00003D80u;
        Assert.Throws<ArgumentException>(() => Call("MidiMessageCodec", "DecodeNoteOn", new object[] { noteOff, UIntPtr.Zero, null, null, null, null }));
        Assert.Throws<ArgumentException>(() => Call("MidiMessageCodec", "DecodeControlChange", new object[] { noteOff, UIntPtr.Zero, null, null, null, null }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodeNoteOn", new object[] { (Channel)(-1), Pitch.C4, 1 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodeNoteOn", new object[] { Channel.Channel1, (Pitch)128, 1 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodeControlChange", new object[] { Channel.Channel1, Control.Pan, 128 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => Call("MidiMessageCodec", "EncodePitchBend", new object[] { Channel.Channel1, 16384 }));
    }

    [Fact]
    public void PriceWindowGivesMeanMedianAndQuartilesOfTheWindow()
    {
        object window = Activator.CreateInstance(DorvoLor.GetType("PriceWindow"));
        Func<string, object[], object> call = (name, args) => window.GetType().GetMethod(name).Invoke(window, args);
        foreach (double price in new double[] { 7, 3, 11, 1, 9, 5, 12, 2, 8, 4 })
            call("AddPrice", new object[] { price });
        // Ten samples are not enough for the figures.
        Assert.Equal(0d, call("GetMedian", null));
        call("AddPrice", new object[] { 10d });
        call("AddPrice", new object[] { 6d });
        Assert.Equal(6.5, call("GetMean", null));
        Assert.Equal(6.5, call("GetMedian", null));
        Assert.Equal(4d, call("GetLowerQuartile", null));
        Assert.Equal(10d, call("GetUpperQuartile", null));
        Assert.Equal(6d, call("GetInterQuartileRange", null));

        call("SetWindowMinutes", new object[] { 0 });
        call("RemoveExpired", null);
        Assert.Equal(0, call("GetCount", null));
    }
}
