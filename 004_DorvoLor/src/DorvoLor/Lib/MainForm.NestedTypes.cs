using System;
using System.Linq;
using System.ComponentModel;
using System.Media;
using System.Reflection;
using System.Xml.Serialization;
using System.Windows.Forms;

using DorvoLor;

namespace DorvoLor.Lib
{
	//-----------------------------------------------------------------------------
	//  class MainForm
	//-----------------------------------------------------------------------------
	/// <summary>
	/// Implements DorvoLor's Main class that derives from WinForms.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// singleton container class for midi out devices
		/// </summary>
		/// <remarks>Midi.NET does not allow multple instances of an opened sound
		/// device so we only open it (channel) once here and keep track of how many
		/// times it is used. Close it when no longer used.
		/// </remarks>
		public sealed class SoundOutputDevice
		{
			/// <summary>
			/// keep track of how many open channels
			/// </summary>
			public int Count = 0;
			/// <summary>
			/// midi output device <see cref="Midi.OutputDevice"/>
			/// </summary>
			public Midi.OutputDevice MidiOutputDevice = Midi.OutputDevice.InstalledDevices[0];
			/// <summary>
			/// midi output channel <see cref="Midi.Channel"/>
			/// </summary>
			public Midi.Channel OChannel;

			/// <summary>
			/// track which channels are open
			/// </summary>
			readonly bool[] channelInUse = new bool[17];

			/// <summary>
			/// private constructor
			/// </summary>
			SoundOutputDevice()
			{
				// A failure to open is only logged, so the instance is still created and
				// GetChannel tries to open the device again on first use.
				try
				{
					if (!MidiOutputDevice.IsOpen)
					{
						MidiOutputDevice.Open();
					}
				}
				catch (Exception ex)
				{
					logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
				}
			}

			/// <summary>
			/// Built once by the static initializer; the field initializer takes
			/// InstalledDevices[0], so the type fails to initialize when no MIDI output device is
			/// installed.
			/// </summary>
			static readonly SoundOutputDevice instance = new SoundOutputDevice();

			/// <summary>Singleton instance of the output device.</summary>
			public static SoundOutputDevice Instance
			{
				get { return instance; }
			}

			/// <summary>
			/// Gets the open device channel
			/// </summary>
			/// <returns></returns>
			public int GetChannel()
			{
				try
				{
					// Channels are numbered 1 to 16; slot 0 of channelInUse is never handed out.
					int i = 1;

					// Channel 10 is skipped, so at most 15 channels can be in use at once.
					for (; i < 17; i++)
						if (!channelInUse[i] && i != 10)
							break;

					// When all usable channels are taken, -1 is returned and Count is left
					// unchanged.
					if (i < 17)
					{
						// Count goes from 0 to 1 only for the first channel handed out, and only
						// then is the device reopened if it was closed by CloseChannel.
						if (++Count <= 1)
						{
							if (!MidiOutputDevice.IsOpen)
							{
								MidiOutputDevice.Open();
							}
						}

						channelInUse[i] = true;
						return i;
					}
					else
					{
						return -1;
					}
				}
				catch (Exception ex)
				{
					// After an exception the method falls through to return 0, which callers
					// cannot tell apart from a channel number unless they check for it.
					logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), ex);
				}

