/*
 * Draws a diamond by running Square's drawing inside a render-target transform rotated 45 degrees
 * around the anchor's screen point. Defaults give a red fill, a gray outline and one anchor that
 * starts in editing mode.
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
	public class Diamond : Square
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Anchor = new ChartAnchor() { DisplayName = Custom.Resource.NinjaScriptDrawingToolAnchor, IsEditing = true };
				
				Name			= Custom.Resource.NinjaScriptDrawingToolsChartDiamondMarkerName;
				AreaBrush		= Brushes.Red;
				OutlineBrush	= Brushes.Gray;
			}
			else if (State == State.Terminated)
				Dispose();
		}

		public override void OnRender(NinjaTrader.Gui.Chart.ChartControl chartControl, ChartScale chartScale)
		{
			// While the anchor is still being placed, nothing is drawn and the transform is left
			// untouched.
			if (Anchor.IsEditing)
				return;

			ChartPanel chartPanel = chartControl.ChartPanels[chartScale.PanelIndex];
			System.Windows.Point anchorPoint = Anchor.GetPoint(chartControl, chartPanel, chartScale);

			// The previous transform is saved and restored after base.OnRender, so only this
			// square is rotated and later drawing on the same render target keeps its own
			// transform.
			var previousTransform = RenderTarget.Transform;
			RenderTarget.Transform = Matrix3x2.Rotation(DrawingTool.MathHelper.DegreesToRadians(45), anchorPoint.ToVector2());
			base.OnRender(chartControl, chartScale);
			RenderTarget.Transform = previousTransform;
		}
	}
}
