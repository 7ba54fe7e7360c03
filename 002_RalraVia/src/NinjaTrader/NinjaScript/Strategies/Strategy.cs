/*
 * Gives strategies the same five indicator accessors by forwarding each call to one private
 * Indicator instance built in the constructor. Because every call goes through that single helper,
 * repeated requests on the same input return the instance already in its cache instead of building
 * another. Unlike the market analyzer column, nothing here keeps IsDataSeriesRequired in step with
 * the helper.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
#endregion

//This namespace holds Strategies in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Strategies
{
	public class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		private NinjaTrader.NinjaScript.Indicators.Indicator cachedIndicator;

		public Strategy()
		{
			NinjaTrader.NinjaScript.Indicators.Indicator indicator = new NinjaTrader.NinjaScript.Indicators.Indicator();
			// Parenting the helper to the strategy and adding it to NinjaScripts ties it to this
			// strategy, and the assignment inside Add stores the same reference that the accessors
			// use.
			indicator.Parent = this;
			NinjaScripts.Add(cachedIndicator = indicator);
		}

		/// <summary>
		/// The parameterless forms pass the strategy's Input, while the overloads pass the caller's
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
