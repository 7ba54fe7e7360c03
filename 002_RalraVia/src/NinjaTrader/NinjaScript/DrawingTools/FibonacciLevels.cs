/*
 * Holds state shared by Fibonacci drawing tools built on price levels: a start and an end anchor,
 * a stroke for the anchor line, and alert conditions built from the level list. Subclasses do the
 * drawing. This class exposes the two anchors through Anchors, in start-then-end order, and
 * disposes the anchor stroke after the base cleanup.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Core;
using SharpDX;
using SharpDX.Direct2D1;
using System.Collections.Generic;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using DrawingTool = NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class FibonacciLevels : PriceLevelContainer
	{
		protected const int cursorSensitivity = 15;

		protected ChartAnchor editingAnchor;
		protected ChartAnchor lastMouseMoveDataPoint = new ChartAnchor();

		[Display(ResourceType = typeof(Custom.Resource), Name = "NinjaScriptDrawingToolFibonacciLevelsBaseAnchorLineStroke", GroupName = "NinjaScriptLines", Order = 1)]
		public Stroke AnchorLineStroke { get; set; }

		[Display(Order=1)]
		public ChartAnchor StartAnchor { get; set; }

		[Display(Order=2)]
		public ChartAnchor EndAnchor { get; set; }

		public override IEnumerable<ChartAnchor> Anchors
		{
			get { return new[] {StartAnchor, EndAnchor}; }
		}

		public override bool SupportsAlerts { get { return true; } }

		public override IEnumerable<AlertConditionItem> GetAlertConditionItems()
		{
			// Yields one alert item per price level, named after the level and carrying the level
			// itself in Tag. A null or empty level list yields no items.
			if (PriceLevels != null && PriceLevels.Count > 0)
				foreach (var level in PriceLevels)
					yield return new AlertConditionItem { Name = level.Name, ShouldOnlyDisplayName = true, Tag = level };
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (AnchorLineStroke != null)
				AnchorLineStroke.Dispose();
			// The property is cleared even when it was already null, so a second Dispose call
			// finds nothing to dispose.
			AnchorLineStroke = null;
		}
	}
}
