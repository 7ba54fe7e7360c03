// Stand-in for NinjaTrader 8's stock CurrentDayOHL indicator: the high and low of the session so far. Compiled into
// 002_RalraVia. It reads the bars of the script that created it when asked, so a host need not drive it.
using System;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class CurrentDayOHL : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		public CurrentDayOHL()
		{
			CurrentHigh = new PriceSeries(barsAgo => SessionExtreme(barsAgo, true));
			CurrentLow = new PriceSeries(barsAgo => SessionExtreme(barsAgo, false));
		}

		public ISeries<double> CurrentHigh { get; private set; }
		public ISeries<double> CurrentLow { get; private set; }

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
				Name = "CurrentDayOHL";
		}

		// From the session's first bar up to the bar barsAgo back; 0 before the first bar.
		private double SessionExtreme(int barsAgo, bool high)
		{
			if (CurrentBar - barsAgo < 0)
				return 0;
			double extreme = high ? High[barsAgo] : Low[barsAgo];
			for (int ago = barsAgo; CurrentBar - ago > 0 && !Bars.IsFirstBarOfSessionByIndex(CurrentBar - ago); ago++)
				extreme = high ? Math.Max(extreme, High[ago + 1]) : Math.Min(extreme, Low[ago + 1]);
			return extreme;
		}
	}
}
