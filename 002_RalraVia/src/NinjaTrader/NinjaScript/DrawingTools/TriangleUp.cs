/*
 * Sets the defaults for an upward triangle marker drawn by TriangleBase: one anchor that starts in
 * editing mode, a lime fill, a gray outline and IsUpTriangle true. With IsUpTriangle true the
 * triangle is not rotated, so its apex sits on the anchor and its base lies below.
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
	public class TriangleUp : TriangleBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Anchor = new ChartAnchor() { DisplayName = Custom.Resource.NinjaScriptDrawingToolAnchor, IsEditing = true };
				
				Name			= Custom.Resource.NinjaScriptDrawingToolsChartTriangleUpMarkerName;
				AreaBrush		= Brushes.Lime;
				OutlineBrush	= Brushes.Gray;
				IsUpTriangle	= true;
			}
			else if (State == State.Terminated)
				Dispose();
		}
	}
}
