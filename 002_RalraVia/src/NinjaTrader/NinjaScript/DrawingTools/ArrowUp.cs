/*
 * Sets the defaults for an upward arrow marker: one anchor that starts in editing mode, a lime
 * fill, a gray outline and IsUpArrow true. Drawing is left to ArrowMarkerBase, and Dispose runs
 * when the tool reaches Terminated.
 */
#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using SharpDX;
using SharpDX.Direct2D1;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Core;
using DrawingTool = NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class ArrowUp : ArrowMarkerBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Anchor = new ChartAnchor() { DisplayName = Custom.Resource.NinjaScriptDrawingToolAnchor, IsEditing = true };
				
				Name			= Custom.Resource.NinjaScriptDrawingToolsChartArrowUpMarkerName;
				AreaBrush		= Brushes.Lime;
				OutlineBrush	= Brushes.Gray;
				IsUpArrow		= true;
			}
			else if (State == State.Terminated)
				Dispose();
		}
	}
}
