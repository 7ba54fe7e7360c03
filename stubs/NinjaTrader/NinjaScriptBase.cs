// Stand-in for NinjaTrader 8's NinjaScript core (NinjaTrader.Core, NinjaTrader.NinjaScript), written from the project's
// calls only. A host sets Bars, drives the states with SetState, pushes bars with RaiseBarUpdate and level one with
// RaiseMarketData; Alert, Log and the drawing calls are recorded in HostJournal for a run to read.
using System;
using System.Collections.Generic;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.Core
{
	public class TradingOptions
	{
		public bool IsGlobalSimulationMode;
	}

	public static class Globals
	{
		private static SharpDX.Direct2D1.Factory d2dFactory;

		public static string InstallDir = AppDomain.CurrentDomain.BaseDirectory;
		public static TradingOptions TradingOptions = new TradingOptions();

		public static SharpDX.Direct2D1.Factory D2DFactory
		{
			get { return d2dFactory ?? (d2dFactory = new SharpDX.Direct2D1.Factory()); }
		}
	}

	public static class HostJournal
	{
		public static readonly List<string> Entries = new List<string>();

		public static void Record(string entry)
		{
			lock (Entries)
				Entries.Add(entry);
		}
	}
}

namespace NinjaTrader.Core.FloatingPoint
{
	internal static class Namespace { }
}

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Transition, Realtime, Terminated }
	public enum Priority { High }

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
	}

	public class PriceSeries : ISeries<double>
	{
		private readonly Func<int, double> valueAt;

		public PriceSeries(Func<int, double> valueAt)
		{
			this.valueAt = valueAt;
		}

		public double this[int barsAgo] { get { return valueAt(barsAgo); } }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class SkipOnCopyToAttribute : Attribute
	{
		public SkipOnCopyToAttribute(bool skip)
		{
			Skip = skip;
		}

		public bool Skip { get; private set; }
	}

	public class AlertConditionItem
	{
		public string Name { get; set; }
		public bool ShouldOnlyDisplayName { get; set; }
		public object Tag { get; set; }
	}

	public abstract class NinjaScript
	{
		public static LicenseData License = new LicenseData();

		public string Name { get; set; }
		public State State { get; private set; }

		protected virtual void OnStateChange() { }

		// Host hook: the script takes the state, then OnStateChange runs.
		public void SetState(State state)
		{
			State = state;
			OnStateChange();
		}

		// Copies every writable public property that the target has too, but those marked SkipOnCopyTo(true).
		public virtual void CopyTo(NinjaScript ninjaScript)
		{
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				SkipOnCopyToAttribute skip = (SkipOnCopyToAttribute)Attribute.GetCustomAttribute(property, typeof(SkipOnCopyToAttribute));
				PropertyInfo target = ninjaScript.GetType().GetProperty(property.Name);
				if ((skip == null || !skip.Skip) && property.GetGetMethod() != null && target != null && target.GetSetMethod() != null && target.PropertyType.IsAssignableFrom(property.PropertyType))
					target.SetValue(ninjaScript, property.GetValue(this));
			}
		}

		public void Log(string message, LogLevel logLevel)
		{
			HostJournal.Record("Log " + logLevel + " " + message);
		}

		protected object MemberwiseClone(object original)
		{
			return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
		}
	}

	public abstract class NinjaScriptBase : NinjaScript
	{
		private Bars bars;
		private ISeries<double> input;

		protected NinjaScriptBase()
		{
			Open = new PriceSeries(barsAgo => Bars.GetOpen(CurrentBar - barsAgo));
			High = new PriceSeries(barsAgo => Bars.GetHigh(CurrentBar - barsAgo));
			Low = new PriceSeries(barsAgo => Bars.GetLow(CurrentBar - barsAgo));
			Close = new PriceSeries(barsAgo => Bars.GetClose(CurrentBar - barsAgo));
			Volume = new PriceSeries(barsAgo => Bars.GetVolume(CurrentBar - barsAgo));
			NinjaScripts = new List<NinjaScriptBase>();
		}

		// A script without bars of its own, such as an indicator another one created, reads its parent's.
		public Bars Bars
		{
			get { return bars ?? (Parent != null ? Parent.Bars : null); }
			set { bars = value; }
		}

		public Instrument Instrument { get { return Bars.Instrument; } }
		public double TickSize { get { return Instrument.MasterInstrument.TickSize; } }
		public TradingHours TradingHours { get { return Bars.TradingHours; } }
		// The last bar pushed is the one being processed.
		public int CurrentBar { get { return Bars == null ? -1 : Bars.Count - 1; } }
		public bool IsFirstTickOfBar { get; private set; }

		public ISeries<double> Open { get; private set; }
		public ISeries<double> High { get; private set; }
		public ISeries<double> Low { get; private set; }
		public ISeries<double> Close { get; private set; }
		public ISeries<double> Volume { get; private set; }
		public ISeries<double>[] Closes { get { return new[] { Close }; } }

		public ISeries<double> Input
		{
			get { return input ?? Close; }
			set { input = value; }
		}

		public NinjaScriptBase Parent { get; set; }
		public List<NinjaScriptBase> NinjaScripts { get; private set; }
		public bool IsDataSeriesRequired { get; set; }

		public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, System.Windows.Media.Brush backBrush, System.Windows.Media.Brush foreBrush)
		{
			HostJournal.Record("Alert " + id + " " + priority + " " + message);
		}

		protected virtual void OnBarUpdate() { }

		protected virtual void OnMarketData(MarketDataEventArgs marketDataUpdate) { }

		// Host hook: after a bar was added (first tick) or updated, OnBarUpdate runs on it.
		public void RaiseBarUpdate(bool isFirstTickOfBar)
		{
			IsFirstTickOfBar = isFirstTickOfBar;
			OnBarUpdate();
		}

		// Host hook, level one.
		public void RaiseMarketData(MarketDataEventArgs e)
		{
			OnMarketData(e);
		}
	}

	public abstract class IndicatorBase : NinjaScriptBase
	{
		// Adds the new indicator, on the given input and with this script as parent, to the cache.
		protected T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : IndicatorBase
		{
			indicator.Parent = this;
			indicator.Input = input;
			indicator.SetState(State.SetDefaults);
			Array.Resize(ref cache, cache == null ? 1 : cache.Length + 1);
			return cache[cache.Length - 1] = indicator;
		}

		public bool EqualsInput(ISeries<double> input)
		{
			return Input == input;
		}
	}

	public abstract class StrategyBase : NinjaScriptBase { }

	public abstract class MarketAnalyzerColumnBase : NinjaScriptBase { }

	public abstract class PerformanceMetricBase : NinjaScript { }
}
