/*
 * Returns one shared instance per input series for each of five indicator types, and creates an
 * instance only when none is cached for that series. Each type has a private array cache and two
 * accessors. The parameterless accessor passes the host's own Input to the overload that takes a
 * series. That overload scans the array for an entry whose EqualsInput matches, and otherwise
 * builds a new instance through CacheIndicator. Strategy and MarketAnalyzerColumn each hold one
 * instance of this class and forward their calls here, so a host's lookups go through that
 * instance's arrays.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using SharpDX.Direct2D1;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators
{
	public class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Stays null until the first instance is cached, and may hold null slots, which the lookup
		/// skips.
		/// </summary>
		private JT_v5_DepthSales[] cacheJT_v5_DepthSales;
		
		public JT_v5_DepthSales JT_v5_DepthSales()
		{
			return JT_v5_DepthSales(Input);
		}
		
		public JT_v5_DepthSales JT_v5_DepthSales(ISeries<double> input)
		{
			// The scan is linear: with two cached entries on different series, asking for the
			// second series checks index 0, fails EqualsInput there, and returns index 1 without
			// creating anything.
			if (cacheJT_v5_DepthSales != null)
				for (int idx = 0; idx < cacheJT_v5_DepthSales.Length; idx++)
					if (cacheJT_v5_DepthSales[idx] != null &&  cacheJT_v5_DepthSales[idx].EqualsInput(input))
						return cacheJT_v5_DepthSales[idx];

			// The array is passed by reference so CacheIndicator can replace it with one that
			// includes the new instance, which lets the next call with this input find it.
			return CacheIndicator<JT_v5_DepthSales>(new JT_v5_DepthSales(), input, ref cacheJT_v5_DepthSales);
		}
		
		private JT_v5_DepthSales_Live[] cacheJT_v5_DepthSales_Live;
		
		public JT_v5_DepthSales_Live JT_v5_DepthSales_Live()
		{
			return JT_v5_DepthSales_Live(Input);
		}
		
		public JT_v5_DepthSales_Live JT_v5_DepthSales_Live(ISeries<double> input)
		{
			if (cacheJT_v5_DepthSales_Live != null)
				for (int idx = 0; idx < cacheJT_v5_DepthSales_Live.Length; idx++)
					if (cacheJT_v5_DepthSales_Live[idx] != null &&  cacheJT_v5_DepthSales_Live[idx].EqualsInput(input))
						return cacheJT_v5_DepthSales_Live[idx];

			return CacheIndicator<JT_v5_DepthSales_Live>(new JT_v5_DepthSales_Live(), input, ref cacheJT_v5_DepthSales_Live);
		}
		
		private JT_v5_RTape[] cacheJT_v5_RTape;
		
		public JT_v5_RTape JT_v5_RTape()
		{
			return JT_v5_RTape(Input);
		}
		
		public JT_v5_RTape JT_v5_RTape(ISeries<double> input)
		{
			if (cacheJT_v5_RTape != null)
				for (int idx = 0; idx < cacheJT_v5_RTape.Length; idx++)
					if (cacheJT_v5_RTape[idx] != null &&  cacheJT_v5_RTape[idx].EqualsInput(input))
						return cacheJT_v5_RTape[idx];

			return CacheIndicator<JT_v5_RTape>(new JT_v5_RTape(), input, ref cacheJT_v5_RTape);
		}
		
		private JT_v5_STape[] cacheJT_v5_STape;
		
		public JT_v5_STape JT_v5_STape()
		{
			return JT_v5_STape(Input);
		}
		
		public JT_v5_STape JT_v5_STape(ISeries<double> input)
		{
			if (cacheJT_v5_STape != null)
				for (int idx = 0; idx < cacheJT_v5_STape.Length; idx++)
					if (cacheJT_v5_STape[idx] != null &&  cacheJT_v5_STape[idx].EqualsInput(input))
						return cacheJT_v5_STape[idx];

			return CacheIndicator<JT_v5_STape>(new JT_v5_STape(), input, ref cacheJT_v5_STape);
		}
		
		private CurrentDayOHL[] cacheCurrentDayOHL;
		
		public CurrentDayOHL CurrentDayOHL()
		{
			return CurrentDayOHL(Input);
		}
		
		public CurrentDayOHL CurrentDayOHL(ISeries<double> input)
		{
			if (cacheCurrentDayOHL != null)
				for (int idx = 0; idx < cacheCurrentDayOHL.Length; idx++)
					if (cacheCurrentDayOHL[idx] != null &&  cacheCurrentDayOHL[idx].EqualsInput(input))
						return cacheCurrentDayOHL[idx];

			return CacheIndicator<CurrentDayOHL>(new CurrentDayOHL(), input, ref cacheCurrentDayOHL);
		}
	}
}
