/*
 * Serializable record of one order: its id and token, quantities, state, type, prices, side, OCO
 * link, exit strategy and TIF. The constructor copies each argument into the field of the same
 * meaning.
 */
using System;
using System.Xml.Serialization;

namespace RalraVia.QualaVia
{
	[Serializable]
	public class OrderList
	{
				
		public string OrderId;
		public long Quantity;
		public long FilledQty;
		public string OrderState;
		public string OrderType;
		public double LimitPrice;
		public double StopPrice;
		public int StopQty;
		public bool Long;
		public string OCOid;
		public string ExitStrategy;
		public string TIF;
		public string OrderToken;
		
		/// <summary>
		/// Quantity and FilledQty are long fields but are taken here as int, so this constructor
		/// can only set them within int range.
		/// </summary>
		public OrderList(string myOrderId, int myQuantity, int myFilledQty, string myOrderState, string myOrderType, double myLimitPrice, double myStopPrice, int myStopQty, bool myLong, String myOCOid, string myExitStrategy, string myTIF, string myToken)
		{
						
			this.OrderId=myOrderId;
			//data for market 
			this.Quantity=myQuantity;
			this.FilledQty = myFilledQty;
			this.OrderState=myOrderState;
			
			//data for pending orders
			this.OrderType=myOrderType;
			this.LimitPrice=myLimitPrice;
			this.StopPrice=myStopPrice;
			this.StopQty=myStopQty;
			this.Long=myLong;
			this.OCOid=myOCOid;
			this.ExitStrategy=myExitStrategy;
			this.TIF=myTIF;
			this.OrderToken=myToken;
		
		}
		
		/// <summary>
		/// Returns a separate OrderList, so assigning a field on the copy leaves the original
		/// unchanged.
		/// </summary>
		public OrderList DeepClone()
		{
			//all fields are value types or immutable strings, so a memberwise copy is a full copy
			return (OrderList)this.MemberwiseClone();
		}
		
		
	}
}
