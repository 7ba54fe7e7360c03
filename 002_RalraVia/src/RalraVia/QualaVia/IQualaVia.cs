/*
 * Declares the contracts QualaVia code uses to reach its host platform: chart blocking, account
 * and position queries, price and depth data, debug output, persisted settings, platform checks
 * and order entry. None of these interfaces holds state, so each member's behavior, and any call
 * order it needs, rests on the class that implements it.
 */
using System.Collections.Generic;

namespace RalraVia.QualaVia
{
	public interface IIJTWindowControl
    {
		void BlockChart(bool blockState);
	}

	public interface IJTAccountInterface
	{
		void FindAccountChanges();
		void FindAccountDisconnect();

		bool GetOCOSupported();
        void ChangeAccountDetails(string accountName);
        void InitializeAccountDetails();

		void SetCurrentPosition(bool positionOnly);
        List<string> GetAccountList();

		bool UpdateOrders();
		bool UpdateAccounts();
		List<string> GetAccountOrders();

		JTPositionDetails GetPositionDetails();

	}

	public interface IJTDataInterface
	{
        double GetTicksize();
		double GetHigh();
		double GetLow();

		// volume profile
		string GetFormattedPrice(double price);
		void GetVolumeProfile();

		// bond price formatting
		bool GetIsStock();
		string FormatBondPrice(double price);

		//	get depth
		List<LadderRow> GetAskDepth();
		List<LadderRow> GetBidDepth();
		bool GetUpdateBidDepth();
		bool GetUpdateAskDepth();
		List<JTDepthRow> GetOutAskDepth();
		List<JTDepthRow> GetOutBidDepth();

	}

	public interface IJTDebugger
	{
		void DebugMessages(string myMessage);
	}

	public interface IJTPersistence
	{
		string DisplaySchemeV5 { get; set; }
		JTGridData CurrentAppearance { get; set; }
		// locals
		int[] WindowPosition { get; set; }
		int SnapshotFilter { get; set; }

		string ATMStrategyName { get; set; }
		bool ATMStrategyState { get; set; }

		bool InsideSnapshotStyle { get; set; }

		// get directory
		string GetDatabaseDirectory();
		string GetInstallDirectory();
		JTGridData ConstructDataObject();

	}

	public interface IJTPlatformData
	{
		bool DoesIndicatorHaveStoredData();
		bool IsTDAmeriTrade();

	}

	public interface IJTTradingInterface
	{
		/// <summary>
		/// Returns nothing, so creation hands back no order token even though change and cancel
		/// both take one.
		/// </summary>
		void OrderCreateAPI(bool myLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice,
			string myTimeInForce, string myOCOid, string myATMStrategy);
		/// <summary>
		/// Takes the same values as creation, except that the token of the order to change replaces
		/// the ATM strategy name.
		/// </summary>
		void OrderChangeAPI(bool myOrderLong, long myOrderQty, string myOrderType, double myLimitPrice, double myStopPrice, string myTIF,
			string myOCOid, string myToken);
		void OrderCancelAPI(string myToken);

	}


}
