/*
 * Holds the display, filter, color, alert and meter settings of the tape as one serializable
 * object with defaults set at construction. GetObjectData writes every setting into a
 * SerializationInfo under a string key. The (info, context) constructor reads each of those keys
 * back, so the two methods must list the same key names with the same types. DeepClone chains
 * them: it serializes this object to memory with BinaryFormatter, which calls GetObjectData, then
 * deserializes, which calls the special constructor. The public properties read and write the same
 * fields the two methods use.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace RalraVia.ReconstructedTapeV5
{
	/// <summary>
	/// Serializable is what BinaryFormatter checks before saving the object. Because the class also
	/// implements ISerializable, the formatter calls GetObjectData and the (info, context)
	/// constructor instead of copying fields one by one. The color and font types stored here must
	/// be serializable too.
	/// </summary>
	[Serializable]
	public class JTRTData : ISerializable 
	{
		#region "Private Variables"
		/// <summary>
		/// Window length for the short-term meter, default 60. It is saved under the key
		/// ShortTermTurnPowerMeterSecond and exposed through the property of that name.
		/// </summary>
		private int seconds = 60;
		
		/// <summary>
		/// Long-term counterpart of seconds, default 300, saved under LongTermTurnPowerMeterSecond.
		/// </summary>
		private int ltsecond = 300;
		private bool showTurnPowerMeter=false;
		private bool showLongTermTurnPowerMeter=false;
		/// <summary>
		/// Both show-all-trade flags start as true and are saved under the ShortTerm… and
		/// LongTerm…ShowAllTrade keys.
		/// </summary>
		private bool shortTermShowAllTrade = true;
		private bool longTermShowAllTrade = true;
		/// <summary>
		/// Has no initializer. Both constructors assign it, so it is set before any property can be
		/// read.
		/// </summary>
		private JTSerializableFont textFontJT;
		
		private bool alwaysontop=false;
		
		/// <summary>
		/// Saved as Mode and PMode. The class keeps the numbers as given and never checks their
		/// range.
		/// </summary>
		private int mode = 4;
		
		private int pmode = 1;
		
		/// <summary>
		/// The algorithm number and its changed flag are saved under Algorithm and
		/// AlgorithmChanged. Nothing in this class sets the flag on its own when Algorithm changes.
		/// </summary>
		private int algorithm = 2;
		private bool algoChanged = false;
			
		// global user settings
		private int rows = 70;
		private int sizeFilter=0;
		private int blockTrade = 0;
		private int secondsToShow = 0;
		private bool reconstructTrades = true;
		private int filterFrom=0;
		private int filterTo=0;
		private int maxPrints=25;
		private bool reverseHighLow=true;
		/// <summary>
		/// These field names differ from their keys and properties: barShowing is TimePosition,
		/// tradeShowing is PricePosition and volShowing is VolPosition. Default order is 1, 2, 3.
		/// </summary>
		private int barShowing = 1;
		private int tradeShowing = 2;
		private int volShowing = 3;
		private int condShowing = 0;//controls order of condition showing (in first, off, in last)
		private int bidShowing = 0; //controls order of bid showing
		private int askShowing = 0; //controls order of ask showing
		private int lds = 0; //least significant digits
		/// <summary>
		/// Saved and exposed as ColumnSpacing, default 1.
		/// </summary>
		private int columnDist = 1;
		/// <summary>
		/// The three coloring switches are saved as SweepColors, TickUpDownColors and HLSession.
		/// Only the last one is on by default.
		/// </summary>
		private bool colorSweep = false;
		private bool colorTick = false;
		private bool colorHL = true;
		/// <summary>
		/// The block-trade alert switch is saved as BlockTradeAlert. The four audio strings that
		/// follow go into the BlockBuy…/BlockSell…Audio keys.
		/// </summary>
		private bool alert = false;
		private string buyAudio = "alarm";
		private string buyAudioFile = "";
		private string sellAudio = "alarm";
		private string sellAudioFile = "";
		private bool displayAlertAtTapeMarker = false;
		
		// per user settings
		private JTSerializableColor  blockBuyColor = new JTSerializableColor(System.Drawing.Color.Cyan);
		private JTSerializableColor  blockSellColor = new JTSerializableColor(System.Drawing.Color.Red);
		private JTSerializableColor  blockBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  atAskColor = new JTSerializableColor(System.Drawing.Color.Chartreuse);
		private JTSerializableColor  atAskBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  sweepAskColor = new JTSerializableColor(System.Drawing.Color.Cyan);
		private JTSerializableColor  sweepAskBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  atBidColor = new JTSerializableColor(System.Drawing.Color.Red);
		private JTSerializableColor  atBidBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  sweepBidColor = new JTSerializableColor(System.Drawing.Color.Magenta);
		private JTSerializableColor  sweepBidBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  aboveAskColor = new JTSerializableColor(System.Drawing.Color.Chartreuse);
		private JTSerializableColor  abvAskBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  belowBidColor = new JTSerializableColor(System.Drawing.Color.Red);
		private JTSerializableColor  belwBidBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  betweenColor = new JTSerializableColor(System.Drawing.Color.White);
		private JTSerializableColor  betweenBack = new JTSerializableColor(System.Drawing.Color.Black);
		private JTSerializableColor  blockAsk = new JTSerializableColor(System.Drawing.Color.WhiteSmoke);
		private JTSerializableColor  blockAskBack = new JTSerializableColor(System.Drawing.Color.DarkGreen);
		private JTSerializableColor  blockBid = new JTSerializableColor(System.Drawing.Color.WhiteSmoke);
		private JTSerializableColor  blockBidBack = new JTSerializableColor(System.Drawing.Color.DarkRed);
		private bool strengthMeterOrientation=true;
		private bool strengthMeterState=false;
		
		/// <summary>
		/// Four entries, all -1 by default. The array is stored and returned by reference, and
		/// after deserialization its length is whatever array was saved.
		/// </summary>
		private int[] strengthMeterWindowPosition= new int[]{-1,-1,-1,-1};
		private bool resetMeterNewSession = false;
		
		private JTSerializableColor  tradesAtBidBackC = new JTSerializableColor(System.Drawing.Color.DarkRed);
		private JTSerializableColor  tradesAtAskBackC = new JTSerializableColor( System.Drawing.Color.DarkBlue);
		private JTSerializableColor strengthMeterColor= new JTSerializableColor(System.Drawing.Color.White);
		/// <summary>
		/// Default strength meter font, built at field initialization. The deserialization
		/// constructor overwrites it from StrengthMeterTextFont.
		/// </summary>
		private JTSerializableFont strengthMeterFont = new JTSerializableFont(  "Microsoft Sans Serif", 10, FontStyle.Bold);
		
		private bool strengthMeterOn=true;
		/// <summary>
		/// Saved under PSWindowState. The deserialization constructor sets it through the property
		/// of the same name, which assigns it directly.
		/// </summary>
		private bool psWindowState= false;
		#endregion

		/// <summary>
		/// Takes every default from the field initializers and only adds the text font, 8.25 pt
		/// regular Microsoft Sans Serif.
		/// </summary>
		public JTRTData()
		{
			textFontJT = new JTSerializableFont(  "Microsoft Sans Serif", 8.25f, FontStyle.Regular);
		}

		/// <summary>
		/// The deserialization constructor. The formatter calls it with the values GetObjectData
		/// wrote. Field initializers run first, then each GetValue overwrites a field.
		/// SerializationInfo.GetValue throws SerializationException when a key is missing, so any
		/// key read here must also be present in the saved data. Each result is cast to the
		/// requested type.
		/// </summary>
		public JTRTData(SerializationInfo info, StreamingContext context)
		{
			textFontJT = new JTSerializableFont(  "Microsoft Sans Serif", 8.25f, FontStyle.Regular);
			
			// Replaces the font assigned just above with the saved one.
			textFontJT = (JTSerializableFont)info.GetValue("TextFont", typeof(JTSerializableFont));
			alwaysontop = (bool)info.GetValue("AlwaysOnTop", typeof(bool));
			mode = (int)info.GetValue("Mode", typeof(int));
			pmode = (int)info.GetValue("PMode", typeof(int));
			algorithm = (int)info.GetValue("Algorithm", typeof(int));
			algoChanged = (bool)info.GetValue("AlgorithmChanged", typeof(bool));
			rows = (int)info.GetValue("NumRows", typeof(int));
			sizeFilter = (int)info.GetValue("SizeFilter", typeof(int));
			blockTrade = (int)info.GetValue("BlockTrade", typeof(int));
			secondsToShow = (int)info.GetValue("DisplayDuration", typeof(int));
			reconstructTrades = (bool)info.GetValue("ReconstructTrades", typeof(bool));
			filterFrom = (int)info.GetValue("FilterFrom", typeof(int));
			filterTo = (int)info.GetValue("FilterTo", typeof(int));
			maxPrints = (int)info.GetValue("MaxPrints", typeof(int));
			reverseHighLow = (bool)info.GetValue("ReverseHighLow", typeof(bool));
			// Values are looked up by name, so the order of reads here need not match the order of
			// AddValue calls in GetObjectData.
			barShowing = (int)info.GetValue("TimePosition", typeof(int));
			tradeShowing = (int)info.GetValue("PricePosition", typeof(int));
			volShowing = (int)info.GetValue("VolPosition", typeof(int));
			condShowing = (int)info.GetValue("CondPosition", typeof(int));
			bidShowing = (int)info.GetValue("BidPosition", typeof(int));
			askShowing = (int)info.GetValue("AskPosition", typeof(int));
			lds = (int)info.GetValue("LeastSignificantDigits", typeof(int));
			columnDist = (int)info.GetValue("ColumnSpacing", typeof(int));
			colorSweep= (bool)info.GetValue("SweepColors", typeof(bool));
			colorTick= (bool)info.GetValue("TickUpDownColors", typeof(bool));
			colorHL= (bool)info.GetValue("HLSession", typeof(bool));
			alert = (bool)info.GetValue("BlockTradeAlert", typeof(bool));
			buyAudio = (string)info.GetValue("BlockBuyAudio", typeof(string));
			buyAudioFile = (string)info.GetValue("BlockBuyAudioFile", typeof(string));
			sellAudio = (string)info.GetValue("BlockSellAudio", typeof(string));
			sellAudioFile = (string)info.GetValue("BlockSellAudioFile", typeof(string));
			displayAlertAtTapeMarker = (bool)info.GetValue("BlockTradeAlertMarker", typeof(bool));
			blockBuyColor = (JTSerializableColor)info.GetValue("BlockBuyColor", typeof(JTSerializableColor ));
			blockSellColor = (JTSerializableColor)info.GetValue("BlockSellColor", typeof(JTSerializableColor ));
			blockBack = (JTSerializableColor)info.GetValue("BlockBackColor", typeof(JTSerializableColor ));
			atAskColor = (JTSerializableColor)info.GetValue("AtAskColor", typeof(JTSerializableColor ));
			atAskBack = (JTSerializableColor)info.GetValue("AtAskBackColor", typeof(JTSerializableColor ));
			// AtBidBackColor is read ahead of the sweep and at-bid colors. Because lookup is by
			// key, this order has no effect on the result.
			atBidBack = (JTSerializableColor)info.GetValue("AtBidBackColor", typeof(JTSerializableColor ));
			sweepAskColor = (JTSerializableColor)info.GetValue("SweepAskColor", typeof(JTSerializableColor ));
			sweepBidColor = (JTSerializableColor)info.GetValue("SweepBidColor", typeof(JTSerializableColor ));
			sweepAskBack = (JTSerializableColor)info.GetValue("SweepAskBackColor", typeof(JTSerializableColor ));
			sweepBidBack = (JTSerializableColor)info.GetValue("SweepBidBackColor", typeof(JTSerializableColor ));
			atBidColor = (JTSerializableColor)info.GetValue("AtBidColor", typeof(JTSerializableColor ));
			aboveAskColor = (JTSerializableColor)info.GetValue("AboveAskColor", typeof(JTSerializableColor ));
			abvAskBack = (JTSerializableColor)info.GetValue("AboveAskBackColor", typeof(JTSerializableColor ));
			belowBidColor = (JTSerializableColor)info.GetValue("BelowBidColor", typeof(JTSerializableColor ));
			belwBidBack = (JTSerializableColor)info.GetValue("BelowBidBackColor", typeof(JTSerializableColor ));
			betweenColor = (JTSerializableColor)info.GetValue("BetweenColor", typeof(JTSerializableColor ));
			betweenBack = (JTSerializableColor)info.GetValue("BetweenBackColor", typeof(JTSerializableColor ));
			blockAsk = (JTSerializableColor)info.GetValue("BlockAskColor", typeof(JTSerializableColor ));
			blockAskBack = (JTSerializableColor)info.GetValue("BlockAskBackColor", typeof(JTSerializableColor ));
			blockBid = (JTSerializableColor)info.GetValue("BlockBidColor", typeof(JTSerializableColor ));
			blockBidBack = (JTSerializableColor)info.GetValue("BlockBidBackColor", typeof(JTSerializableColor ));
			strengthMeterOrientation= (bool)info.GetValue("StrengthMeterOrientation", typeof(bool ));
			strengthMeterState= (bool)info.GetValue("StrengthMeterState", typeof(bool ));
			// The saved int array comes back as an array object cast to int[], replacing the
			// four-element default. Its length is not checked.
			strengthMeterWindowPosition= (int[])info.GetValue("StrengthMeterWindowPosition", typeof(int[] ));
			resetMeterNewSession= (bool)info.GetValue("ResetMeterNewSession", typeof(bool ));
			tradesAtBidBackC = (JTSerializableColor)info.GetValue("TradesAtBidBackColor", typeof(JTSerializableColor ));
			tradesAtAskBackC = (JTSerializableColor)info.GetValue("TradesAtAskBackColor", typeof(JTSerializableColor ));
			strengthMeterColor = (JTSerializableColor)info.GetValue("StrengthMeterTextColor", typeof(JTSerializableColor ));
			strengthMeterFont = (JTSerializableFont)info.GetValue("StrengthMeterTextFont", typeof(JTSerializableFont ));
			strengthMeterOn = (bool)info.GetValue("StrengthMeterOn", typeof(bool));
			showTurnPowerMeter = (bool)info.GetValue("ShortTermTurnPowerMeterOn", typeof(bool));
			showLongTermTurnPowerMeter = (bool)info.GetValue("LongTermTurnPowerMeterOn", typeof(bool));
			shortTermShowAllTrade = (bool)info.GetValue("ShortTermTurnPowerMeterShowAllTrade", typeof(bool));
			longTermShowAllTrade = (bool)info.GetValue("LongTermTurnPowerMeterShowAllTrade", typeof(bool));
			// Short- and long-term windows are restored straight into seconds and ltsecond, so the
			// equality checks in their setters are not involved.
			seconds = (int)info.GetValue("ShortTermTurnPowerMeterSecond", typeof(int));
			ltsecond = (int)info.GetValue("LongTermTurnPowerMeterSecond", typeof(int));
			PSWindowState = (bool)info.GetValue("PSWindowState", typeof(bool));
		}

		/// <summary>
		/// Writes each setting under the key the deserialization constructor reads. Adding a
		/// setting means adding the field, an AddValue here and a GetValue there with the same key
		/// and type. Otherwise deserialization of the new data throws, or the value is silently
		/// left at its default.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Reference-typed values such as fonts, colors and the position array are added as
			// objects. The formatter serializes them as part of the same graph.
			info.AddValue("TextFont", textFontJT);
			info.AddValue("AlwaysOnTop", alwaysontop);
			info.AddValue("Mode", mode);
			info.AddValue("PMode", pmode);
			info.AddValue("Algorithm", algorithm);
			info.AddValue("AlgorithmChanged", algoChanged);
			info.AddValue("NumRows", rows);
			info.AddValue("SizeFilter", sizeFilter);
			info.AddValue("BlockTrade", blockTrade);
			info.AddValue("DisplayDuration", secondsToShow);
			info.AddValue("ReconstructTrades", reconstructTrades);
			info.AddValue("FilterFrom", filterFrom);
			info.AddValue("FilterTo", filterTo);
			info.AddValue("MaxPrints", maxPrints);
			info.AddValue("ReverseHighLow", reverseHighLow);
			info.AddValue("TimePosition", barShowing);
			info.AddValue("PricePosition", tradeShowing);
			info.AddValue("VolPosition", volShowing);
			info.AddValue("CondPosition", condShowing);
			info.AddValue("BidPosition", bidShowing);
			info.AddValue("AskPosition", askShowing);
			info.AddValue("LeastSignificantDigits", lds);
			info.AddValue("ColumnSpacing", columnDist);
			info.AddValue("SweepColors", colorSweep);
			info.AddValue("TickUpDownColors", colorTick);
			info.AddValue("HLSession", colorHL);
			info.AddValue("BlockTradeAlert", alert);
			info.AddValue("BlockBuyAudio", buyAudio);
			info.AddValue("BlockBuyAudioFile", buyAudioFile);
			info.AddValue("BlockSellAudio", sellAudio);
			info.AddValue("BlockSellAudioFile", sellAudioFile);
			info.AddValue("BlockTradeAlertMarker", displayAlertAtTapeMarker);
			
			info.AddValue("BlockBuyColor", blockBuyColor);
			info.AddValue("BlockSellColor", blockSellColor);
			info.AddValue("BlockBackColor", blockBack);
			info.AddValue("AtAskColor", atAskColor);
			info.AddValue("AtAskBackColor", atAskBack);
			info.AddValue("SweepAskColor", sweepAskColor);
			info.AddValue("SweepAskBackColor", sweepAskBack);
			info.AddValue("AtBidColor", atBidColor);
			info.AddValue("AtBidBackColor", atBidBack);
			info.AddValue("SweepBidColor", sweepBidColor);
			info.AddValue("SweepBidBackColor", sweepBidBack);
			info.AddValue("AboveAskColor", aboveAskColor);
			info.AddValue("AboveAskBackColor", abvAskBack);
			info.AddValue("BelowBidColor", belowBidColor);
			info.AddValue("BelowBidBackColor", belwBidBack);
			info.AddValue("BetweenColor", betweenColor);
			info.AddValue("BetweenBackColor", betweenBack);
			info.AddValue("BlockAskColor", blockAsk);
			info.AddValue("BlockAskBackColor", blockAskBack);
			info.AddValue("BlockBidColor", blockBid);
			info.AddValue("BlockBidBackColor", blockBidBack);
			
			info.AddValue("StrengthMeterOrientation", strengthMeterOrientation);
			info.AddValue("StrengthMeterState", strengthMeterState);
			info.AddValue("StrengthMeterWindowPosition", strengthMeterWindowPosition);
			info.AddValue("ResetMeterNewSession", resetMeterNewSession);
			info.AddValue("TradesAtBidBackColor", tradesAtBidBackC);
			info.AddValue("TradesAtAskBackColor", tradesAtAskBackC);
			info.AddValue("StrengthMeterTextColor", strengthMeterColor);
			info.AddValue("StrengthMeterTextFont", strengthMeterFont);

			info.AddValue("StrengthMeterOn", strengthMeterOn);
			info.AddValue("ShortTermTurnPowerMeterOn", showTurnPowerMeter);
			info.AddValue("LongTermTurnPowerMeterOn", showLongTermTurnPowerMeter);
			// These two entries are read through their properties instead of the fields. The
			// getters return shortTermShowAllTrade and longTermShowAllTrade, so the stored values
			// are the same.
			info.AddValue("ShortTermTurnPowerMeterShowAllTrade", ShortTermTurnPowerMeterShowAllTrade);
			info.AddValue("LongTermTurnPowerMeterShowAllTrade", LongTermTurnPowerMeterShowAllTrade);
			info.AddValue("ShortTermTurnPowerMeterSecond", seconds);
			info.AddValue("LongTermTurnPowerMeterSecond", ltsecond);

			
			// Written through the property, whose getter returns psWindowState.
			info.AddValue("PSWindowState", PSWindowState);

		}
		
		/// <summary>
		/// Utilize the IFormatter serialization and deserialization process
		/// to create a deep clone of this object.
		/// </summary>
		/// <remarks>This method requires that the entire object hierarchy underneath this
		/// instance be marked Serializable.
		/// </remarks>
		
		public JTRTData DeepClone()
		{
			// The MemoryStream holds the serialized bytes for the round trip. The using block
			// disposes it after Deserialize has returned the new object.
			using (MemoryStream ms = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				// Calls GetObjectData on this instance and on each nested serializable object.
				formatter.Serialize(ms, this);
				// Serialize leaves the stream position at the end of the written bytes. Rewinding
				// to 0 lets Deserialize read from the start; without it there is nothing left to
				// read.
				ms.Position = 0;
				// Deserialize builds new objects through the (info, context) constructor. The
				// clone therefore holds its own copies of the colors, fonts and position array,
				// and changing them does not touch this instance.
				return (JTRTData)formatter.Deserialize(ms);
			}
		}
		
		#region "Public Properties"

		/// <summary>
		/// Returns and replaces the font reference itself, so a caller that keeps the returned
		/// object shares it with this settings object.
		/// </summary>
		public JTSerializableFont TextFontJT		{
			get
			{
				return textFontJT;
			}			set
			{
				textFontJT = value;
			}		}
		
		public bool AlwaysOnTop		{
			get
			{
				return alwaysontop;
			}	
			set{
				alwaysontop = value;
			}		}
		
		public int Mode
		{
			get {return mode;}
			set { mode = value; }
		}

		public int PMode
		{
			get {return pmode;}
			set { pmode = value; }
		}

		public int Algorithm
		{
			get {	return algorithm;}
			set {	algorithm = value;}
		}

		public bool AlgorithmChanged
		{
			get {	return algoChanged;}
			set {	algoChanged = value;}
		}

		public int NumRows
		{
			get {return rows;}
			set { rows = value; }
		}

		public int SizeFilter
		{
			get {	return sizeFilter;}
			set {	sizeFilter = value;}
		}

		public int BlockTrade
		{
			get {	return blockTrade;}
			set {	blockTrade = value;}
		}

		/// <summary>
		/// Backed by secondsToShow and saved as DisplayDuration.
		/// </summary>
		public int DisplayDuration
		{
			get { return secondsToShow;}
			set {	secondsToShow = value;}
		}

		public bool ReconstructTrades
		{
			get {return reconstructTrades;}
			set { reconstructTrades = value; }
		}

		public int FilterFrom
		{
			get {	return filterFrom;}
			set {	filterFrom = value;}
		}

		public int FilterTo
		{
			get {	return filterTo;}
			set {	filterTo = value;}
		}

		public int MaxPrints
		{
			get {	return maxPrints;}
			set { maxPrints = value; }
		}

		public bool ReverseHighLow
		{
			get {	return reverseHighLow;}
			set {	reverseHighLow = value;}
		}

		/// <summary>
		/// Positions are plain ints with no validation. Two columns can hold the same value, and
		/// nothing here reorders the others when one changes.
		/// </summary>
		public int TimePosition
		{
			get {	return barShowing;}
			set {	barShowing = value;}
		}

		public int PricePosition
		{
			get { return tradeShowing;}
			set {	tradeShowing = value;}
		}

		public int VolPosition
		{
			get {	return volShowing;}
			set {volShowing = value;}
		}

		public int CondPosition
		{
			get {	return condShowing;}
			set {condShowing = value;}
		}

		public int BidPosition
		{
			get {return bidShowing;}
			set { bidShowing = value; }
		}

		public int AskPosition
		{
			get {return askShowing;}
			set { askShowing = value; }
		}

		public int LeastSignificantDigits
		{
			get {return lds;}
			set { lds = value; }
		}

		public int ColumnSpacing
		{
			get {	return columnDist;}
			set {columnDist = value;}
		}

		public bool SweepColors
		{
			get {	return colorSweep;}
			set {colorSweep = value;}
		}

		public bool TickUpDownColors
		{
			get {	return colorTick;}
			set {colorTick = value;}
		}

		/// <summary>
		/// Backed by colorHL, key HLSession.
		/// </summary>
		public bool HLSession
		{
			get {	return colorHL;}
			set {colorHL = value;}
		}

		/// <summary>
		/// Backed by the field alert.
		/// </summary>
		public bool BlockTradeAlert
		{
			get {	return alert;}
			set {	alert = value;}
		}

		public string BlockBuyAudio
		{
			get {	return buyAudio;}
			set {	buyAudio = value;}
		}

		public string BlockBuyAudioFile
		{
			get {return buyAudioFile;}
			set { buyAudioFile = value; }
		}

		public string BlockSellAudio
		{
			get {	return sellAudio;}
			set { sellAudio = value; }
		}

		public string BlockSellAudioFile
		{
			get {	return sellAudioFile;}
			set {	sellAudioFile = value;}
		}

		public bool BlockTradeAlertMarker
		{
			get {	return displayAlertAtTapeMarker;}
			set {	displayAlertAtTapeMarker = value;}
		}
		
		public JTSerializableColor BlockBuyColor
		{
			get {	return blockBuyColor;}
			set {	blockBuyColor = value;}
		}

		public JTSerializableColor BlockSellColor
		{
			get {	return blockSellColor;}
			set {	blockSellColor = value;}
		}

		public JTSerializableColor BlockBackColor
		{
			get {	return blockBack;}
			set{	blockBack = value;}
		}

		public JTSerializableColor AtAskColor
		{
			get {	return atAskColor;}
			set {	atAskColor = value;}
		}

		public JTSerializableColor AtAskBackColor
		{
			get {	return atAskBack;}
			set{	atAskBack = value;}
		}

		public JTSerializableColor SweepAskColor
		{
			get {	return sweepAskColor;}
			set {	sweepAskColor = value;}
		}

		public JTSerializableColor SweepAskBackColor
		{
			get {	return sweepAskBack;}
			set {	sweepAskBack = value;}
		}
		
		public JTSerializableColor AtBidColor
		{
			get {	return atBidColor;}
			set {	atBidColor = value;}
		}

		public JTSerializableColor AtBidBackColor
		{
			get {	return atBidBack;}
			set {	atBidBack = value;}
		}

		public JTSerializableColor SweepBidColor
		{
			get {	return sweepBidColor;}
			set {	sweepBidColor = value;}
		}

		public JTSerializableColor SweepBidBackColor
		{
			get {	return sweepBidBack;}
			set {	sweepBidBack = value;}
		}

		public JTSerializableColor AboveAskColor
		{
			get {	return aboveAskColor;}
			set {	aboveAskColor = value;}
		}

		public JTSerializableColor AboveAskBackColor
		{
			get {	return abvAskBack;}
			set {	abvAskBack = value;}
		}

		public JTSerializableColor BelowBidColor
		{
			get {	return belowBidColor;}
			set {	belowBidColor = value;}
		}

		public JTSerializableColor BelowBidBackColor
		{
			get {	return belwBidBack;}
			set {	belwBidBack = value;}
		}
		
		public JTSerializableColor BetweenColor
		{
			get {	return betweenColor;}
			set {	betweenColor = value;}
		}

		public JTSerializableColor BetweenBackColor
		{
			get {	return betweenBack;}
			set {	betweenBack = value;}
		}

		public JTSerializableColor BlockAskColor
		{
			get {	return blockAsk;}
			set {	blockAsk = value;}
		}

		public JTSerializableColor BlockAskBackColor
		{
			get {	return blockAskBack;}
			set {	blockAskBack = value;}
		}

		public JTSerializableColor BlockBidColor
		{
			get {	return blockBid;}
			set {	blockBid = value;}
		}

		public JTSerializableColor BlockBidBackColor
		{
			get {	return blockBidBack;}
			set {	blockBidBack = value;}
		}

		public bool StrengthMeterOrientation
		{
			get {	return strengthMeterOrientation;}
			set {	strengthMeterOrientation = value;}
		}
		
		public bool StrengthMeterState
		{
			get {	return strengthMeterState;}
			set {	strengthMeterState = value;}
		}
		
		/// <summary>
		/// Returns the live array, so writing an element through the returned reference changes
		/// this object's saved window position. Assigning a new array replaces it; a null would be
		/// written by GetObjectData as null.
		/// </summary>
		public int[] StrengthMeterWindowPosition
		{
			get {	return strengthMeterWindowPosition;}
			set {	strengthMeterWindowPosition = value;}			}

		public bool ResetMeterNewSession
		{
			get {	return resetMeterNewSession;}
			set {	resetMeterNewSession = value;}
		}

		public JTSerializableColor TradesAtBidBackColor
		{
			get {	return tradesAtBidBackC;}
			set {	tradesAtBidBackC = value;}
		}

		public JTSerializableColor TradesAtAskBackColor
		{
			get {	return tradesAtAskBackC;}
			set {	tradesAtAskBackC = value;}
		}
		
		public JTSerializableColor StrengthMeterTextColor
		{
			get {	return strengthMeterColor;}
			set {	strengthMeterColor = value;}
		}
		
		public JTSerializableFont StrengthMeterTextFont
		{
			get	{ return strengthMeterFont;}
			set	{ strengthMeterFont = value; }
		}
		
		public bool StrengthMeterOn
		{
			get {return strengthMeterOn;}
			set {strengthMeterOn = value;}
		}
		
		/// <summary>
		/// The setter only stores the new value. The equality check skips the assignment when
		/// nothing changes, and the resulting state is the same either way.
		/// </summary>
		public bool ShortTermTurnPowerMeterOn
		{
			get {return showTurnPowerMeter;}
			set{
				if( showTurnPowerMeter == value ) return;
				showTurnPowerMeter = value;
			}
		}
		
		public bool LongTermTurnPowerMeterOn
		{
			get {return showLongTermTurnPowerMeter;}
			set{
				if( showLongTermTurnPowerMeter == value ) return;
				showLongTermTurnPowerMeter = value;
			}
		}
		
		public bool ShortTermTurnPowerMeterShowAllTrade
		{
			get {return shortTermShowAllTrade;}
			set{shortTermShowAllTrade = value;}
		}
		
		/// <summary>
		/// Like the meter switches, this setter returns early on an unchanged value and otherwise
		/// just stores it. No range check applies, so 0 or a negative number is kept as given.
		/// </summary>
		public int ShortTermTurnPowerMeterSecond
		{
			get {return seconds;}
			set{
				if( seconds == value ) return;
				seconds = value;
			}
		}
		
		
		public bool LongTermTurnPowerMeterShowAllTrade
		{
			get {return longTermShowAllTrade;}
			set{longTermShowAllTrade = value;}
		}
		
		/// <summary>
		/// Long-term window setter with the same early return on an equal value. For example,
		/// setting 300 on a fresh object leaves ltsecond at 300 without reassigning it.
		/// </summary>
		public int LongTermTurnPowerMeterSecond
		{
			get {return ltsecond;}
			set{
				if( ltsecond == value ) return;
				ltsecond = value;
			}
		}
		
		/// <summary>
		/// Plain pass-through for psWindowState. The deserialization constructor also writes to it.
		/// </summary>
		public bool PSWindowState
		{
			get { return psWindowState; }
			set { psWindowState = value; }
		}
		
		#endregion
	}
}
