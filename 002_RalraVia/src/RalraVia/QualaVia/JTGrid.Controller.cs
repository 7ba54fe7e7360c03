/*
 * Handles the grid form's settings and live price updates. Colour and window-option changes go to
 * the stored appearance (`theAppearance`) and, for several options, to the trading interface
 * window as well. Named display schemes are kept as deep clones in a collection read from and
 * written back to an XML file, then announced to other windows through `JTGridTracker`. Two inline
 * editors are opened and closed as child controls for the alert cell and order quantity. Inside
 * bid/ask and last-trade updates recolour grid rows, using fields that remember the previous row
 * for each side, and then request a repaint between the bid and ask price rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Text;
using InlineEditing;
using OrderEntryControls;

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        #region CONTROLLER METHODS
        /// <summary>
        /// Keeps three copies of the colour in step: the `hatchColor` field, the stored appearance
        /// entry and the trading interface window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeFlatButtonForeColor(Color color)
        {
            hatchColor = color;
            theAppearance.FlatButtonFore.SetColor(color);
            JTTradingInterface.ChangeFlatButtonFore(color);
        }
        /// <summary>
        /// Same three-way update as the flat button colour, with `dividerColor` as the form-side
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeCancelButtonBackColor(Color color)
        {
            dividerColor = color;
            theAppearance.CancelButtonBack.SetColor(color);
            JTTradingInterface.ChangeCancelButtonBack(color);
        }
        /// <summary>
        /// Same three-way update, with `scrollColor` as the form-side field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeCancelButtonForeColor(Color color)
        {
            scrollColor = color;
            theAppearance.CancelButtonFore.SetColor(color);
            JTTradingInterface.ChangeCancelButtonFore(color);
        }
        /// <summary>
        /// Unlike the button colours, nothing is forwarded to the trading interface;
        /// `ChangeTradingMode` is called again with the current `isOrderPending` value after the
        /// colour is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeSimBackColor(Color color)
        {
            thumbColor = color;
            theAppearance.SimBackColor.SetColor(color);
            ChangeTradingMode(isOrderPending);
        }
        /// <summary>
        /// `StoreFont(BaseFont)` and `SaveColors` run before the deep clone, so the clone holds the
        /// form's font at the time of saving. The indexer assignment adds the scheme or overwrites
        /// an entry of the same name. Any failure while reading, writing or notifying is only
        /// logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SaveScheme(string scheme)
        {
            try
            {
                theAppearance.DisplayFont.StoreFont(BaseFont);
                SaveColors();
                // Reading the stored collection first means the save replaces only this scheme's
                // entry and writes the remaining entries back unchanged.
                SerializableDictionary<string, JTGridData> forms = ReadXmlFile();
                JTGridData d = theAppearance.DeepClone();
                // Alerts are cleared on the clone, not on `theAppearance`, so the live window
                // keeps its alerts while the saved scheme has none.
                d.AlertDictionary.Clear();
                forms[scheme] = d;
                SaveGridCollection(forms);

                JTGridTracker.NotifySchemeUpdate(scheme, d, this);
            } catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::SaveScheme " + ex.ToString());
            }
        }
        /// <summary>
        /// Switches the live appearance to a scheme already loaded in `gridDataByKey`, then
        /// rebuilds and redraws the grid in the order below. An exception anywhere in the sequence
        /// is logged and leaves the later steps undone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeDisplayScheme(String scheme)
        {
            try
            {
                // Example: asking for a name with no entry records and loads "Default" instead, so
                // "Default" must itself be present in `gridDataByKey` for the indexer below to
                // succeed.
                if (!gridDataByKey.ContainsKey(scheme))
                {
                    scheme = "Default";
                }
                persistence.CurrentAppearance = theAppearance;
                persistence.DisplaySchemeV5 = currentSchemeName = scheme;
                theAppearance = gridDataByKey[scheme];
                persistence.CurrentAppearance = theAppearance;
                // `cells` and `columnBuffer` are cleared before `InitializeGrid(false)`, then the
                // order-quantity column, current position and docked windows are set up again for
                // the new appearance.
                cells = null;
                columnBuffer = null;
                InitializeGrid(false);
                BuildODCColumn();
                MarkCurrentPosition();
                JTTradingInterface.SetDefaultParameters();
                RefreshDockedWindows();
                ChangeTradingMode(isOrderPending);
                RefreshOnUiThread();
                dataService.GetVolumeProfile();
            } catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::ChangeDisplayScheme " + ex.ToString());
            }
        }
        /// <summary>
        /// The new scheme is a deep clone of the current appearance with its alerts removed.
        /// `Dictionary.Add` throws if the name is already in `gridDataByKey`; the exception is
        /// caught and logged, so nothing is written and the display does not switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SaveSchemeAs(string scheme)
        {
            try
            {
                theAppearance.DisplayFont.StoreFont(BaseFont);
                SaveColors();
                JTGridData d = theAppearance.DeepClone();
                d.AlertDictionary.Clear();
                gridDataByKey.Add(scheme, d);
                SerializableDictionary<string, JTGridData> forms = ReadXmlFile();
                // The file write and the tracker notice happen only when the stored collection has
                // no entry under this form's `Name`.
                if (!forms.ContainsKey(this.Name))
                {
                    forms.Add(scheme, d);
                    SaveGridCollection(forms);
                    JTGridTracker.NotifySchemeUpdate(scheme, d, this);
                }
                // The scheme was added to `gridDataByKey` above, so this switch loads it rather
                // than falling back to "Default".
                ChangeDisplayScheme(scheme);
                persistence.DisplaySchemeV5 = scheme;

            } catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::SaveSchemeAs " + ex.ToString());
            }
        }
        /// <summary>
        /// The file is rewritten only when it holds the scheme. The in-memory entry is removed
        /// either way, because `Dictionary.Remove` on a missing key just returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void DeleteDisplayScheme(String scheme)
        {
            try
            {
                SerializableDictionary<string, JTGridData> forms = ReadXmlFile();
                if (forms.ContainsKey(scheme))
                {
                    forms.Remove(scheme);
                    SaveGridCollection(forms);
                }
                // This window's list drops it too; the other windows drop it on the notice below.
                gridDataByKey.Remove(scheme);
                // Deleting the scheme being shown moves this window to "Default" before other
                // windows are told of the deletion.
                if (currentSchemeName == scheme)
                {
                    ChangeDisplayScheme("Default");
                }
                JTGridTracker.NotifySchemeDeletion(scheme, this);
            } catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::DeleteDisplayScheme " + ex.ToString());
            }
        }
        /// <summary>
        /// Applies the setting to the stored appearance, this form, the trading interface and, when
        /// one exists, the strength meter window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeAlwaysOnTop(bool setting)
        {
            theAppearance.AlwaysOnTop = setting;
            TopMost = setting;
            JTTradingInterface.TopMost = setting;
            if (strengthMeter != null)
                strengthMeter.TopMost = setting;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeCenterLine(bool setting)
        {
            theAppearance.CenterLine = setting;
            RefreshOnUiThread();
        }
        /// <summary>
        /// Only the stored flag changes here; nothing is redrawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeAutoCenter(bool setting)
        {
            theAppearance.AutoCenter = setting;
        }
        /// <summary>
        /// Does nothing when no strength meter window exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeMeterState()
        {
            if (strengthMeter != null)
                strengthMeter.ChangeMeterState();
        }
        /// <summary>
        /// `alertCell` must be set before this call, because the editor is built over it and
        /// `EndAlertEditing` writes the typed text back into it. The editor is held in
        /// `volumeHistory` until it is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void BeginAlertEditing()
        {
            volumeHistory = new CellEditor(this, alertCell);
            Controls.Add(volumeHistory);
            volumeHistory.Focus();
            RefreshOnUiThread();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void EndAlertEditing()
        {
            // The null check makes a second call, or a call with no editor open, do nothing.
            if (volumeHistory != null)
            {
                // The text is copied out before the editor is disposed, and `OnAlertEntry(true)`
                // runs while `alertCell` still points at the edited cell; `alertCell` is cleared
                // only afterwards.
                alertCell.Contents = volumeHistory.Text;
                Controls.Remove(volumeHistory);
                volumeHistory.Dispose();
                volumeHistory = null;
                OnAlertEntry(true);
                alertCell = null;
                RefreshOnUiThread();
            }
        }
        /// <summary>
        /// `currentCell` must be set before this call; the quantity editor is built over it and
        /// kept in `displayOptions` until `EndODCEditing` closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void BeginODCEditing(JTOrderItem orderDetails)
        {
            displayOptions = new OrderQuantityEditor(this, currentCell, orderDetails);
            Controls.Add(displayOptions);
            displayOptions.Focus();
            RefreshOnUiThread();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void EndODCEditing(JTOrderItem details)
        {
            if (displayOptions != null)
            {
                Controls.Remove(displayOptions);
                displayOptions.Dispose();
                displayOptions = null;
                currentCell = null;
                // Focus returns to the form once the editor control has been removed.
                Focus();
                RefreshOnUiThread();
                // A quantity of 0 closes the editor without changing any orders. Any other value
                // is applied at `dragPrice`, which must still hold the price the edit was started
                // for.
                if (details.Quantity != 0)
                    ChangeOrdersAtPrice(details.Quantity, dragPrice);
            }
        }
        /// <summary>
        /// Fills the shortcut table of the `JTGridData` passed in, which need not be
        /// `theAppearance`.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void LoadDefaultShortcuts(JTGridData d)
        {
            // One entry for each action RunShortcutAction runs, with no key until one is set in
            // the settings dialog. Dictionary.Add throws on an existing key, so d must not already
            // hold these shortcuts.
            foreach (string action in new string[] {
                "Centre", "Shift + Centre", "Clear Total columns", "Shift + Clear Total columns",
                "Clear Total (Up-Trading)", "Shift + Clear Total (Up-Trading)", "Clear Total (Down-Trading)",
                "Shift + Clear Total (Down-Trading)", "Clear Total columns rising",
                "Shift + Clear Total columns rising", "Clear Temp Ticks up", "Shift + Clear Temp Ticks up",
                "Clear Temp Ticks down", "Shift + Clear Temp Ticks down", "Clear Alerts Column",
                "Shift + Clear Alerts Column", "Disable/Enable trading", "Trading Settings",
                "Trading Interface", "Shift + Trading Interface", "Strength meter", "Shift + Strength Meter",
                "Shift + Strength Meter (reset)", "Quantity 1", "Quantity 2", "Quantity 3", "Quantity 4",
                "Quantity 5", "Short +2P", "Long -2P", "OCO", "Buy Market order", "Shift + Buy Market order",
                "Lift offer", "Shift + Lift offer", "Post bid", "Shift + Post bid", "Flatten", "Cancel All",
                "Cancel all moving orders", "Clear volume profile", "Shift + Clear volume profile" })
                d.ShortcutDictionary.Add(action, "");
        }
        /// <summary>
        /// Adds a placeholder order entry only when there are no orders at the price yet, the type
        /// is exactly "Market" or "StopMarket" (the comparison is case-sensitive), and the
        /// `QueuePosition` option is on. The entry is always typed "Market". `InitializeOrder`
        /// fills it by reference, and the key check keeps `Add` from throwing on a duplicate price.
        /// Exceptions here are swallowed without logging.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void PreCalculateQueuePosition(Double price, Boolean direction, string type, int qty)
        {
            try
            {
                if ((!HasOrdersAtPrice(price)) && ((type == "Market") || (type == "StopMarket")) && theAppearance.QueuePosition)
                {
                    JTOrderItem details = new JTOrderItem(qty, direction, "Market", 0);
                    InitializeOrder(ref details, price);
                    if (!orderByPrice.ContainsKey(price))
                        orderByPrice.Add(price, details);
                }
            } catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Moves the last-trade highlight for one side. `bidAsk` true uses column slot 6 and the
        /// fields `lastHighlightRow`/`lastPrice`; false uses slot 7 and
        /// `hoveredCellIndex`/`centerPrice`. A slot value of 0 means the column is not shown; any
        /// other value is a 1-based column number, hence `column - 1`. Column 0 of `bidVolumes`
        /// holds bid-side times and column 1 holds ask-side times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CurrentTradeClearProcess(bool bidAsk, double price)
        {
            try
            {
                int column;
                int rowPrice = GetRowFromPrice(price);
                if (bidAsk)
                {
                    column = theAppearance.ColumnPositions[6];
                    if (column != 0)
                    {
                        // The row being left gets the current timer reading as the time it was
                        // last left. The old row's colour is restored, and the new row is painted
                        // unless that cell is the selected one (slot and `hoverLevelIndex` both
                        // match).
                        if (lastHighlightRow != -1)
                            bidVolumes[lastHighlightRow, 0] = (int)clearLevelTimer.ElapsedMilliseconds;
                        if ((lastHighlightRow != -1) && ((6 != selectedLevelIndex) || (hoverLevelIndex != lastHighlightRow)))
                            cells[lastHighlightRow, column - 1].BackColor = shadowColor;
                        if ((selectedLevelIndex != 6) || (hoverLevelIndex != rowPrice))
                            cells[rowPrice, column - 1].BackColor = gridLineColor;
                    }
                    lastHighlightRow = rowPrice;
                    lastPrice = price;
                }
                else
                {
                    column = theAppearance.ColumnPositions[7];
                    if (column != 0)
                    {
                        if (hoveredCellIndex != -1)
                            bidVolumes[hoveredCellIndex, 1] = (int)clearLevelTimer.ElapsedMilliseconds;
                        if ((hoveredCellIndex != -1) && ((7 != selectedLevelIndex) || (hoverLevelIndex != hoveredCellIndex)))
                            cells[hoveredCellIndex, column - 1].BackColor = askCurrentBackColor;
                        if ((selectedLevelIndex != 7) || (hoverLevelIndex != rowPrice))
                            cells[rowPrice, column - 1].BackColor = tooltipTextColor;
                    }
                    hoveredCellIndex = rowPrice;
                    centerPrice = price;
                }
                // Calls the side's update with 0 when the new row was last left more than
                // `ClearLevelInterval` ms ago; an interval of 0 turns this off. Example: interval
                // 2000, row left at 10000 ms, now 13500 gives a gap of 3500, so the update runs;
                // now 11000 gives 1000, so it does not. A trade at the same row as before stamps
                // that row just above, giving a gap near 0 and no update. A negative gap, where
                // the stored int is later than the current reading, also counts as expired.
                if (column != 0)
                {
                    int levelTimestamp;
                    if (bidAsk)
                    {
                        levelTimestamp = bidVolumes[rowPrice, 0];
                        if (clearLevelTimer.ElapsedMilliseconds - levelTimestamp > theAppearance.ClearLevelInterval || (clearLevelTimer.ElapsedMilliseconds - levelTimestamp < 0))
                            if (theAppearance.ClearLevelInterval != 0)
                                UpdateBidCurrentTrades(price, 0);
                    }
                    else
                    {
                        levelTimestamp = bidVolumes[rowPrice, 1];
                        if (clearLevelTimer.ElapsedMilliseconds - levelTimestamp > theAppearance.ClearLevelInterval || (clearLevelTimer.ElapsedMilliseconds - levelTimestamp < 0))
                            if (theAppearance.ClearLevelInterval != 0)
                                UpdateAskCurrentTrades(price, 0);
                    }
                    // The repaint area spans the rows of `maxPrice` and `minPrice`, the inside bid
                    // and ask last set by `SetInsideBid` and `SetInsideAsk`.
                    GetInvalidateArea(cells[GetRowFromPrice(maxPrice), 0].Coordinates, cells[GetRowFromPrice(minPrice), 0].Coordinates, true);
                    this.Invalidate(gridBounds);
                    UpdateOnUiThread();
                }
            } catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::CurrentTradeClearProcess " + ex.ToString());
            }
        }

        /// <summary>
        /// Moves the inside-ask highlight to the new price's row and records `minPrice`.
        /// `lastVisibleRow` holds the previous inside-ask row, and 0 is treated as "no previous
        /// row".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInsideAsk(double iAsk)
        {
            try
            {
                if (!IsEntirelyValid(iAsk)) return;

                askEndRow = GetRowFromPrice(iAsk);
                minPrice = iAsk;
                // First call: only the new row is painted in slots 9, 8 and 10, with slots 8 and
                // 10 depending on the histogram and depth-history options.
                if (lastVisibleRow == 0)
                {
                    SetCellBackColor(askEndRow, 9, volumeBarColor);
                    if (!theAppearance.HighlightLargsAsks && !theAppearance.AskDepthHistogram)
                        FillCells(infoColor, 8, askEndRow, askEndRow + 1, 2);
                    if(!theAppearance.ShowDepthHistory)
                        FillCells(spreadColor, 10, askEndRow, askEndRow + 1, 2);
                    lastVisibleRow = askEndRow;
                    isPositionVisible = true;
                    GetInvalidateArea(cells[GetRowFromPrice(maxPrice), 0].Coordinates, cells[GetRowFromPrice(minPrice), 0].Coordinates, true);
                    this.Invalidate(gridBounds);
                    UpdateOnUiThread();
                }
                else
                {
                    // Later calls restore the previous row's colours, text and slot 8 histogram
                    // before painting the new row. The previous row's timer reading and
                    // `upTickCount` are stored in column 1 of `orderCounts` and `tradeCounts`, so
                    // those arrays keep per-row values for when the ask last left each row.
                    SetCellBackColor(lastVisibleRow, 9, sellColor);
                    SetCellBackColor(askEndRow, 9, volumeBarColor);
                    SetCellContents(lastVisibleRow, 9, "");
                    int column = theAppearance.ColumnPositions[8] - 1;
                    cells[lastVisibleRow, column].HistogramRatio = 0;
                    FillCells(alertColor, 8, lastVisibleRow, lastVisibleRow + 1, 2);
                    if (!theAppearance.HighlightLargsAsks && !theAppearance.AskDepthHistogram)
                        FillCells(infoColor, 8, askEndRow, askEndRow + 1, 2);
                    FillCells(askTotalBackColor, 10, lastVisibleRow, lastVisibleRow + 1, 2);
                    FillCells(spreadColor, 10, askEndRow, askEndRow + 1, 2);
                    if (!theAppearance.ShowDepthHistory)
                        cells[askCutoffRow, column].HistogramRatio = 0;
                    orderCounts[lastVisibleRow, 1] = (int)clearLevelTimer.ElapsedMilliseconds;
                    tradeCounts[lastVisibleRow, 1] = upTickCount;
                    lastVisibleRow = askEndRow;
                    isPositionVisible = true;
                    GetInvalidateArea(cells[GetRowFromPrice(maxPrice), 0].Coordinates, cells[GetRowFromPrice(minPrice), 0].Coordinates, true);
                    this.Invalidate(gridBounds);
                    UpdateOnUiThread();
                }
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::SetInsideAsk " + ex.ToString());
            }
        }
        /// <summary>
        /// Mirror of `SetInsideAsk` for the bid, using slots 4, 5 and 3 and column 0 of the per-row
        /// arrays. Here `askTotal` holds the previous inside-bid row, and 0 means no previous row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInsideBid(double iBid)
        {
            try
            {
                if (!IsEntirelyValid(iBid)) return;

                bidStartRow = GetRowFromPrice(iBid);
                maxPrice = iBid;
                if (askTotal == 0)
                {
                    SetCellBackColor(bidStartRow, 4, positionBackColor);
                    if (!theAppearance.HighlightLargeBids && !theAppearance.BidDepthHistogram)
                        FillCells(lossColor, 5, bidStartRow, bidStartRow + 1, 2);
                    if (!theAppearance.ShowDepthHistory)
                        FillCells(hoverTextColor, 3, bidStartRow, bidStartRow + 1, 2);
                    askTotal = bidStartRow;
                    isAutoCentering = true;
                    GetInvalidateArea(cells[GetRowFromPrice(maxPrice), 0].Coordinates, cells[GetRowFromPrice(minPrice), 0].Coordinates, true);
                    this.Invalidate(gridBounds);
                    UpdateOnUiThread();
                }
                else
                {
                    SetCellBackColor(askTotal, 4, borderColor);
                    SetCellBackColor(bidStartRow, 4, positionBackColor);
                    SetCellContents(askTotal, 4, "");
                    // Clears the slot 5 histogram on up to ten rows above the previous bid row,
                    // decrementing `to` after each one. The first index that throws ends the
                    // clearing, and `to` keeps only the decrements made before it. Example:
                    // previous bid row 50, ask row 48 gives `to` = 48, and after ten clears 38.
                    // The repaint below then reaches from the new bid row to row 38, covering the
                    // cleared rows.
                    int to = Math.Min(askTotal, GetRowFromPrice(minPrice));
                    int column = theAppearance.ColumnPositions[5] - 1;
                    try
                    {
                        cells[askTotal - 1, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 2, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 3, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 4, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 5, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 6, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 7, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 8, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 9, column].HistogramRatio = 0;
                        to--;
                        cells[askTotal - 10, column].HistogramRatio = 0;
                        to--;
                    } catch(Exception) { }
                    cells[askTotal, column].HistogramRatio = 0;
                    FillCells(profitColor, 5, askTotal, askTotal + 1, 2);
                    if (!theAppearance.HighlightLargeBids && !theAppearance.BidDepthHistogram)
                        FillCells(lossColor, 5, bidStartRow, bidStartRow + 1, 2);
                    FillCells(hoverBackColor, 3, askTotal, askTotal + 1, 2);
                    FillCells(hoverTextColor, 3, bidStartRow, bidStartRow + 1, 2);
                    if (!theAppearance.ShowDepthHistory)
                        cells[bidCutoffRow, column].HistogramRatio = 0;
                    // Records when the bid left the previous row and the `downTickCount` at that
                    // moment.
                    orderCounts[askTotal, 0] = (int)clearLevelTimer.ElapsedMilliseconds;
                    tradeCounts[askTotal, 0] = downTickCount;
                    askTotal = bidStartRow;
                    isAutoCentering = true;
                    GetInvalidateArea(cells[GetRowFromPrice(maxPrice), 0].Coordinates, cells[to, 0].Coordinates, true);
                    this.Invalidate(gridBounds);
                    UpdateOnUiThread();
                }
            }
            catch (System.Exception ex)
            {
                JTLogger.Log("QualaVia::SetInsideBid " + ex.ToString());
            }
        }
        #endregion
    }
}
