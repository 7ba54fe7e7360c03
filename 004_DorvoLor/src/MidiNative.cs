using System;
using System.Runtime.InteropServices;
using System.Text;
 
	internal static partial class MidiNative
	{
		/// <summary>
		/// The callback function of the MIDI output devices.
		/// </summary>
		public delegate void MidiOutCallback(MidiOutHandle hmo, MidiOutCallbackArgs wMsg, nuint dwInstance, nuint dwParam1, nuint dwParam2);

		/// <summary>
		/// The callback function of the MIDI input devices.
		/// </summary>
		public delegate void MidiInCallback(MidiInHandle hmi, MidiInCallbackArgs wMsg, nuint dwInstance, nuint dwParam1, nuint dwParam2);

		/// <summary>
		/// The MIDIOUTCAPS structure describes the capabilities of a MIDI output device.
		/// </summary>
		public struct MidiOutCaps
		{
			/// <summary>
			/// Identifier of the manufacturer. Microsoft Corporation owns the manufacturer identifier, which is located in the Manufacturer Identifiers section of Multimedia Server Applications. See Manufacturer Identifiers
			/// </summary>
			public ushort Mid;

			/// <summary>
			/// Product identifier. The product identifier, which is located in the Product Identifiers section of Multimedia Server Applications
			/// </summary>
			public ushort Pid;

			/// <summary>
			/// Version number of the device driver for the MIDI output device. The high-order byte is the major version number, and the low-order byte is the minor version number.
			/// </summary>
			public uint DriverVersion;

			/// <summary>
			/// Product name in a null-terminated string. The manufacturer of the MIDI device driver determines the exact form of this name.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string ProductName;

			/// <summary>
			/// Flags describing the type of technology used by the device to produce sound. This member may contain the following flags.
			/// ValueMeaning
			/// MOD_FMSYNTH
			/// The device is an FM synthesizer.
			/// MOD_MAPPER
			/// The device is the Microsoft MIDI mapper.
			/// MOD_MIDIPORT
			/// The device is a hardware MIDI port.
			/// MOD_SQSYNTH
			/// The device is a square wave synthesizer.
			/// MOD_SWSYNTH
			/// The device is a software synthesizer.
			/// MOD_SYNTH
			/// The device is a generic internal synthesizer.
			/// </summary>
			public MidiTechnologyType Technology;

			/// <summary>
			/// Number of voices supported by an internal synthesizer device. If the device is a port, this member is not meaningful and is set to 0.
			/// </summary>
			public ushort Channels;

			/// <summary>
			/// Maximum number of simultaneous notes that can be played by an internal synthesizer device. If the device is a port, this member is not meaningful and is set to 0.
			/// </summary>
			public ushort Voices;

			/// <summary>
			/// Channels that an internal synthesizer device responds to, where bit 0 is channel 0 and bit 15 is channel 15. Port devices that transmit on all channels set this member to 0xFFFF. If the device is a port, this member is not meaningful and is set to 0.
			/// </summary>
			public ushort Notes;

			/// <summary>
			/// Optional functionality supported by an internal synthesizer device. If the device is a port, this member is not meaningful and is set to 0. This member may contain one or more of the following flags.
			/// ValueMeaning
			/// MIDICAPS_CACHE
			/// Supports patch caching.
			/// MIDICAPS_LRVOLUME
			/// Supports separate left and right volume control.
			/// MIDICAPS_STREAM
			/// Provides direct support for the midiStreamOut function.
			/// MIDICAPS_VOLUME
			/// Supports volume control.
			/// </summary>
			public MidiSupportFlags SupportFlags;
			}
		/// <summary>
		/// Handle as returned by the <see cref="midiOutOpen"/> function.
		/// </summary>
		public struct MidiOutHandle
		{
			/// <summary>
			/// The handle is passed by value to winmm and filled through out parameters, so this
			/// struct must keep this single field and no other fields.
			/// </summary>
			public nint Value;
			}

		/// <summary>
		/// The MIDIINCAPS structure describes the capabilities of a MIDI input device.
		/// </summary>
		public struct MidiInCaps
		{
			/// <summary>
			/// Identifier of the manufacturer. Microsoft Corporation owns the manufacturer identifier, which is located in the Manufacturer Identifiers section of Multimedia Server Applications. See Manufacturer Identifiers
			/// </summary>
			public ushort Mid;

			/// <summary>
			/// Product identifier. The product identifier, which is located in the Product Identifiers section of Multimedia Server Applications
			/// </summary>
			public ushort Pid;

			/// <summary>
			/// Version number of the device driver for the MIDI input device. The high-order byte is the major version number, and the low-order byte is the minor version number.
			/// </summary>
			public uint DriverVersion;

			/// <summary>
			/// Product name in a null-terminated string. The manufacturer of the MIDI device driver determines the exact form of this name.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string ProductName;

			/// <summary>
			/// Optional-functionality flags of the input device, kept as a raw number rather than
			/// an enum.
			/// </summary>
			public uint Support;
		}
		/// <summary>
		/// Handle as returned by the <see cref="midiInOpen"/> function.
		/// </summary>
		public struct MidiInHandle
		{
			/// <summary>
			/// The same single-field layout rule as the output handle applies, because winmm fills
			/// this through an out parameter.
			/// </summary>
			public nint Value;
			}

		/// <summary>
		/// Try to reset a MIDI output device. All pending buffers (marked with the MHDR_DONE bit) are sent to the device, then the output is turned off. The buffers are returned to the application via the callback mechanism.
		/// </summary>
		/// <param name="hmo">Handle to the MIDI output device</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutReset")]
		public static extern MidiResult midiOutReset(MidiOutHandle hmo);

		/// <summary>
		/// Try to close a MIDI output device. If there are still buffers in the queue, the device driver returns MIDIERR_STILLPLAYING; you should call the midiOutReset function to mark all pending buffers as done and leave device open.
		/// </summary>
		/// <param name="hmo">Handle to the MIDI output device</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutClose")]
		public static extern MidiResult midiOutClose(MidiOutHandle hmo);

		/// <summary>
		/// Send a MIDI message to the MIDI output device. Use this function for all messages except system exclusive messages.
		/// </summary>
		/// <param name="hmo">Handle to the MIDI output device.</param>
		/// <param name="dwMsg">MIDI message packed into a doubleword</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutShortMsg")]
		public static extern MidiResult midiOutShortMsg(MidiOutHandle hmo, uint dwMsg);

		/// <summary>
		/// Determines the number of MIDI output devices present in the system.
		/// </summary>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutGetNumDevs")]
		public static extern uint midiOutGetNumDevs();

		/// <summary>
		/// Finds out how many midi input devices are available on the system
		/// </summary>
		/// <returns>Number of MIDI input devices</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInGetNumDevs")]
		public static extern uint midiInGetNumDevs();

		/// <summary>
		/// Start MIDI input on the device
		/// </summary>
		/// <param name="hi">Handle to the MIDI input device</param>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInStart")]
		public static extern MidiResult midiInStart(MidiInHandle hi);

		/// <summary>
		/// Stop MIDI recording
		/// </summary>
		/// <param name="hi">Device midi in code for which to stop recording on</param>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInStop")]
		public static extern MidiResult midiInStop(MidiInHandle hi);

		/// <summary>
		/// Reset the MIDI input on the current device
		/// </summary>
		/// <param name="hi">Device midi in code</param>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInReset")]
		public static extern MidiResult midiInReset(MidiInHandle hi);

		/// <summary>
		/// Closes the MIDI input device
		/// </summary>
		/// <param name="hi">Handle to the device in</param>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInClose")]
		public static extern MidiResult midiInClose(MidiInHandle hi);

		/// <summary>
		/// Gets the capabilities of a MIDI output device
		/// </summary>
		/// <param name="wDeviceID">Midi device ID (or index starting at 0)</param>
		/// <param name="lpCaps">Reference to the device capabilities</param>
		/// <param name="wSize">Size of the capabilities structure</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutGetDevCaps")]
		private static extern MidiResult midiOutGetDevCaps(nuint wDeviceID, out MidiOutCaps lpCaps, uint wSize);

		/// <summary>
		/// Open a MIDI output device. lpMidihOut parameter can point to a variable to be filled with a device handle that identifies the open device. Use the device handle to identify the device when calling other MIDI output functions. This parameter can remain NULL if you only want to determine if the device is supported.
		/// </summary>
		/// <param name="lpMidiOut">Pointer to a device handle to be filled when the devide is successfully opened</param>
		/// <param name="uDeviceID">Device midi out code to open on</param>
		/// <param name="dwCallback">Midi out method callback</param>
		/// <param name="dwCallbackInstance">Midi out method callback instance</param>
		/// <param name="fdwOpen">Midi open type</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutOpen")]
		private static extern MidiResult midiOutOpen(out MidiOutHandle lpMidiOut, nuint uDeviceID, MidiOutCallback dwCallback, nuint dwCallbackInstance, MidiCallbackFlags fdwOpen);

		/// <summary>
		/// Retrieves a textural description of the current error.
		/// </summary>
		/// <param name="mmrError">Error to get the description for</param>
		/// <param name="text">Destination for retruned information that is to contain the textual description of the error.</param>
		/// <param name="cchText">Size, in character count, of the buffer pointed to by the lpText parameter.</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiOutGetErrorText")]
		private static extern MidiResult midiOutGetErrorText(MidiResult mmrError, StringBuilder text, uint cchText);

		/// <summary>
		/// Gets the capabilities of a MIDI input device
		/// </summary>
		/// <param name="deviceId">(index) code for the MIDI device</param>
		/// <param name="caps">Reference of the structure for the device capabilities</param>
		/// <param name="cbMidiInCaps">Size of the capabilities structure</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInGetDevCaps")]
		private static extern MidiResult midiInGetDevCaps(nuint deviceId, out MidiInCaps caps, uint cbMidiInCaps);

		/// <summary>
		/// Opens the MIDI input device
		/// </summary>
		/// <param name="lphMidiIn">Pointer to the variable containing the device handle after the function succeeded</param>
		/// <param name="uDeviceID">(index) identifier for the device</param>
		/// <param name="dwCallback">Method callback</param>
		/// <param name="dwInstance">Method callback instance</param>
		/// <param name="dwFlags">Open flags</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInOpen")]
		private static extern MidiResult midiInOpen(out MidiInHandle lphMidiIn, nuint uDeviceID, MidiInCallback dwCallback, nuint dwInstance, MidiCallbackFlags dwFlags);

		/// <summary>
		/// Retrieves a textual description of the current error.
		/// </summary>
		/// <param name="mmrError">Error to get the description for</param>
		/// <param name="text">Destination for retruned information that is to contain the textual description of the error.</param>
		/// <param name="cchText">Size, in character count, of the buffer pointed to by the lpText parameter.</param>
		/// <returns>A MIDI error</returns>
		[DllImport("winmm.dll", SetLastError=true, EntryPoint="midiInGetErrorText")]
		private static extern MidiResult midiInGetErrorText(MidiResult mmrError, StringBuilder text, uint cchText);

		/// <summary>
		/// Gets the device capabilities for the midi out device by id
		/// </summary>
		/// <param name="wDeviceID">Device id index for the midi out device</param>
		/// <param name="lpCaps">Reference to midi out capabilities object</param>
		public static MidiResult GetOutDevCaps(nuint wDeviceID, out MidiOutCaps lpCaps)
		{
			// The driver is given the managed size of the structure, so the marshalled layout,
			// including the 32-character name field, must match what winmm expects. Changing a
			// field type or the SizeConst changes this size and what the driver writes.
			return midiOutGetDevCaps(wDeviceID, out lpCaps, (uint)Marshal.SizeOf(typeof(MidiOutCaps)));
		}

		/// <summary>
		/// Opens the MIDI output device with the specified id and specified callback
		/// </summary>
		/// <param name="phwo">Handle of the opened device</param>
		/// <param name="uDeviceID">Index of the MIDI output device</param>
		/// <param name="dwCallback">Callback method</param>
		/// <param name="dwCallbackInstance">Callback method instance</param>
		public static MidiResult OpenOut(out MidiOutHandle phwo, nuint uDeviceID, MidiOutCallback dwCallback, nuint dwCallbackInstance)
		{
			// The function-callback flag is set only when a delegate is supplied; a null callback
			// opens the device with flag 0. Winmm keeps only a native pointer to the delegate, so
			// the caller must keep the delegate referenced until the device is closed. Otherwise
			// the garbage collector can reclaim it while callbacks still arrive.
			return midiOutOpen(out phwo, uDeviceID, dwCallback, dwCallbackInstance, dwCallback != null ? MidiCallbackFlags.Function : 0);
		}

		/// <summary>
		/// Gets the text for a MIDI output error
		/// </summary>
		/// <param name="mmSystemError">Previous MIDI system error</param>
		/// <param name="pszText">Reference text return strin buffer</param>
		public static MidiResult GetOutErrorText(MidiResult mmSystemError, StringBuilder pszText)
		{
			// The builder's Capacity is passed as the buffer length in characters, so the caller
			// has to allocate the builder with enough capacity before the call. Winmm writes no
			// more than that many characters.
			return midiOutGetErrorText(mmSystemError, pszText, (uint)pszText.Capacity);
		}

		/// <summary>
		/// Gets the device caps for the midi input device id
		/// </summary>
		/// <param name="deviceId">MIDI device Id</param>
		/// <param name="caps">Reference to the MIDI input device capabilities struct</param>
		public static MidiResult GetInDevCaps(nuint deviceId, out MidiInCaps caps)
		{
			// Same size rule as for the output caps: the length passed comes from the marshalled
			// layout of MidiInCaps.
			return midiInGetDevCaps(deviceId, out caps, (uint)Marshal.SizeOf(typeof(MidiInCaps)));
		}

		/// <summary>
		/// Tries to open the midi device
		/// </summary>
		/// <param name="lphMidiIn">out param</param>
		/// <param name="uDeviceID">index of the midi device</param>
		/// <param name="dwCallback">Midi method callback</param>
		/// <param name="dwInstance">Midi method callback instance</param>
		public static MidiResult OpenIn(out MidiInHandle lphMidiIn, nuint uDeviceID, MidiInCallback dwCallback, nuint dwInstance)
		{
			// As with output, callbacks are requested only for a non-null delegate, and that
			// delegate must outlive the open input device.
			return midiInOpen(out lphMidiIn, uDeviceID, dwCallback, dwInstance, dwCallback != null ? MidiCallbackFlags.Function : 0);
		}

		/// <summary>
		/// Gets the Midi input error for last operation
		/// </summary>
		/// <param name="mmSystemError">Last operation key</param>
		/// <param name="pszText">OUT text description of the MIDI error</param>
		/// <returns>MIDI input error</returns>
		public static MidiResult GetInErrorText(MidiResult mmSystemError, StringBuilder pszText)
		{
			// Capacity is the character limit handed to winmm, so a builder with zero capacity
			// gets no text back.
			return midiInGetErrorText(mmSystemError, pszText, (uint)pszText.Capacity);
		}
	}
