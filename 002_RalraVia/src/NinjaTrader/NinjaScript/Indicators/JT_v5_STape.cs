/*
 * Connects a NinjaTrader chart to a JTSummary: it passes level-one events and session starts to
 * the summary and answers the summary's requests for prices, formatted values, alerts and stored
 * settings. The summary is built when the indicator reaches realtime, and until then the bypass
 * flag holds back session notices. Market data events also build the summary on demand if it is
 * still absent, discarding any exception so the next event tries again. A form timer compares the
 * chart's visibility with the last value sent and calls JTHide or JTAppear when it changes.
 * Termination stops the timer and closes the summary's view.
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

using RalraVia.SummaryTapeV5;


using System.Windows;
using System.Windows.Media;

#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	[Description("JT_v5_STape")]
	public class JT_v5_STape : Indicator, IJTCTAlert, IJTCTData, IJTCTPersistence, IJTPlatformData
	{
		private int alertCounter;
		private int alertMarkerCounter;
		private JTSummary sumTape;
		private System.Windows.Forms.Timer timer;
		private bool lastVis;
		private int[] _WindowPosition;
		private JTCTData settings;
		/// <summary>
		/// True from construction until the realtime state; while it is set, OnBarUpdate skips the
		/// new-session call.
		/// </summary>
		private bool bypassIndicator;
		
		protected override void OnBarUpdate()
		{
			// Fires once per session, on the first tick of the session's first bar.
			if (Bars.IsFirstBarOfSession && IsFirstTickOfBar && !bypassIndicator && sumTape != null)
			{
				sumTape.onNewSession();
			}
		}
		
		private void form_timer(object a, EventArgs b)
		{
			windowHideProcess(a);
		}

		protected override void OnMarketData(MarketDataEventArgs e)
		{
			// Events are forwarded before the null check below, so the event that builds the
			// summary is not itself passed on.
			if(sumTape != null) sumTape.OnLevelOne(e.MarketDataType.ToString(), e.Time, e.Price, e.Volume);

			if(sumTape == null)
            {
                // If construction throws, the field stays null and the exception is discarded, so
                // the following event makes another attempt.
                try { sumTape = new JTSummary(this, this, this,this,this.Instrument.FullName, "JT_v5_STape"); }
                catch (Exception misseQ)
                {
					sumTape = null;
					misseQ.ToString();
				}
			}
			
		}

		public double GetTickSize() { return TickSize; }

		/// <summary>
		/// These return the current day's high and low with no fallback, so a zero reading is
		/// passed back unchanged.
		/// </summary>
		public double GetHigh() { return CurrentDayOHL().CurrentHigh[0]; }
		public double GetLow() { return CurrentDayOHL().CurrentLow[0]; }

		public string GetFormattedPrice(double myPrice)
		{
			string returnVal = "";

			// Any formatting exception yields an empty string instead of reaching the caller.
			try{
				returnVal = Bars.Instrument.MasterInstrument.FormatPrice(myPrice);				
			}catch(Exception){ }

			return returnVal;
		}

		public void AlertAPI(string myAlertMessage, System.Drawing.Color alertBackgroundColor, System.Drawing.Color alertForegroundColor, double myAlertPrice, bool myAlertMarker, string myAlertDrawType, System.Drawing.Color myMarkerColor)
		{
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

			// Triangles and dots use this marker color, while the diamond uses the foreground
			// color.
			System.Windows.Media.Color markerColor = System.Windows.Media.Color.FromArgb(
					myMarkerColor.A,
					myMarkerColor.R,
					myMarkerColor.G,
					myMarkerColor.B);

			// Create SolidColorBrush 
			System.Windows.Media.SolidColorBrush _backgroundBrush = new System.Windows.Media.SolidColorBrush(backColor);
			_backgroundBrush.Freeze();
			System.Windows.Media.SolidColorBrush _foregroundBrush = new System.Windows.Media.SolidColorBrush(foreColor);
			_foregroundBrush.Freeze();

			System.Windows.Media.SolidColorBrush _markerBrush = new System.Windows.Media.SolidColorBrush(markerColor);
			_markerBrush.Freeze();

			// Each alert gets a fresh id from the counter, with a rearm interval of 1 second.
			Alert(alertCounter.ToString(), Priority.High, myAlertMessage, "", 1, (System.Windows.Media.Brush) _backgroundBrush, (System.Windows.Media.Brush) _foregroundBrush);

			if (myAlertMarker)
			{
				// A separate counter gives each marker a unique tag. The draw type must match
				// exactly, and any other string draws nothing but still advances the counter.
				alertMarkerCounter++;

				if (myAlertDrawType == "TriangleUp")
				{
					NinjaTrader.NinjaScript.DrawingTools.Draw.TriangleUp(this, Convert.ToString(alertMarkerCounter), true, 0, myAlertPrice, _markerBrush);
				}

				if (myAlertDrawType == "TriangleDown")
				{
					NinjaTrader.NinjaScript.DrawingTools.Draw.TriangleDown(this, Convert.ToString(alertMarkerCounter), true, 0, myAlertPrice, _markerBrush);
				}

				if (myAlertDrawType == "Dot")
				{
					NinjaTrader.NinjaScript.DrawingTools.Draw.Dot(this, Convert.ToString(alertMarkerCounter), true, 0, myAlertPrice, _markerBrush);
				}

				if (myAlertDrawType == "Diamond")
				{
					NinjaTrader.NinjaScript.DrawingTools.Draw.Diamond(this, Convert.ToString(alertMarkerCounter), true, 0, myAlertPrice, _foregroundBrush);
				}
			}
		}

		public JTCTData ConstructDataObject()
		{
			JTCTData returnVal = new JTCTData();
			return returnVal;
		}

		public JTCTData ComposeDataObject()
		{

			JTCTData returnVal = new JTCTData();


			return returnVal;
		}

		public JTCTData Settings //interface function
		{
			get { return settings; }
			set { settings = value; }
		}

		public int[] WindowPosition //interface function
		{
			get { return _WindowPosition; }
			set { _WindowPosition = value; }
		}

		public bool DoesIndicatorHaveStoredData() //interface function
		{
			bool returnVar = true;
			if (settings == null) returnVar = false;
			return returnVar;
		}

		public void windowHideProcess(object state)
		{
			// Only a change from the last value sent triggers a call; lastVis starts true, so a
			// chart that stays visible from the start triggers nothing.
			if (lastVis != ChartControl.IsVisible && sumTape != null)
			{

				if (ChartControl.IsVisible == false)
				{
					lastVis = false;
					if(sumTape != null) sumTape.JTHide();
				}
				else
				{
					lastVis = true;
					if(sumTape != null) sumTape.JTAppear();
				}
			}

		}

		private void apiLog(string indMessage)
		{
			Log(indMessage, NinjaTrader.Cbi.LogLevel.Error);
		}

		public override string ToString()
		{
			return "JT_v5_STape";
		}

		public JT_v5_STape()
		{
			timer = new System.Windows.Forms.Timer();
			lastVis = true;
			// Window position starts as four -1 entries until it is assigned through
			// WindowPosition.
			_WindowPosition = new int[4] {-1, -1, -1, -1};
			bypassIndicator = true;

		}
		
		private void setupPrem()
		{
			// get a handle on the sumTape
	       	 	sumTape = new JTSummary(this, this, this, this, this.Instrument.FullName, "JT_v5_STape");
		}

		/// <summary>
		/// The summary is built when realtime data starts, which ends the bypass; termination
		/// closes its window.
		/// </summary>
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "JT_v5_STape";
			}
			else if (State == State.Realtime)
			{
				// The summary is built before the bypass is cleared, and the timer handler is
				// attached only here, so session notices and visibility polling start together
				// with realtime data.
				setupPrem();
				bypassIndicator = false;
				timer.Tick += form_timer;
				timer.Start();
			}
			else if (State == State.Terminated)
			{
				timer.Stop();
				if (sumTape != null) sumTape.CloseView();
			}
		}
	}
}
