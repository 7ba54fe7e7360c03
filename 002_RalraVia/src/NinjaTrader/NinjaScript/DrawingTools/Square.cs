/*
 * Draws a square marker centred on its single anchor: first it fills the square with the area
 * brush, then it outlines it with the outline brush. During hit testing both passes use the
 * chart's selection brush instead. Nothing is drawn while the anchor is still in editing mode,
 * which is how SetDefaults starts every new marker.
 */
#region Using declarations
using System;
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
	public class Square : ChartMarker
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Anchor = new ChartAnchor() { DisplayName = Custom.Resource.NinjaScriptDrawingToolAnchor, IsEditing = true };
				
				Name			= Custom.Resource.NinjaScriptDrawingToolsChartSquareMarkerName;
				AreaBrush		= Brushes.Red;
				OutlineBrush	= Brushes.Gray;
			}
			else if (State == State.Terminated)
				Dispose();
		}
		
		public override void OnRender(NinjaTrader.Gui.Chart.ChartControl chartControl, ChartScale chartScale)
		{
			if (Anchor.IsEditing)
				return;

			// Both device brushes are bound to the current render target before their BrushDX
			// values are read below.
			areaDeviceBrush.RenderTarget = RenderTarget;
            outlineDeviceBrush.RenderTarget = RenderTarget;

			ChartPanel chartPanel = chartControl.ChartPanels[chartScale.PanelIndex];
			System.Windows.Point anchorPoint = Anchor.GetPoint(chartControl, chartPanel, chartScale);

			// The side is twice the larger of bar width and MinimumSize. For example, BarWidth 3
			// and MinimumSize 5 give max(6, 10) = 10, so x and y sit 5 pixels left of and above
			// the anchor.
			float widthHeight = (float)Math.Max(chartControl.BarWidth * 2f, MinimumSize * 2f);
			float x = (float)(anchorPoint.X - widthHeight / 2);
			float y = (float)(anchorPoint.Y - widthHeight / 2);

			SharpDX.Direct2D1.Brush deviceBrush = IsInHitTest ? chartControl.SelectionBrush : areaDeviceBrush.BrushDX;
			// A null brush skips that pass, so a marker can show only its fill or only its
			// outline.
			if (deviceBrush != null)
				RenderTarget.FillRectangle(new SharpDX.RectangleF(x, y, widthHeight, widthHeight), deviceBrush);

			deviceBrush = IsInHitTest ? chartControl.SelectionBrush : outlineDeviceBrush.BrushDX;
			if (deviceBrush != null)
				RenderTarget.DrawRectangle(new SharpDX.RectangleF(x, y, widthHeight, widthHeight), deviceBrush);
		}
	}
}
