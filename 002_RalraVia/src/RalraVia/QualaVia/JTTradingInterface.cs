/*
 * Builds a small order-entry window that turns the trader's settings into orders: account,
 * quantity, time in force, order-type radio, the OCO, S2P and L2P toggles and an optional ATM
 * strategy. Price orders arrive through Trade, which reads the controls and hands them to
 * PlaceTrade; PlaceTrade resolves the order type, pairs OCO legs through the shared ocoId and
 * ocoPending fields, and sends the order to tradingInterface. Immediate actions from buttons and
 * hotkeys go through MarketTrade to depthAndSales as an integer code. Settings come from and
 * return to grid.Data and grid.JtPersistence, and the initializing flag keeps guarded handlers
 * idle while the constructor fills the controls. For platform ids NT and PS, an order library is
 * bound by reflection; for NT a database library is bound as well, and the ATM list is rebuilt
 * from that database (NT) or from files (PS).
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Reflection;
using System.IO;
using System.Text;
using System.Linq;



using System.ComponentModel.DataAnnotations;
#endregion

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Every control is created and wired in InitializeComponent at the end of the class. Most
    /// controls send KeyDown to textBox1KeyDown and KeyUp to textBox1KeyUp, so a hotkey works
    /// whichever control has focus.
    /// </summary>
    public class JTTradingInterface : Form
    {
        // Immediate order actions.
        internal enum OrderAction2
        {
            /// <summary>
            /// MarketTrade sends these values as their integer position, BuyMarket 0 through
            /// CancelAll 7, to depthAndSales.ExecuteImmediateTrade. Reordering or inserting members
            /// changes the codes the receiver gets.
            /// </summary>
            BuyMarket,
            SellMarket,
            LiftOffer,
            HitBid,
            JoinOffer,
            JoinBid,
            Flatten,
            CancelAll
        }

        /// <summary>
        /// Used by move together with ReleaseCapture. Releasing the mouse capture and then sending
        /// a non-client button-down with the caption hit-test code lets Windows run its own
        /// title-bar drag from a click anywhere on the form or the instrument label.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;
		
		// Globals.
		private JTGrid grid;
		
		// Account list.
		private List<string> accountList;
		/// <summary>
		/// Set by AccountSelection, SetDefaultParameters and UpdateAccountList. It always holds the
		/// real account name; masking is applied only when the title is built.
		/// </summary>
		public string selectedAccountName;
		
		// Instrument of the strategy.
		private string instrumentName;
		
		// Status of buttons.
		private bool ocoActive;
        /// <summary>
        /// Turning on OCO, S2P or L2P through its button method switches the other two off. The
        /// AlwaysOn flags are set by a right-click and passed to depthAndSales.PlaceS2P and
        /// PlaceL2P.
        /// </summary>
        private bool s2pActive;
        private bool s2pAlwaysOn;
        private bool l2pActive;
        private bool l2pAlwaysOn;
		
		// Set while the window initialises.
		private bool initializing;
		
		// Set while the ATM strategy list is being rebuilt.
		private bool updatingAtm;
		
		/// <summary>
		/// OCO pairing state used by PlaceTrade. The first order sent with OCO on stores a fresh id
		/// here and sets ocoPending; the next order reuses that id, clears both fields and switches
		/// OCO off. OcoButton clears both when OCO is switched on.
		/// </summary>
		private bool ocoPending;
		private string ocoId;
		
		// Set while a quantity button is being edited.
		private bool buttonEditing;
		
		/// <summary>
		/// Created by ButtonRightClickControl and added to the form's controls. EndButtonEditing
		/// removes it, disposes it and sets it back to null.
		/// </summary>
		private JTOrderButtonEditor buttonEditor;
		
		
		// Variables for button editing.
		private Button editedButton;
		/// <summary>
		/// FormatFriendlyButtons chooses the neighbour that is hidden while a quantity button is
		/// edited: a button for quantity buttons 1 to 4, or the quantity box for button 5.
		/// EndButtonEditing shows the chosen control again and clears the field.
		/// </summary>
		private Button buttonToHide;
		private TextBox textBoxToHide;
		
		
		// Dictionary to relate strategy id with file name.
		private Dictionary<string, string> atmFileNames;
		
		// Dictionary to relate strategy id with file contents.
		private Dictionary<string, XmlDocument> atmDocuments;
		
		// Xml document object.
		private XmlDocument atmDocument;
		
		// ATM strategy quantity.
		private int atmQuantity;
		
		
		/// <summary>
		/// DynamicDllLoading binds these types and methods from the database library.
		/// LoadAtmStrategiesFromDatabase creates a new connection, command and adapter from them on
		/// each run and invokes the bound methods on those objects.
		/// </summary>
		private System.Type connectionType;
		
		#region Reflected methods.
		private MethodInfo openConnectionMethod;
		private MethodInfo closeConnectionMethod;
		private MethodInfo connectionDisposeMethod;
		
		
		private System.Type commandType;
		
		private MethodInfo commandDisposeMethod;
		
		
		private System.Type adapterType;
		
		private MethodInfo fillMethod;
		private MethodInfo adapterDisposeMethod;
		
		/// <summary>
		/// Hold the objects created by the latest LoadAtmStrategiesFromDatabase run, so its finally
		/// block can close and dispose whatever was created before a failure.
		/// </summary>
		private object connection;
		private object command;
		private object adapter;
		
		private System.Reflection.Assembly databaseAssembly;
		
		/// <summary>
		/// Bound by LoadOrderApi from the order library in the install directory. PlaceOrder
		/// invokes placeOrderMethod on this single client instance, and GetOCOId invokes
		/// getOcoIdMethod on it.
		/// </summary>
		private object orderApi;
		private MethodInfo placeOrderMethod;
		private MethodInfo getOcoIdMethod;
		
		#endregion
		
		// Hotkey capture.
		private string pressedKeys;
		/// <summary>
		/// Hotkey capture state. textBox1KeyDown appends each new key name and " - " to
		/// pressedKeys, and lastKey skips the repeated KeyDown events of a held key. textBox1KeyUp
		/// sets processingKeys while it runs the combination and resets the capture.
		/// </summary>
		private Keys lastKey;
		private bool processingKeys;
		
		// Reference to the interface class.
		private JTDepthAndSales depthAndSales;
		
		// Reference to the interface class.
		private IJTTradingInterface tradingInterface;
		
		// Reference to the interface class.
		private IJTAccountInterface accountInterface;
		
		// Platform id.
		private string platformId;
		
		private System.ComponentModel.IContainer components;
		
		// Button controls.
		private System.Windows.Forms.Button bAUTO_MINIMIZE;
		private System.Windows.Forms.ComboBox combo_boxAccount;
		private System.Windows.Forms.TextBox textBoxPosition;
		private System.Windows.Forms.Button buttonQty1;
		private System.Windows.Forms.Button buttonQty2;
		private System.Windows.Forms.Button buttonQty3;
		private System.Windows.Forms.Button buttonQty4;
		private System.Windows.Forms.Button buttonQty5;
		private System.Windows.Forms.Label labelTif;
		private System.Windows.Forms.ComboBox comboBoxTIF;
		private System.Windows.Forms.ComboBox comboBoxATM;
		private System.Windows.Forms.Button buttonOco;
		private System.Windows.Forms.Button buttonL2P;
		private System.Windows.Forms.Button buttonS2P;
		private System.Windows.Forms.Button buttonBuyMarket;
		private System.Windows.Forms.Button buttonSellMarket;
		private System.Windows.Forms.Button buttonLiftOffer;
		private System.Windows.Forms.Button buttonHitBid;
		private System.Windows.Forms.Button buttonJoinBid;
		private System.Windows.Forms.Button buttonJoinOffer;
		private System.Windows.Forms.Button buttonFlatten;
		private System.Windows.Forms.Button buttonCancelAll;
		private System.Windows.Forms.CheckBox checkBoxATM;
		private System.Windows.Forms.TextBox txtBoxQuantity;
		private System.Windows.Forms.Label labelInstrumentName;
		private System.Windows.Forms.Button bClipboard;
		
		/// <summary>
		/// Both pairs of radios sit directly on the form, so all four share one container and
		/// checking one unchecks the rest. radioSmartRange starts checked.
		/// </summary>
		private System.Windows.Forms.RadioButton radioCrossSpread;
		private System.Windows.Forms.RadioButton radioSmartRange;
		
		private System.Windows.Forms.RadioButton radioMarket;
		private System.Windows.Forms.RadioButton radioStopLimit;
		
		
		/// <summary>
		/// Builds the controls only. grid and the interfaces stay null and initializing is never
		/// cleared, so the handlers that test initializing return at once.
		/// </summary>
		public JTTradingInterface()
        {
        	grid = null;
			
			selectedAccountName = "";
			
			ocoActive = false;
			s2pActive = false;
			s2pAlwaysOn = false;
			l2pActive = false;
			l2pAlwaysOn = false;
			
			initializing = true;
			updatingAtm = false;
			
			ocoPending = false;
			ocoId = "";
			
			buttonEditor = null;
			buttonEditing = false;
			
			editedButton = null;
			buttonToHide = null;
			textBoxToHide = null;
			
			atmFileNames = new Dictionary<string, string>();
			atmDocuments = new Dictionary<string, XmlDocument>();
			atmDocument = null;
			
			atmQuantity = 0;
			
			pressedKeys = "";
			lastKey = Keys.None;
			processingKeys = false;
			
			platformId = "";
			
			components = null;
			
			InitializeComponent();
        }
        
        
        /// <summary>
        /// The order of steps matters. InitializeComponent must create the controls before the
        /// platform block enables them. grid, depthAndSales and both interfaces must be stored
        /// before SetDefaultParameters reads grid.Data and the account list. initializing is
        /// cleared only at the end, so the CheckedChanged and SelectedIndexChanged events raised
        /// while the controls are filled are ignored by the guarded handlers.
        /// </summary>
        public JTTradingInterface(JTGrid g, JTDepthAndSales h, IJTTradingInterface i, IJTAccountInterface a, string id)
        {
        	grid = null;
			
			selectedAccountName = "";
			
			ocoActive = false;
			s2pActive = false;
			s2pAlwaysOn = false;
			l2pActive = false;
			l2pAlwaysOn = false;
			
			initializing = true;
			updatingAtm = false;
			
			ocoPending = false;
			ocoId = "";
			
			buttonEditor = null;
			buttonEditing = false;
			
			editedButton = null;
			buttonToHide = null;
			textBoxToHide = null;
			
			atmFileNames = new Dictionary<string, string>();
			atmDocuments = new Dictionary<string, XmlDocument>();
			atmDocument = null;
			
			atmQuantity = 0;
			
			pressedKeys = "";
			lastKey = Keys.None;
			processingKeys = false;
			
			platformId = "";
			
			components = null;
			
			initializing = true;
			
            InitializeComponent();
            
            grid = g;
            depthAndSales = h;
            tradingInterface = i;
            accountInterface = a;
            
            platformId = id;
            
            
            // Only NT and PS enable the ATM controls and load the order library. For any other id
            // both ATM controls stay disabled, as InitializeComponent left them.
            if (platformId == "NT" || platformId == "PS")
       		{
        		checkBoxATM.Enabled = true;
				comboBoxATM.Enabled = true;
				
				LoadOrderApi();
				
        		// Only NT reads strategies from the database and so needs the reflected database
        		// types. PS reads strategy files from disk in SafeDllLoading.
        		if (platformId == "NT")
        			DynamicDllLoading();
       		}
            
            // SetDefaultParameters calls DoDynamicResourceManipulation, which for NT uses the
            // reflected types bound just above. This call therefore has to follow the platform
            // block.
            SetDefaultParameters();
            
            // Attached here, not in InitializeComponent. It lets only digits and backspace into
            // the quantity box.
            txtBoxQuantity.KeyPress += new KeyPressEventHandler(txtBoxQuantityKeyPress);
            
        	initializing = false;
        }
        
        
        
        
        /// <summary>
        /// Handles one price-based order. It normalises the prices through the grid, picks the OCO
        /// id, resolves a Default type into Limit or Stop, and copies the price into the stop and
        /// limit fields. It then tells the grid about the order before sending it through
        /// tradingInterface.OrderCreateAPI.
        /// </summary>
        private void PlaceTrade(string command, string instrument, bool isBuy, string account, string orderType, double price, int quantity, string timeInForce, bool oco, string atmStrategy, double askPrice, double bidPrice)
        {
            // Stays empty when OCO is off, so the order is sent unpaired.
            string orderOcoId = "";
            
            // Initial values.
            double stopPrice = 0;
            double limitPrice = 0;
            
            
            // Clean any bad price values.
            price = grid.CleanUpPrice(price);
            
            // Cleaning up the ask and bid values as well.
            askPrice = grid.CleanUpPrice(askPrice);
            bidPrice = grid.CleanUpPrice(bidPrice);
            
            
            // OCO pairs two orders in a row. With OCO on and nothing pending, the first order
            // fetches an id, say X, stores it and marks it pending. The second order sends the
            // same X, clears the pending state and switches OCO off, so a third order goes
            // unpaired unless OCO is turned on again.
            if (oco)
            {
                if (ocoPending)
                {
                    orderOcoId = ocoId;
                    ocoId = "";
                    ocoPending = false;
                    SwitchOffOCO();
                }
                else
                {
                    ocoId = GetOCOId();
                    ocoPending = true;
                    orderOcoId = ocoId;
                }

            }
            
            
            if (isBuy == true)
            {
                // Default (AUTO) chooses the type from where the price sits against the ask. With
                // the ask at 100.25, a buy at 100.50 becomes Stop and a buy at 100.00 stays Limit.
                // If the ask or the price is zero, the order stays Limit.
                if (orderType == "Default")
                {
                    // Physical order management.
                    orderType = "Limit";
                    
                    if (price > askPrice && askPrice != 0 && price != 0)
                    {
                        orderType = "Stop";
                    }
                    
                }
            }
            else
            {
            	if (orderType == "Default")
                {
                    // Physical order management.
                    orderType = "Limit";
                    
                    // Sell side mirror of the buy rule. With the bid at 100.00, a sell at 99.75
                    // becomes Stop and a sell at 100.25 stays Limit. If the bid or the price is
                    // zero, the order stays Limit.
                    if (price < bidPrice && bidPrice != 0 && price != 0)
                    {
                        orderType = "Stop";
                    }
                    
                }
            }
            
            
            // Sets the parameters to be sent with the order.
            if (orderType == "Stop")
            {
                // Only the field for the resolved type carries the price, and the other stays 0. A
                // buy resolved to Stop at 100.50 sends stopPrice 100.50 and limitPrice 0.
                // StopLimit sends the same price in both fields, and any other type leaves both at
                // 0.
                stopPrice = price;
            }
            else if (orderType == "Limit")
            {
                limitPrice = price;
            }
            else if (orderType == "StopLimit")
            {
                stopPrice = price;
                limitPrice = price;
            }
            
            try
            {
                // The grid gets the resolved type and quantity before the order is sent. If either
                // call throws, the stored OCO id is cleared and the error is logged instead of
                // reaching the click handler.
                grid.PreCalculateQueuePosition(price, isBuy, orderType, quantity);
                tradingInterface.OrderCreateAPI(isBuy, quantity, orderType, limitPrice, stopPrice, timeInForce, orderOcoId, atmStrategy);
            }
            catch (Exception ex)
            {
            	ocoId = "";
                JTLogger.Log("JTTradingInterface.Trade: " + ex.ToString());
            }
        }
        
        
        /// <summary>
        /// Sends one immediate action to depthAndSales with the current account, quantity, time in
        /// force and ATM strategy name, plus an empty OCO identifier. Any failure, including a
        /// quantity box whose text is not an integer, is caught and logged here.
        /// </summary>
        private void MarketTrade(OrderAction2 action)
        {
            try
            {
            int actionCode = 0;
            
            // GetInstrumentName returns the account combo's text, so this holds the selected
            // account name.
            string accountName = GetInstrumentName();
            
            int quantity = GetOrderQuantity();
            string timeInForce = GetTimeInForce();
            bool oco = IsOcoActive();
            string atmStrategy = GetAtmStrategyName();
            string ocoIdentifier = "";
            
            
            // OrderTypes.
            actionCode = (int)action;
            
            
            depthAndSales.ExecuteImmediateTrade(actionCode, accountName, quantity, timeInForce,
                                             ocoIdentifier, atmStrategy);
                
            }
            catch (Exception ex)
            {
            	JTLogger.Log("JTTradingInterface.MarketTrade: " + ex.ToString());
            }
        }
        
        
        /// <summary>
        /// Maps the order type radio buttons to the strings used by PlaceTrade, as their captions
        /// name them: LMT, STP, S/L (stop limit) and AUTO. When no radio is checked, the result is
        /// Default.
        /// </summary>
        private string GetOrderType()
        {
            string orderType = null;
            
            if (radioCrossSpread.Checked)
            {
                orderType = "Limit";
            }
            else if (radioMarket.Checked)
            {
                orderType = "Stop";
            }
            else if (radioStopLimit.Checked)
            {
                orderType = "StopLimit";
            }
            else
            {
                orderType = "Default";
            }
            
            return orderType;
        }
        
        
        /// <summary>
        /// Returns the account combo's text. Trade passes it as PlaceTrade's account argument, and
        /// MarketTrade passes it to ExecuteImmediateTrade.
        /// </summary>
        private string GetInstrumentName()
        {
            return combo_boxAccount.Text;
        }
        
        
        /// <summary>
        /// Uses the level-one inside ask and falls back to the other inside ask only when the
        /// level-one value is exactly 0. If both are 0, the result is 0, and PlaceTrade then keeps
        /// a Default buy as Limit.
        /// </summary>
        private double GetInstrumentAskPrice()
        {
            if (grid.LatestL1InsideAskPrice == 0)
                return grid.LatestInsideAskPrice;
            else
                return grid.LatestL1InsideAskPrice;
        }
        
        
        
        /// <summary>
        /// Mirror of GetInstrumentAskPrice for the bid: the level-one value is used unless it is
        /// exactly 0.
        /// </summary>
        private double GetInstrumentBidPrice()
        {
            if (grid.LatestL1InsideBidPrice == 0)
                return grid.LatestInsideBidPrice;
            else 
                return grid.LatestL1InsideBidPrice;
        }
        
        
        private string GetTimeInForce()
        {
            return comboBoxTIF.Text;
        }
        
        
        private bool IsOcoActive()
        {
            return ocoActive;
        }
        
        /// <summary>
        /// Clears both dictionaries, then reads every row of the strategy table into a DataTable
        /// through the reflected connection, command and adapter. Each row's Data bytes are decoded
        /// as UTF-16 XML and parsed, and the row Id becomes the key in both dictionaries. Any
        /// failure, including a duplicate Id that makes Dictionary.Add throw, is logged and returns
        /// false; the dictionaries then keep the rows added so far.
        /// </summary>
        private bool LoadAtmStrategiesFromDatabase()
        {
        	bool result = true;
        	
            // Clearing first means a failed load leaves a partial or empty list rather than the
            // previous one.
            atmFileNames.Clear();
            atmDocuments.Clear();
            
            string dbPath = GetDatabasePath();
            
            try
            {
                // The connection gets the database path as its only constructor argument and is
                // opened before the command is built on it.
                connection = Activator.CreateInstance(connectionType, new object[] { dbPath });
                openConnectionMethod.Invoke(connection, new object[] {});
                
                command = Activator.CreateInstance(commandType, new object[] { "SELECT Id, Name, Data FROM AtmStrategies", connection });
                
                adapter = Activator.CreateInstance(adapterType, new object[] { command });
                
                DataTable table = new DataTable();
                // Fill gets a DataTable, matching the overload DynamicDllLoading looked up by its
                // parameter list.
                fillMethod.Invoke(adapter, new object[] { table });
                
                foreach (DataRow row in table.Rows)
                {
                    // These casts need non-null string Id and Name values and a byte array in
                    // Data. A DBNull in any of these columns throws InvalidCastException and ends
                    // the load through the catch block.
                    string id = (string)row["Id"];
                    string name = (string)row["Name"];
                    byte[] data = (byte[])row["Data"];
                    
                    string xml = Encoding.Unicode.GetString(data);
                    
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the parser does not fetch external DTDs or entities
                    // referenced in the stored XML.
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);
                    
                    atmFileNames.Add(id, name);
                    atmDocuments.Add(id, doc);
                }
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("Raising exception JTGrid.SafeDllLoading: " + ex.ToString());
                
                result = false;
            }
            finally
            {
            	// Closes the connection first, then disposes the adapter, the command and the
            	// connection, in that order. Each call is skipped when its field is null.
            	if (connection != null) { closeConnectionMethod.Invoke(connection, new object[] {}); }
                
                if (adapter != null) { adapterDisposeMethod.Invoke(adapter, new object[] {}); }

                if (command != null) { commandDisposeMethod.Invoke(command, new object[] {}); }

                if (connection != null) { connectionDisposeMethod.Invoke(connection, new object[] {}); }
            }

            return result;
        }
        
        
        /// <summary>
        /// Loads every file in a fixed metadata folder under the user's Documents folder as an ATM
        /// strategy for PS. Each file is keyed by a new GUID and listed under its file name without
        /// extension. A missing folder, or a file that is not well-formed XML, throws and is
        /// logged; files read before that stay in the dictionaries.
        /// </summary>
        private bool SafeDllLoading()
        {
        	bool result = true;
        	
            atmFileNames.Clear();
            atmDocuments.Clear();
            
            try
            {
            	// Basic directory path.
            	string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            	
            	string dirPath = documentsPath + "\\DorvoLorV4\\metadata";

            	List<string> fileList = Directory.GetFiles(dirPath).ToList();
            	
            	
            	string id = "";
            	string name = "";
            	XmlDocument doc = null;
            	
            	foreach (string each in fileList)
            	{
            		// A new GUID is generated on every reload, so keys change each time while
            		// names stay the same. This is why DynMatchXmlAndFileName searches by name.
            		id = System.Guid.NewGuid().ToString();
            		
            		name = Path.GetFileNameWithoutExtension(each);
            		
            		doc = new XmlDocument();
            		doc.XmlResolver = null;
            		
            		doc.Load(each);
            		
            		
            		atmFileNames.Add(id, name);
            		atmDocuments.Add(id, doc);
            	}
                
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("Raising exception JTGrid.SafeDllLoading: " + ex.ToString());
                
                result = false;
            }

            return true;
        }
        
        
        
        /// <summary>
        /// Returns the persisted strategy name only while the ATM checkbox is both checked and
        /// enabled. After AtmStrategyOff disables it, orders carry an empty name even if the box is
        /// still checked.
        /// </summary>
        private string GetAtmStrategyName()
        {
        	string strategyName = "";	
        	
        	if (checkBoxATM.Checked && checkBoxATM.Enabled)
        		strategyName = grid.JtPersistence.ATMStrategyName;
        	else
        		strategyName = "";
        	
        	return strategyName;
        }
        
        

        
        /// <summary>
        /// Finds the first entry whose display name equals filename and points atmDocument at that
        /// entry's XML. atmDocument is set to null first, so a miss leaves it null;
        /// UpdateAtmQuantity then logs an error and leaves atmQuantity as it was. If names repeat,
        /// the entry the dictionary yields first wins.
        /// </summary>
        private bool DynMatchXmlAndFileName(string filename)
        {
            bool result = false;
            
            try
            {
                string key = "";
                
                atmDocument = null;
                
                foreach (KeyValuePair<string, string> entry in atmFileNames)
                {
                    if (filename == entry.Value)
                    {
                        key = entry.Key;
                        result = true;
                        break;
                    }
                }
                
                if (result == true)
                {
                    atmDocument = atmDocuments[key];
                }

            }
            catch (Exception ex)
            {
                JTLogger.Log("JTGrid.MatchXmlAndFileName: " + ex.ToString());
            }
            
            return result;
        }
        
        
        
      
        /// <summary>
        /// The file name is appended straight onto the directory string, so the directory returned
        /// by persistence must end with a path separator to form a valid path.
        /// </summary>
        private string GetDatabasePath()
        {
            StringBuilder dbPath = new StringBuilder();
            dbPath.Append(grid.JtPersistence.GetDatabaseDirectory());
            dbPath.Append("DorvoLorV4.sdf");
            
            return dbPath.ToString();
        }
        
        
        // Sums the quantities of the selected ATM strategy.
        private void UpdateAtmQuantity()
        {
            try
            {
                // Reads the strategy root and each bracket under it. With two brackets of quantity
                // 2 and 3, atmQuantity becomes 5 and the quantity box shows 5. A missing node or
                // non-numeric Quantity text throws and is logged, leaving the box unchanged.
                XmlNode strategyNode = atmDocument.SelectSingleNode("NinjaTrader/AtmStrategy");
                XmlNodeList brackets = strategyNode.SelectNodes("Brackets/Bracket");
                
                atmQuantity = 0;
                
                foreach (XmlNode bracket in brackets)
                {
                    string quantity = bracket.SelectSingleNode("Quantity").InnerText;
                    atmQuantity += Convert.ToInt32(quantity);
                }
                
                txtBoxQuantity.Text = atmQuantity.ToString();
            }
            catch (Exception ex)
            {
                JTLogger.Log("JTTradingInterface.UpdateAtmQuantity: " + ex.ToString());
            }
        }
        
        
        // Rebuilds the ATM strategy list.
        private void DoDynamicResourceManipulation()
        {
            try
            {
                // updatingAtm stays true while the combo is cleared and refilled. The
                // SelectedIndexChanged and CheckedChanged events raised meanwhile are then ignored
                // by AtmSelectionChange and CheckboxAtmClick, instead of starting this method
                // again. Each early return resets it.
                updatingAtm = true;
                
                string strategyName = "";
                bool found = false;
                string firstName = null;
                
                // With the box unchecked only the combo is disabled. The stored strategy name is
                // kept for when the box is checked again.
                if (!checkBoxATM.Checked)
                {
                    comboBoxATM.Enabled = false;
                    updatingAtm = false;
                    return;
                }
                
                bool loaded = false;
                
                // NT loads from the database and PS from files. Any other id leaves loaded false
                // and falls into the reset branch below.
                if (platformId == "NT")
                    loaded = LoadAtmStrategiesFromDatabase();
                
                if (platformId == "PS")
                    loaded = SafeDllLoading();
                
                if (!loaded)
                {
                    // Unchecking here raises CheckedChanged, but updatingAtm is still true, so
                    // CheckboxAtmClick returns without starting another rebuild. The persisted
                    // strategy name is cleared with the list.
                    checkBoxATM.Checked = false;
                    comboBoxATM.Items.Clear();
                    comboBoxATM.Enabled = false;
                    grid.JtPersistence.ATMStrategyName = "";
                    updatingAtm = false;
                    return;
                }
                
                // A successful load that found no strategies resets the controls the same way as a
                // failed one.
                if (atmFileNames.Count == 0)
                {
                    checkBoxATM.Checked = false;
                    comboBoxATM.Items.Clear();
                    comboBoxATM.Enabled = false;
                    grid.JtPersistence.ATMStrategyName = "";
                    updatingAtm = false;
                    return;
                }
                
                List<string> names = new List<string>();
                
                foreach (KeyValuePair<string, string> entry in atmFileNames)
                {
                    names.Add(entry.Value);
                }
                
                // Sorted with the default string comparer, so the combo lists names alphabetically
                // whatever order the database or folder gave.
                names.Sort();
                
                comboBoxATM.Items.Clear();
                
                int count = 0;
                
                foreach (string name in names)
                {
                    // The first name after sorting is the fallback. With Alpha and Beta loaded and
                    // a stored name Gamma that no longer exists, Alpha is selected and written
                    // back as the persisted name.
                    if (count == 0)
                    {
                        firstName = name;
                        count++;
                    }
                    
                    if (name == grid.JtPersistence.ATMStrategyName)
                    {
                        found = true;
                    }
                    
                    comboBoxATM.Items.Add(name);
                }
                
                if (found)
                    strategyName = grid.JtPersistence.ATMStrategyName;
                else
                    strategyName = firstName;
                
                // The name is persisted and shown before the XML is matched, and the match must
                // come before UpdateAtmQuantity, which reads the atmDocument that
                // DynMatchXmlAndFileName sets.
                grid.JtPersistence.ATMStrategyName = strategyName;
                comboBoxATM.Text = strategyName;
                
                DynMatchXmlAndFileName(strategyName);
                UpdateAtmQuantity();
                
                updatingAtm = false;
            }
            catch (Exception ex)
            {
                JTLogger.Log("JTTradingInterface.DoDynamicResourceManipulation: " + ex.ToString());
            }
        }
        
        
        // Keeps the quantity at or above the ATM strategy quantity.
        private string TxtBoxQuantityValidate(string quantity, bool showMessage)
        {
            string result = "0";
            
            // Applies only while the ATM checkbox is enabled and checked. With an ATM quantity of
            // 5, an entry of "3" returns "5" (showing the warning when showMessage is true), and
            // "7" returns "7". Convert.ToInt32 throws FormatException for text that is not an
            // integer.
            if (checkBoxATM.Enabled && checkBoxATM.Checked)
            {
                if (Convert.ToInt32(quantity) < atmQuantity)
                {
                    if (showMessage)
                        JTAutoClosingMessageBox.Show("The quantity cannot be lower than the ATM strategy quantity.", "Warning", 5);
                    
                    result = atmQuantity.ToString();
                }
                else
                {
                    result = quantity;
                }
            }
            else
            {
                result = quantity;
            }
            
            return result;
        }
        
        
        /// <summary>
        /// Loads the order library from the install directory, binds its client type's PlaceOrder
        /// and GetOcoId methods, and creates the one client instance that PlaceOrder and GetOCOId
        /// invoke. Any failure is logged, and the fields not yet assigned stay null.
        /// </summary>
        private void LoadOrderApi()
        {
            try
            {
                string dllPath = grid.JtPersistence.GetInstallDirectory();
                dllPath += "\\OrderApi.dll";
                
                Assembly apiAssembly = Assembly.LoadFrom(dllPath);
                Type apiType = apiAssembly.GetType("OrderApi.Client");
                
                // GetMethod by name alone throws AmbiguousMatchException if the client type has
                // several overloads with that name.
                placeOrderMethod = apiType.GetMethod("PlaceOrder");
                getOcoIdMethod = apiType.GetMethod("GetOcoId");
                
                orderApi = Activator.CreateInstance(apiType);
            }
            catch (Exception ex)
            {
            	JTLogger.Log("JTTradingInterface.LoadOrderApi: " + ex.ToString());
            }
        }
        
        
        /// <summary>
        /// Loads the database library from the install directory and binds the connection, command
        /// and adapter types and the methods LoadAtmStrategiesFromDatabase invokes.
        /// Assembly.GetType returns null for a name the assembly lacks; the next GetMethod call
        /// then throws, and the error is logged.
        /// </summary>
        private void DynamicDllLoading()
        {
            try
            {
                string dllPath = grid.JtPersistence.GetInstallDirectory() + "//DorvoLorV4.NT8.dll";
                
                databaseAssembly = System.Reflection.Assembly.LoadFrom(dllPath);
                
                connectionType = databaseAssembly.GetType("DorvoLorV4.Persistence.jt");
                
                openConnectionMethod = connectionType.GetMethod("openConnection");
                closeConnectionMethod = connectionType.GetMethod("closeConnection");
                connectionDisposeMethod = connectionType.GetMethod("Dispose");
                
                commandType = databaseAssembly.GetType("System.Data.SqlClient.SqlCommand");
                
                commandDisposeMethod = commandType.GetMethod("Dispose");

      
                adapterType = databaseAssembly.GetType("System.Data.SqlClient.SqlDataAdapter");
                
                // Looked up by parameter list because the adapter type has several Fill overloads,
                // and a lookup by name alone would be ambiguous.
                fillMethod = adapterType.GetMethod("Fill", new Type[] { typeof(System.Data.DataTable) });
                adapterDisposeMethod = adapterType.GetMethod("Dispose");
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("Raising exception dealing with DorvoLor.DateChoice.InitializeTextBoxes: " + ex.ToString());
            }
        }
        
        
        /// <summary>
        /// The label shows only the instrument. The grid window's title becomes instrument, " - ",
        /// account; for instrument XYZ and a masked account AB**, the title is "XYZ - AB**".
        /// </summary>
        private void UpdateWindowTitle(string accountName)
        {
            labelInstrumentName.Text = grid.Instrument;
            
            string labelText = grid.Instrument + " - " + accountName;
            grid.Text = labelText;
        }


        #region Button editing.
        // Editing buttons.

        private void FormatFriendlyButtons(Button editButton)
        {
            // Pairs each quantity button with its row neighbour in the vertical layout: 1 with 2,
            // 3 with 4, and 5 with the quantity box. The neighbour is hidden while the editor is
            // shown. Any other button leaves both fields as they were.
            if (editButton == buttonQty1)
            {
                buttonToHide = buttonQty2;
            }
            else if (editButton == buttonQty2)
            {
                buttonToHide = buttonQty1;
            }
            else if (editButton == buttonQty3)
            {
                buttonToHide = buttonQty4;
            }
            else if (editButton == buttonQty4)
            {
                buttonToHide = buttonQty3;
            }
            else if (editButton == buttonQty5)
            {
                textBoxToHide = txtBoxQuantity;
            }
        }
        #endregion
        
        
        #region Window position.
        
        /// <summary>
        /// The saved array uses slot 0 for height, 1 for width, 2 for X and 3 for Y.
        /// RestoreWindowPosition and ValidateWindowPosition read it with the same layout.
        /// </summary>
        private void SaveWindowPosition()
        {
            grid.Data.TradingWindowPosition[1] = this.Width;
            grid.Data.TradingWindowPosition[0] = this.Height;
            grid.Data.TradingWindowPosition[2] = Location.X;
            grid.Data.TradingWindowPosition[3] = Location.Y;
        }
        
        /// <summary>
        /// Validation runs first and may reset every slot to -1. A height slot of -1 means there is
        /// no usable saved position, so the form keeps its current bounds.
        /// </summary>
        private void RestoreWindowPosition()
        {
            ValidateWindowPosition();
            
            if (grid.Data.TradingWindowPosition[0] != -1)
            {
                this.Width = grid.Data.TradingWindowPosition[1];
                this.Height = grid.Data.TradingWindowPosition[0];
                Location = new Point(grid.Data.TradingWindowPosition[2], grid.Data.TradingWindowPosition[3]);
            }
        }
        
        /// <summary>
        /// Builds the saved rectangle from slots 2, 3, 1 and 0. The position is kept if IsOnScreen
        /// accepts it for any screen; when the OS version is 6.1 it is always kept. If no screen
        /// accepts it, all four slots become -1, and the Draw methods then place the window at the
        /// grid's location.
        /// </summary>
        private void ValidateWindowPosition()
        {
            bool visible = false;
            
            Rectangle windowBounds = new Rectangle(grid.Data.TradingWindowPosition[2], grid.Data.TradingWindowPosition[3],
                                                   grid.Data.TradingWindowPosition[1], grid.Data.TradingWindowPosition[0]);
            
            foreach (Screen screen in Screen.AllScreens)
            {
                if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                {
                    visible = true;
                    break;
                }
                
                visible = IsOnScreen(screen.Bounds, windowBounds);
                
                if (visible)
                    break;
            }
            
            if (!visible)
            {
                grid.Data.TradingWindowPosition[0] = -1;
                grid.Data.TradingWindowPosition[1] = -1;
                grid.Data.TradingWindowPosition[2] = -1;
                grid.Data.TradingWindowPosition[3] = -1;
            }
        }
        
        /// <summary>
        /// Rejects windows that lie too far outside the screen. On a screen at 0,0 sized 1920 by
        /// 1080, with a caption height of 23, a 40-pixel-high window is rejected at Y -60 (60 is
        /// more than 40 plus 10) but kept at Y -50. It is also rejected at Y 1060, past 1080 minus
        /// 23. A window 305 wide is rejected at X -300, because its right edge 5 is under 10, and
        /// at X 1915, past 1920 minus 10.
        /// </summary>
        private bool IsOnScreen(Rectangle screen, Rectangle window)
        {
            bool result = true;
            
            if (window.Y < screen.Y)
            {
                int distance = Math.Abs(window.Y - screen.Y);
                
                if (distance > window.Height + 10)
                    result = false;
            }
            
            if (result)
            {
                if (window.Y > screen.Y + screen.Height - SystemInformation.CaptionHeight)
                    result = false;
            }
            
            if (result)
            {
                if (window.X + window.Width < screen.X + 10)
                    result = false;
            }
            
            if (result)
            {
                if (window.X > screen.X + screen.Width - 10)
                    result = false;
            }
            
            return result;
        }
        #endregion
        
        
        #region Hotkeys.
        
        /// <summary>
        /// Turns a key into the name used to build hotkey strings. Unlisted keys fall back to the
        /// enum name, so Keys.A gives "A" and Keys.F5 gives "F5". A shortcut only fires if its
        /// stored value uses the same names. Several pairs tested here, such as Return and Enter or
        /// Next and PageDown, are one enum value under two names.
        /// </summary>
        private string KeyToString(Keys key)
        {
            string name = "";
            
            if (key == Keys.Alt || key == Keys.Menu)
                name = "Alt";
            else if (key == Keys.Control || key == Keys.ControlKey)
                name = "Ctrl";
            else if (key == Keys.Shift || key == Keys.ShiftKey)
                name = "Shift";
            else if (key == Keys.Capital || key == Keys.CapsLock)
                name = "CapsLock";
            else if (key == Keys.Tab)
                name = "Tab";
            else if (key == Keys.Escape)
                name = "Esc";
            else if (key == Keys.Home)
                name = "Home";
            else if (key == Keys.End)
                name = "End";
            else if (key == Keys.Delete)
                name = "Delete";
            else if (key == Keys.Prior)
                name = "PageUp";
            else if (key == Keys.Next || key == Keys.PageDown)
                name = "PageDown";
            else if (key == Keys.Insert)
                name = "Insert";
            else if (key == Keys.Return || key == Keys.Enter)
                name = "Enter";
            else if (key == Keys.NumLock)
                name = "NumLock";
            else if (key == Keys.Scroll)
                name = "ScrollLock";
            else if (key == Keys.Add)
                name = "+";
            else if (key == Keys.Subtract)
                name = "-";
            else if (key == Keys.Pause)
                name = "Pause";
            else if (key == Keys.Space)
                name = "Space";
            else if (key == Keys.Oemtilde)
                name = "~";
            else if (key == Keys.Multiply)
                name = "*";
            else if (key == Keys.Left)
                name = "Left";
            else if (key == Keys.Right)
                name = "Right";
            else if (key == Keys.Up)
                name = "Up";
            else if (key == Keys.Down)
                name = "Down";
            else if (key == Keys.Decimal)
                name = ".";
            else if (key == Keys.NumPad0)
                name = "NumPad0";
            else if (key == Keys.NumPad1)
                name = "NumPad1";
            else if (key == Keys.NumPad2)
                name = "NumPad2";
            else if (key == Keys.NumPad3)
                name = "NumPad3";
            else if (key == Keys.NumPad4)
                name = "NumPad4";
            else if (key == Keys.NumPad5)
                name = "NumPad5";
            else if (key == Keys.NumPad6)
                name = "NumPad6";
            else if (key == Keys.NumPad7)
                name = "NumPad7";
            else if (key == Keys.NumPad8)
                name = "NumPad8";
            else if (key == Keys.NumPad9)
                name = "NumPad9";
            else if (key == Keys.Back)
                name = "Backspace";
            else if (key == Keys.D0)
                name = "0";
            else if (key == Keys.D1)
                name = "1";
            else if (key == Keys.D2)
                name = "2";
            else if (key == Keys.D3)
                name = "3";
            else if (key == Keys.D4)
                name = "4";
            else if (key == Keys.D5)
                name = "5";
            else if (key == Keys.D6)
                name = "6";
            else if (key == Keys.D7)
                name = "7";
            else if (key == Keys.D8)
                name = "8";
            else if (key == Keys.D9)
                name = "9";
            else
                name = key.ToString();
            
            return name;
        }
        
        
        /// <summary>
        /// Reverse lookup: finds the first dictionary entry whose value equals the key string and
        /// runs the action named by its key. A string that no entry matches, or an entry name not
        /// listed in the switch, does nothing.
        /// </summary>
        private void ExecuteShortcut(string keys)
        {
            string shortcutName = "";
            
            foreach (KeyValuePair<string, string> entry in grid.Data.ShortcutDictionary)
            {
                if (entry.Value == keys)
                {
                    shortcutName = entry.Key;
                    break;
                }
            }
            
            if (shortcutName == "")
                return;
            
            // Plain names act on this window's grid, and names ending in All Windows go to the
            // static JTGridTracker. Quantity, toggle and trade names call the same methods as the
            // buttons, which check AllowTrading and PlaceOrders themselves, so hotkeys obey the
            // same gates. S2P and L2P hotkeys switch on without the always-on flag.
            switch (shortcutName)
            {
                case "Auto Center":
                    grid.AutoCenter();
                    break;
                case "Auto Center All Windows":
                    JTGridTracker.AutoCenterAll();
                    break;
                case "Clear Totals":
                    grid.ClearTotalColumns(true);
                    break;
                case "Clear Totals All Windows":
                    JTGridTracker.ClearAllAll();
                    break;
                case "Clear Total Trades Up":
                    grid.ClearTotalTradesUpDown(true);
                    break;
                case "Clear Total Trades Up All Windows":
                    JTGridTracker.ClearTotalTradesUp();
                    break;
                case "Clear Total Trades Down":
                    grid.ClearTotalTradesUpDown(false);
                    break;
                case "Clear Total Trades Down All Windows":
                    JTGridTracker.ClearTotalTradesDown();
                    break;
                case "Clear Total Columns":
                    grid.ClearTotalColumns(false);
                    break;
                case "Clear Total Columns All Windows":
                    JTGridTracker.ClearAll();
                    break;
                case "Clear Temp Totals Up":
                    grid.ClearTempTotals(true);
                    break;
                case "Clear Temp Totals Up All Windows":
                    JTGridTracker.ClearUpAll();
                    break;
                case "Clear Temp Totals Down":
                    grid.ClearTempTotals(false);
                    break;
                case "Clear Temp Totals Down All Windows":
                    JTGridTracker.ClearDownAll();
                    break;
                case "Clear Alerts":
                    grid.ClearAlerts();
                    break;
                case "Clear Alerts All Windows":
                    JTGridTracker.ClearAllAlerts();
                    break;
                case "Enable Disable Trading":
                    grid.EnableDisableTrades();
                    break;
                case "Settings Window":
                    grid.LaunchSettingsWindow();
                    break;
                case "Trading Window":
                    grid.LaunchTradingWindow();
                    break;
                case "Toggle Trading Window":
                    ToggleButton();
                    break;
                case "Strength Meter":
                    grid.LaunchStrengthMeter();
                    break;
                case "Toggle Strength Meter":
                    // The strength meter may not exist yet, so both of its actions test for null
                    // first; a reset also needs the meter switched on in grid.Data.
                    if (grid.StrengthMeter != null)
                        grid.StrengthMeter.ToggleButton();
                    break;
                case "Reset Strength Meter":
                    if (grid.StrengthMeter != null && grid.Data.StrengthMeterOn)
                        grid.StrengthMeter.ResetTradeStrength();
                    break;
                case "Quantity Button 1":
                    QuantityOneButton();
                    break;
                case "Quantity Button 2":
                    QuantityTwoButton();
                    break;
                case "Quantity Button 3":
                    QuantityThreeButton();
                    break;
                case "Quantity Button 4":
                    QuantityFourButton();
                    break;
                case "Quantity Button 5":
                    QuantityFiveButton();
                    break;
                case "S2P":
                    S2pButton(false);
                    break;
                case "L2P":
                    L2pButton(false);
                    break;
                case "OCO":
                    OcoButton();
                    break;
                case "Buy Market":
                    BuyMarketButton();
                    break;
                case "Sell Market":
                    SellMarketButton();
                    break;
                case "Lift Offer":
                    LiftOfferButton();
                    break;
                case "Hit Bid":
                    HitBidButton();
                    break;
                case "Join Bid":
                    JoinBidButton();
                    break;
                case "Join Offer":
                    JoinOfferButton();
                    break;
                case "Flatten":
                    FlattenButton();
                    break;
                case "Cancel All":
                    CancelAllButton();
                    break;
                case "Page Up":
                    grid.PageUp();
                    break;
                case "Page Down":
                    grid.PageDown();
                    break;
                case "Cancel Order Move":
                    grid.CancelOrderMoving();
                    grid.CancelDragMoving();
                    break;
                case "Clear Volume Profile":
                    grid.ClearVolumeProfile();
                    break;
                case "Clear Volume Profiles All Windows":
                    JTGridTracker.ClearAllVolumeProfiles();
                    break;
            }
        }
        #endregion
        
        
        private string MaskAccountName(string accountName)
        {
            string masked = "";
            
            if (!grid.Data.HideAccountName)
            {
                masked = accountName;
            }
            else
            {
                int length = accountName.Length;
                
                // Hides the last HideAccountDigits characters. "ACC12345" with 3 becomes
                // "ACC12***", and with 10 or more it becomes eight asterisks. With 0 the name is
                // unchanged, because the loop starts at the end of the name.
                if (grid.Data.HideAccountDigits >= length)
                {
                    for (int i = 0; i < length; i++)
                    {
                        masked += "*";
                    }
                }
                else
                {
                    int start = length - grid.Data.HideAccountDigits;
                    char[] chars = accountName.ToCharArray();
                    
                    for (int i = start; i < chars.Length; i++)
                    {
                        chars[i] = '*';
                    }
                    
                    masked = new string(chars);
                }
            }
            
            return masked;
        }
        
        
        private void jtLoad(object sender, EventArgs e)
        {
        	
        }
        
        
        // Changes the account selection.
        
        private void AccountSelection(object sender, EventArgs e)
        {
            // Bound to SelectionChangeCommitted, which fires only when the user picks an item, not
            // when code sets the combo's text. The early return covers the constructor anyway.
            if (initializing)
                return;
            
            selectedAccountName = combo_boxAccount.Text;
            
            // The chosen account is stored as the last account and pushed to persistence before
            // the title is refreshed and the account interface is told.
            grid.Data.LastAccount = selectedAccountName;
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
            
            UpdateWindowTitle(MaskAccountName(selectedAccountName));
            
            accountInterface.ChangeAccountDetails(selectedAccountName);
        }
        
        
        
        void FormClosing(object sender, EventArgs e)
        {
            // Bound to the X button's Click. The window is hidden, not closed, so its state
            // survives. Clearing TradingWindowState makes ToggleButton do nothing and
            // ChangedLocationSize stop saving control state.
            grid.Data.TradingWindowState = false;
            
            this.Hide();
        }
        
        
        /// <summary>
        /// Click handlers check initializing and AllowTrading. The Quantity methods then check
        /// AllowTrading and PlaceOrders again, because hotkeys call them directly.
        /// </summary>
        void buttonQty1Click(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            QuantityOneButton();
        }
        
        void buttonQty2Click(object sender, EventArgs e)
        {
            QuantityTwoButton();
        }
        
        void buttonQty3Click(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            QuantityThreeButton();
        }
        
        void buttonQty4Click(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            QuantityFourButton();
        }
        
        void buttonQty5Click(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            QuantityFiveButton();
        }
        
        void buttonOcoClick(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            OcoButton();
        }
        
        void buttonL2PClick(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            L2pButton(false);
        }
        
        void LeftClickL2P(object sender, MouseEventArgs e)
        {
            // Bound to MouseDown; left clicks are handled by buttonL2PClick through Click. A right
            // click calls L2pButton with AlwaysOn true, but if L2P is already active it is
            // switched off, because the flag is read only when switching on.
            if (e.Button == MouseButtons.Right)
            {
                if (initializing || !grid.AllowTrading)
                    return;
                
                L2pButton(true);
            }
        }

        
        void buttonS2PClick(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading)
                return;
            
            S2pButton(false);
        }
        
        
        void RightClickS2P(object sender, MouseEventArgs e)
        {
            // Same as the L2P right-click: a right click turns S2P on with AlwaysOn set, or off if
            // it is already active.
            if (e.Button == MouseButtons.Right)
            {
                if (initializing || !grid.AllowTrading)
                    return;
                
                S2pButton(true);
            }
        }
        
        void TradeButtonsClick(object sender, EventArgs e)
        {
            // One handler serves all eight trade buttons and dispatches on the sender's reference.
            // Besides the usual guards, it also requires grid.PlaceOrders.
            if (initializing || !grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            if (sender == buttonBuyMarket)
            {
                BuyMarketButton();
            }
            else if (sender == buttonSellMarket)
            {
                SellMarketButton();
            }
            else if (sender == buttonLiftOffer)
            {
                LiftOfferButton();
            }
            else if (sender == buttonHitBid)
            {
                HitBidButton();
            }
            else if (sender == buttonJoinBid)
            {
                JoinBidButton();
            }
            else if (sender == buttonJoinOffer)
            {
                JoinOfferButton();
            }
            else if (sender == buttonFlatten)
            {
                FlattenButton();
            }
            else if (sender == buttonCancelAll)
            {
                CancelAllButton();
            }
        }
        
        
        void CheckboxAtmClick(object sender, EventArgs e)
        {
            // Bound to CheckedChanged, so it also fires when code changes Checked; updatingAtm and
            // initializing keep those programmatic changes from re-entering the rebuild.
            if (initializing || !grid.AllowTrading || updatingAtm)
                return;
            
            if (checkBoxATM.Checked)
            {
                comboBoxATM.Enabled = true;
            }
            
            // The checkbox state is persisted before the rebuild, which disables the combo when
            // the box is unchecked.
            grid.JtPersistence.ATMStrategyState = checkBoxATM.Checked;
            
            DoDynamicResourceManipulation();
        }
        
        
        void AtmSelectionChange(object sender, EventArgs e)
        {
            if (initializing || !grid.AllowTrading || updatingAtm)
                return;
        	
            // The user's choice is persisted first, so the rebuild finds it in the refreshed list
            // and keeps it instead of falling back to the first name. The rebuild then loads its
            // XML and quantity.
            grid.JtPersistence.ATMStrategyName = comboBoxATM.Text;

            DoDynamicResourceManipulation();
        }
        
        
        
        
        // Drags the window.
        void move(object sender, MouseEventArgs e)
        {
            // Bound to MouseDown on the form and the instrument label. A left press starts the
            // native window drag, and any press ends a quantity-button edit in progress.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }

            if (buttonEditing)
                EndButtonEditing();
        }

        
        void txtBoxQuantityKeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through characters that char.IsDigit accepts, and backspace (character code 8).
            // Any other character is marked handled and never reaches the box.
            if (char.IsDigit(e.KeyChar))
                return;
            
            if (e.KeyChar == 8)
                return;

            e.Handled = true;
        }
        
        void txtBoxQuantityKeyUp(object sender, KeyEventArgs e)
        {
            // An empty box becomes "0" before validation. With an ATM quantity of 4, deleting
            // every digit gives "0" and then "4", with the warning.
            if (txtBoxQuantity.Text == "")
                txtBoxQuantity.Text = "0";
            
            txtBoxQuantity.Text = TxtBoxQuantityValidate(txtBoxQuantity.Text, true);
        }
        
        
        void ButtonRightClickControl(object sender, MouseEventArgs e)
        {
            // Bound to MouseUp on the five quantity buttons, so only a right-button release opens
            // the editor. The button and its neighbour are hidden, and the editor is built on the
            // edited button, the quantity box and the grid. Focus goes to the editor.
            if (e.Button == MouseButtons.Right)
            {
                editedButton = (Button)sender;

                editedButton.Hide();
                FormatFriendlyButtons(editedButton);

                // When a button was edited, buttonToHide stays null only for quantity button 5,
                // whose neighbour is the quantity box.
                if (buttonToHide == null)
                    textBoxToHide.Hide();
                else
                    buttonToHide.Hide();

                buttonEditor = new JTOrderButtonEditor(editedButton, txtBoxQuantity, grid);
                
                this.Controls.Add(buttonEditor);

                buttonEditor.Focus();
                buttonEditing = true;
                this.Refresh();
            }
        }
        
        
        
        void leave(object sender, MouseEventArgs e)
        {
            // Bound to MouseDown on the quantity buttons. MouseDown comes before MouseUp, so a
            // second right-click first closes the open editor and then opens a new one.
            if (buttonEditing)
                EndButtonEditing();
        }
        
        
        
        /// <summary>
        /// Bound to the + button's Click; it switches the window between its two layouts.
        /// </summary>
        void TextBoxClick(object sender, EventArgs e)
        {
        	ToggleButton();
        }

        
        
        
        void textBoxPositionClick(object sender, EventArgs e)
        {
            // Copies the size of the current position into the quantity box: "+3" gives "3" and
            // "-12" gives "12". A blank box is left alone.
            if (textBoxPosition.Text != "")
            {
                string position = textBoxPosition.Text;
                position = position.Replace("-", "");
                position = position.Replace("+", "");
                position = position.Trim();
                
                txtBoxQuantity.Text = position;
            }
        }
        
        
        
        
        void textBox1KeyDown(object sender, KeyEventArgs e)
        {
            // PageUp and PageDown scroll the grid at once and are not added to the hotkey string.
            // Escape cancels any order or drag move and is still added.
            if (e.KeyCode == Keys.Prior)
            {
                grid.PageUp();
            }
            else if (e.KeyCode == Keys.Next)
            {
                grid.PageDown();
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    grid.CancelOrderMoving();
                    grid.CancelDragMoving();
                }
                
                if (processingKeys)
                    return;
                
                Keys key = e.KeyCode;
                
                // Only a key that differs from the one just before it is appended. Holding Ctrl
                // and then pressing B gives "Ctrl - B - ", and pressing Ctrl, B, Ctrl gives "Ctrl
                // - B - Ctrl - ".
                if (key != lastKey)
                {
                    pressedKeys += KeyToString(key) + " - ";
                    
                    lastKey = key;
                }
            }
        }
        
        void textBox1KeyUp(object sender, KeyEventArgs e)
        {
            // The first key released runs the whole combination and resets the capture. Releasing
            // the remaining keys then finds pressedKeys empty and does nothing.
            processingKeys = true;
            
            if (pressedKeys != "")
            {
                // TrimEnd with an empty array trims white space, so "Ctrl - B - " becomes "Ctrl -
                // B -", the form a stored shortcut value must match.
                pressedKeys = pressedKeys.TrimEnd(new char[0]);
                
                ExecuteShortcut(pressedKeys);
            }
            
            pressedKeys = "";
            lastKey = Keys.None;
            
            processingKeys = false;
            
            if (e.KeyCode == Keys.Space)
                e.SuppressKeyPress = true;
        }

        
        
        void ChangedLocationSize(object sender, EventArgs e)
        {
            // Bound to the form's Move event. Control state is saved only while the window is
            // marked as shown, but the position is always saved and grid.Data is always pushed to
            // persistence.
            if (grid.Data.TradingWindowState)
            {
                SaveParameters();
            }
            
            SaveWindowPosition();
            
            grid.JtPersistence.CurrentAppearance = grid.Data;
        }
        
        
        
        
        protected internal void SetDefaultParameters()
        {
            int whatAccount = 0;

            instrumentName = grid.Instrument;

            accountList = accountInterface.GetAccountList();

            combo_boxAccount.Items.Clear();

            // whatAccount starts at 0, so the first account is selected when the stored last
            // account is missing. If the stored name appears more than once, the last match wins.
            for (int i = 0; i < accountList.Count; i++)
            {
            	// Updating account List.
                combo_boxAccount.Items.Add(accountList[i]);
                
                // Setting stored account.
                if (accountList[i] == grid.Data.LastAccount)
                {
                    whatAccount = i;
                }
            }
            
            
            // If any account is available in the platform.
            if (accountList.Count > 0)
            {
                // Setting the account combo box.
                combo_boxAccount.Text = accountList[whatAccount];
                // With no accounts this block is skipped, and the title and account details are
                // left as they were.
                selectedAccountName = accountList[whatAccount];

                grid.Data.LastAccount = selectedAccountName;

                grid.JtPersistence.CurrentAppearance = grid.Data;
                
                // The title gets the unmasked name here; UpdateAccountName near the end of this
                // method replaces it with the masked form.
                UpdateWindowTitle(selectedAccountName);
                accountInterface.ChangeAccountDetails(selectedAccountName);
            }
            
            
            
            buttonQty1.Text = grid.Data.QtyButton1Text;
            buttonQty2.Text = grid.Data.QtyButton2Text;
            buttonQty3.Text = grid.Data.QtyButton3Text;
            buttonQty4.Text = grid.Data.QtyButton4Text;
            buttonQty5.Text = grid.Data.QtyButton5Text;
            txtBoxQuantity.Text = grid.Data.QtyTextBoxText;
            
            
            // OCO, L2P and S2P are restored from grid.Data independently, and only the flat style
            // reflects them. The colours the button methods set are not applied here.
            ocoActive = grid.Data.OcoState;
            
            if (ocoActive)
            {
                buttonOco.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                buttonOco.FlatStyle = FlatStyle.Standard;
            }
            
            

            l2pActive = grid.Data.L2pstate;
            l2pAlwaysOn = grid.Data.L2pAlwaysOn;

            if (l2pActive)
            {
                buttonL2P.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                buttonL2P.FlatStyle = FlatStyle.Standard;
            }
            

            s2pActive = grid.Data.S2pstate;
            
            if (s2pActive)
            {
                buttonS2P.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                buttonS2P.FlatStyle = FlatStyle.Standard;
            }
            
            
            
            // Setting a radio's Checked to true unchecks the others in the container. If several
            // stored flags are true, the last one set wins; if all are false, none is checked and
            // GetOrderType returns Default.
            radioCrossSpread.Checked = grid.Data.StopRadioState;
            radioMarket.Checked = grid.Data.LimitRadioState;
            radioStopLimit.Checked = grid.Data.StopLimitRadioState;
            radioSmartRange.Checked = grid.Data.AutoRadioState;
            
            
            
                        
            // Setting Checked raises CheckedChanged, but during construction initializing is still
            // true and the handler returns. The explicit call below does the rebuild instead.
            checkBoxATM.Checked = grid.JtPersistence.ATMStrategyState;
            
            DoDynamicResourceManipulation();
            

            comboBoxTIF.Text = grid.Data.TifComboText;

            
            ChangeBuyButtonsBack(grid.BuyButtonBack);
            ChangeBuyButtonsFore(grid.BuyButtonFore);
            ChangeSellButtonsBack(grid.SellButtonBack);
            ChangeSellButtonsFore(grid.SellButtonFore);
            ChangeFlatButtonBack(grid.FlatButtonBack);
            ChangeFlatButtonFore(grid.FlatButtonFore);
            ChangeCancelButtonBack(grid.CancelButtonBack);
            ChangeCancelButtonFore(grid.CancelButtonFore);


            TopMost = grid.Data.AlwaysOnTop;
            
            UpdateAccountName(grid.Data.HideAccountName);
            
            // Restoring the position sets Location, which raises Move, so ChangedLocationSize
            // saves the restored state right away.
            RestoreWindowPosition();
        }
        
        
        protected internal int GetOrderQuantity()
        {
            // Throws FormatException for text that is not an integer. MarketTrade catches it and
            // logs it.
            return Convert.ToInt32(txtBoxQuantity.Text);
        }
        
		protected internal void Trade(bool bidAsk, double price)
		{
			// Price orders from the grid start here; bidAsk true means a buy. Every setting is
			// read from the controls when this is called, and the inside ask and bid come from the
			// grid.
			PlaceTrade("PLACE", instrumentName, bidAsk, GetInstrumentName(), GetOrderType(), price, GetOrderQuantity(), GetTimeInForce(), IsOcoActive(), GetAtmStrategyName(), GetInstrumentAskPrice(), GetInstrumentBidPrice());
		}
		
		protected internal void PlaceS2P(double price)
		{
			// The grid supplies only the price. The always-on flag comes from the last S2P
			// activation.
			depthAndSales.PlaceS2P(price, s2pAlwaysOn);
		}
		
		protected internal void PlaceL2P(double price)
		{
			depthAndSales.PlaceL2P(price, l2pAlwaysOn);
		}
		
		protected internal void ChangeOrder(double oldPrice, double newPrice, bool bidAsk)
		{
			// These forwarders pass grid actions to depthAndSales unchanged, without reading any
			// control on the form.
			depthAndSales.ChangeOrder(oldPrice, newPrice, bidAsk);
		}
		
		protected internal void CancelAllOrdersAtPrice(double price, bool bidAsk)
		{
			depthAndSales.CancelAllOrdersAtPrice(price, bidAsk);
		}
		
		public void ChangeOrdersAtPrice(double price, long newQty)
	    {
			depthAndSales.ChangeOrdersAtPrice(price, newQty);
		}
		
		public void ChangeOrdersToPrice(double price)
	    {
			depthAndSales.ChangeOrdersToPrice(price);
		}
		

        protected internal void UpdatePosition(bool bidAsk, int contracts)
        {
            try
            {
                // Zero shows "0" on the neutral colour whatever bidAsk says. Otherwise bidAsk
                // picks the sign and colour, so contracts 3 with bidAsk false shows "-3" on the
                // sell colour. Any exception is swallowed.
                if (contracts == 0)
                {
                    textBoxPosition.BackColor = SystemColors.Control;
                    textBoxPosition.Text = "0";
                    return;
                }
                
                if (bidAsk)
                {
                    textBoxPosition.BackColor = grid.OrderDataBuyBack;
                    textBoxPosition.Text = "+" + Convert.ToString(contracts);
                }
                else
                {
                    textBoxPosition.BackColor = grid.OrderDataSellBack;
                    textBoxPosition.Text = "-" + Convert.ToString(contracts);
                }
                
            }
            catch (Exception)
            {
            }
        }
        
        protected internal void EndButtonEditing()
        {
            // Does nothing unless an editor is open. It removes and disposes the editor first,
            // then shows the edited button and whichever neighbour was hidden, and clears that
            // neighbour field so the next edit starts clean.
            if (buttonEditor != null)
            {
                this.Controls.Remove(buttonEditor);
                buttonEditor.Dispose();
                buttonEditor = null;
                buttonEditing = false;

                editedButton.Show();

                if (buttonToHide == null)
                {
                    textBoxToHide.Show();
                    textBoxToHide = null;
                }
                else
                {
                    buttonToHide.Show();
                    buttonToHide = null;
                }

                // Calling save parameters actually creates the changes made right away in 
                // the interface.
                SaveParameters();
                this.Refresh();
            }
        }
        
        protected internal void DrawVertical()
        {
            // Hidden during the layout and shown again at the end. Controls are stacked in two
            // columns, each row placed below the previous one with a 2-pixel gap. The column width
            // comes from checkBoxATM's width on entry: at 116, each quantity button is 57 wide and
            // the second column starts at X 60.
            this.Hide();

            bAUTO_MINIMIZE.Size = new Size(26, 23);
            
            labelInstrumentName.Size = new Size(checkBoxATM.Size.Width, 13);
            labelInstrumentName.Location = new Point(2, bAUTO_MINIMIZE.Height + 2);

            combo_boxAccount.Location = new Point(2, labelInstrumentName.Location.Y + labelInstrumentName.Height + 2);
            combo_boxAccount.Size = new Size(labelInstrumentName.Width, 21);
            
            
            

            textBoxPosition.Location = new Point(2, combo_boxAccount.Location.Y + combo_boxAccount.Height + 2);
            textBoxPosition.Size = new Size(labelInstrumentName.Size.Width, 26);

            buttonQty1.Location = new Point(2, textBoxPosition.Location.Y + textBoxPosition.Height + 2);
            buttonQty1.Size = new Size(labelInstrumentName.Width / 2 - 1, 28);

            buttonQty2.Location = new Point(buttonQty1.Location.X + buttonQty1.Width + 1, buttonQty1.Location.Y);
            buttonQty2.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonQty4.Location = new Point(2, buttonQty1.Location.Y + buttonQty1.Height + 2);
            buttonQty4.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonQty3.Location = new Point(buttonQty2.Location.X, buttonQty4.Location.Y);
            buttonQty3.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonQty5.Location = new Point(2, buttonQty4.Location.Y + buttonQty4.Height + 2);
            buttonQty5.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            txtBoxQuantity.Location = new Point(buttonQty2.Location.X, buttonQty5.Location.Y);
            txtBoxQuantity.Size = new Size(buttonQty1.Width, buttonQty1.Height);



            labelTif.Location = new Point(2, buttonQty5.Location.Y + buttonQty5.Height + 8);
            labelTif.Size = new Size(28, 13);

            comboBoxTIF.Size = new Size(buttonQty2.Location.X + buttonQty2.Width - (labelTif.Location.X + labelTif.Width + 2), 21);
            comboBoxTIF.Location = new Point(labelTif.Location.X + labelTif.Width + 2, labelTif.Location.Y);


            radioCrossSpread.Location = new Point(2, comboBoxTIF.Location.Y + comboBoxTIF.Height + 2);
            radioCrossSpread.Size = new Size(45, 20);

            radioMarket.Location = new Point(radioCrossSpread.Location.X + radioCrossSpread.Width, radioCrossSpread.Location.Y);
            radioMarket.Size = new Size(45, 20);

            radioStopLimit.Location = new Point(2, radioCrossSpread.Location.Y + radioCrossSpread.Height + 4);
            radioStopLimit.Size = new Size(45, 20);

            radioSmartRange.Location = new Point(radioMarket.Location.X, radioStopLimit.Location.Y);
            radioSmartRange.Size = new Size(45, 20);


            checkBoxATM.Size = new Size(116, 21);
            checkBoxATM.Location = new Point(2, radioStopLimit.Location.Y + radioStopLimit.Height + 2);

            comboBoxATM.Size = new Size(buttonQty1.Width + buttonQty1.Width + 2, 21);
            comboBoxATM.Location = new Point(2, checkBoxATM.Location.Y + checkBoxATM.Height + 2);



            buttonS2P.Location = new Point(2, comboBoxATM.Location.Y + comboBoxATM.Height + 2);
            buttonS2P.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonL2P.Location = new Point(buttonS2P.Location.X + buttonS2P.Width + 2, buttonS2P.Location.Y);
            buttonL2P.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonOco.Location = new Point(2, buttonS2P.Location.Y + buttonS2P.Height + 2);
            buttonOco.Size = new Size(buttonQty1.Width + buttonQty1.Width + 2, buttonQty1.Height);



            buttonBuyMarket.Location = new Point(2, buttonOco.Location.Y + buttonOco.Height + 2);
            buttonBuyMarket.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonSellMarket.Location = new Point(buttonQty2.Location.X, buttonBuyMarket.Location.Y);
            buttonSellMarket.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonLiftOffer.Location = new Point(2, buttonBuyMarket.Location.Y + buttonBuyMarket.Height + 2);
            buttonLiftOffer.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonHitBid.Location = new Point(buttonQty2.Location.X, buttonLiftOffer.Location.Y);
            buttonHitBid.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonJoinBid.Location = new Point(2, buttonLiftOffer.Location.Y + buttonLiftOffer.Height + 2);
            buttonJoinBid.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonJoinOffer.Location = new Point(buttonQty2.Location.X, buttonJoinBid.Location.Y);
            buttonJoinOffer.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonFlatten.Location = new Point(2, buttonJoinBid.Location.Y + buttonJoinBid.Height + 2);
            buttonFlatten.Size = new Size(buttonQty1.Width, buttonQty1.Height);

            buttonCancelAll.Location = new Point(buttonFlatten.Width + 2, buttonJoinBid.Location.Y + buttonJoinBid.Height + 2);
            buttonCancelAll.Size = new Size(buttonQty1.Width, buttonQty1.Height);


            bAUTO_MINIMIZE.Location = new Point(buttonQty2.Location.X + buttonQty2.Width - bAUTO_MINIMIZE.Width, 2);
            
            
            
            bClipboard.Size = new Size(26, 23);
            
            
            bClipboard.Location = new Point(bAUTO_MINIMIZE.Location.X - 4 - bClipboard.Width, bAUTO_MINIMIZE.Location.Y);



            ClientSize = new Size(buttonFlatten.Location.X + buttonFlatten.Width, buttonFlatten.Location.Y + buttonFlatten.Height + 2);

            // A Y slot of -1 means there is no usable saved position, so the window opens at the
            // grid's top-left corner.
            if (grid.Data.TradingWindowPosition[3] == -1)
            {
                Location = new Point(grid.Location.X, grid.Location.Y);
            }
            
            this.Show();
        }
        
        protected internal void DrawHorizontal()
        {
            // Lays the same controls out in rows: account and position on the left, then the
            // quantity buttons, the radios and time in force, the trade buttons in pairs, S2P, L2P
            // and OCO, flatten and cancel with the ATM controls, and finally the + and X buttons
            // on the right.
            this.Hide();

            this.ClientSize = new Size(1000, 1000);


            labelInstrumentName.Size = new Size(checkBoxATM.Size.Width, 26);
            labelInstrumentName.Location = new Point(2, 2);

            combo_boxAccount.Size = new Size(checkBoxATM.Size.Width, 26);
            combo_boxAccount.Location = new Point(2, labelInstrumentName.Location.Y + labelInstrumentName.Height + 2);

            textBoxPosition.Size = new Size(checkBoxATM.Size.Width, 26);
            textBoxPosition.Location = new Point(2, combo_boxAccount.Location.Y + combo_boxAccount.Height + 2);

            buttonQty1.Size = new Size(labelInstrumentName.Width / 2 - 1, 26);
            buttonQty1.Location = new Point(labelInstrumentName.Location.X + labelInstrumentName.Width + 2, labelInstrumentName.Location.Y);

            buttonQty4.Size = new Size(labelInstrumentName.Width / 2 - 1, 26);
            buttonQty4.Location = new Point(combo_boxAccount.Location.X + combo_boxAccount.Width + 2, combo_boxAccount.Location.Y);

            buttonQty5.Size = new Size(labelInstrumentName.Width / 2 - 1, 26);
            buttonQty5.Location = new Point(textBoxPosition.Location.X + textBoxPosition.Width + 2, textBoxPosition.Location.Y + 4);

            buttonQty2.Size = new Size(labelInstrumentName.Width / 2 - 1, 26);
            buttonQty2.Location = new Point(buttonQty1.Location.X + buttonQty1.Width + 2, buttonQty1.Location.Y);

            buttonQty3.Size = new Size(labelInstrumentName.Width / 2 - 1, 26);
            buttonQty3.Location = new Point(buttonQty4.Location.X + buttonQty4.Width + 2, buttonQty4.Location.Y);

            txtBoxQuantity.Size = new Size(labelInstrumentName.Width / 2 - 1, 26);
            txtBoxQuantity.Location = new Point(buttonQty5.Location.X + buttonQty5.Width + 2, buttonQty5.Location.Y);

            radioCrossSpread.Location = new Point(buttonQty2.Location.X + buttonQty2.Width + 2, buttonQty2.Location.Y);
            radioStopLimit.Location = new Point(buttonQty3.Location.X + buttonQty3.Width + 2, buttonQty3.Location.Y - 1);

            labelTif.Size = new Size(28, txtBoxQuantity.Height);
            labelTif.Location = new Point(txtBoxQuantity.Location.X + txtBoxQuantity.Width + 2, txtBoxQuantity.Location.Y);

            radioMarket.Location = new Point(radioCrossSpread.Location.X + radioCrossSpread.Width + 2, radioCrossSpread.Location.Y);
            radioSmartRange.Location = new Point(radioCrossSpread.Location.X + radioCrossSpread.Width + 2, radioStopLimit.Location.Y - 1);

            comboBoxTIF.Size = new Size(radioMarket.Width + (radioStopLimit.Width - labelTif.Width) + 2, labelTif.Height);
            comboBoxTIF.Location = new Point(labelTif.Location.X + labelTif.Width + 2, labelTif.Location.Y);

            buttonBuyMarket.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonBuyMarket.Location = new Point(radioMarket.Location.X + radioMarket.Width + 2, radioMarket.Location.Y);

            buttonLiftOffer.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonLiftOffer.Location = new Point(buttonBuyMarket.Location.X, radioSmartRange.Location.Y + 2);

            buttonJoinBid.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonJoinBid.Location = new Point(buttonBuyMarket.Location.X, comboBoxTIF.Location.Y);

            buttonSellMarket.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonSellMarket.Location = new Point(buttonBuyMarket.Location.X + buttonBuyMarket.Width + 2, buttonBuyMarket.Location.Y);

            buttonHitBid.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonHitBid.Location = new Point(buttonSellMarket.Location.X, buttonLiftOffer.Location.Y);

            buttonJoinOffer.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonJoinOffer.Location = new Point(buttonSellMarket.Location.X, buttonJoinBid.Location.Y);

            buttonS2P.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonS2P.Location = new Point(buttonSellMarket.Location.X + buttonSellMarket.Width + 2, buttonSellMarket.Location.Y);

            buttonL2P.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonL2P.Location = new Point(buttonS2P.Location.X, buttonHitBid.Location.Y);

            buttonOco.Size = new Size(buttonQty1.Width, buttonQty1.Height);
            buttonOco.Location = new Point(buttonS2P.Location.X, buttonJoinOffer.Location.Y);


            buttonFlatten.Size = new Size(checkBoxATM.Width / 2 - 1, buttonQty1.Height + 2);
            buttonFlatten.Location = new Point(buttonOco.Location.X + buttonOco.Width + 2, buttonOco.Location.Y);

            buttonCancelAll.Size = new Size(buttonFlatten.Width, buttonFlatten.Height);
            buttonCancelAll.Location = new Point(buttonOco.Location.X + buttonOco.Width + buttonFlatten.Width + 2, buttonOco.Location.Y);


            checkBoxATM.Size = new Size(buttonFlatten.Width + buttonCancelAll.Width + 2, 21);
            checkBoxATM.Location = new Point(buttonFlatten.Location.X, buttonS2P.Location.Y);

            comboBoxATM.Size = new Size(buttonFlatten.Width + buttonCancelAll.Width + 2, 21);
            comboBoxATM.Location = new Point(buttonFlatten.Location.X, buttonL2P.Location.Y);


            bClipboard.Size = new Size(26, 23);
            bClipboard.Location = new Point(comboBoxATM.Location.X + comboBoxATM.Width + 2, comboBoxATM.Location.Y);


            bAUTO_MINIMIZE.Size = new Size(26, 23);
            bAUTO_MINIMIZE.Location = new Point(bClipboard.Location.X, checkBoxATM.Location.Y);


            ClientSize = new Size(textBoxPosition.Location.Y + textBoxPosition.Height + 2, bAUTO_MINIMIZE.Location.X + bAUTO_MINIMIZE.Location.Y + 2);

            if (grid.Data.TradingWindowPosition[3] == -1)
            {
                Location = new Point(grid.Location.X, grid.Location.Y);
            }
            this.Show();
        }
        
        
        
        protected internal void SaveParameters()
        {
            // Copies control state into grid.Data and hands it to persistence. The radio fields
            // must map to the same radios SetDefaultParameters reads, or a saved choice is
            // restored onto a different radio.
            grid.Data.QtyButton1Text = buttonQty1.Text;
            grid.Data.QtyButton2Text = buttonQty2.Text;
            grid.Data.QtyButton3Text = buttonQty3.Text;
            grid.Data.QtyButton4Text = buttonQty4.Text;
            grid.Data.QtyButton5Text = buttonQty5.Text;
            grid.Data.QtyTextBoxText = txtBoxQuantity.Text;

            grid.Data.OcoState = OCOState;
            grid.Data.L2pstate = L2PState;
            grid.Data.S2pstate = s2pActive;

            grid.Data.StopRadioState = radioCrossSpread.Checked;
            grid.Data.LimitRadioState = radioMarket.Checked;
            grid.Data.StopLimitRadioState = radioStopLimit.Checked;
            grid.Data.AutoRadioState = radioSmartRange.Checked;

            grid.Data.TifComboText = comboBoxTIF.Text;

            grid.JtPersistence.CurrentAppearance = grid.Data;
        }
        
        protected internal void QuantityOneButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            // The button's caption goes through ATM validation into the quantity box, so captions
            // must be integers. With an ATM quantity of 5, a caption of "2" puts "5" in the box.
            txtBoxQuantity.Text = TxtBoxQuantityValidate(buttonQty1.Text, true);
        }
        
        protected internal void QuantityTwoButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            txtBoxQuantity.Text = TxtBoxQuantityValidate(buttonQty2.Text, true);
        }
        
        protected internal void QuantityThreeButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            txtBoxQuantity.Text = TxtBoxQuantityValidate(buttonQty3.Text, true);
        }
        
        protected internal void QuantityFourButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            txtBoxQuantity.Text = TxtBoxQuantityValidate(buttonQty4.Text, true);
        }
        
        protected internal void QuantityFiveButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            txtBoxQuantity.Text = TxtBoxQuantityValidate(buttonQty5.Text, true);
        }
        
        protected internal void OcoButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            // A toggle. Switching on clears L2P and S2P both through their fields and through the
            // SwitchOff methods, which also reset their colours.
            if (ocoActive)
            {
                ocoActive = false;
                buttonOco.FlatStyle = FlatStyle.Standard;
                buttonOco.ForeColor = SystemColors.ControlText;
                buttonOco.BackColor = SystemColors.Control;
            }
            else
            {
                // A leg sent before OCO was last turned off is not paired with the next order.
                ocoPending = false;
                ocoId = "";
                ocoActive = true;
                l2pActive = false;
                s2pActive = false;
                buttonOco.FlatStyle = FlatStyle.Popup;
                buttonOco.ForeColor = Color.Black;
                buttonOco.BackColor = Color.Yellow;
                buttonL2P.FlatStyle = FlatStyle.Standard;
                // Physical order management.
                SwitchOffL2P();
                buttonS2P.FlatStyle = FlatStyle.Standard;
                // Physical order management.
                SwitchOffS2P();
            }
        }
        
        protected internal void S2pButton(bool AlwaysOn)
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            // A toggle. Switching on clears OCO and L2P, including L2P's always-on flag. AlwaysOn
            // is read only when switching on.
            if (s2pActive)
            {
                s2pActive = false;
                buttonS2P.FlatStyle = FlatStyle.Standard;
                buttonS2P.ForeColor = SystemColors.ControlText;
                buttonS2P.BackColor = SystemColors.Control;
            }
            else
            {
                ocoActive = false;
                l2pActive = false;
                l2pAlwaysOn = false;
                s2pActive = true;
                s2pAlwaysOn = AlwaysOn;
                buttonOco.FlatStyle = FlatStyle.Standard;
                // Physical order management.
                SwitchOffOCO();
                buttonL2P.FlatStyle = FlatStyle.Standard;
                // Physical order management.
                SwitchOffL2P();
                buttonS2P.FlatStyle = FlatStyle.Popup;
                buttonS2P.ForeColor = Color.Black;
                buttonS2P.BackColor = Color.Yellow;
            }
        }
        
        protected internal void L2pButton(bool AlwaysOn)
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            // Mirror of S2pButton: switching on clears OCO and S2P, including S2P's always-on
            // flag.
            if (l2pActive)
            {
                l2pActive = false;
                buttonL2P.FlatStyle = FlatStyle.Standard;
                buttonL2P.ForeColor = SystemColors.ControlText;
                buttonL2P.BackColor = SystemColors.Control;
            }
            else
            {
                ocoActive = false;
                l2pActive = true;
                l2pAlwaysOn = AlwaysOn;
                s2pActive = false;
                s2pAlwaysOn = false;
                buttonOco.FlatStyle = FlatStyle.Standard;
                // Physical order management.
                SwitchOffOCO();
                buttonL2P.FlatStyle = FlatStyle.Popup;
                buttonL2P.ForeColor = Color.Black;
                buttonL2P.BackColor = Color.Yellow;
                buttonS2P.FlatStyle = FlatStyle.Standard;
                // Physical order management.
                SwitchOffS2P();
            }
        }
        
        protected internal void BuyMarketButton()
        {
            // Each trade method applies the same two grid gates and then sends its own action code
            // through MarketTrade, so buttons and hotkeys behave alike.
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.BuyMarket);
        }
        
        protected internal void SellMarketButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.SellMarket);
        }
        
        protected internal void LiftOfferButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.LiftOffer);
        }
        
        protected internal void HitBidButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.HitBid);
        }
        
        protected internal void JoinBidButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.JoinBid);
        }
        
        protected internal void JoinOfferButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.JoinOffer);
        }
        
        protected internal void FlattenButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.Flatten);
        }
        
        protected internal void CancelAllButton()
        {
            if (!grid.AllowTrading || !grid.PlaceOrders)
                return;
            
            MarketTrade(OrderAction2.CancelAll);
        }
        
        protected internal void ToggleButton()
        {
            // Does nothing while the window is marked hidden. TradingWindowOrientation true marks
            // the vertical layout: when it is true the horizontal layout is drawn and the flag
            // becomes false, and the other way round.
            if (!grid.Data.TradingWindowState)
                return;

            if (grid.Data.TradingWindowOrientation == true)
            {
                DrawHorizontal();
                grid.Data.TradingWindowOrientation = false;
            }
            else
            {
                DrawVertical();
                grid.Data.TradingWindowOrientation = true;
            }
        }
        
        protected internal void ChangePositionBackColor(Color color)
        {
            textBoxPosition.BackColor = color;
        }

        protected internal void ChangePositionForeColor(Color color)
        {
            textBoxPosition.ForeColor = color;
        }

        protected internal void ChangeBuyButtonsBack(Color color)
        {
            // Buy colours go to the buy market, lift offer and join bid buttons; the sell setters
            // below colour sell market, hit bid and join offer.
            buttonBuyMarket.BackColor = color;
            buttonLiftOffer.BackColor = color;
            buttonJoinBid.BackColor = color;
        }

        protected internal void ChangeBuyButtonsFore(Color color)
        {
            buttonBuyMarket.ForeColor = color;
            buttonLiftOffer.ForeColor = color;
            buttonJoinBid.ForeColor = color;
        }

        protected internal void ChangeSellButtonsBack(Color color)
        {
            buttonSellMarket.BackColor = color;
            buttonHitBid.BackColor = color;
            buttonJoinOffer.BackColor = color;
        }

        protected internal void ChangeSellButtonsFore(Color color)
        {
            buttonSellMarket.ForeColor = color;
            buttonHitBid.ForeColor = color;
            buttonJoinOffer.ForeColor = color;
        }

        protected internal void ChangeFlatButtonBack(Color color)
        {
            buttonFlatten.BackColor = color;
        }

        protected internal void ChangeFlatButtonFore(Color color)
        {
            buttonFlatten.ForeColor = color;
        }

        protected internal void ChangeCancelButtonBack(Color color)
        {
            buttonCancelAll.BackColor = color;
        }

        protected internal void ChangeCancelButtonFore(Color color)
        {
            buttonCancelAll.ForeColor = color;
        }
        
        protected internal void EnableDisableTrading(bool what)
        {
            // Switches only the sixteen trading buttons. The account, time in force, radios and
            // ATM controls stay as they are.
            buttonQty1.Enabled = what;
            buttonQty2.Enabled = what;
            buttonQty3.Enabled = what;
            buttonQty4.Enabled = what;
            buttonQty5.Enabled = what;

            buttonOco.Enabled = what;
            buttonL2P.Enabled = what;
            buttonS2P.Enabled = what;

            buttonBuyMarket.Enabled = what;
            buttonJoinBid.Enabled = what;
            buttonHitBid.Enabled = what;

            buttonSellMarket.Enabled = what;
            buttonJoinOffer.Enabled = what;
            buttonLiftOffer.Enabled = what;

            buttonFlatten.Enabled = what;
            buttonCancelAll.Enabled = what;
        }

        protected internal void UpdateAccountName(bool obfuscate)
        {
            // Masking follows grid.Data.HideAccountName, which MaskAccountName reads.
            UpdateWindowTitle(MaskAccountName(selectedAccountName));
        }
        
        
        public void PlaceOrder(string myCommand,
                                string myAccount,
                                string myInstrument,
                                string myAction,
                                int myQuantity,
                                string myOrderType,
                                double myLimitPrice,
                                double myStopPrice,
                                string myTimeInForce,
                                string myOco,
                                string myOrderId,
                                string myATMStrategy,
                                string myStrategyId)
        {
            try
            {
                // The thirteen arguments are passed in this order to the reflected PlaceOrder.
                // Their count and types must match that method, or Invoke throws, and the error is
                // logged.
                placeOrderMethod.Invoke(orderApi, new object[] { myCommand, myAccount, myInstrument, myAction, myQuantity,
                    myOrderType, myLimitPrice, myStopPrice, myTimeInForce, myOco, myOrderId, myATMStrategy, myStrategyId });
                
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("Raising exception JTTradingInterface.NN5: " + ex.ToString());
            }
        }
        
        
        public string GetOCOId()
        {
            string id = "";
            
            try
            {
                // NT and PS ask the reflected client for a new id. Both TZ ids get a fixed string.
                // Any other id, or a failed call, returns an empty string.
                if (platformId == "PS" || platformId == "NT")
                {
                    object newId = getOcoIdMethod.Invoke(orderApi, new object[]{});
                    
                    id = newId.ToString();
                }
                else if (platformId == "Neat Trader TZ" || platformId == "TZ")
                {
                    id = "tzOcoState";
                }
            }
            catch (Exception ex)
            {
            	JTLogger.Log("JTTradingInterface.GetOCOId: " + ex.ToString());
            }
            
            return id;
        }
        
        
        
        public void UpdateAccountList(List<string> accountList, bool changed)
        {
            try
            {
                // An empty list clears the account and ATM combos and the title, and tells the
                // account interface to use an empty account. Otherwise the first account is
                // selected, not the last one used. Any exception is swallowed.
                if (accountList.Count == 0)
                {
                    this.accountList.Clear();
                    combo_boxAccount.Items.Clear();
                    
                    comboBoxATM.Items.Clear();
                    
                    selectedAccountName = "";
                    
                    UpdateWindowTitle(selectedAccountName);
                    
                    accountInterface.ChangeAccountDetails(selectedAccountName);
                    
                    return;
                }
                
                this.accountList = accountList;
                
                combo_boxAccount.Items.Clear();
                
                foreach (string accountName in accountList)
                {
                    combo_boxAccount.Items.Add(accountName);
                }
                
                selectedAccountName = this.accountList[0];
                combo_boxAccount.Text = selectedAccountName;
                
                UpdateWindowTitle(MaskAccountName(selectedAccountName));
                
                accountInterface.ChangeAccountDetails(selectedAccountName);
            }
            catch (System.Exception)
            {
            }
            
        }
        
        
        public void OCOButtonState(bool state)
        {
            // Disabling also clears the OCO flag, so PlaceTrade stops pairing. Enabling leaves the
            // flag as it was.
            if (state)
            {
                buttonOco.Enabled = true;
            }
            else
            {
                buttonOco.Enabled = false;
                // Physical order management.
                ocoActive = false;
            }
        }
        
        public void SwitchOffOCO()
        {
            // Physical order management.
            ocoActive = false;
            
            // Visual update.
            buttonOco.FlatStyle = FlatStyle.Standard;
            buttonOco.ForeColor = SystemColors.ControlText;
            buttonOco.BackColor = SystemColors.Control;
        }
        
        public void SwitchOffL2P()
        {
            // Physical order management.
            l2pActive = false;
            
            // Visual update.
            buttonL2P.FlatStyle = FlatStyle.Standard;
            buttonL2P.ForeColor = SystemColors.ControlText;
            buttonL2P.BackColor = SystemColors.Control;
        }
        
        public void SwitchOffS2P()
        {
            // Physical order management.
            s2pActive = false;

            // Visual update.
            buttonS2P.FlatStyle = FlatStyle.Standard;
            buttonS2P.ForeColor = SystemColors.ControlText;
            buttonS2P.BackColor = SystemColors.Control;
        }
        
        
        public void AtmStrategyOn()
        {
            try
            {
                // Re-enables the checkbox. If it is checked, the combo is enabled and the quantity
                // is quietly raised to the ATM minimum, without a message.
                checkBoxATM.Enabled = true;
                
                if (checkBoxATM.Checked)
                {
                    comboBoxATM.Enabled = true;
                    
                    txtBoxQuantity.Text = TxtBoxQuantityValidate(txtBoxQuantity.Text, false);
                }
                
            }
            catch (System.Exception ex)
            {
            	JTLogger.Log("JTTradingInterface.AtmStrategyOn: " + ex.ToString());
            }
        }
        
        public void AtmStrategyOff()
        {
            try
            {
                // With the checkbox disabled, GetAtmStrategyName returns an empty name and
                // quantity validation stops enforcing the ATM minimum, even if the box stays
                // checked.
                checkBoxATM.Enabled = false;
                comboBoxATM.Enabled = false;
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("Generic exception: JTDepthAndSales JTTradingInterface.AtmStrategyOff: " + ex.ToString());
            }
        }
        
        
        
        
        
        #region Accessors.

        
        protected internal bool OCOState
        {
            get
            {
                return ocoActive;
            }
        }
        
        protected internal bool S2PState
        {
            get
            {
                return s2pActive;
            }
        }
        
        protected internal bool L2PState
        {
            get
            {
                return l2pActive;
            }
        }
        
        protected internal bool Orientation
        {
            get
            {
                return grid.Data.TradingWindowOrientation;
            }
        }
        
        protected internal Button ButtonToHide
        {
            get
            {
                return buttonToHide;
            }
        }
        
        protected internal TextBox TextBoxToHide
        {
            get
            {
                return textBoxToHide;
            }
        }
        #endregion


        #region Resource cleanup.
        
        internal void ClearReferences()
        {
            // Drops the links to the grid and interfaces. Handlers that reach them afterwards
            // would fail, so this belongs after the window is finished with.
            grid = null;
            depthAndSales = null;
            tradingInterface = null;
            accountInterface = null;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }
        #endregion


        #region Button init.
        
        /// <summary>
        /// Creates and wires every control in code. The X button only hides the window, the +
        /// button toggles the layout, and the form and instrument label drag it. Move saves state,
        /// and the quantity buttons open the editor on right mouse up. With AutoScaleMode None and
        /// StartPosition Manual, the pixel positions are not scaled and assigned locations are
        /// kept. These fixed coordinates are replaced whenever DrawVertical or DrawHorizontal runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.bAUTO_MINIMIZE = new System.Windows.Forms.Button();
            this.combo_boxAccount = new System.Windows.Forms.ComboBox();
            this.textBoxPosition = new System.Windows.Forms.TextBox();
            this.buttonQty1 = new System.Windows.Forms.Button();
            this.buttonQty2 = new System.Windows.Forms.Button();
            this.buttonQty3 = new System.Windows.Forms.Button();
            this.buttonQty4 = new System.Windows.Forms.Button();
            this.buttonQty5 = new System.Windows.Forms.Button();
            this.labelTif = new System.Windows.Forms.Label();
            this.comboBoxTIF = new System.Windows.Forms.ComboBox();
            this.comboBoxATM = new System.Windows.Forms.ComboBox();
            this.buttonOco = new System.Windows.Forms.Button();
            this.buttonL2P = new System.Windows.Forms.Button();
            this.buttonS2P = new System.Windows.Forms.Button();
            this.buttonBuyMarket = new System.Windows.Forms.Button();
            this.buttonSellMarket = new System.Windows.Forms.Button();
            this.buttonLiftOffer = new System.Windows.Forms.Button();
            this.buttonHitBid = new System.Windows.Forms.Button();
            this.buttonJoinBid = new System.Windows.Forms.Button();
            this.buttonJoinOffer = new System.Windows.Forms.Button();
            this.buttonFlatten = new System.Windows.Forms.Button();
            this.checkBoxATM = new System.Windows.Forms.CheckBox();
            this.txtBoxQuantity = new System.Windows.Forms.TextBox();
            this.labelInstrumentName = new System.Windows.Forms.Label();
            this.bClipboard = new System.Windows.Forms.Button();
            this.radioCrossSpread = new System.Windows.Forms.RadioButton();
            this.radioMarket = new System.Windows.Forms.RadioButton();
            this.radioStopLimit = new System.Windows.Forms.RadioButton();
            this.radioSmartRange = new System.Windows.Forms.RadioButton();
            this.buttonCancelAll = new System.Windows.Forms.Button();
            
			this.SuspendLayout();
			// 
            // bAUTO_MINIMIZE
            // 
            this.bAUTO_MINIMIZE.BackColor = System.Drawing.Color.Red;
            this.bAUTO_MINIMIZE.FlatAppearance.BorderSize = 0;
            this.bAUTO_MINIMIZE.ForeColor = System.Drawing.Color.White;
            this.bAUTO_MINIMIZE.Location = new System.Drawing.Point(111, 4);
            this.bAUTO_MINIMIZE.Margin = new System.Windows.Forms.Padding(0);
            this.bAUTO_MINIMIZE.Name = "bAUTO_MINIMIZE";
            this.bAUTO_MINIMIZE.Size = new System.Drawing.Size(35, 28);
            this.bAUTO_MINIMIZE.TabIndex = 0;
            this.bAUTO_MINIMIZE.Text = "X";
            this.bAUTO_MINIMIZE.UseVisualStyleBackColor = false;
            this.bAUTO_MINIMIZE.Click += new System.EventHandler(this.FormClosing);
            this.bAUTO_MINIMIZE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.bAUTO_MINIMIZE.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxQuantityKeyUp);
            // 
            // combo_boxAccount
            // 
            this.combo_boxAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_boxAccount.FormattingEnabled = true;
            this.combo_boxAccount.Location = new System.Drawing.Point(3, 41);
            this.combo_boxAccount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.combo_boxAccount.Name = "combo_boxAccount";
            this.combo_boxAccount.Size = new System.Drawing.Size(91, 21);
            this.combo_boxAccount.TabIndex = 2;
            this.combo_boxAccount.SelectedIndexChanged += new System.EventHandler(this.jtLoad);
            this.combo_boxAccount.SelectionChangeCommitted += new System.EventHandler(this.AccountSelection);
            this.combo_boxAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.combo_boxAccount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // textBoxPosition
            // 
            this.textBoxPosition.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPosition.ForeColor = System.Drawing.Color.White;
            this.textBoxPosition.Location = new System.Drawing.Point(3, 69);
            this.textBoxPosition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxPosition.Name = "textBoxPosition";
            this.textBoxPosition.ReadOnly = true;
            this.textBoxPosition.Size = new System.Drawing.Size(143, 26);
            this.textBoxPosition.TabIndex = 4;
            this.textBoxPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPosition.Click += new System.EventHandler(this.textBoxPositionClick);
            this.textBoxPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.textBoxPosition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonQty1
            // 
            this.buttonQty1.Location = new System.Drawing.Point(3, 103);
            this.buttonQty1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonQty1.Name = "buttonQty1";
            this.buttonQty1.Size = new System.Drawing.Size(38, 27);
            this.buttonQty1.TabIndex = 5;
            this.buttonQty1.Text = "1";
            this.buttonQty1.UseVisualStyleBackColor = true;
            this.buttonQty1.Click += new System.EventHandler(this.buttonQty1Click);
            this.buttonQty1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonQty1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonQty1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leave);
            this.buttonQty1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonRightClickControl);
            // 
            // buttonQty2
            // 
            this.buttonQty2.Location = new System.Drawing.Point(85, 103);
            this.buttonQty2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonQty2.Name = "buttonQty2";
            this.buttonQty2.Size = new System.Drawing.Size(61, 36);
            this.buttonQty2.TabIndex = 6;
            this.buttonQty2.Text = "1";
            this.buttonQty2.UseVisualStyleBackColor = true;
            this.buttonQty2.Click += new System.EventHandler(this.buttonQty2Click);
            this.buttonQty2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonQty2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonQty2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leave);
            this.buttonQty2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonRightClickControl);
            // 
            // buttonQty3
            // 
            this.buttonQty3.Location = new System.Drawing.Point(85, 143);
            this.buttonQty3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonQty3.Name = "buttonQty3";
            this.buttonQty3.Size = new System.Drawing.Size(61, 36);
            this.buttonQty3.TabIndex = 7;
            this.buttonQty3.Text = "1";
            this.buttonQty3.UseVisualStyleBackColor = true;
            this.buttonQty3.Click += new System.EventHandler(this.buttonQty3Click);
            this.buttonQty3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonQty3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonQty3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leave);
            this.buttonQty3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonRightClickControl);
            // 
            // buttonQty4
            // 
            this.buttonQty4.Location = new System.Drawing.Point(3, 143);
            this.buttonQty4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonQty4.Name = "buttonQty4";
            this.buttonQty4.Size = new System.Drawing.Size(61, 36);
            this.buttonQty4.TabIndex = 8;
            this.buttonQty4.Text = "1";
            this.buttonQty4.UseVisualStyleBackColor = true;
            this.buttonQty4.Click += new System.EventHandler(this.buttonQty4Click);
            this.buttonQty4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonQty4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonQty4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leave);
            this.buttonQty4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonRightClickControl);
            // 
            // buttonQty5
            // 
            this.buttonQty5.Location = new System.Drawing.Point(3, 183);
            this.buttonQty5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonQty5.Name = "buttonQty5";
            this.buttonQty5.Size = new System.Drawing.Size(61, 36);
            this.buttonQty5.TabIndex = 9;
            this.buttonQty5.Text = "1";
            this.buttonQty5.UseVisualStyleBackColor = true;
            this.buttonQty5.Click += new System.EventHandler(this.buttonQty5Click);
            this.buttonQty5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonQty5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonQty5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leave);
            this.buttonQty5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonRightClickControl);
            // 
            // labelTif
            // 
            this.labelTif.Location = new System.Drawing.Point(9, 241);
            this.labelTif.Name = "labelTif";
            this.labelTif.Size = new System.Drawing.Size(28, 17);
            this.labelTif.TabIndex = 11;
            this.labelTif.Text = "TIF";
            // 
            // comboBoxTIF
            // 
            this.comboBoxTIF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTIF.FormattingEnabled = true;
            this.comboBoxTIF.Items.AddRange(new object[] {
            "Day",
            "GTC"});
            this.comboBoxTIF.Location = new System.Drawing.Point(43, 241);
            this.comboBoxTIF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxTIF.Name = "comboBoxTIF";
            this.comboBoxTIF.Size = new System.Drawing.Size(103, 21);
            this.comboBoxTIF.TabIndex = 12;
            this.comboBoxTIF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.comboBoxTIF.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // comboBoxATM
            // 
            this.comboBoxATM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxATM.Enabled = false;
            this.comboBoxATM.FormattingEnabled = true;
            this.comboBoxATM.Location = new System.Drawing.Point(3, 401);
            this.comboBoxATM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxATM.Name = "comboBoxATM";
            this.comboBoxATM.Size = new System.Drawing.Size(143, 21);
            this.comboBoxATM.TabIndex = 17;
            this.comboBoxATM.SelectedIndexChanged += new System.EventHandler(this.AtmSelectionChange);
            this.comboBoxATM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.comboBoxATM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonOco
            // 
            this.buttonOco.Location = new System.Drawing.Point(3, 481);
            this.buttonOco.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonOco.Name = "buttonOco";
            this.buttonOco.Size = new System.Drawing.Size(77, 31);
            this.buttonOco.TabIndex = 18;
            this.buttonOco.Text = "OCO";
            this.buttonOco.UseVisualStyleBackColor = true;
            this.buttonOco.Click += new System.EventHandler(this.buttonOcoClick);
            this.buttonOco.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonOco.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonL2P
            // 
            this.buttonL2P.Location = new System.Drawing.Point(82, 446);
            this.buttonL2P.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonL2P.Name = "buttonL2P";
            this.buttonL2P.Size = new System.Drawing.Size(69, 31);
            this.buttonL2P.TabIndex = 19;
            this.buttonL2P.Text = "L2P";
            this.buttonL2P.UseVisualStyleBackColor = true;
            this.buttonL2P.Click += new System.EventHandler(this.buttonL2PClick);
            this.buttonL2P.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonL2P.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonL2P.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LeftClickL2P);
            // 
            // buttonS2P
            // 
            this.buttonS2P.Location = new System.Drawing.Point(3, 446);
            this.buttonS2P.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonS2P.Name = "buttonS2P";
            this.buttonS2P.Size = new System.Drawing.Size(77, 31);
            this.buttonS2P.TabIndex = 20;
            this.buttonS2P.Text = "S2P";
            this.buttonS2P.UseVisualStyleBackColor = true;
            this.buttonS2P.Click += new System.EventHandler(this.buttonS2PClick);
            this.buttonS2P.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonS2P.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.buttonS2P.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RightClickS2P);
            // 
            // buttonBuyMarket
            // 
            this.buttonBuyMarket.BackColor = System.Drawing.Color.Green;
            this.buttonBuyMarket.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBuyMarket.Location = new System.Drawing.Point(3, 527);
            this.buttonBuyMarket.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonBuyMarket.Name = "buttonBuyMarket";
            this.buttonBuyMarket.Size = new System.Drawing.Size(77, 32);
            this.buttonBuyMarket.TabIndex = 21;
            this.buttonBuyMarket.Text = "BUY MKT";
            this.buttonBuyMarket.UseVisualStyleBackColor = false;
            this.buttonBuyMarket.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonBuyMarket.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonBuyMarket.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonSellMarket
            // 
            this.buttonSellMarket.BackColor = System.Drawing.Color.Red;
            this.buttonSellMarket.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSellMarket.Location = new System.Drawing.Point(82, 527);
            this.buttonSellMarket.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonSellMarket.Name = "buttonSellMarket";
            this.buttonSellMarket.Size = new System.Drawing.Size(69, 32);
            this.buttonSellMarket.TabIndex = 22;
            this.buttonSellMarket.Text = "SELL MKT";
            this.buttonSellMarket.UseVisualStyleBackColor = false;
            this.buttonSellMarket.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonSellMarket.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonSellMarket.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonLiftOffer
            // 
            this.buttonLiftOffer.BackColor = System.Drawing.Color.Green;
            this.buttonLiftOffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLiftOffer.Location = new System.Drawing.Point(3, 562);
            this.buttonLiftOffer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonLiftOffer.Name = "buttonLiftOffer";
            this.buttonLiftOffer.Size = new System.Drawing.Size(77, 32);
            this.buttonLiftOffer.TabIndex = 23;
            this.buttonLiftOffer.Text = "LIFT";
            this.buttonLiftOffer.UseVisualStyleBackColor = false;
            this.buttonLiftOffer.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonLiftOffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonLiftOffer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonHitBid
            // 
            this.buttonHitBid.BackColor = System.Drawing.Color.Red;
            this.buttonHitBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHitBid.Location = new System.Drawing.Point(82, 563);
            this.buttonHitBid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonHitBid.Name = "buttonHitBid";
            this.buttonHitBid.Size = new System.Drawing.Size(69, 32);
            this.buttonHitBid.TabIndex = 24;
            this.buttonHitBid.Text = "HIT";
            this.buttonHitBid.UseVisualStyleBackColor = false;
            this.buttonHitBid.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonHitBid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonHitBid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonJoinBid
            // 
            this.buttonJoinBid.BackColor = System.Drawing.Color.Green;
            this.buttonJoinBid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonJoinBid.Location = new System.Drawing.Point(3, 599);
            this.buttonJoinBid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonJoinBid.Name = "buttonJoinBid";
            this.buttonJoinBid.Size = new System.Drawing.Size(77, 32);
            this.buttonJoinBid.TabIndex = 25;
            this.buttonJoinBid.Text = "JOIN BID";
            this.buttonJoinBid.UseVisualStyleBackColor = false;
            this.buttonJoinBid.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonJoinBid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonJoinBid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonJoinOffer
            // 
            this.buttonJoinOffer.BackColor = System.Drawing.Color.Red;
            this.buttonJoinOffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonJoinOffer.Location = new System.Drawing.Point(82, 599);
            this.buttonJoinOffer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonJoinOffer.Name = "buttonJoinOffer";
            this.buttonJoinOffer.Size = new System.Drawing.Size(69, 32);
            this.buttonJoinOffer.TabIndex = 26;
            this.buttonJoinOffer.Text = "JOIN ASK";
            this.buttonJoinOffer.UseVisualStyleBackColor = false;
            this.buttonJoinOffer.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonJoinOffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonJoinOffer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonFlatten
            // 
            this.buttonFlatten.BackColor = System.Drawing.Color.Yellow;
            this.buttonFlatten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFlatten.Location = new System.Drawing.Point(3, 635);
            this.buttonFlatten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonFlatten.Name = "buttonFlatten";
            this.buttonFlatten.Size = new System.Drawing.Size(77, 25);
            this.buttonFlatten.TabIndex = 27;
            this.buttonFlatten.Text = "FLATTEN";
            this.buttonFlatten.UseVisualStyleBackColor = false;
            this.buttonFlatten.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonFlatten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonFlatten.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // checkBoxATM
            // 
            this.checkBoxATM.AutoSize = true;
            this.checkBoxATM.Enabled = false;
            this.checkBoxATM.Location = new System.Drawing.Point(12, 366);
            this.checkBoxATM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxATM.Name = "checkBoxATM";
            this.checkBoxATM.Size = new System.Drawing.Size(91, 17);
            this.checkBoxATM.TabIndex = 28;
            this.checkBoxATM.Text = "Strategy Control";
            this.checkBoxATM.UseVisualStyleBackColor = true;
            this.checkBoxATM.CheckedChanged += new System.EventHandler(this.CheckboxAtmClick);
            this.checkBoxATM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.checkBoxATM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // txtBoxQuantity
            // 
            this.txtBoxQuantity.BackColor = System.Drawing.Color.White;
            this.txtBoxQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxQuantity.Location = new System.Drawing.Point(86, 183);
            this.txtBoxQuantity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBoxQuantity.Multiline = true;
            this.txtBoxQuantity.Name = "txtBoxQuantity";
            this.txtBoxQuantity.Size = new System.Drawing.Size(60, 36);
            this.txtBoxQuantity.TabIndex = 29;
            this.txtBoxQuantity.Text = "1";
            this.txtBoxQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoxQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxQuantityKeyUp);
            // 
            // labelInstrumentName
            // 
            this.labelInstrumentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstrumentName.Location = new System.Drawing.Point(0, 10);
            this.labelInstrumentName.Name = "labelInstrumentName";
            this.labelInstrumentName.Size = new System.Drawing.Size(90, 17);
            this.labelInstrumentName.TabIndex = 30;
            this.labelInstrumentName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.move);
            // 
            // bClipboard
            // 
            this.bClipboard.AutoSize = true;
            this.bClipboard.BackColor = System.Drawing.Color.LimeGreen;
            this.bClipboard.FlatAppearance.BorderSize = 0;
            this.bClipboard.ForeColor = System.Drawing.Color.White;
            this.bClipboard.Location = new System.Drawing.Point(76, 4);
            this.bClipboard.Margin = new System.Windows.Forms.Padding(0);
            this.bClipboard.Name = "bClipboard";
            this.bClipboard.Size = new System.Drawing.Size(35, 28);
            this.bClipboard.TabIndex = 31;
            this.bClipboard.Text = "+";
            this.bClipboard.UseVisualStyleBackColor = false;
            this.bClipboard.Click += new System.EventHandler(this.TextBoxClick);
            this.bClipboard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.bClipboard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
			// 
            // radioCrossSpread
            // 
            this.radioCrossSpread.AutoSize = true;
            this.radioCrossSpread.Location = new System.Drawing.Point(6, 278);
            this.radioCrossSpread.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioCrossSpread.Name = "radioCrossSpread";
            this.radioCrossSpread.Size = new System.Drawing.Size(47, 17);
            this.radioCrossSpread.TabIndex = 2;
            this.radioCrossSpread.TabStop = true;
            this.radioCrossSpread.Text = "LMT";
            this.radioCrossSpread.UseVisualStyleBackColor = true;
            this.radioCrossSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.radioCrossSpread.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // radioMarket
            // 
            this.radioMarket.AutoSize = true;
            this.radioMarket.Location = new System.Drawing.Point(82, 278);
            this.radioMarket.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioMarket.Name = "radioMarket";
            this.radioMarket.Size = new System.Drawing.Size(46, 17);
            this.radioMarket.TabIndex = 1;
            this.radioMarket.TabStop = true;
            this.radioMarket.Text = "STP";
            this.radioMarket.UseVisualStyleBackColor = true;
            this.radioMarket.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.radioMarket.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // radioStopLimit
            // 
            this.radioStopLimit.AutoSize = true;
            this.radioStopLimit.Location = new System.Drawing.Point(3, 321);
            this.radioStopLimit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioStopLimit.Name = "radioStopLimit";
            this.radioStopLimit.Size = new System.Drawing.Size(38, 17);
            this.radioStopLimit.TabIndex = 2;
            this.radioStopLimit.TabStop = true;
            this.radioStopLimit.Text = "S/L";
            this.radioStopLimit.UseVisualStyleBackColor = true;
            this.radioStopLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.radioStopLimit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // radioSmartRange
            // 
            this.radioSmartRange.AutoSize = true;
            this.radioSmartRange.Checked = true;
            this.radioSmartRange.Location = new System.Drawing.Point(82, 321);
            this.radioSmartRange.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioSmartRange.Name = "radioSmartRange";
            this.radioSmartRange.Size = new System.Drawing.Size(47, 17);
            this.radioSmartRange.TabIndex = 0;
            this.radioSmartRange.TabStop = true;
            this.radioSmartRange.Text = "AUTO";
            this.radioSmartRange.UseVisualStyleBackColor = true;
            this.radioSmartRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.radioSmartRange.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            // 
            // buttonCancelAll
            // 
            this.buttonCancelAll.BackColor = System.Drawing.Color.Yellow;
            this.buttonCancelAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelAll.Location = new System.Drawing.Point(82, 635);
            this.buttonCancelAll.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonCancelAll.Name = "buttonCancelAll";
            this.buttonCancelAll.Size = new System.Drawing.Size(69, 25);
            this.buttonCancelAll.TabIndex = 32;
            this.buttonCancelAll.Text = "CANCEL ALL";
            this.buttonCancelAll.UseVisualStyleBackColor = false;
            this.buttonCancelAll.Click += new System.EventHandler(this.TradeButtonsClick);
            this.buttonCancelAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.buttonCancelAll.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
			
			
			// 
            // JTTradingInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			
			this.AutoSize = true;
			
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			
            this.ClientSize = new System.Drawing.Size(155, 671);
            
            this.ControlBox = false;
            
            this.Controls.Add(this.buttonCancelAll);
            this.Controls.Add(this.radioStopLimit);
            this.Controls.Add(this.radioSmartRange);
            this.Controls.Add(this.bClipboard);
            this.Controls.Add(this.labelInstrumentName);
            this.Controls.Add(this.radioMarket);
            this.Controls.Add(this.txtBoxQuantity);
            this.Controls.Add(this.radioCrossSpread);
            this.Controls.Add(this.checkBoxATM);
            this.Controls.Add(this.buttonFlatten);
            this.Controls.Add(this.buttonJoinOffer);
            this.Controls.Add(this.buttonJoinBid);
            this.Controls.Add(this.buttonOco);
            this.Controls.Add(this.buttonHitBid);
            this.Controls.Add(this.buttonLiftOffer);
            this.Controls.Add(this.buttonSellMarket);
            this.Controls.Add(this.buttonBuyMarket);
            this.Controls.Add(this.buttonS2P);
            this.Controls.Add(this.buttonL2P);
            this.Controls.Add(this.comboBoxATM);
            this.Controls.Add(this.comboBoxTIF);
            this.Controls.Add(this.labelTif);
            this.Controls.Add(this.buttonQty5);
            this.Controls.Add(this.buttonQty4);
            this.Controls.Add(this.buttonQty3);
            this.Controls.Add(this.buttonQty2);
            this.Controls.Add(this.buttonQty1);
            this.Controls.Add(this.textBoxPosition);
            this.Controls.Add(this.combo_boxAccount);
            this.Controls.Add(this.bAUTO_MINIMIZE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "JTTradingInterface";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.move);
            this.Move += new System.EventHandler(this.ChangedLocationSize);
            
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
