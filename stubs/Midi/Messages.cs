// Stand-in for the Midi library's messages (see README): a message knows its time in beats and sends itself.
// Written from its callers.
namespace Midi
{
    /// <summary>A message that a clock sends at its time.</summary>
    public abstract class Message
    {
        protected Message(float time)
        {
            Time = time;
        }

        /// <summary>The time in beats at which the message is due.</summary>
        public float Time { get; private set; }

        /// <summary>Sends the message at once.</summary>
        public abstract void SendNow();
    }

    /// <summary>A note on, followed by its note off after the duration, on the given clock.</summary>
    public class NoteOnOffMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Pitch pitch;
        private readonly int velocity;
        private readonly Clock clock;
        private readonly float duration;

        public NoteOnOffMessage(OutputDevice device, Channel channel, Pitch pitch, int velocity, float time, Clock clock, float duration)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.pitch = pitch;
            this.velocity = velocity;
            this.clock = clock;
            this.duration = duration;
        }

        public override void SendNow()
        {
            device.SendNoteOn(channel, pitch, velocity);
            clock.Schedule(new NoteOffMessage(device, channel, pitch, velocity, Time + duration));
        }
    }

    /// <summary>The note off that ends a NoteOnOffMessage.</summary>
    public class NoteOffMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Pitch pitch;
        private readonly int velocity;

        public NoteOffMessage(OutputDevice device, Channel channel, Pitch pitch, int velocity, float time)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.pitch = pitch;
            this.velocity = velocity;
        }

        public override void SendNow()
        {
            device.SendNoteOff(channel, pitch, velocity);
        }
    }

    /// <summary>A control change.</summary>
    public class ControlChangeMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Control control;
        private readonly int value;

        public ControlChangeMessage(OutputDevice device, Channel channel, Control control, int value, float time)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.control = control;
            this.value = value;
        }

        public override void SendNow()
        {
            device.SendControlChange(channel, control, value);
        }
    }

    /// <summary>A program change.</summary>
    public class ProgramChangeMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Instrument instrument;

        public ProgramChangeMessage(OutputDevice device, Channel channel, Instrument instrument, float time)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.instrument = instrument;
        }

        public override void SendNow()
        {
            device.SendProgramChange(channel, instrument);
        }
    }

    /// <summary>A percussion hit: a note on of the percussion's number on channel 10.</summary>
    public class PercussionMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Percussion percussion;
        private readonly int velocity;

        public PercussionMessage(OutputDevice device, Percussion percussion, int velocity, float time)
            : base(time)
        {
            this.device = device;
            this.percussion = percussion;
            this.velocity = velocity;
        }

        public override void SendNow()
        {
            device.SendNoteOn(Channel.Channel10, (Pitch)percussion, velocity);
        }
    }

    /// <summary>A call back into the program at the message's time.</summary>
    public class CallbackMessage : Message
    {
        /// <summary>The method called, given the message's time.</summary>
        public delegate void CallbackType(float time);

        private readonly CallbackType callback;

        public CallbackMessage(CallbackType callback, float time)
            : base(time)
        {
            this.callback = callback;
        }

        public override void SendNow()
        {
            callback(Time);
        }
    }
}
