// Stand-in for NinjaTrader 8's stock drawing tools that the project's drawing tools derive from or call (ChartMarker,
// ArrowMarkerBase, Dot, PriceLevel, RegionHighlightBase, RegressionChannel, Draw). Compiled into 002_RalraVia, since
// Draw creates the project's markers. Draw records each call in HostJournal; nothing is rendered here.
using System.Collections.Generic;
using System.Windows.Media;
using NinjaTrader.Core;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class ChartMarker : DrawingTool
	{
		protected const int MinimumSize = 5;
		protected DeviceBrush areaDeviceBrush = new DeviceBrush();
		protected DeviceBrush outlineDeviceBrush = new DeviceBrush();

		public ChartAnchor Anchor { get; set; }
		public Brush AreaBrush { get; set; }
		public Brush OutlineBrush { get; set; }

		public override IEnumerable<ChartAnchor> Anchors { get { return new[] { Anchor }; } }
	}

	public abstract class ArrowMarkerBase : ChartMarker
	{
		public bool IsUpArrow { get; protected set; }
	}

	public class Dot : ChartMarker
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
				Anchor = new ChartAnchor { IsEditing = true };
		}
	}

	public class PriceLevel : IStrokeProvider, System.IDisposable
	{
		public string Name { get; set; }
		public Stroke Stroke { get; set; }

		public void Dispose()
		{
			if (Stroke != null)
				Stroke.Dispose();
		}
	}

	public static class HighlightModes
	{
		public enum HighlightMode { X, Y }
	}

	// Shades the band between its two anchors, along time (X) or price (Y).
	public abstract class RegionHighlightBase : DrawingTool
	{
		public HighlightModes.HighlightMode Mode { get; set; }
		public ChartAnchor StartAnchor { get; set; }
		public ChartAnchor EndAnchor { get; set; }

		public override IEnumerable<ChartAnchor> Anchors { get { return new[] { StartAnchor, EndAnchor }; } }
	}

	public class RegressionChannel : DrawingTool
	{
		public enum RegressionChannelType { Segment, StandardDeviation }

		public RegressionChannelType ChannelType { get; set; }
		public ChartAnchor StartAnchor { get; set; }
		public ChartAnchor EndAnchor { get; set; }

		public override IEnumerable<ChartAnchor> Anchors { get { return new[] { StartAnchor, EndAnchor }; } }
	}

	public static partial class Draw
	{
		// The marker with its defaults, anchored at the price on the bar barsAgo back and filled with the brush.
		private static T Marker<T>(NinjaScriptBase owner, string tag, int barsAgo, double y, Brush brush) where T : ChartMarker, new()
		{
			T marker = new T();
			marker.SetState(State.SetDefaults);
			marker.Anchor.IsEditing = false;
			marker.Anchor.Time = owner.Bars.GetTime(owner.CurrentBar - barsAgo);
			marker.Anchor.Price = y;
			marker.AreaBrush = brush;
			HostJournal.Record("Draw." + typeof(T).Name + " " + tag + " " + marker.Anchor.Time.ToString("o") + " " + y);
			return marker;
		}

		public static Square Square(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker<Square>(owner, tag, barsAgo, y, brush);
		}

		public static Diamond Diamond(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker<Diamond>(owner, tag, barsAgo, y, brush);
		}

		public static Dot Dot(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker<Dot>(owner, tag, barsAgo, y, brush);
		}

		public static TriangleUp TriangleUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker<TriangleUp>(owner, tag, barsAgo, y, brush);
		}

		public static TriangleDown TriangleDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Marker<TriangleDown>(owner, tag, barsAgo, y, brush);
		}
	}
}
