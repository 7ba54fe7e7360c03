// The host's part for the project's indicators, as NinjaTrader 8 plays it (the platform is the stand-in in
// stubs/NinjaTrader): creates the indicator named on the command line, drives its states, replays the feed file
// (line format in the README) and runs the WinForms message loop until the windows close.
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTraderHost
{
	static class Program
	{
		static Indicator indicator;
		static int next;
		static Instrument instrument;
		static bool realtime;

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: mono NinjaTraderHost.exe <indicator> <feed file>");
				return 2;
			}
			string[] feed = File.ReadAllLines(args[1]);
			indicator = (Indicator)Activator.CreateInstance(typeof(Indicator).Assembly.GetType("NinjaTrader.NinjaScript.Indicators." + args[0], true));
			indicator.ChartControl = new ChartControl();
			indicator.SetState(State.SetDefaults);
			indicator.SetState(State.Configure);

			// The lines up to "realtime" are played in one go, the rest one per tick; after the last line (or once the
			// indicator is terminated) the loop runs until no window is open.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				try
				{
					if (next < feed.Length && indicator.State != State.Terminated)
						do
							Play(feed[next++]);
						while (!realtime && next < feed.Length);
					else if (Application.OpenForms.Count == 0)
						Application.ExitThread();
				}
				catch (Exception error)
				{
					Fail(error);
				}
			};
			timer.Start();
			// An exception out of one of the indicator's own timers ends Application.Run; the loop then goes on.
			for (bool running = true; running; )
			{
				try
				{
					Application.Run();
					running = false;
				}
				catch (Exception error)
				{
					Fail(error);
				}
			}
			if (indicator.State != State.Terminated)
				indicator.SetState(State.Terminated);

			lock (HostJournal.Entries)
				foreach (string entry in HostJournal.Entries)
					Console.WriteLine(entry);
			return 0;
		}

		// As NinjaTrader does with an indicator that throws: the error is logged and the indicator terminated.
		static void Fail(Exception error)
		{
			Console.Error.WriteLine("Error at line " + next + " of the feed: " + error.GetType().Name + ": " + error.Message);
			if (indicator.State != State.Terminated)
				indicator.SetState(State.Terminated);
		}

		static void Play(string line)
		{
			string[] f = line.Split(',');
			switch (f[0].Trim())
			{
				case "instrument":
					instrument = Instrument.GetInstrument(f[1]);
					instrument.MasterInstrument.TickSize = Number(f[2]);
					instrument.MasterInstrument.InstrumentType = Parse<InstrumentType>(f[3]);
					indicator.Bars = new Bars(instrument);
					indicator.SetState(State.DataLoaded);
					indicator.SetState(State.Historical);
					break;
				case "property":
					indicator.GetType().GetProperty(f[1])?.SetValue(indicator, f[2]);
					break;
				case "account":
					Account.Accounts.Add(new Account { Name = f[1], Provider = Parse<Provider>(f[2]) });
					break;
				case "bar":
					indicator.Bars.Add(DateTime.Parse(f[1], CultureInfo.InvariantCulture), Number(f[2]), Number(f[3]), Number(f[4]), Number(f[5]), (long)Number(f[6]), f[7] == "1");
					indicator.RaiseBarUpdate(true);
					break;
				case "realtime":
					indicator.SetState(State.Transition);
					indicator.SetState(State.Realtime);
					realtime = true;
					break;
				case "last":
					indicator.Bars.Update(Number(f[1]), (long)Number(f[2]));
					indicator.RaiseBarUpdate(false);
					indicator.RaiseMarketData(new MarketDataEventArgs { MarketDataType = MarketDataType.Last, Time = DateTime.Now, Price = Number(f[1]), Volume = (long)Number(f[2]) });
					break;
				case "bid":
				case "ask":
					indicator.RaiseMarketData(new MarketDataEventArgs { MarketDataType = Parse<MarketDataType>(f[0]), Time = DateTime.Now, Price = Number(f[1]), Volume = (long)Number(f[2]) });
					break;
				case "depth":
					instrument.RaiseMarketDepth(new MarketDepthEventArgs { MarketDataType = Parse<MarketDataType>(f[1]), Operation = Parse<Operation>(f[2]), Position = (int)Number(f[3]),
						Price = Number(f[4]), Volume = (long)Number(f[5]), MarketMaker = f.Length > 6 ? f[6] : "" });
					break;
				case "order":
					PlayOrder(Account.Accounts.Find(a => a.Name == f[1]), f);
					break;
				case "position":
					Account account = Account.Accounts.Find(a => a.Name == f[1]);
					Position position = account.Positions.Find(p => p.Instrument == instrument) ?? new Position { Instrument = instrument };
					account.RaisePositionUpdate(new PositionEventArgs { Position = position, MarketPosition = Parse<MarketPosition>(f[2]), Quantity = (int)Number(f[3]),
						AveragePrice = Number(f[4]), Operation = Parse<Operation>(f[5]) });
					break;
				case "terminate":
					indicator.SetState(State.Terminated);
					break;
			}
		}

		// An order of the account by name, created on its first line: order,account,name,action,type,state,quantity,filled,limit,stop
		static void PlayOrder(Account account, string[] f)
		{
			Order order = account.Orders.Find(o => o.Name == f[2]);
			if (order == null)
			{
				order = account.CreateOrder(instrument, Parse<OrderAction>(f[3]), Parse<OrderType>(f[4]), TimeInForce.Day, (int)Number(f[6]), Number(f[8]), Number(f[9]), "", f[2], null);
				account.Orders.Add(order);
			}
			account.RaiseOrderUpdate(new OrderEventArgs { Order = order, OrderState = Parse<OrderState>(f[5]), Quantity = (int)Number(f[6]), Filled = (int)Number(f[7]),
				LimitPrice = Number(f[8]), StopPrice = Number(f[9]) });
		}

		static double Number(string text)
		{
			return double.Parse(text, CultureInfo.InvariantCulture);
		}

		static T Parse<T>(string text)
		{
			return (T)Enum.Parse(typeof(T), text.Trim(), true);
		}
	}
}
