// Stand-in for NinjaTrader 8's NinjaTrader.Cbi (accounts, orders, positions, instruments), written from the
// project's calls only. A host adds accounts to Account.Accounts and raises order and position events with
// RaiseOrderUpdate/RaisePositionUpdate; orders submitted here are accepted as working and are filled only by the host.
// As on the platform, the events of Submit, Change and Cancel come after the call has returned: they are posted to the
// caller's synchronization context (its message loop), or to the thread pool when it has none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using NinjaTrader.Core;
using NinjaTrader.Data;

namespace NinjaTrader.Cbi
{
	public enum Provider { Playback, Simulator }
	public enum ConnectionStatus { Connected, Disconnected }
	public enum OrderState { Accepted, Cancelled, CancelPending, CancelSubmitted, ChangePending, ChangeSubmitted, Filled, Initialized, PartFilled, Rejected, Submitted, TriggerPending, Unknown, Working }
	public enum OrderType { Limit, Market, StopLimit, StopMarket, Unknown }
	public enum OrderAction { Buy, Sell }
	public enum TimeInForce { Day, Gtc, Gtd, Ioc, Opg }
	public enum MarketPosition { Long, Short }
	public enum Operation { Add, Update, Remove }
	public enum InstrumentType { Future, Stock }
	public enum LogLevel { Information, Error }
	public enum ErrorCode { NoError }
	// The features a host licenses; no caller compares one with a value of its own.
	public enum LicensedFeature { }

	public class CustomOrder { }

	public class LicenseData
	{
		public List<LicensedFeature> LicensedFeatures = new List<LicensedFeature>();
	}

	public static class DB
	{
		public static string DBDir = Globals.InstallDir + "/db";
	}

	public class MasterInstrument
	{
		public double TickSize = 0.25;
		public InstrumentType InstrumentType = InstrumentType.Future;

		public double RoundToTickSize(double price)
		{
			return Math.Round(price / TickSize) * TickSize;
		}

		public string FormatPrice(double price)
		{
			return FormatPrice(price, true);
		}

		// The price with as many decimals as the tick size has.
		public string FormatPrice(double price, bool roundToTickSize)
		{
			string tick = ((decimal)TickSize).ToString(CultureInfo.InvariantCulture);
			int decimals = tick.IndexOf('.') < 0 ? 0 : tick.Length - tick.IndexOf('.') - 1;
			return (roundToTickSize ? RoundToTickSize(price) : price).ToString("F" + decimals, CultureInfo.InvariantCulture);
		}
	}

	public class Instrument
	{
		private static readonly Dictionary<string, Instrument> instruments = new Dictionary<string, Instrument>();
		internal event Action<MarketDepthEventArgs> DepthUpdate;

		public string FullName;
		public MasterInstrument MasterInstrument = new MasterInstrument();

		public static Instrument GetInstrument(string fullName)
		{
			lock (instruments)
			{
				Instrument instrument;
				if (!instruments.TryGetValue(fullName, out instrument))
					instruments[fullName] = instrument = new Instrument { FullName = fullName };
				return instrument;
			}
		}

		// Host hook, level two: every MarketDepth of this instrument takes the change and raises its Update.
		public void RaiseMarketDepth(MarketDepthEventArgs e)
		{
			if (DepthUpdate != null)
				DepthUpdate(e);
		}
	}

	public class Order
	{
		private static long lastId;

		public Account Account;
		public Instrument Instrument;
		public long Id = System.Threading.Interlocked.Increment(ref lastId);
		public string Name;
		public string Oco;
		public OrderAction OrderAction;
		public OrderState OrderState = OrderState.Initialized;
		public OrderType OrderType;
		public TimeInForce TimeInForce;
		public int Quantity;
		public int Filled;
		public double LimitPrice;
		public double StopPrice;
		public int QuantityChanged;
		public double LimitPriceChanged;
		public double StopPriceChanged;

		public bool IsLong { get { return OrderAction == OrderAction.Buy; } }
	}

	public class OrderEventArgs : EventArgs
	{
		public Order Order;
		public OrderState OrderState;
		public double LimitPrice;
		public double StopPrice;
		public int Quantity;
		public int Filled;
		public double AverageFillPrice;
	}

