/*
 * Lets a market analyzer column obtain the same five indicator types by delegating to one private
 * Indicator instance created in the constructor. That helper is parented to the column and
 * registered in its NinjaScripts. Every accessor forwards to it, so instances requested with the
 * same input come back from the helper's caches. The IsDataSeriesRequired flag is kept in step
 * between the column and the helper: it is copied once at construction and forwarded on every
 * later set.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Design;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.MarketAnalyzer;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{		
		private NinjaTrader.NinjaScript.Indicators.Indicator cachedIndicator;

		public MarketAnalyzerColumn()
		{
			NinjaTrader.NinjaScript.Indicators.Indicator indicator = new NinjaTrader.NinjaScript.Indicators.Indicator();
			// The value is copied before registration so the helper starts with the column's
			// current setting, and later changes arrive through the setter below.
			indicator.IsDataSeriesRequired = IsDataSeriesRequired;
			indicator.Parent = this;
			NinjaScripts.Add(cachedIndicator = indicator);
		}

		/// <summary>
		/// Hidden from the property grid, and it hides the base property so that a set also reaches
		/// the helper.
		/// </summary>
		[Browsable(false)]
		public new bool IsDataSeriesRequired
		{
			get { return base.IsDataSeriesRequired; }
			set
			{
				base.IsDataSeriesRequired = value;
				// Forwarding is skipped when no helper has been stored yet, for example a set that
				// runs before the constructor assigns cachedIndicator.
				if (cachedIndicator != null)
					cachedIndicator.IsDataSeriesRequired = value;
			}
		}
		
                /// <summary>
                /// Uses the column's own Input, so the result is the cached instance for that
                /// series.
                /// </summary>
                public NinjaTrader.NinjaScript.Indicators.JT_v5_DepthSales JT_v5_DepthSales()
                {
                        return cachedIndicator.JT_v5_DepthSales(Input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_DepthSales JT_v5_DepthSales(ISeries<double> input)
                {
                        return cachedIndicator.JT_v5_DepthSales(input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_DepthSales_Live JT_v5_DepthSales_Live()
                {
                        return cachedIndicator.JT_v5_DepthSales_Live(Input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_DepthSales_Live JT_v5_DepthSales_Live(ISeries<double> input)
                {
                        return cachedIndicator.JT_v5_DepthSales_Live(input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_RTape JT_v5_RTape()
                {
                        return cachedIndicator.JT_v5_RTape(Input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_RTape JT_v5_RTape(ISeries<double> input)
                {
                        return cachedIndicator.JT_v5_RTape(input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_STape JT_v5_STape()
                {
                        return cachedIndicator.JT_v5_STape(Input);
                }

                public NinjaTrader.NinjaScript.Indicators.JT_v5_STape JT_v5_STape(ISeries<double> input)
                {
                        return cachedIndicator.JT_v5_STape(input);
                }

                public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL()
                {
                        return cachedIndicator.CurrentDayOHL(Input);
                }

                public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL(ISeries<double> input)
                {
                        return cachedIndicator.CurrentDayOHL(input);
                }
	}
}
