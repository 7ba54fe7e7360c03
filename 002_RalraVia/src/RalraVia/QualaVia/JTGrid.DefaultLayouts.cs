/*
 * Builds the preset grid layouts, prepares the settings folder and file, and keeps the market
 * depth settings in range for the JTGrid form. EnsureDefaultLayouts fills the instance dictionary
 * gridDataByKey with seven named JTGridData presets. It adds a preset only when its key is
 * missing, so any entry already stored under that name is kept untouched. The static helpers share
 * syncLock and the static field activeSymbol: each takes the lock, writes the user's Personal
 * folder path into activeSymbol, and then checks or creates a fixed subfolder and an empty
 * "Settings" file inside it. GetNextColumnPosition and ClampMarketDepthSettings are small helpers
 * that work on column positions and on theAppearance.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using System.Windows;
using System.Security.Cryptography;

namespace RalraVia.QualaVia
{
	public partial class JTGrid : Form
	{
		
		/// <summary>
		/// Adds each missing preset to gridDataByKey, one block per key, and can safely be called
		/// more than once. Every block follows the same order: create a JTGridData, give it the
		/// default shortcuts, set its colours, font and columns, then add it under its key. Any
		/// property a block leaves unset keeps whatever the JTGridData constructor gave it. Because
		/// Add throws on a duplicate key, each ContainsKey check must stay paired with the Add that
		/// uses the same key string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnsureDefaultLayouts()
		{
			// One local reused by every block; it only ever points at the preset currently being
			// built.
			JTGridData gridData;
			// "Dark" gets shortcuts and nothing else, so its whole look comes from the JTGridData
			// constructor defaults.
			if (!gridDataByKey.ContainsKey("Dark"))
			{
				gridData = new JTGridData();
				// Shortcuts are loaded before any colours are set, so a preset never starts
				// without key bindings, even when no colours are set at all, as in "Dark".
				LoadDefaultShortcuts(gridData);
				// From here on the dictionary holds the reference; the preset is shared, not
				// copied, so later edits through the dictionary change it.
				this.gridDataByKey.Add("Dark", gridData);

				// Cleared so a later block cannot reuse or change a preset that is already stored.
				gridData = null;
			}
			
			// "Classic 1" sets colours and font but leaves ColumnPositions and the order-data
			// colours (apart from OrderDataHighlight) at their constructor values.
			if (!gridDataByKey.ContainsKey("Classic 1"))
			{
				gridData = new JTGridData();
				this.LoadDefaultShortcuts(gridData);
				gridData.OrderDataHighlight.SetColor(System.Drawing.Color.White);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				// Turns the centre line on; CenterLineColor only shows when this flag is true.
				gridData.CenterLine = true;
				// JTSerializableFont holds the family name, point size and style; here that is
				// Verdana at 10 points, bold.
				gridData.DisplayFont = new JTSerializableFont("Verdana", 10f, System.Drawing.FontStyle.Bold);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.AlertFore.SetColor(System.Drawing.Color.Black);
				gridData.AlertBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AlertHighlight.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceBack.SetColor(System.Drawing.Color.Gray);
				gridData.LastTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceBack.SetColor(System.Drawing.Color.White);
				gridData.NonTradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.NonTradedPriceBack.SetColor(System.Drawing.Color.Black);
				gridData.BidTotalFore.SetColor(System.Drawing.Color.DarkRed);
				gridData.BidTotalBack.SetColor(System.Drawing.Color.LightGray);
				gridData.BidTotalHighlight.SetColor(System.Drawing.Color.White);
				gridData.BidSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.BidSnapshotBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidSnapshotInsideBack.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthFore.SetColor(System.Drawing.Color.White);
				gridData.BidDepthBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidDepthHighlight.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.BidCurrentFore.SetColor(System.Drawing.Color.DarkRed);
				gridData.BidCurrentBack.SetColor(System.Drawing.Color.LightGray);
				gridData.BidCurrentInsideBack.SetColor(System.Drawing.Color.White);
				gridData.BidCurrentHighlight.SetColor(System.Drawing.Color.Salmon);
				gridData.AskCurrentFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskCurrentBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskCurrentInsideBack.SetColor(System.Drawing.Color.White);
				gridData.AskCurrentHighlight.SetColor(System.Drawing.Color.Chartreuse);
				gridData.AskDepthFore.SetColor(System.Drawing.Color.White);
				gridData.AskDepthBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskDepthHighlight.SetColor(System.Drawing.Color.Red);
				gridData.AskDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.AskSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.AskSnapshotBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskSnapshotInsideBack.SetColor(System.Drawing.Color.Red);
				gridData.AskTotalFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskTotalBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskTotalHighlight.SetColor(System.Drawing.Color.White);
				gridData.VolProfileBack.SetColor(System.Drawing.Color.LightGray);
				gridData.VolProfileFore.SetColor(System.Drawing.Color.Black);
				gridData.VolProfileHighlight.SetColor(System.Drawing.Color.White);
				gridData.AddOrderHistogram.SetColor(System.Drawing.Color.Blue);
				gridData.PullOrderHistogram.SetColor(System.Drawing.Color.Maroon);
				// The key string must match the ContainsKey check above, or a second call would
				// try to add the same key and throw.
				gridDataByKey.Add("Classic 1", gridData);
				gridData = null;
			}
			
			// "Default" is the most complete preset here: it is the only one that also sets the
			// histogram, order-grid and sim colours, as well as a column order of its own.
			if (!gridDataByKey.ContainsKey("Default"))
			{
				gridData = new JTGridData();
				this.LoadDefaultShortcuts(gridData);
				// Yellow here, where "Classic 1" uses white for the same highlight.
				gridData.OrderDataHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.CenterLine = true;
				// Uses the "Loma" family at 11.25 points, bold.
				gridData.DisplayFont = new JTSerializableFont("Loma", 11.25f, System.Drawing.FontStyle.Bold);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.AlertFore.SetColor(System.Drawing.Color.Black);
				gridData.AlertBack.SetColor(System.Drawing.Color.Linen);
				gridData.AlertHighlight.SetColor(System.Drawing.Color.Linen);
				gridData.TradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceBack.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceBack.SetColor(System.Drawing.Color.Yellow);
				gridData.NonTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.NonTradedPriceBack.SetColor(System.Drawing.Color.Gray);
				gridData.BidTotalFore.SetColor(System.Drawing.Color.Black);
				gridData.BidTotalBack.SetColor(System.Drawing.Color.Linen);
				gridData.BidTotalHighlight.SetColor(System.Drawing.Color.Linen);
				gridData.BidSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.BidSnapshotBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidSnapshotInsideBack.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthFore.SetColor(System.Drawing.Color.White);
				gridData.BidDepthBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidDepthHighlight.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.BidCurrentFore.SetColor(System.Drawing.Color.Red);
				gridData.BidCurrentBack.SetColor(System.Drawing.Color.Linen);
				gridData.BidCurrentInsideBack.SetColor(System.Drawing.Color.LightGray);
				gridData.BidCurrentHighlight.SetColor(System.Drawing.Color.LightGray);
				gridData.AskCurrentFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskCurrentBack.SetColor(System.Drawing.Color.Linen);
				gridData.AskCurrentInsideBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskCurrentHighlight.SetColor(System.Drawing.Color.LightGray);
				gridData.AskDepthFore.SetColor(System.Drawing.Color.White);
				gridData.AskDepthBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskDepthHighlight.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.AskSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.AskSnapshotBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskSnapshotInsideBack.SetColor(System.Drawing.Color.Red);
				gridData.AskTotalFore.SetColor(System.Drawing.Color.Black);
				gridData.AskTotalBack.SetColor(System.Drawing.Color.Linen);
				gridData.AskTotalHighlight.SetColor(System.Drawing.Color.Linen);
				gridData.VolProfileBack.SetColor(System.Drawing.Color.Linen);
				gridData.VolProfileFore.SetColor(System.Drawing.Color.Black);
				gridData.VolProfileHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.AddOrderHistogram.SetColor(System.Drawing.Color.Blue);
				gridData.PullOrderHistogram.SetColor(System.Drawing.Color.Maroon);
				// The Histogram, OrderGridLine, OrderData* and SimBackColor colours are set only
				// in this preset; every other preset keeps their constructor values.
				gridData.Histogram.SetColor(System.Drawing.Color.CadetBlue);
				gridData.OrderGridLine.SetColor(System.Drawing.Color.White);
				gridData.OrderDataBack.SetColor(System.Drawing.Color.LightGray);
				gridData.OrderDataFore.SetColor(System.Drawing.Color.White);
				gridData.OrderDataBuyBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.OrderDataBuyFore.SetColor(System.Drawing.Color.White);
				gridData.OrderDataSellBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.OrderDataSellFore.SetColor(System.Drawing.Color.White);
				// The Pull and Add histogram colours below repeat the values already set a few
				// lines up, so the result is the same.
				gridData.SimBackColor.SetColor(System.Drawing.Color.Salmon);
				gridData.PullOrderHistogram.SetColor(System.Drawing.Color.Maroon);
				gridData.AddOrderHistogram.SetColor(System.Drawing.Color.Blue);
				gridData.BidOrderHistogram.SetColor(System.Drawing.Color.DarkBlue);
				gridData.AskOrderHistogram.SetColor(System.Drawing.Color.DarkRed);
				// Columns 0 to 11 get the values 1 to 12, each used once, in shuffled order. Index
				// 11 gets the lowest value (1), index 1 gets 2 and index 0 gets 3.
				gridData.ColumnPositions[0] = 3;
				gridData.ColumnPositions[1] = 2;
				gridData.ColumnPositions[2] = 4;
				gridData.ColumnPositions[3] = 7;
				gridData.ColumnPositions[4] = 5;
				gridData.ColumnPositions[5] = 6;
				gridData.ColumnPositions[6] = 8;
				gridData.ColumnPositions[7] = 9;
				gridData.ColumnPositions[8] = 11;
				gridData.ColumnPositions[9] = 12;
				gridData.ColumnPositions[10] = 10;
				// After this the largest value is 12, so GetNextColumnPosition would return 13 for
				// this preset.
				gridData.ColumnPositions[11] = 1;
				this.gridDataByKey.Add("Default", gridData);
				gridData = null;
			}
			
			// "Market" uses the same light palette as "Classic 1" but with yellow highlights, and
			// it switches on three extra overlays.
			if (!gridDataByKey.ContainsKey("Market"))
			{
				gridData = new JTGridData();
				this.LoadDefaultShortcuts(gridData);
				// No OrderDataHighlight and no ColumnPositions are set here, so both keep their
				// constructor values.
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.CenterLine = true;
				gridData.DisplayFont = new JTSerializableFont("Verdana", 10f, System.Drawing.FontStyle.Bold);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.AlertFore.SetColor(System.Drawing.Color.Black);
				gridData.AlertBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AlertHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.TradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceBack.SetColor(System.Drawing.Color.Gray);
				gridData.LastTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceBack.SetColor(System.Drawing.Color.Yellow);
				gridData.NonTradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.NonTradedPriceBack.SetColor(System.Drawing.Color.Black);
				gridData.BidTotalFore.SetColor(System.Drawing.Color.DarkRed);
				gridData.BidTotalBack.SetColor(System.Drawing.Color.LightGray);
				gridData.BidTotalHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.BidSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.BidSnapshotBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidSnapshotInsideBack.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthFore.SetColor(System.Drawing.Color.White);
				gridData.BidDepthBack.SetColor(System.Drawing.Color.DarkBlue);
				gridData.BidDepthHighlight.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.BidCurrentFore.SetColor(System.Drawing.Color.DarkRed);
				gridData.BidCurrentBack.SetColor(System.Drawing.Color.LightGray);
				gridData.BidCurrentInsideBack.SetColor(System.Drawing.Color.White);
				gridData.BidCurrentHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.AskCurrentFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskCurrentBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskCurrentInsideBack.SetColor(System.Drawing.Color.White);
				gridData.AskCurrentHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.AskDepthFore.SetColor(System.Drawing.Color.White);
				gridData.AskDepthBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskDepthHighlight.SetColor(System.Drawing.Color.Red);
				gridData.AskDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.AskSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.AskSnapshotBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskSnapshotInsideBack.SetColor(System.Drawing.Color.Red);
				gridData.AskTotalFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskTotalBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskTotalHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.VolProfileBack.SetColor(System.Drawing.Color.LightGray);
				gridData.VolProfileFore.SetColor(System.Drawing.Color.Black);
				gridData.VolProfileHighlight.SetColor(System.Drawing.Color.Yellow);
				gridData.AddOrderHistogram.SetColor(System.Drawing.Color.Blue);
				gridData.PullOrderHistogram.SetColor(System.Drawing.Color.Maroon);
				// Only this preset turns ValueArea, VWAP and PointOfControl on; the others leave
				// these flags at their constructor values.
				gridData.ValueArea = true;
				gridData.VWAP = true;
				gridData.PointOfControl = true;
				gridDataByKey.Add("Market", gridData);
				gridData = null;
			}
			
			// "Simple" keeps the columns in index order and uses a smaller bold font.
			if (!gridDataByKey.ContainsKey("Simple"))
			{
				gridData = new JTGridData();
				this.LoadDefaultShortcuts(gridData);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.CenterLine = true;
				
				// Each index i gets the value i + 1, so the values are 1 to 12 in index order.
				gridData.ColumnPositions[0] = 1;
				gridData.ColumnPositions[1] = 2;
				gridData.ColumnPositions[2] = 3;
				gridData.ColumnPositions[3] = 4;
				gridData.ColumnPositions[4] = 5;
				gridData.ColumnPositions[5] = 6;
				gridData.ColumnPositions[6] = 7;
				gridData.ColumnPositions[7] = 8;
				gridData.ColumnPositions[8] = 9;
				gridData.ColumnPositions[9] = 10;
				gridData.ColumnPositions[10] = 11;
				gridData.ColumnPositions[11] = 12;

				// Verdana at 8.25 points, bold.
				gridData.DisplayFont = new JTSerializableFont("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
				gridData.AlertFore.SetColor(System.Drawing.Color.Black);
				gridData.AlertBack.SetColor(System.Drawing.Color.Linen);
				gridData.AlertHighlight.SetColor(System.Drawing.Color.Linen);
				gridData.TradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceBack.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceBack.SetColor(System.Drawing.Color.Yellow);
				gridData.NonTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.NonTradedPriceBack.SetColor(System.Drawing.Color.Gray);
				gridData.BidTotalFore.SetColor(System.Drawing.Color.Black);
				gridData.BidTotalBack.SetColor(System.Drawing.Color.Linen);
				gridData.BidTotalHighlight.SetColor(System.Drawing.Color.Linen);
				gridData.BidSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.BidSnapshotBack.SetColor(System.Drawing.Color.Blue);
				gridData.BidSnapshotInsideBack.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthFore.SetColor(System.Drawing.Color.White);
				gridData.BidDepthBack.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthHighlight.SetColor(System.Drawing.Color.Blue);
				gridData.BidDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				// No BidCurrentHighlight, AskCurrentHighlight or volume-profile colours are set in
				// this preset, so they keep their constructor values.
				gridData.BidCurrentFore.SetColor(System.Drawing.Color.Red);
				gridData.BidCurrentBack.SetColor(System.Drawing.Color.Linen);
				gridData.BidCurrentInsideBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskCurrentFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskCurrentBack.SetColor(System.Drawing.Color.Linen);
				gridData.AskCurrentInsideBack.SetColor(System.Drawing.Color.LightGray);
				gridData.AskDepthFore.SetColor(System.Drawing.Color.White);
				gridData.AskDepthBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskDepthHighlight.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.AskSnapshotFore.SetColor(System.Drawing.Color.White);
				gridData.AskSnapshotBack.SetColor(System.Drawing.Color.DarkRed);
				gridData.AskSnapshotInsideBack.SetColor(System.Drawing.Color.Red);
				gridData.AskTotalFore.SetColor(System.Drawing.Color.Black);
				gridData.AskTotalBack.SetColor(System.Drawing.Color.Linen);
				gridData.AskTotalHighlight.SetColor(System.Drawing.Color.Linen);
				this.gridDataByKey.Add("Simple", gridData);
				gridData = null;
			}
			
			// "Forex_ECN" uses a green and salmon palette with a regular-weight font and its own
			// column order.
			if (!gridDataByKey.ContainsKey("Forex_ECN"))
			{
				gridData = new JTGridData();
				this.LoadDefaultShortcuts(gridData);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				gridData.CenterLineColor.SetColor(System.Drawing.Color.Black);
				gridData.CenterLine = true;
				
				// Index 2 is skipped here and filled last. The final mapping is 0→1, 1→6, 2→12,
				// 3–6→2–5 and 7–11→7–11, which still uses each of the values 1 to 12 exactly once.
				gridData.ColumnPositions[0] = 1;
				gridData.ColumnPositions[1] = 6;
				gridData.ColumnPositions[3] = 2;
				gridData.ColumnPositions[4] = 3;
				gridData.ColumnPositions[5] = 4;
				gridData.ColumnPositions[6] = 5;
				gridData.ColumnPositions[7] = 7;
				gridData.ColumnPositions[8] = 8;
				gridData.ColumnPositions[9] = 9;
				gridData.ColumnPositions[10] = 10;
				gridData.ColumnPositions[11] = 11;
				// Index 2 gets the largest value, 12, so after this block GetNextColumnPosition
				// returns 13.
				gridData.ColumnPositions[2] = 12;
				// Regular style, unlike the bold fonts used by the other presets that set a font.
				gridData.DisplayFont = new JTSerializableFont("Verdana", 8.25f, System.Drawing.FontStyle.Regular);
				gridData.AlertFore.SetColor(System.Drawing.Color.Cyan);
				gridData.AlertBack.SetColor(System.Drawing.Color.LightSeaGreen);
				gridData.AlertHighlight.SetColor(System.Drawing.Color.LightSeaGreen);
				gridData.TradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceBack.SetColor(System.Drawing.Color.LightSkyBlue);
				gridData.LastTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceBack.SetColor(System.Drawing.Color.Yellow);
				gridData.NonTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.NonTradedPriceBack.SetColor(System.Drawing.Color.Silver);
				gridData.BidTotalFore.SetColor(System.Drawing.Color.Red);
				gridData.BidTotalBack.SetColor(System.Drawing.Color.Linen);
				gridData.BidTotalHighlight.SetColor(System.Drawing.Color.Linen);
				gridData.BidSnapshotFore.SetColor(System.Drawing.Color.DarkGreen);
				gridData.BidSnapshotBack.SetColor(System.Drawing.Color.LightGreen);
				gridData.BidSnapshotInsideBack.SetColor(System.Drawing.Color.LightGreen);
				gridData.BidDepthFore.SetColor(System.Drawing.Color.DarkGreen);
				gridData.BidDepthBack.SetColor(System.Drawing.Color.LightGreen);
				gridData.BidDepthHighlight.SetColor(System.Drawing.Color.LightGreen);
				gridData.BidDepthTotalFore.SetColor(System.Drawing.Color.Blue);
				gridData.BidCurrentFore.SetColor(System.Drawing.Color.Red);
				gridData.BidCurrentBack.SetColor(System.Drawing.Color.White);
				// Color.FromArgb with three arguments takes red, green and blue values and makes
				// the colour fully opaque.
				gridData.BidCurrentInsideBack.SetColor(System.Drawing.Color.FromArgb(255, 129, 255));
				gridData.AskCurrentFore.SetColor(System.Drawing.Color.Green);
				gridData.AskCurrentBack.SetColor(System.Drawing.Color.White);
				// Same three-argument form: an opaque colour built from its red, green and blue
				// values.
				gridData.AskCurrentInsideBack.SetColor(System.Drawing.Color.FromArgb(192, 255, 192));
				gridData.AskDepthFore.SetColor(System.Drawing.Color.Firebrick);
				gridData.AskDepthBack.SetColor(System.Drawing.Color.LightSalmon);
				gridData.AskDepthHighlight.SetColor(System.Drawing.Color.LightSalmon);
				gridData.AskDepthTotalFore.SetColor(System.Drawing.Color.Blue);
				gridData.AskSnapshotFore.SetColor(System.Drawing.Color.Firebrick);
				gridData.AskSnapshotBack.SetColor(System.Drawing.Color.LightSalmon);
				gridData.AskSnapshotInsideBack.SetColor(System.Drawing.Color.LightSalmon);
				gridData.AskTotalFore.SetColor(System.Drawing.Color.Green);
				gridData.AskTotalBack.SetColor(System.Drawing.Color.White);
				gridData.AskTotalHighlight.SetColor(System.Drawing.Color.White);
				this.gridDataByKey.Add("Forex_ECN", gridData);
				gridData = null;
			}
			
			// "Black_Default" is a dark palette with the columns in index order. Its centre line
			// is white, so it stays visible on the black backgrounds.
			if (!gridDataByKey.ContainsKey("Black_Default"))
			{
				gridData = new JTGridData();
				this.LoadDefaultShortcuts(gridData);
				gridData.GridLineColor.SetColor(System.Drawing.Color.DarkGray);
				// White, where the light presets use black for the centre line.
				gridData.CenterLineColor.SetColor(System.Drawing.Color.White);
				gridData.CenterLine = true;
				
				gridData.ColumnPositions[0] = 1;
				gridData.ColumnPositions[1] = 2;
				gridData.ColumnPositions[2] = 3;
				gridData.ColumnPositions[3] = 4;
				gridData.ColumnPositions[4] = 5;
				gridData.ColumnPositions[5] = 6;
				gridData.ColumnPositions[6] = 7;
				gridData.ColumnPositions[7] = 8;
				gridData.ColumnPositions[8] = 9;
				gridData.ColumnPositions[9] = 10;
				gridData.ColumnPositions[10] = 11;
				gridData.ColumnPositions[11] = 12;

				gridData.DisplayFont = new JTSerializableFont("Verdana", 8.25f, System.Drawing.FontStyle.Bold);
				// The alert, total and current cells all use black backgrounds, which makes them
				// match the dark theme.
				gridData.AlertFore.SetColor(System.Drawing.Color.White);
				gridData.AlertBack.SetColor(System.Drawing.Color.Black);
				gridData.AlertHighlight.SetColor(System.Drawing.Color.Black);
				gridData.TradedPriceFore.SetColor(System.Drawing.Color.White);
				gridData.TradedPriceBack.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.LastTradedPriceBack.SetColor(System.Drawing.Color.Yellow);
				gridData.NonTradedPriceFore.SetColor(System.Drawing.Color.Black);
				gridData.NonTradedPriceBack.SetColor(System.Drawing.Color.Gray);
				gridData.BidTotalFore.SetColor(System.Drawing.Color.White);
				gridData.BidTotalBack.SetColor(System.Drawing.Color.Black);
				gridData.BidTotalHighlight.SetColor(System.Drawing.Color.Black);
				gridData.BidSnapshotFore.SetColor(System.Drawing.Color.Black);
				gridData.BidSnapshotBack.SetColor(System.Drawing.Color.DodgerBlue);
				gridData.BidSnapshotInsideBack.SetColor(System.Drawing.Color.LightBlue);
				gridData.BidDepthFore.SetColor(System.Drawing.Color.Black);
				gridData.BidDepthBack.SetColor(System.Drawing.Color.DodgerBlue);
				gridData.BidDepthHighlight.SetColor(System.Drawing.Color.DodgerBlue);
				gridData.BidDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.BidCurrentFore.SetColor(System.Drawing.Color.LightPink);
				gridData.BidCurrentBack.SetColor(System.Drawing.Color.Black);
				gridData.BidCurrentInsideBack.SetColor(System.Drawing.Color.DimGray);
				gridData.AskCurrentFore.SetColor(System.Drawing.Color.LightBlue);
				gridData.AskCurrentBack.SetColor(System.Drawing.Color.Black);
				gridData.AskCurrentInsideBack.SetColor(System.Drawing.Color.DimGray);
				gridData.AskDepthFore.SetColor(System.Drawing.Color.Black);
				gridData.AskDepthBack.SetColor(System.Drawing.Color.Red);
				gridData.AskDepthHighlight.SetColor(System.Drawing.Color.Red);
				gridData.AskDepthTotalFore.SetColor(System.Drawing.Color.Yellow);
				gridData.AskSnapshotFore.SetColor(System.Drawing.Color.Black);
				gridData.AskSnapshotBack.SetColor(System.Drawing.Color.Red);
				gridData.AskSnapshotInsideBack.SetColor(System.Drawing.Color.LightSalmon);
				gridData.AskTotalFore.SetColor(System.Drawing.Color.White);
				gridData.AskTotalBack.SetColor(System.Drawing.Color.Black);
				gridData.AskTotalHighlight.SetColor(System.Drawing.Color.Black);
				this.gridDataByKey.Add("Black_Default", gridData);
				gridData = null;
			}
		}
		
		/// <summary>
		/// Returns true only when both the subfolder and the "Settings" file exist. The two checks
		/// are separate, so a missing folder and a missing file each give false. It creates
		/// nothing; EnsureDataFiles is the method that does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool CheckDataFilesExist()
		{
			bool exists;
			// Static lock shared with EnsureDataFiles, so a check and a create never run on the
			// same path at the same time.
			lock (syncLock)
			{
				exists = true;
				// activeSymbol is a static field, and this call overwrites it with the path of the
				// user's Personal folder. Any other code that reads it sees this path afterwards.
				activeSymbol = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				// The path is built with a literal backslash separator rather than Path.Combine,
				// and it is relative to the Personal folder.
				if (!Directory.Exists(activeSymbol + "\\RalraVia\\JT Depth & Sales V5 - NT8"))
				{
					exists = false;
				}

				// The file check also fails on its own when the folder is missing, because
				// File.Exists returns false for a path it cannot reach.
				if (!File.Exists(activeSymbol + "\\RalraVia\\JT Depth & Sales V5 - NT8\\Settings"))
				{
					exists = false;
				}

				// The value is returned inside the lock; the lock is still released on the way
				// out.
				return exists;
			}
		}
		
		/// <summary>
		/// Returns one more than the largest value in ColumnPositions, which gives a new column a
		/// position after every existing one. The search starts from 0, so zero or negative values
		/// never win. If the array is empty or has no positive values, the result is 1. For
		/// example, with the values 3, 7 and 5 the loop finds 7 and returns 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetNextColumnPosition(JTGridData jts)
		{
			int num = 0;
			// Reads the array's own length, so this works for any number of columns.
			for (int i = 0; i < jts.ColumnPositions.Length; i++)
			{
				if (jts.ColumnPositions[i] > num)
				{
					num = jts.ColumnPositions[i];
				}
			}

			// The increment happens after the full scan, so the result is based on the true
			// maximum.
			num++;
			return num;
		}
		
		/// <summary>
		/// Makes sure the subfolder and an empty "Settings" file exist under the user's Personal
		/// folder, creating only what is missing. An existing file is never truncated, because
		/// File.Create runs only when the file is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void EnsureDataFiles()
		{
			FileStream fileStream;
			// Same lock as CheckDataFilesExist, so two callers cannot both see the file as missing
			// and both create it.
			lock (syncLock)
			{
				// Sets the static activeSymbol to the Personal folder path, as CheckDataFilesExist
				// does.
				activeSymbol = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (!Directory.Exists(activeSymbol + "\\RalraVia\\JT Depth & Sales V5 - NT8"))
				{
					// The folder must be created first: File.Create below throws
					// DirectoryNotFoundException if the folder does not exist.
					Directory.CreateDirectory(activeSymbol + "\\RalraVia\\JT Depth & Sales V5 - NT8");
				}

				// Checked separately, so an existing folder with no file still gets the file.
				if (!File.Exists(activeSymbol + "\\RalraVia\\JT Depth & Sales V5 - NT8\\Settings"))
				{
					// Creates a zero-length file; the using block disposes the stream, so no
					// handle stays open on it.
					using (fileStream = File.Create(activeSymbol + "\\RalraVia\\JT Depth & Sales V5 - NT8\\Settings"))
					{
						fileStream.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// Keeps theAppearance.MarketDepth between 1 and 20, then caps SnapshotDepth so it is never
		/// larger than MarketDepth.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ClampMarketDepthSettings()
		{
			// Zero and negative depths become 1.
			if (theAppearance.MarketDepth < 1)
			{
				theAppearance.MarketDepth = 1;
			}

			// Anything above 20 becomes 20. For example, 35 is cut down to 20.
			if (theAppearance.MarketDepth > 20)
			{
				theAppearance.MarketDepth = 20;
			}

			// This runs after the clamps above, so SnapshotDepth is compared with the final
			// MarketDepth. For example, MarketDepth 35 and SnapshotDepth 25 end as 20 and 20.
			// SnapshotDepth has no lower bound here, so a value below 1 is left unchanged.
			if (theAppearance.SnapshotDepth > theAppearance.MarketDepth)
			{
				theAppearance.SnapshotDepth = theAppearance.MarketDepth;
			}
		}
	}
}
