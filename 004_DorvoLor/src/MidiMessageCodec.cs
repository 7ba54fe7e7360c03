/*
 * Packs and unpacks short MIDI channel messages as a 32-bit word. The status byte sits in bits
 * 0-7, with the message type in its high nibble and the channel in its low nibble; the first data
 * byte is in bits 8-15 and the second in bits 16-23. Each Is method checks only the type nibble of
 * wMsg, and each Decode method calls its Is method first and throws ArgumentException on a
 * mismatch. Each Encode method validates its inputs before building the word, and the decoders
 * take the timestamp from dwParam1 unchanged.
 */
using System;
using Midi;

    internal static class MidiMessageCodec
    {
        public static bool IsNoteOn(UIntPtr wMsg, UIntPtr dwParam1)
        {
            // dwParam1 plays no part in the check; only the high nibble of the status byte is
            // compared.
            return (((UInt32)wMsg & 0xF0) == 0x90);
        }

        public static void DecodeNoteOn(UIntPtr wMsg, UIntPtr dwParam1,
                            out Channel channel, out Pitch pitch,
                            out int velocity, out uint timestamp)
        {
            if (!IsNoteOn(wMsg, dwParam1))
                throw new ArgumentException(StringTable.Get(1776913323));

            channel = (Channel)(int)((UInt32)wMsg & 0x0F);
            pitch = (Pitch)((int)((UInt32)wMsg & 0xFF00) >> 8);
            // Velocity is masked to a full byte and is not range-checked here, so decoded values
            // can exceed the 0-127 range that EncodeNoteOn accepts.
            velocity = ((int)(UInt32)wMsg & 0xFF0000) >> 16;
            timestamp = (UInt32)dwParam1;
        }

        public static uint EncodeNoteOn(Channel channel, Pitch pitch, int velocity)
        {
            channel.Validate();
            if (!pitch.IsInMidiRange())
                throw new ArgumentOutOfRangeException("pitch");
            if (velocity < 0 || velocity > 127)
                throw new ArgumentOutOfRangeException("velocity");
            // Example: channel value 2, pitch 60 and velocity 100 give 0x90 | 0x02 | 0x3C00 |
            // 0x640000 = 0x00643C92.
            return (UInt32)0x90 | (UInt32)(channel) | (UInt32)(pitch) << 8 | (UInt32)(velocity << 16);
        }

        public static bool IsNoteOff(UIntPtr wMsg, UIntPtr dwParam1)
        {
            return ((UInt32)wMsg & 0xF0) == 0x80;
        }

        public static void DecodeNoteOff(UIntPtr wMsg, UIntPtr dwParam1,
                            out Channel channel, out Pitch pitch,
                            out int velocity, out uint timestamp)
        {
            if (!IsNoteOff(wMsg, dwParam1))
                throw new ArgumentException(StringTable.Get(1776913167));

            channel = (Channel)(int)((UInt32)wMsg & 0x0F);
            pitch = (Pitch)((int)((UInt32)wMsg & 0xFF00) >> 8);
            velocity = ((int)(UInt32)wMsg & 0xFF0000) >> 16;
            timestamp = (UInt32)dwParam1;
        }

        public static uint EncodeNoteOff(Channel channel, Pitch pitch, int velocity)
        {
            channel.Validate();
            if (!pitch.IsInMidiRange())
                throw new ArgumentOutOfRangeException("pitch");
            if (velocity < 0 || velocity > 127)
                throw new ArgumentOutOfRangeException("velocity");
            return (UInt32)0x80 | (UInt32)(channel) | (UInt32)(pitch) << 8 | (UInt32)(velocity << 16);
        }

        public static bool IsControlChange(UIntPtr wMsg, UIntPtr dwParam1)
        {
            return ((UInt32)wMsg & 0xF0) == 0xB0;
        }

        public static void DecodeControlChange(UIntPtr wMsg, UIntPtr dwParam1,
            out Channel channel, out Control control,
            out int value, out uint timestamp)
        {
            if (!IsControlChange(wMsg, dwParam1))
                throw new ArgumentException(StringTable.Get(1776913185));

            channel = (Channel)(int)((UInt32)wMsg & 0x0F);
            // The control number comes from bits 8-15 and the control value from bits 16-23, the
            // same layout as note messages.
            control = (Control)((int)((UInt32)wMsg & 0xFF00) >> 8);
            value = ((int)(UInt32)wMsg & 0xFF0000) >> 16;
            timestamp = (UInt32)dwParam1;
        }

        public static uint EncodeControlChange(Channel channel, Control control, int value)
        {
            channel.Validate();
            control.Validate();
            if (value < 0 || value > 127)
                throw new ArgumentOutOfRangeException("value");
            return (UInt32)0xB0 | (UInt32)(channel) | (UInt32)(control) << 8 | (UInt32)(value << 16);
        }

        public static bool IsProgramChange(UIntPtr wMsg, UIntPtr dwParam1)
        {
            return ((((UInt32)wMsg & 0xF0) == 0xC0) ? true : false);
        }

        public static void DecodeProgramChange(UIntPtr wMsg, UIntPtr dwParam1,
            out Channel channel, out Instrument instrument,
            out uint timestamp)
        {
            if (!IsProgramChange(wMsg, dwParam1))
                throw new ArgumentException(StringTable.Get(1776912615));

            channel = (Channel)(int)((UInt32)wMsg & 0x0F);
            instrument = (Instrument)((int)((UInt32)wMsg & 0xFF00) >> 8);
            timestamp = (UInt32)dwParam1;
        }

        public static uint EncodeProgramChange(Channel channel, Instrument instrument)
        {
            channel.Validate();
            instrument.Validate();
            // Program change carries one data byte, so bits 16-23 stay zero.
            return (UInt32)(0xC0 | (int)channel) | (UInt32)(instrument) << 8;
        }

        public static bool IsPitchBend(UIntPtr wMsg, UIntPtr dwParam1)
        {
            return ((((UInt32)wMsg & 0xF0) == 0xE0) ? true : false);
        }

        public static void DecodePitchBend(UIntPtr wMsg, UIntPtr dwParam1,
            out Channel channel, out int value, out uint timestamp)
        {
            if (!IsPitchBend(wMsg, dwParam1))
                throw new ArgumentException(StringTable.Get(1776912515));

            channel = (Channel)(int)((UInt32)wMsg & 0x0F);
            // Rebuilds the 14-bit value in two parts: bits 16-22 shifted right by 9 land at bits
            // 7-13, and bits 8-14 shifted right by 8 give bits 0-6. Example: the word 0x004000E0
            // gives 0x2000 | 0 = 8192.
            value = ((int)(UInt32)wMsg >> 9 & 0x3F80) |
                    ((int)(UInt32)wMsg >> 8 & 0x7F);
            timestamp = (UInt32)dwParam1;
        }

        public static uint EncodePitchBend(Channel channel, int value)
        {
            channel.Validate();
            // The bend value must fit in 14 bits, from 0 to 16383.
            if (value < 0 || value >= 16384)
                throw new ArgumentOutOfRangeException("value");
            // The low 7 bits go to bits 8-14 and the high 7 bits move up 9 places to bits 16-22.
            // For example, 8192 on channel 0 encodes as 0x004000E0.
            return (UInt32)0xE0 | (UInt32)(channel) | (UInt32)((value & 0x7F) << 8) | (UInt32)((value & 0x3F80) << 9);
        }
    }
