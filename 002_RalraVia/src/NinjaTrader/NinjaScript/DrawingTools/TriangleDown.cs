/*
 * Draws triangle markers on a single anchor. TriangleBase builds a triangle whose apex is at the
 * origin and whose base lies below it in screen coordinates. It then moves the triangle to the
 * anchor's screen point, first rotating it 180 degrees when IsUpTriangle is false. TriangleDown
 * only sets defaults: a red fill, a gray outline, IsUpTriangle false and an anchor that starts in
 * editing mode.
 */
#region Using declarations
using System;
using System.ComponentModel;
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
	public abstract class TriangleBase : ChartMarker
	{
		/// <summary>
		/// Hidden from the property grid and left out of XML serialization; each subclass fixes the
		/// value in SetDefaults.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool IsUpTriangle { get; protected set; }
		
		public override void OnRender(NinjaTrader.Gui.Chart.ChartControl chartControl, ChartScale chartScale)
		{
			if (Anchor.IsEditing)
				return;

			areaDeviceBrush.RenderTarget = RenderTarget;
			outlineDeviceBrush.RenderTarget = RenderTarget;

			// Get the chart points of the tool
			ChartPanel chartPanel = chartControl.ChartPanels[chartScale.PanelIndex];
			System.Windows.Point startPoint;

			startPoint = Anchor.GetPoint(chartControl, chartPanel, chartScale);
			
			Vector2 anchorPoint = startPoint.ToVector2();
			Matrix3x2 transform;
			if (IsUpTriangle)
				transform = Matrix3x2.Translation(anchorPoint);
			else
				transform = Matrix3x2.Rotation(DrawingTool.MathHelper.DegreesToRadians(180), Vector2.Zero) * Matrix3x2.Translation(anchorPoint);
				
			RenderTarget.AntialiasMode = AntialiasMode.Aliased;
			RenderTarget.Transform			= transform;
			
			SharpDX.Direct2D1.PathGeometry geometry = new SharpDX.Direct2D1.PathGeometry(NinjaTrader.Core.Globals.D2DFactory);
			GeometrySink geometrySink = geometry.Open();
			
			// The triangle's half-width and height are the larger of bar width and MinimumSize.
			// For example, BarWidth 4 and MinimumSize 5 give 5, so the base runs from (-5, 5) to
			// (5, 5).
			float size = Math.Max((float)chartControl.BarWidth, MinimumSize);
	
			geometrySink.BeginFigure(Vector2.Zero, FigureBegin.Filled);
			geometrySink.AddLine(new Vector2(size, size));
			geometrySink.AddLine(new Vector2(-size, size));
			geometrySink.AddLine(Vector2.Zero);
			geometrySink.EndFigure(FigureEnd.Closed);
			geometrySink.Close();
			
			SharpDX.Direct2D1.Brush deviceBrush = IsInHitTest ? chartControl.SelectionBrush : outlineDeviceBrush.BrushDX;
			if (deviceBrush != null)
				RenderTarget.DrawGeometry(geometry, deviceBrush);
				
			deviceBrush = IsInHitTest ? chartControl.SelectionBrush : areaDeviceBrush.BrushDX;
			if (deviceBrush != null)
				RenderTarget.FillGeometry(geometry, deviceBrush);
				
			// The geometry is created on each render and disposed here. The transform is reset to
			// identity so that later drawing is not shifted or rotated.
			geometry.Dispose();
			RenderTarget.Transform = Matrix3x2.Identity;
		}
	}

	public class TriangleDown : TriangleBase
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Anchor = new ChartAnchor() { DisplayName = Custom.Resource.NinjaScriptDrawingToolAnchor, IsEditing = true };
				
				Name			= Custom.Resource.NinjaScriptDrawingToolsChartTriangleDownMarkerName;
				AreaBrush		= Brushes.Red;
				OutlineBrush	= Brushes.Gray;
				IsUpTriangle	= false;
			}
			else if (State == State.Terminated)
				Dispose();
		}
	}
}
