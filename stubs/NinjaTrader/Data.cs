// Stand-in for NinjaTrader 8's NinjaTrader.Data (market data events, market depth, bars, bars requests), written from
// the project's calls only. A host pushes bars with Bars.Add/Update, level two with Instrument.RaiseMarketDepth, and
// answers bars requests through BarsRequest.HistoryProvider.
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;

namespace NinjaTrader.Data
{
	public enum MarketDataType { Ask, Bid, Last }
	public enum BarsPeriodType { Tick, Minute }

	public class MarketDataEventArgs : EventArgs
	{
		public MarketDataType MarketDataType;
		public DateTime Time;
		public double Price;
		public long Volume;
	}

	public class MarketDepthEventArgs : EventArgs
	{
		public MarketDataType MarketDataType;
		public Operation Operation;
		public int Position;
		public double Price;
		public long Volume;
		public string MarketMaker;
	}

	public class MarketDepthRow
	{
		public double Price;
		public long Volume;
	}

	// The book of one instrument, best price first; each level two change of the instrument is applied, then Update is raised.
	public class MarketDepth<T> where T : MarketDepthRow, new()
	{
		public readonly List<T> Asks = new List<T>();
		public readonly List<T> Bids = new List<T>();
		public event EventHandler<MarketDepthEventArgs> Update;

		public MarketDepth(Instrument instrument)
		{
			instrument.DepthUpdate += Apply;
		}

		private void Apply(MarketDepthEventArgs e)
		{
			List<T> rows = e.MarketDataType == MarketDataType.Ask ? Asks : Bids;
			lock (rows)
			{
				if (e.Operation == Operation.Add)
					rows.Insert(Math.Min(e.Position, rows.Count), new T { Price = e.Price, Volume = e.Volume });
				else if (e.Position < rows.Count && e.Operation == Operation.Update)
				{
					rows[e.Position].Price = e.Price;
					rows[e.Position].Volume = e.Volume;
				}
				else if (e.Position < rows.Count)
					rows.RemoveAt(e.Position);
			}
			if (Update != null)
				Update(this, e);
		}
	}

	public class TradingHours
	{
		public string Name;

		public static TradingHours Get(string name)
		{
			return new TradingHours { Name = name };
		}
	}

	// Trading days of the stand-in's session template run from midnight to midnight.
	public class SessionIterator
	{
		public DateTime GetTradingDayBeginLocal(DateTime time)
		{
			return time.Date;
		}

		public DateTime GetTradingDayEndLocal(DateTime time)
		{
			return time.Date.AddDays(1);
		}
	}

	public class BarsPeriod
	{
		public BarsPeriodType BarsPeriodType;
		public int Value;
	}

	public class Bars
	{
		private class Bar
		{
			public DateTime Time;
			public double Open, High, Low, Close;
			public long Volume;
			public bool IsFirstBarOfSession;
		}

		private readonly List<Bar> bars = new List<Bar>();

		public Bars(Instrument instrument)
		{
			Instrument = instrument;
		}

		public Instrument Instrument { get; private set; }
		public SessionIterator SessionIterator = new SessionIterator();
		public TradingHours TradingHours = TradingHours.Get("Default");

		public int Count { get { return bars.Count; } }
		// Of the last bar, the one being processed.
		public bool IsFirstBarOfSession { get { return IsFirstBarOfSessionByIndex(Count - 1); } }

		public bool IsFirstBarOfSessionByIndex(int index) { return bars[index].IsFirstBarOfSession; }
		public DateTime GetTime(int index) { return bars[index].Time; }
		public double GetOpen(int index) { return bars[index].Open; }
		public double GetHigh(int index) { return bars[index].High; }
		public double GetLow(int index) { return bars[index].Low; }
		public double GetClose(int index) { return bars[index].Close; }
		public long GetVolume(int index) { return bars[index].Volume; }

		// Host hook: a new bar.
		public void Add(DateTime time, double open, double high, double low, double close, long volume, bool isFirstBarOfSession)
		{
			bars.Add(new Bar { Time = time, Open = open, High = high, Low = low, Close = close, Volume = volume, IsFirstBarOfSession = isFirstBarOfSession });
		}

		// Host hook: a trade in the last bar.
		public void Update(double price, long volume)
		{
			Bar bar = bars[Count - 1];
			bar.Close = price;
			bar.High = Math.Max(bar.High, price);
			bar.Low = Math.Min(bar.Low, price);
			bar.Volume += volume;
		}
	}

	public class BarsRequest : IDisposable
	{
		// Host hook: the bars a request gets; without it a request gets no bars.
		public static Func<BarsRequest, Bars> HistoryProvider;

		public readonly Instrument Instrument;
		public readonly DateTime From;
		public readonly DateTime To;
		public BarsPeriod BarsPeriod;
		public TradingHours TradingHours;
		public Bars Bars;

		public BarsRequest(Instrument instrument, DateTime from, DateTime to)
		{
			Instrument = instrument;
			From = from;
			To = to;
		}

		public void Request(Action<BarsRequest, ErrorCode, string> callback)
		{
			Bars = HistoryProvider != null ? HistoryProvider(this) : new Bars(Instrument);
			callback(this, ErrorCode.NoError, "");
		}

		public void Dispose()
		{
			Bars = null;
		}
	}
}
