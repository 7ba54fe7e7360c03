/*
 * Relays a NinjaTrader chart's data into a JTRTConsolidator and answers the consolidator's
 * requests for prices, tick size, alerts and stored settings. The indicator stays in bypass while
 * it processes historical data. On reaching realtime it builds the consolidator, ends the bypass
 * and starts a form timer. After that, each bar update sends the rounded close and the volume
 * added since the previous update, and each level-one event is forwarded as type name, time, price
 * and volume. Each timer tick mirrors the chart's visibility into the consolidator's hide and
 * appear calls, and termination stops the timer and closes the consolidator's view.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using System.Timers;


using RalraVia.ReconstructedTapeV5;

using System.Windows.Media;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Chart add-on that rebuilds the trade tape. It serves as the data, alert, platform,
	/// persistence and dorvolor source for the consolidator, and feeds it bar ticks and
	/// level-one events.
	/// </summary>
	[Description("JT_v5_RTape")]
	public class JT_v5_RTape : Indicator, IJTRTData, IJTRTAlert, IJTPlatformData, IJTRTPersistence, IJTDorvoLor, IJTDorvoLorData
	{


        private bool bypassSetVisibility;

		/// <summary>
		/// True from construction until realtime starts; while it is set, bar updates send nothing
		/// and IsHistorical reports true.
		/// </summary>
		private bool bypassIndicator;
		private int alertCounter;
		private int alertMarkerCounter;
		private JTRTConsolidator reconTape;
		private JTRTData settings;
		private int[] _WindowPosition;

		/// <summary>
		/// Volume traded since the previous OnBarUpdate call within the current bar.
		/// </summary>
		private double os_vol;
		private double os_high;
		private double os_low;

		private bool hlSessionOpen;

		private System.Windows.Forms.Timer timer;

		/// <summary>
		/// Last chart visibility passed to the consolidator; it starts true, so the first call made
		/// is a hide once the chart is found not visible.
		/// </summary>
		private bool lastVis;

		// added for dorvolor integration
		private double lastVolume;
		private double tickPrice;

		private JTDorvoLorSettingsWrapper psSettings;
		
		protected override void OnBarUpdate()
		{
			// The new-session call happens once per session, on the first tick of the session's
			// first bar, and only after realtime has begun.
			if (Bars.IsFirstBarOfSession && IsFirstTickOfBar && !bypassIndicator && reconTape != null)
			{
				reconTape.OnNewSession();
			}
			
			if (!bypassIndicator)
			{
            	// Volume[0] accumulates within the bar, so the difference from the previous call
            	// is the newly traded volume: readings of 10 then 13 send 3. Resetting on a new
            	// bar makes the first tick send the bar's whole opening volume.
            	if (IsFirstTickOfBar) lastVolume = 0.0;
				os_vol = Volume[0] - lastVolume;
				lastVolume = Volume[0];
				tickPrice = Instrument.MasterInstrument.RoundToTickSize(Close[0]);
            	if (reconTape != null) reconTape.UpdateL1Data(tickPrice, os_vol);
			}
		}

		protected override void OnMarketData(MarketDataEventArgs e)
		{
			if(reconTape != null) reconTape.OnLevelOne(e.MarketDataType.ToString(), e.Time, e.Price, e.Volume);
		}
		
		private void form_timer(object a, EventArgs b)
		{
			windowHideProcess();
		}
		
		public void AlertAPI(string alertText, System.Drawing.Color alertForegroundColor, System.Drawing.Color alertBackgroundColor, double alertPrice, DateTime alertTime, bool alertMarker, string alertDrawType)
		{
			// The running count becomes the alert id, so every call raises a separately identified
			// alert with a rearm interval of 1 second.
			alertCounter++;

			System.Windows.Media.Color backColor = System.Windows.Media.Color.FromArgb(
     	 	        alertBackgroundColor.A,
     	 	        alertBackgroundColor.R,
     	 	        alertBackgroundColor.G,
     	 	        alertBackgroundColor.B);

    	  	System.Windows.Media.Color foreColor = System.Windows.Media.Color.FromArgb(
     	 	        alertForegroundColor.A,
     	 	        alertForegroundColor.R,
     	 	        alertForegroundColor.G,
     	 	        alertForegroundColor.B); 

			// Create SolidColorBrush 
    	  	System.Windows.Media.SolidColorBrush _backgroundBrush = new System.Windows.Media.SolidColorBrush(backColor);
    	  	System.Windows.Media.SolidColorBrush _foregroundBrush = new System.Windows.Media.SolidColorBrush(foreColor);
			// Frozen brushes are read-only and can be used from threads other than the one that
			// created them.
			_backgroundBrush.Freeze();
			_foregroundBrush.Freeze();

			Alert(alertCounter.ToString(), Priority.High, alertText, "", 1, (System.Windows.Media.Brush) _backgroundBrush, (System.Windows.Media.Brush) _foregroundBrush);
			
			if (alertMarker)
			{
				// Markers take tags from their own counter, so each new marker is a separate
				// drawing and does not replace the previous one. Only the "Square" type draws
				// anything here.
				alertMarkerCounter++;

				if (alertDrawType == "Square")
				{
					NinjaTrader.NinjaScript.DrawingTools.Draw.Square(this, Convert.ToString(alertMarkerCounter), true, 0, alertPrice, _foregroundBrush);
				}
			}
		}

		public double GetTickSize() { return TickSize; }

		public double GetHigh(bool hLSession)
		{
			double today_high;

			if (hLSession)
			{
				// A reading of exactly 0 is treated as no value and replaced by the current bar's
				// high.
				today_high = CurrentDayOHL().CurrentHigh[0];
				if (today_high == 0.00d) today_high = High[0];
			}
			else
			{
				today_high = os_high;
			}

			return today_high;
		}

		public double GetLow(bool hLSession)
		{
			double today_low;

			if (hLSession)
			{
				// Same zero fallback as GetHigh, using the current bar's low.
				today_low = CurrentDayOHL().CurrentLow[0];
				if (today_low == 0.00d) today_low = Low[0];
			}
			else
			{
				today_low = os_low;
			}

			return today_low;
		}

		public string GetFormattedPrice(double myPrice)
		{
			return Bars.Instrument.MasterInstrument.FormatPrice(myPrice);
		}

		private void apiLog(string indMessage)
		{
			Log(indMessage, NinjaTrader.Cbi.LogLevel.Error);
		}

		private void addPriceAlert(string priceAlert, Priority alertPriority, string alertMessage, string alertSoundFilename, int alertRepeatInterval, System.Drawing.Color alertForeColor, System.Drawing.Color alertBackColor){
		}

		public override string ToString()
		{
			return "JT_v5_RTape";
		}
		public void windowHideProcess()
		{
			// Acts only when visibility differs from the last value sent, so each change produces
			// one JTHide or JTAppear call rather than one per tick.
			if (lastVis != ChartControl.IsVisible && reconTape != null)
			{
				if (ChartControl.IsVisible == false)
				{
					lastVis = false;
					reconTape.JTHide();
				}
				else
				{
					lastVis = true;
					reconTape.JTAppear();
				}
			}

		}
		public bool DoesIndicatorHaveStoredData() //interface function
		{
			bool returnVar = true;
			// Stored data counts as present whenever Settings holds a non-null object.
			if (settings == null) returnVar = false;
			return returnVar;
		}

		public JTRTData ConstructDataObject()
		{
			JTRTData returnVal = new JTRTData();
			return returnVal;
		}

		public JTRTData ComposeDataObject()
		{

			JTRTData returnVal = new JTRTData();


			return returnVal;
		}

		public int[] WindowPosition //interface function
		{
			get { return _WindowPosition; }
			set { _WindowPosition = value; }
		}

		public JTRTData Settings //interface function
		{
			get { return settings; }
			set { settings = value; }
		}
		// for dorvolor integration

		public double GetPSTickSize() { return Instrument.MasterInstrument.RoundToTickSize(TickSize); }
		public double GetTickPrice() { return Instrument.MasterInstrument.RoundToTickSize(Close[0]); }
		
		public double GetCloses() { return Closes[0][0]; }
		public string GetInstrument() { return Instrument.FullName; } //new v4.2.5
		
		/// <summary>
		/// Returns the bypass flag, so it reads true until the realtime state has been reached.
		/// </summary>
		public bool IsHistorical() { return bypassIndicator; }

		public bool DoesIndicatorHaveDorvoLorSettings() //interface function
		{
			bool returnVar = true;
			if (psSettings == null) returnVar = false;
			return returnVar;
		}
		
		public JTDorvoLorSettingsWrapper ConstructSettingsObject()
		{
			JTDorvoLorSettingsWrapper returnVal = new JTDorvoLorSettingsWrapper();
			return returnVal;
		}

		public JTDorvoLorSettingsWrapper ComposeSettingsObject()
		{

			JTDorvoLorSettingsWrapper returnVal = new JTDorvoLorSettingsWrapper();


			return returnVal;
		}

		public JTDorvoLorSettingsWrapper PSSettings //interface function
		{
			get { return psSettings; }			set { psSettings = value; }
		}

		// end code - dorvolor integration

		public JT_v5_RTape()
		{
			bypassIndicator = true;
			bypassSetVisibility = true;
			// Window position starts as four -1 entries until a value is assigned through
			// WindowPosition.
			_WindowPosition = new int[4] {-1, -1, -1, -1};
			timer = new System.Windows.Forms.Timer();
			lastVis = true;
		}
		private void setupRecon()
		{
			// get a handle on the reconTape
            reconTape = new JTRTConsolidator(this,this,this,this.Instrument.FullName, "JT_v5_STape", this,this,this);			
		}

		/// <summary>
		/// The consolidator is built when realtime data starts, which ends the bypass; termination
		/// closes its window.
		/// </summary>
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "JT_v5_RTape";
			}
			else if (State == State.Realtime)
			{
				// The consolidator is created before the bypass is cleared, and the timer handler
				// is attached only here, so bar feeding and visibility polling both begin with
				// realtime data.
				setupRecon();
				bypassIndicator = false;
				bypassSetVisibility = false;
				timer.Tick += form_timer;
				timer.Start();
			}
			else if (State == State.Terminated)
			{
				timer.Stop();
				if (reconTape != null) reconTape.CloseView();
			}
		}
	}

}
