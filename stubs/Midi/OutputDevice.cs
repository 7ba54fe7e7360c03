// Stand-in for the Midi library's output device (see README): a MIDI output port opened and sent to through
// winmm (MidiNative), each message encoded by MidiMessageCodec. Written from its callers.
using System;
using System.Collections.ObjectModel;

namespace Midi
{
    /// <summary>A MIDI output device of winmm.</summary>
    public class OutputDevice
    {
        private static ReadOnlyCollection<OutputDevice> installedDevices;
        private readonly nuint deviceId;
        private readonly object sync = new object();
        private MidiNative.MidiOutHandle handle;
        private bool isOpen;

        private OutputDevice(nuint deviceId, MidiNative.MidiOutCaps caps)
        {
            this.deviceId = deviceId;
            Name = caps.ProductName;
        }

        /// <summary>The output devices winmm reports, in its order.</summary>
        public static ReadOnlyCollection<OutputDevice> InstalledDevices
        {
            get
            {
                if (installedDevices == null)
                {
                    uint count = MidiNative.midiOutGetNumDevs();
                    var devices = new OutputDevice[count];
                    for (uint i = 0; i < count; i++)
                    {
                        MidiNative.MidiOutCaps caps;
                        Check(MidiNative.GetOutDevCaps(i, out caps));
                        devices[i] = new OutputDevice(i, caps);
                    }
                    installedDevices = new ReadOnlyCollection<OutputDevice>(devices);
                }
                return installedDevices;
            }
        }

        /// <summary>The device's product name.</summary>
        public string Name { get; private set; }

        /// <summary>True between Open and Close.</summary>
        public bool IsOpen
        {
            get { lock (sync) { return isOpen; } }
        }

        public void Open()
        {
            lock (sync)
            {
                if (isOpen)
                    throw new InvalidOperationException("device is open");
                Check(MidiNative.OpenOut(out handle, deviceId, null, 0));
                isOpen = true;
            }
        }

        public void Close()
        {
            lock (sync)
            {
                if (!isOpen)
                    throw new InvalidOperationException("device is not open");
                Check(MidiNative.midiOutReset(handle));
                Check(MidiNative.midiOutClose(handle));
                isOpen = false;
            }
        }

        public void SendNoteOn(Channel channel, Pitch pitch, int velocity)
        {
            Send(MidiMessageCodec.EncodeNoteOn(channel, pitch, velocity));
        }

        public void SendNoteOff(Channel channel, Pitch pitch, int velocity)
        {
            Send(MidiMessageCodec.EncodeNoteOff(channel, pitch, velocity));
        }

        public void SendControlChange(Channel channel, Control control, int value)
        {
            Send(MidiMessageCodec.EncodeControlChange(channel, control, value));
        }

        public void SendProgramChange(Channel channel, Instrument instrument)
        {
            Send(MidiMessageCodec.EncodeProgramChange(channel, instrument));
        }

        private void Send(uint message)
        {
            lock (sync)
            {
                if (!isOpen)
                    throw new InvalidOperationException("device is not open");
                Check(MidiNative.midiOutShortMsg(handle, message));
            }
        }

        /// <summary>
        /// A winmm error surfaces here as an InvalidOperationException naming the result code; the
        /// Midi library throws its own DeviceException, with winmm's error text, instead.
        /// </summary>
        private static void Check(MidiNative.MidiResult result)
        {
            if (result != MidiNative.MidiResult.NoError)
                throw new InvalidOperationException("winmm: " + result);
        }
    }
}