				return 0;
			}
			
			/// <summary>
			/// close open channel
			/// </summary>
			/// <param name="iCh">Channel to close</param>
			public void CloseChannel(int iCh)
			{
				try
				{
					// Closing a channel that is not in use does nothing, so a repeated close
					// cannot drive Count below the real number of open channels.
					if (channelInUse[iCh])
					{
						// The device is closed only when the last open channel is released; a
						// later GetChannel opens it again.
						if (--Count <= 0)
						{
							MidiOutputDevice.Close();
						}
						channelInUse[iCh] = false;
					}
				}
				catch (Exception exp)
				{
					logger.AddLog(LogEntryType.Error, MethodInfo.GetCurrentMethod(), exp);
				}
			}
		}
		
		/// <summary>
		/// Stores all the data for each price/volume record
		/// </summary>
		public class PriceData : INotifyPropertyChanged
		{
			bool alertFlag;
			double price;
			double volume;

            public PriceData(double dPrice, double dVolume, bool bAlert)
            {
                price = dPrice;
                volume = dVolume;
                alertFlag = bAlert;
            }
			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// This method is called by the Set accessor of each property.
			/// </summary>
			public void NotifyPropertyChanged(string name)
			{
				// Copying to a local before the null test would avoid a race if a handler
				// unsubscribes between the test and the call.
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}

			/// <summary>
			/// Gets and sets the col price
			/// </summary>
			public double Price
			{
				get { return price; }
				set { price = value; NotifyPropertyChanged("Price"); }
			}
			/// <summary>
			/// Gets and sets the col volume
			/// </summary>
			public double Volume
			{
				get { return volume; }
				set { volume = value; NotifyPropertyChanged("Volume"); }
			}

			/// <summary>
			/// Gets and sets alert check/uncheck
			/// </summary>
			public bool Alert
			{
				get { return alertFlag; }
				set { alertFlag = value; NotifyPropertyChanged("Alert"); }
			}

			/// <summary>
			/// Gets and sets the equalizer/statician column
			/// </summary>
			AnimationCell equalizer=new AnimationCell();

			public AnimationCell Equalizer
			{
				get {
					// The cell is refreshed from the current volume each time it is read, so the
					// equalizer column always reflects Volume without its own change event.
					equalizer.AnimationValue = volume;
					return equalizer; 
				}
				// Raises "Volume" rather than "Equalizer", so listeners keyed to Volume also
				// redraw this column.
				set { equalizer = value; NotifyPropertyChanged("Volume"); }
			}
		}

		/// <summary>
		/// Event arguments naming a changed setting
		/// </summary>
		public class SettingsChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Name of the changed setting
			/// </summary>
			public readonly string SettingName = string.Empty;

			public SettingsChangedEventArgs(string settingName)
			{
				SettingName = settingName;
			}
		}


		/// <summary>
		/// The volume display style in datagrid
		/// </summary>
		[Serializable]
		public enum VolumeControlMode
		{
			/// <summary>
			/// time and sales
			/// </summary>
			TimeAndSales,
			/// <summary>
			/// volume at price
			/// </summary>
			VolumeAtPrice,
			/// <summary>
			/// volume in time
			/// </summary>
			VolumeInTime,
			/// <summary>
			/// smart volume
			/// </summary>
			SmartVolume,
			/// <summary>
			/// [max from all modes]
			/// </summary>
			Auto
		}

		/// <summary>
		/// The lastsale/volume display style in datagrid
		/// </summary>
		[Flags]
		public enum EqualizerMode
		{
			/// <summary>
			/// disabled
			/// </summary>
			Disabled = 0,
			/// <summary>
			/// only print and text
			/// </summary>
			VPText = 1,
			/// <summary>
			/// only print and bars
			/// </summary>
			VPBar = 2,
			/// <summary>
			/// print and bars & table
			/// </summary>
			Equalizer = 4,
			/// <summary>
			/// the volume profile bars under their other names
			/// </summary>
			VP = VPBar,
			VolumeProfile = VPBar,
			/// <summary>
			/// the time and sales text, as VPText
			/// </summary>
			TimeAndSales = VPText
		}
	     
		/// <summary>
		/// class to implement a prompter for price/volume messages
		/// </summary>
		public static class Prompt
		{
			/// <summary>
			/// Present a modal dialog prompting user for input 
			/// </summary>
			/// <param name="text">The prompting text</param>
			/// <param name="caption">The prompters form caption</param>
			/// <param name="input">if TRUE then present textbox for input of string</param>
			/// <returns>Returns empty string if no input dialog</returns>
			/// <remarks>Requires: ShowIcon = false;
			/// FormBorderStyle and SizeGripStyle to make it a fixed size dialog.
			/// StartPosition = CenterScreen to locate it in middle of screen</remarks>
			public static string ShowDialog(string text, string caption, bool input)
			{
				string val = string.Empty;

				using (Form prompt = new Form())
				{
					{
						prompt.Width = 230;
						prompt.Height = 100;
						prompt.Text = caption;

						Label textLabel;
						// With an input box the label is narrowed to 70 so that the text box at
						// Left 80 fits beside it; without one it spans the dialog width.
						if (input)
						{
							textLabel = new Label()
							{
								Left = 5,
								Top = 10, Width = 70, Text = text
							};
						}
						else
						{
							textLabel = new Label() { Left = 10, Top = 10, Width = 210, Text = text };
						}
						
						TextBox inputBox = new TextBox() { Left = 80, Top = 10, Width = 140 };
						
						Button confirmation = new Button() { Text = "Ok", Left = 10, Width = 50, Top = 40 };
						// Ok closes the form keeping the typed text; Cancel clears it first so an
						// empty string is returned.
						confirmation.Click += (sender, e) => { prompt.Close(); };
						
						Button cancel = new Button() { Text = "Cancel", Left = 160, Width = 50, Top = 40 };
						cancel.Click += (sender, e) => { inputBox.Text = string.Empty; prompt.Close(); };

						prompt.Controls.Add(confirmation);
						prompt.AcceptButton = confirmation;

						prompt.Controls.Add(textLabel);
						// Cancel is added only with the input box; a message-only prompt has just
						// Ok.
						if (input)
						{
							prompt.Controls.Add(inputBox);
							prompt.Controls.Add(cancel);
						}
						prompt.ShowIcon = false;
						prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
						prompt.SizeGripStyle = SizeGripStyle.Hide;
						prompt.StartPosition = FormStartPosition.CenterScreen;
						prompt.ShowDialog();

						// The text box exists even when it is not shown, so a message-only prompt
						// returns an empty string.
						val = inputBox.Text;
					}
				}
				return val;
			}
		}
		
		/// <summary>
		/// Colum order <see cref="ColumnOrderItem"/>
		/// </summary>
		public partial class ColumnOrderItem
		{
			/// <summary>
			/// column width property
			/// </summary>
			public int Width
			{
				get { return columnWidth; }
				set { columnWidth = value; }
			}

			/// <summary>
			/// Column visible property
			/// </summary>
			public bool Visible
			{
				get { return isVisible; }
				set { isVisible = value; }
			}

			/// <summary>
			/// Number index in column order list
			/// </summary>
			public int ColumnIndex
			{
				get { return columnIndexValue; }
				set { columnIndexValue = value; }
			}
		}

		/// <summary>
		/// Holds Time and Sales data items
		/// </summary>
		public class TimeAndSales
		{
			DateTime tradeTime;
			long volumeValue;
			double priceValue;
			double bid;
			double ask2;
			/// <summary>
			/// Starts at 0; which numbers mean bid or ask is set by the caller.
			/// </summary>
			int bidOrAskValue=0;

			/// <summary>
			/// Time and Sales time property
			/// </summary>
			public DateTime Time
			{
				get { return tradeTime; }
				set { tradeTime = value; }
			}

			/// <summary>
			/// Time and Sales vol property
			/// </summary>
			public long Vol
			{
				get { return volumeValue; }
				set { volumeValue = value; }
			}

			/// <summary>
			/// Time and Sales Price property
			/// </summary>
			public double Price
			{
				get { return priceValue; }
				set { priceValue = value; }
			}

			/// <summary>
			/// Time and Sales Bid property
			/// </summary>
			public double Bid
			{
				get { return bid; }
				set { bid = value; }
			}

			/// <summary>
			/// Time and Sales Ask property
			/// </summary>
			public double Ask
			{
				get { return ask2; }
				set { ask2 = value; }
			}

			/// <summary>
			/// Buy/Sell property
			/// </summary>
			public int BidOrAsk
			{
				get { return bidOrAskValue; }
				set { bidOrAskValue = value; }
			}
		}
	}
}