	public class Position
	{
		public Account Account;
		public Instrument Instrument;
		public MarketPosition MarketPosition;
		public double AveragePrice;
		public int Quantity;
	}

	public class PositionEventArgs : EventArgs
	{
		public Position Position;
		public MarketPosition MarketPosition;
		public double AveragePrice;
		public int Quantity;
		public Operation Operation;
	}

	public class Account
	{
		public static readonly List<Account> Accounts = new List<Account>();

		public string Name;
		public Provider Provider;
		public ConnectionStatus Status = ConnectionStatus.Connected;
		public readonly List<Order> Orders = new List<Order>();
		public readonly List<Position> Positions = new List<Position>();

		public event EventHandler<OrderEventArgs> OrderUpdate;
		public event EventHandler<PositionEventArgs> PositionUpdate;

		public Order CreateOrder(Instrument instrument, OrderAction action, OrderType orderType, TimeInForce timeInForce, int quantity, double limitPrice, double stopPrice, string oco, string name, CustomOrder customOrder)
		{
			return new Order { Account = this, Instrument = instrument, OrderAction = action, OrderType = orderType, TimeInForce = timeInForce, Quantity = quantity, LimitPrice = limitPrice, StopPrice = stopPrice, Oco = oco, Name = name };
		}

		public void Submit(IEnumerable<Order> orders)
		{
			foreach (Order order in orders)
			{
				HostJournal.Record("Submit " + order.Account.Name + " " + order.Name + " " + order.OrderAction + " " + order.Quantity + " " + order.OrderType);
				Orders.Add(order);
				RaiseLater(new OrderEventArgs { Order = order, OrderState = OrderState.Working, LimitPrice = order.LimitPrice, StopPrice = order.StopPrice, Quantity = order.Quantity });
			}
		}

		public void Change(IEnumerable<Order> orders)
		{
			foreach (Order order in orders)
			{
				HostJournal.Record("Change " + order.Account.Name + " " + order.Id);
				RaiseLater(new OrderEventArgs { Order = order, OrderState = OrderState.Working, Filled = order.Filled,
					Quantity = order.QuantityChanged > 0 ? order.QuantityChanged : order.Quantity,
					LimitPrice = order.LimitPriceChanged > 0 ? order.LimitPriceChanged : order.LimitPrice,
					StopPrice = order.StopPriceChanged > 0 ? order.StopPriceChanged : order.StopPrice });
			}
		}

		public void Cancel(IEnumerable<Order> orders)
		{
			foreach (Order order in orders)
			{
				HostJournal.Record("Cancel " + order.Account.Name + " " + order.Id);
				RaiseLater(new OrderEventArgs { Order = order, OrderState = OrderState.Cancelled, LimitPrice = order.LimitPrice, StopPrice = order.StopPrice, Quantity = order.Quantity, Filled = order.Filled });
			}
		}

		void RaiseLater(OrderEventArgs e)
		{
			(SynchronizationContext.Current ?? new SynchronizationContext()).Post(state => RaiseOrderUpdate(e), null);
		}

		// Host hook: the order takes the event's state, prices and quantities, then OrderUpdate is raised.
		public void RaiseOrderUpdate(OrderEventArgs e)
		{
			Order order = e.Order;
			order.OrderState = e.OrderState;
			order.LimitPrice = e.LimitPrice;
			order.StopPrice = e.StopPrice;
			order.Quantity = e.Quantity;
			order.Filled = e.Filled;
			if (OrderUpdate != null)
				OrderUpdate(this, e);
		}

		// Host hook: the position is added, updated or removed as the event says, then PositionUpdate is raised.
		public void RaisePositionUpdate(PositionEventArgs e)
		{
			Position position = e.Position;
			position.Account = this;
			position.MarketPosition = e.MarketPosition;
			position.AveragePrice = e.AveragePrice;
			position.Quantity = e.Quantity;
			if (e.Operation == Operation.Add)
				Positions.Add(position);
			else if (e.Operation == Operation.Remove)
				Positions.Remove(position);
			if (PositionUpdate != null)
				PositionUpdate(this, e);
		}
	}
}
