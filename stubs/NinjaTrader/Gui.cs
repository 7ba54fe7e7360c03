// Stand-in for NinjaTrader 8's chart and drawing-tool surface (NinjaTrader.Gui*, the core of
// NinjaTrader.NinjaScript.DrawingTools), written from the project's calls only. The chart is a plain class a host
// sets up; nothing here renders (Direct2D rendering is not run on this machine).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Gui
{
	public interface IStrokeProvider
	{
		Stroke Stroke { get; set; }
	}

	public class Stroke : IDisposable
	{
		public float Width { get; set; }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }

		public Stroke()
		{
			Width = 1;
		}

		/// <summary>
		/// Copies only the width, the one stroke setting this stub has; NinjaTrader's Stroke also
		/// carries a brush, dash style and opacity, which its CopyTo copies too.
		/// </summary>
		public void CopyTo(Stroke stroke)
		{
			stroke.Width = Width;
		}

		public void Dispose()
		{
			RenderTarget = null;
		}
	}

	public class DeviceBrush
	{
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }
		public SharpDX.Direct2D1.Brush BrushDX { get; set; }
	}

	public static class DxExtensions
	{
		public static SharpDX.Vector2 ToVector2(this System.Windows.Point point)
		{
			return new SharpDX.Vector2((float)point.X, (float)point.Y);
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorType)
		{
			EditorType = editorType;
		}

		public string EditorType { get; private set; }
	}

	// A property shown on the object that getComponent gives, with the attributes added (e.g. ReadOnly).
	public class PropertyDescriptorExtended : PropertyDescriptor
	{
		private readonly PropertyDescriptor property;
		private readonly Func<object, object> getComponent;

		public PropertyDescriptorExtended(PropertyDescriptor property, Func<object, object> getComponent, Action<object, object> setValue, params Attribute[] attributes)
			: base(property, attributes)
		{
			this.property = property;
			this.getComponent = getComponent;
		}

		public override Type ComponentType { get { return property.ComponentType; } }
		public override bool IsReadOnly { get { return property.IsReadOnly || Attributes.Contains(ReadOnlyAttribute.Yes); } }
		public override Type PropertyType { get { return property.PropertyType; } }
		public override bool CanResetValue(object component) { return !IsReadOnly && property.CanResetValue(getComponent(component)); }
		public override object GetValue(object component) { return property.GetValue(getComponent(component)); }
		public override void ResetValue(object component) { property.ResetValue(getComponent(component)); }
		public override void SetValue(object component, object value) { property.SetValue(getComponent(component), value); }
		public override bool ShouldSerializeValue(object component) { return property.ShouldSerializeValue(getComponent(component)); }
	}
}

namespace NinjaTrader.Gui.Chart
{
	public class ChartPanel { }

	public class ChartScale
	{
		public int PanelIndex { get; set; }
	}

	public class ChartControl
	{
		public bool IsVisible { get; set; }
		public bool Focusable { get; set; }
		public double BarWidth { get; set; }
		public List<ChartPanel> ChartPanels { get; private set; }
		public SharpDX.Direct2D1.Brush SelectionBrush { get; set; }

		public ChartControl()
		{
			IsVisible = true;
			Focusable = true;
			BarWidth = 3;
			ChartPanels = new List<ChartPanel> { new ChartPanel() };
		}
	}
}

namespace NinjaTrader.Gui.NinjaScript
{
	public class IndicatorRenderBase : IndicatorBase
	{
		public ChartControl ChartControl { get; set; }
	}

	public class StrategyRenderBase : StrategyBase
	{
		public ChartControl ChartControl { get; set; }
	}
}

namespace NinjaTrader.Gui.NinjaScript.Indicators.RalraVia
{
	internal static class Namespace { }
}

namespace NinjaTrader.Gui.DrawingTools
{
	public class DrawingToolPropertiesConverter : TypeConverter { }
}

namespace NinjaTrader.Gui.Tools
{
	internal static class Namespace { }
}

namespace NinjaTrader.Gui.MarketAnalyzer
{
	internal static class Namespace { }
}

namespace NinjaTrader.Gui.PerformanceMetrics
{
	internal static class Namespace { }
}

namespace NinjaTrader.Gui.AddOns
{
	internal static class Namespace { }
}

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public class ChartAnchor
	{
		public string DisplayName { get; set; }
		public bool IsEditing { get; set; }
		public DateTime Time { get; set; }
		public double Price { get; set; }

		// Where the anchor stands on the chart; the stand-in's chart has no geometry, so it is the origin.
		public System.Windows.Point GetPoint(ChartControl chartControl, ChartPanel chartPanel, ChartScale chartScale)
		{
			return new System.Windows.Point();
		}
	}

	public abstract class DrawingTool : NinjaTrader.NinjaScript.NinjaScript, IDisposable
	{
		public abstract IEnumerable<ChartAnchor> Anchors { get; }
		public virtual bool SupportsAlerts { get { return false; } }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }
		public bool IsInHitTest { get; set; }

		public virtual IEnumerable<AlertConditionItem> GetAlertConditionItems()
		{
			return new AlertConditionItem[0];
		}

		public virtual void OnRender(ChartControl chartControl, ChartScale chartScale) { }

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			RenderTarget = null;
		}

		public static class MathHelper
		{
			public static float DegreesToRadians(double degrees)
			{
				return (float)(degrees * Math.PI / 180);
			}
		}
	}
}
