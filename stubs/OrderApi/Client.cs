// Stand-in for OrderApi.dll, the platform's order client that JTTradingInterface loads by reflection from the
// install folder when orders do not go straight to the account. It hands each order to the NinjaTrader stand-in's
// account of that name: OrderCreate creates and submits it, OrderCancel cancels it, any other command changes it.
using System;
using System.Linq;
using NinjaTrader.Cbi;

namespace OrderApi
{
	public class Client
	{
		public void PlaceOrder(string command, string account, string instrument, string action, int quantity, string orderType,
			double limitPrice, double stopPrice, string timeInForce, string oco, string orderId, string atmStrategy, string strategyId)
		{
			Account target = Account.Accounts.First(a => a.Name == account);
			if (command == "OrderCreate")
			{
				target.Submit(new[] { target.CreateOrder(Instrument.GetInstrument(instrument), (OrderAction)Enum.Parse(typeof(OrderAction), action),
					(OrderType)Enum.Parse(typeof(OrderType), orderType), (TimeInForce)Enum.Parse(typeof(TimeInForce), timeInForce),
					quantity, limitPrice, stopPrice, oco, "", null) });
				return;
			}
			Order order = target.Orders.First(o => o.Id.ToString() == orderId);
			if (command == "OrderCancel")
			{
				target.Cancel(new[] { order });
				return;
			}
			order.QuantityChanged = quantity;
			order.LimitPriceChanged = limitPrice;
			order.StopPriceChanged = stopPrice;
			target.Change(new[] { order });
		}

		public string GetOcoId()
		{
			return Guid.NewGuid().ToString("N");
		}
	}
}
