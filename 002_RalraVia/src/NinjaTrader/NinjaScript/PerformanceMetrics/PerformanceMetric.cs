/*
 * Empty subclass of PerformanceMetricBase that adds no members or indicator accessors of its own.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.PerformanceMetrics;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
	public class PerformanceMetric : PerformanceMetricBase
	{
	}
}
