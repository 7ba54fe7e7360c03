/*
 * Holds the public operations other components call on the price-ladder form: writing trade
 * volumes into cells, clearing columns, opening companion windows, paging, hiding and showing,
 * tracking working orders, marking the current position, resetting the grid and recomputing volume
 * visuals. Columns are found through theAppearance.ColumnPositions, where 0 means the column is
 * not shown and any other value is a 1-based position, so cell access subtracts 1. Orders live in
 * ordersByPrice, keyed by a price normalized with CleanUpPrice and then by order ID. Order edits
 * clear isUpdatingOrders and position edits clear isStarted while they run, and both set the flag
 * back on success and in their catch blocks. Redraws go through GetInvalidateArea with cell
 * rectangles, then Invalidate(gridBounds) and a UI-thread update or refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        /// <summary>
        /// Only acts when ResetBidAskProfilesOnNewBar is set, and then overwrites one cell with the
        /// volume text: column slot 3 when direction is true, slot 10 when false. Example:
        /// ColumnPositions[3] = 4 and volume 250 put "250" into cells[row, 3]. The value replaces
        /// the cell text rather than adding to it, and errors inside the try are only logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RestoreLastTrade(bool direction, long volume, double price)
        {
            if (theAppearance.ResetBidAskProfilesOnNewBar)
            {
                // The row lookup sits outside the try, so an exception from GetRowFromPrice
                // reaches the caller instead of being logged here.
                int rowFromPrice = GetRowFromPrice(price);
                try
                {
                    if (direction)
                    {
                        // A position of 0 means the column is hidden, so the write is skipped
                        // rather than indexing column -1.
                        if (theAppearance.ColumnPositions[3] != 0)
                        {
                            cells[rowFromPrice, theAppearance.ColumnPositions[3] - 1].Contents = volume.ToString();
                        }
                    }
                    else
                    {
                        if (theAppearance.ColumnPositions[10] != 0)
                        {
                            cells[rowFromPrice, theAppearance.ColumnPositions[10] - 1].Contents = volume.ToString();
                        }
                    }
                }
                catch (Exception e)
                {
                    string d = e.ToString();
                    JTLogger.Log("Error in JTGrid.ReStoreLastTrade: " + e);
                }
            }
        }

        /// <summary>
        /// Unlike RestoreLastTrade this runs with no appearance flag and fills more columns: slots
        /// 3 and 6 for a true direction, slots 10 and 7 for false, then slot 11 for either side.
        /// Each write is skipped on its own when its column position is 0, and all of them write
        /// the same volume text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RestoreLastTradeDetails(bool direction, long volume, double price)
        {
            // As in RestoreLastTrade, this lookup is outside the try, so its exceptions propagate.
            int rowFromPrice = GetRowFromPrice(price);
            try
            {
                if (direction)
                {
                    if (theAppearance.ColumnPositions[3] != 0)
                    {
                        cells[rowFromPrice, theAppearance.ColumnPositions[3] - 1].Contents = volume.ToString();
                    }

                    if (theAppearance.ColumnPositions[6] != 0)
                    {
                        cells[rowFromPrice, theAppearance.ColumnPositions[6] - 1].Contents = volume.ToString();
                    }
                }
                else
                {
                    if (theAppearance.ColumnPositions[10] != 0)
                    {
                        cells[rowFromPrice, theAppearance.ColumnPositions[10] - 1].Contents = volume.ToString();
                    }

                    if (theAppearance.ColumnPositions[7] != 0)
                    {
                        cells[rowFromPrice, theAppearance.ColumnPositions[7] - 1].Contents = volume.ToString();
                    }
                }

                // Slot 11 is the same column that UpdateVolumeProfile adds to and
                // VolumeProfileColumnState reports on.
                if (theAppearance.ColumnPositions[11] != 0)
                {
                    cells[rowFromPrice, theAppearance.ColumnPositions[11] - 1].Contents = volume.ToString();
                }
            }
            catch (Exception e)
            {
                string d = e.ToString();
                JTLogger.Log("Error in JTGrid.ReStoreLastTradeDetails: " + e);
            }
        }

        /// <summary>
        /// Clears slot 10 starting from lastVisibleRow and slot 3 starting from askTotal. The two
        /// branches differ only in the boolean passed to ClearColumnCell, which here receives the
        /// 1-based column position without subtracting 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearTotalTradesUpDown(bool direction)
        {
            try
            {
                bool flag = false;
                if (direction)
                {
                    if (theAppearance.ColumnPositions[10] != 0)
                    {
                        ClearColumnCell(true, lastVisibleRow, theAppearance.ColumnPositions[10]);
                        flag = true;
                    }
                    if (theAppearance.ColumnPositions[3] != 0)
                    {
                        ClearColumnCell(true, askTotal, theAppearance.ColumnPositions[3]);
                        flag = true;
                    }
                }
                else
                {
                    if (theAppearance.ColumnPositions[10] != 0)
                    {
                        ClearColumnCell(false, lastVisibleRow, theAppearance.ColumnPositions[10]);
                        flag = true;
                    }
                    if (theAppearance.ColumnPositions[3] != 0)
                    {
                        ClearColumnCell(false, askTotal, theAppearance.ColumnPositions[3]);
                        flag = true;
                    }
                }
                // The flag is set only when at least one of the columns exists, so a grid showing
                // neither skips the repaint and the volume recalculation.
                if (flag)
                {
                    RefreshOnUiThread();
                    CalculateVolumeVisuals();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("error in ClearTotalTradesUpDown" + e.ToString());
            }
        }

        /// <summary>
        /// Same pattern as ClearTotalTradesUpDown but for slots 7 and 6, again with direction
        /// passed straight through as ClearColumnCell's first argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearTempTotals(bool direction)
        {
            try
            {
                bool flag = false;
                if (direction)
                {
                    if (theAppearance.ColumnPositions[7] != 0)
                    {
                        ClearColumnCell(true, lastVisibleRow, theAppearance.ColumnPositions[7]);
                        flag = true;
                    }
                    if (theAppearance.ColumnPositions[6] != 0)
                    {
                        ClearColumnCell(true, askTotal, theAppearance.ColumnPositions[6]);
                        flag = true;
                    }
                }
                else
                {
                    if (theAppearance.ColumnPositions[7] != 0)
                    {
                        ClearColumnCell(false, lastVisibleRow, theAppearance.ColumnPositions[7]);
                        flag = true;
                    }

                    if (theAppearance.ColumnPositions[6] != 0)
                    {
                        ClearColumnCell(false, askTotal, theAppearance.ColumnPositions[6]);
                        flag = true;
                    }
                }

                if (flag)
                {
                    RefreshOnUiThread();
                    CalculateVolumeVisuals();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("error in ClearTempTotals" + e.ToString());
            }
        }

        /// <summary>
        /// Clears the alert column (slot 0), repaints, and then empties AlertDictionary. When the
        /// alert column is hidden nothing is cleared, so stored alerts survive the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearAlerts()
        {
            try
            {
                if (theAppearance.ColumnPositions[0] != 0)
                {
                    ClearColumn(theAppearance.ColumnPositions[0]);
                    RefreshOnUiThread();
                    theAppearance.AlertDictionary.Clear();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("error in ClearAlerts" + e.ToString());
            }
        }

        /// <summary>
        /// Runs only when slot 11 is shown and VolumeHistogram is on. It blanks the text and zeroes
        /// HistogramRatio for every row from the UpperPrice row down to the LowerPrice row, then
        /// redraws the cleared span.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearVolumeProfile()
        {
            try
            {
                bool clearedAny = false;

                if (theAppearance.ColumnPositions[11] != 0 && theAppearance.VolumeHistogram)
                {
                    int colA = theAppearance.ColumnPositions[11];

                    int startRow = GetRowFromPrice(UpperPrice);
                    int endRow = GetRowFromPrice(LowerPrice);

                    // Both ends are inclusive: if UpperPrice maps to row 5 and LowerPrice to row
                    // 12, eight rows are cleared. If startRow is above endRow the loop does not
                    // run, clearedAny stays false and no redraw happens.
                    for (int i = startRow; i <= endRow; i++)
                    {
                        clearedAny = true;
                        cells[i, colA - 1].Contents = "";
                        cells[i, colA - 1].HistogramRatio = 0;
                    }

                    if (clearedAny)
                    {
                        // The area comes from the first and last cleared cells only, which covers
                        // the whole run because the rows are contiguous in one column.
                        GetInvalidateArea(cells[startRow, colA - 1].Coordinates, cells[endRow, colA - 1].Coordinates, false);
                        Invalidate(gridBounds);
                        UpdateOnUiThread();
                    }
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("error in ClearVolumeProfile" + e.ToString());
            }
        }

        /// <summary>
        /// Keeps a single settings window. The first call creates it with this grid, Color.White's
        /// ARGB value as lowercase hex (the int -1 formats as "ffffffff"), the trading interface
        /// and depthAndSales. Later calls bring the existing window forward. Nothing here sets the
        /// field back to null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LaunchSettingsWindow()
        {
            try
            {
                if (depthParameters == null)
                {
                    depthParameters = new JTDSParameters(this, Color.White.ToArgb().ToString("x"), JTTradingInterface, depthAndSales);
                    depthParameters.Show();
                }
                else
                {
                    depthParameters.Activate();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("error in LaunchSettingsWindow" + e.ToString());
            }
        }

        /// <summary>
        /// Creates and shows the strength meter once, drawing it vertically when
        /// StrengthMeterOrientation is true and horizontally otherwise. It then records
        /// StrengthMeterState as true and stores theAppearance in persistence. Those two steps
        /// happen only on creation. Later calls just activate the existing meter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LaunchStrengthMeter()
        {
            try
            {
                if (strengthMeter == null)
                {
                    strengthMeter = new JTStrengthMeter(this);
                    strengthMeter.Show();
                    if (theAppearance.StrengthMeterOrientation)
                    {
                        strengthMeter.DrawVertical();
                    }
                    else
                    {
                        strengthMeter.DrawHorizontal();
                    }
                    theAppearance.StrengthMeterState = true;
                    persistence.CurrentAppearance = theAppearance;
                }
                else
                {
                    strengthMeter.Activate();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("error in LaunchStrengthMeter" + e.ToString());
            }
        }

        /// <summary>
        /// Ends an order move by clearing the flag and restoring the default cursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CancelOrderMoving()
        {
            isMovingOrder = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ends a drag move by clearing the flag and restoring the default cursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CancelDragMoving()
        {
            isDragMoving = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Alert editing and any overlay are closed before the scroll changes. The offset then
        /// grows by ten rows of pixels, for example 10 × 20 = 200 when rowHeight is 20. PageDown
        /// subtracts the same amount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PageUp()
        {
            EndAlertEditing();
            RemoveOverlay();
            scrollOffset += rowHeight * 10;
            RefreshOnUiThread();
        }

        /// <summary>
        /// Mirror of PageUp: it shrinks scrollOffset by ten row heights after closing alert editing
        /// and overlays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PageDown()
        {
            EndAlertEditing();
            RemoveOverlay();
            scrollOffset -= rowHeight * 10;
            RefreshOnUiThread();
        }

        /// <summary>
        /// True exactly when the volume profile column (slot 11) has a nonzero position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool VolumeProfileColumnState()
        {
            bool ret = false;
            if (theAppearance.ColumnPositions[11] != 0)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// AddToCell receives the slot index 11 itself, not ColumnPositions[11]. The (int) cast
        /// keeps only the low 32 bits in the default unchecked context, so a volume of
        /// 3,000,000,000 would arrive as a negative number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateVolumeProfile(double price, long volume)
        {
            AddToCell(GetRowFromPrice(price), 11, (int)volume);
        }

        /// <summary>
        /// The trading interface is hidden only when TradingWindowState is set, and the strength
        /// meter only if it was created. JTAppear reverses this using the same two conditions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JTHide()
        {
            if (theAppearance.TradingWindowState)
            {
                JTTradingInterface.Visible = false;
            }
            if (strengthMeter != null)
            {
                strengthMeter.Visible = false;
            }
            Visible = false;
        }

        /// <summary>
        /// Mirror of JTHide: it makes the trading interface visible only when TradingWindowState is
        /// set, shows the strength meter only if it exists, and then shows this form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JTAppear()
        {
            if (theAppearance.TradingWindowState)
            {
                JTTradingInterface.Visible = true;
            }
            if (strengthMeter != null)
            {
                strengthMeter.Visible = true;
            }
            Visible = true;
        }

        /// <summary>
        /// The price is normalized first so it matches the keys used by CancelOrder and
        /// ChangeOrder. A matching item from FindOrder is reused and its price is dropped from
        /// orderByPrice. Otherwise a new item is built, with queue tracking set up only for "Limit"
        /// orders when QueuePosition is on. The item is then stored under orderID in the dictionary
        /// for that price, creating that dictionary if needed. Any exception, including one from
        /// Add, is swallowed without a log entry and leaves the cell unredrawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddOrder(double price, int quantity, bool bidAsk, string orderType, string orderID, int queuePos)
        {
            try
            {
                isUpdatingOrders = false;
                price = CleanUpPrice(price);
                JTOrderItem p = FindOrder(price, bidAsk, quantity, orderType);
                if (p != null)
                {
                    orderByPrice.Remove(price);
                }
                else
                {
                    p = new JTOrderItem(quantity, bidAsk, orderType, queuePos);
                    if (theAppearance.QueuePosition && orderType == "Limit")
                    {
                        InitializeOrder(ref p, price);
                    }
                }
                SerializableDictionary<string, JTOrderItem> dictionary;
                if (ordersByPrice.ContainsKey(price))
                {
                    dictionary = ordersByPrice[price];
                    dictionary.Add(orderID, p);
                }
                else
                {
                    dictionary = new SerializableDictionary<string, JTOrderItem>();
                    dictionary.Add(orderID, p);
                    ordersByPrice.Add(price, dictionary);
                }
                // Only the one price cell is redrawn, since only that level's orders changed.
                RedrawPriceCell(price);
                isUpdatingOrders = true;
            }
            catch (Exception)
            {
                isUpdatingOrders = true;
            }
        }

        /// <summary>
        /// A price of double.MaxValue from FindPriceOfOrder means the ID is unknown, and the call
        /// then only toggles isUpdatingOrders. Otherwise the order is removed from its price
        /// dictionary, and the price key is dropped once that dictionary is empty so no empty sets
        /// are left behind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CancelOrder(string orderID)
        {
            try
            {
                isUpdatingOrders = false;
                double price = FindPriceOfOrder(orderID);
                if (price != double.MaxValue)
                {
                    price = CleanUpPrice(price);
                    SerializableDictionary<string, JTOrderItem> dict = ordersByPrice[price];
                    if (theAppearance.QueuePosition)
                    {
                        int position = 0;
                        // The aggregated order is read before the removal. Its Direction selects
                        // the epiqVolume column, 1 for true and 0 for false, and that row's
                        // tracked value is zeroed.
                        JTOrderItem order = GetAggregatedOrder(price);
                        if (order.Direction)
                        {
                            position = 1;
                        }
                        epiqVolume[GetRowFromPrice(price), position] = 0;
                    }
                    dict.Remove(orderID);
                    if (dict.Count == 0)
                    {
                        ordersByPrice.Remove(price);
                    }
                    RedrawPriceCell(price);
                }
                isUpdatingOrders = true;
            }
            catch (Exception err)
            {
                isUpdatingOrders = true;
                JTLogger.Log("error in CancelOrder" + err.ToString());
            }
        }

        /// <summary>
        /// Handles three cases. If the price is unchanged and only the quantity differs, the
        /// quantity is updated in place. If the price changed, the order moves from the old price's
        /// dictionary to the new one, and the old key is deleted when it empties. If both are
        /// unchanged, no data changes but MoveOrderCells still runs. Example: moving an order from
        /// 100.25 to 100.50 with no orders at 100.50 creates a new dictionary there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChangeOrder(double newPrice, int newQty, string orderID)
        {
            try
            {
                isUpdatingOrders = false;
                newPrice = CleanUpPrice(newPrice);
                double price = CleanUpPrice(FindPriceOfOrder(orderID));
                JTOrderItem order = GetOrder(price, orderID);
                // The old quantity is captured before any edit so the comparisons below see the
                // value from before the change.
                long qty = order.Quantity;
                if (price == newPrice && newQty != qty)
                {
                    order.Quantity = newQty;
                }
                else if (price != newPrice)
                {
                    SerializableDictionary<string, JTOrderItem> dict = ordersByPrice[price];
                    dict.Remove(orderID);
                    if (dict.Count == 0)
                    {
                        ordersByPrice.Remove(price);
                    }
                    SerializableDictionary<string, JTOrderItem> dictionary;
                    if (ordersByPrice.ContainsKey(newPrice))
                    {
                        dictionary = ordersByPrice[newPrice];
                        if (qty != newQty)
                        {
                            order.Quantity = newQty;
                        }
                        dictionary.Add(orderID, order);
                    }
                    else
                    {
                        dictionary = new SerializableDictionary<string, JTOrderItem>();
                        if (qty != newQty)
                        {
                            order.Quantity = newQty;
                        }
                        // Queue tracking is set up again only when the order lands on a price with
                        // no existing orders. The epiqVolume entry zeroed here belongs to the old
                        // price's row, not the new one.
                        if (theAppearance.QueuePosition && order.OrderType == "Limit")
                        {
                            InitializeOrder(ref order, newPrice);
                            int position = 0;
                            if (order.Direction)
                            {
                                position = 1;
                            }
                            epiqVolume[GetRowFromPrice(price), position] = 0;
                        }
                        dictionary.Add(orderID, order);
                        ordersByPrice.Add(newPrice, dictionary);
                    }
                }
                // Called with the new price first and the old price second in all three cases.
                MoveOrderCells(newPrice, price);
                isUpdatingOrders = true;
            }
            catch (Exception e)
            {
                isUpdatingOrders = true;
                JTLogger.Log("error in ChangeOrder" + e.ToString());
            }
        }

        /// <summary>
        /// There is no try here, so a failure from GetAggregatedOrder, such as when no order exists
        /// at that price, reaches the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateQueuePosition(double price, int newPos)
        {
            price = CleanUpPrice(price);
            JTOrderItem order = GetAggregatedOrder(price);
            order.QueuePos = newPos;
            RedrawPriceCell(price);
        }

        /// <summary>
        /// A currentPositionPrice of 0 means flat. Only then does the call run its
        /// once-per-position steps: meter resets, active-position marking, clearing totals and
        /// re-centering. It then records side, quantity and price, notifies the trading interface
        /// and highlights slot 1 of the position row. Exceptions are swallowed after isStarted is
        /// restored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void NewPosition(double price, bool bidAsk, int qty)
        {
            try
            {
                isStarted = false;
                if (currentPositionPrice == 0)
                {
                    if (theAppearance.ResetNewPosition && strengthMeter != null)
                    {
                        strengthMeter.ResetTradeStrength();
                    }
                    // If both ResetNewPosition and ActivePositionOn are set, ResetTradeStrength
                    // runs twice.
                    if (theAppearance.ActivePositionOn)
                    {
                        if (strengthMeter != null)
                        {
                            strengthMeter.ResetTradeStrength();
                        }
                        isActivePosition = true;
                    }
                    // The AllWin setting picks the scope: without it only this grid's totals are
                    // cleared, with it JTGridTracker clears every grid. The re-center block below
                    // follows the same rule.
                    if (theAppearance.ClearCurrentTradesNewPosition
                    && !theAppearance.ClearCurrentTradesNewPositionAllWin)
                    {
                        ClearTotalColumns(false);
                    }
                    else if (theAppearance.ClearCurrentTradesNewPosition
                    && theAppearance.ClearCurrentTradesNewPositionAllWin)
                    {
                        JTGridTracker.ClearAll();
                    }
                    if (theAppearance.ReCenterNewPosition
                    && !theAppearance.ReCenterNewPositionAllWin)
                    {
                        AutoCenter();
                    }
                    else if (theAppearance.ReCenterNewPosition
                    && theAppearance.ReCenterNewPositionAllWin)
                    {
                        JTGridTracker.AutoCenterAll();
                    }
                }
                isMeterEnabled = bidAsk;
                price = CleanUpPrice(price);
                pendingPositionPrice = CleanUpPrice(price);
                meterStep = qty;
                JTTradingInterface.UpdatePosition(bidAsk, qty);
                int row = GetRowFromPrice(price);
                // Converting the price to a row and back snaps the stored position price onto an
                // exact grid level.
                currentPositionPrice = GetPriceFromRow(row);
                currentPositionDirection = bidAsk;
                if (bidAsk)
                {
                    cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = bidPositionColor;
                }
                else
                {
                    cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = askPositionColor;
                }
                cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = clearedForeColor;
                System.Drawing.Rectangle g1 = cells[row, theAppearance.ColumnPositions[1] - 1].Coordinates;
                GetInvalidateArea(g1);
                Invalidate(gridBounds);
                UpdateOnUiThread();
                isStarted = true;
            }
            catch (Exception)
            {
                isStarted = true;
            }
        }

        /// <summary>
        /// Pending price, meter side and step are stored before branching, so they are set even
        /// when the call hands off to NewPosition for a flat grid. Otherwise the old row is
        /// repainted and the new row gets the position color with white text. Both cells are then
        /// redrawn as one area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChangePosition(double newPrice, bool bidAsk, int newQty)
        {
            isStarted = false;
            int oldRow = 0;
            newPrice = CleanUpPrice(newPrice);
            pendingPositionPrice = newPrice;
            isMeterEnabled = bidAsk;
            meterStep = newQty;
            // Normalizing the stored price makes the equality checks below against marketPrice and
            // the bounds compare like with like.
            currentPositionPrice = CleanUpPrice(currentPositionPrice);
            if (currentPositionPrice == 0)
            {
                NewPosition(newPrice, bidAsk, newQty);
            }
            else
            {
                try
                {
                    JTTradingInterface.UpdatePosition(bidAsk, newQty);
                    if (currentPositionPrice != 0)
                    {
                        oldRow = GetRowFromPrice(currentPositionPrice);
                        // The old cell gets one of three looks. The market-price colors apply when
                        // it equals marketPrice, the out-of-range colors when it lies outside
                        // UpperPrice to LowerPrice, and the normal position colors otherwise.
                        if (currentPositionPrice == marketPrice)
                        {
                            cells[oldRow, theAppearance.ColumnPositions[1] - 1].ForeColor = askBackColor;
                            cells[oldRow, theAppearance.ColumnPositions[1] - 1].BackColor = bidVolumeColor;
                        }
                        else if (currentPositionPrice > UpperPrice || currentPositionPrice < LowerPrice)
                        {
                            cells[oldRow, theAppearance.ColumnPositions[1] - 1].BackColor = outOfRangeBackColor;
                            cells[oldRow, theAppearance.ColumnPositions[1] - 1].ForeColor = askVolumeColor;
                        }
                        else
                        {
                            cells[oldRow, theAppearance.ColumnPositions[1] - 1].BackColor = PositionBackColor;
                            cells[oldRow, theAppearance.ColumnPositions[1] - 1].ForeColor = PositionTextColor;
                        }
                    }
                    int row = GetRowFromPrice(newPrice);
                    if (currentPositionPrice == 0)
                    {
                        oldRow = row;
                    }
                    currentPositionPrice = GetPriceFromRow(row);
                    currentPositionDirection = bidAsk;
                    if (bidAsk)
                    {
                        cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = bidPositionColor;
                    }
                    else
                    {
                        cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = askPositionColor;
                    }
                    cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = Color.White;
                    // The invalidated area spans from the old cell to the new one, so both the
                    // removed and the added highlight are repainted.
                    System.Drawing.Rectangle g1 = cells[oldRow, theAppearance.ColumnPositions[1] - 1].Coordinates;
                    System.Drawing.Rectangle g2 = cells[row, theAppearance.ColumnPositions[1] - 1].Coordinates;
                    GetInvalidateArea(g1, g2, false);
                    Invalidate(gridBounds);
                    UpdateOnUiThread();
                    isStarted = true;
                }
                catch (Exception e)
                {
                    isStarted = true;
                    JTLogger.Log("error in ChangePosition" + e.ToString());
                }
            }
        }

        /// <summary>
        /// Returns false when already flat. Otherwise it resets the meter according to the
        /// appearance flags, reports a flat position to the trading interface as (true, 0), and
        /// restores the cell's colors using the same three-way rule as ChangePosition. It returns
        /// true on success and false on an exception, which is not logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RemovePosition()
        {
            if (currentPositionPrice == 0)
            {
                return false;
            }
            try
            {
                isStarted = false;
                if (theAppearance.ResetClearPosition && strengthMeter != null)
                {
                    strengthMeter.ResetTradeStrength();
                }
                if (theAppearance.ActivePositionOn)
                {
                    isActivePosition = false;
                    if (strengthMeter != null)
                    {
                        strengthMeter.ResetTradeStrength();
                    }
                }
                JTTradingInterface.UpdatePosition(true, 0);
                int row = GetRowFromPrice(currentPositionPrice);
                if (currentPositionPrice == marketPrice)
                {
                    cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = bidVolumeColor;
                    cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = askBackColor;
                }
                else if (currentPositionPrice > UpperPrice || currentPositionPrice < LowerPrice)
                {
                    cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = outOfRangeBackColor;
                    cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = askVolumeColor;
                }
                else
                {
                    cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = PositionBackColor;
                    cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = PositionTextColor;
                }
                // Setting both prices to 0 is what marks the grid as flat for NewPosition,
                // ChangePosition and the guard at the top of this method.
                currentPositionPrice = pendingPositionPrice = 0;
                meterStep = 0;
                isMeterEnabled = true;
                System.Drawing.Rectangle g1 = cells[row, theAppearance.ColumnPositions[1] - 1].Coordinates;
                GetInvalidateArea(g1);
                Invalidate(gridBounds);
                UpdateOnUiThread();
                isStarted = true;
            }
            catch (Exception e)
            {
                isStarted = true;
                string error = e.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores whether market data is available and lets SetArmedButton update its state from
        /// the new value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JTTradeSwitch(bool allow)
        {
            hasMarketData = allow;
            SetArmedButton();
        }

        /// <summary>
        /// Restarts clearLevelTimer and sets all five price bounds to myPrice, then rebuilds the
        /// grid. After that it re-applies DOM mode from isResizing, optionally resets the meter,
        /// re-marks the position, rebuilds the ODC column and refreshes. An
        /// IndexOutOfRangeException is dropped silently, while other exceptions are logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JTResetGrid(double myPrice)
        {
            try
            {
                clearLevelTimer.Reset();
                clearLevelTimer.Start();
                LowerPrice = UpperPrice = lowPrice = dailyHigh = anchorPrice = myPrice;
                InitializeGrid(false);
                JTChangeStaticDom(isResizing);
                if (theAppearance.ResetMeterNewSession && strengthMeter != null)
                {
                    strengthMeter.ResetTradeStrength();
                }
                MarkCurrentPosition();
                BuildODCColumn();
                RefreshOnUiThread();
            }
            catch (IndexOutOfRangeException e)
            {
                string s = e.ToString();
            }
            catch (Exception e)
            {
                JTLogger.Log("error in JTResetGrid" + e);
            }
        }

        /// <summary>
        /// Each row is looked up before its matching bound is assigned, so GetRowFromPrice runs
        /// with the earlier bounds in place. Keep this order when editing. Every slot-1 cell from
        /// the high row to the low row is then given the default position colors. If that span
        /// includes the row marked by NewPosition, its highlight is overwritten too. Example: rows
        /// 3 to 9 repaint seven cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JTResetHiLo(double hi, double lo)
        {
            try
            {
                dailyHigh = CleanUpPrice(hi);
                lowPrice = CleanUpPrice(lo);

                int hiRow = GetRowFromPrice(dailyHigh);
                UpperPrice = dailyHigh;
                int loRow = GetRowFromPrice(lowPrice);
                LowerPrice = lowPrice;

                for (int i = hiRow; i <= loRow; i++)
                {
                    cells[i, theAppearance.ColumnPositions[1] - 1].BackColor = PositionBackColor;
                    cells[i, theAppearance.ColumnPositions[1] - 1].ForeColor = PositionTextColor;
                }
                RefreshOnUiThread();
            }
            catch (Exception e)
            {
                JTLogger.Log("error in JTResetHiLo" + e.ToString());
            }
        }

        /// <summary>
        /// Turning DOM mode off forces AutoCenter on with a 20-tick threshold, overwriting whatever
        /// the appearance held. Turning it on leaves those settings unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void JTChangeStaticDom(bool dom)
        {
            isDomMode = dom;
            if (!isDomMode)
            {
                theAppearance.AutoCenter = true;
                theAppearance.TicksBeforeAutoCenter = 20;
            }
        }

        /// <summary>
        /// Runs the eight volume updates in a fixed order, starting with the histogram maxima and
        /// ending with the depth histograms. An exception in any step skips all the later steps,
        /// and nothing is logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateVolumeVisuals()
        {
            try
            {
                UpdateHistogramMaxima();
                UpdatePointOfControl();
                UpdateVwapRow();
                ComputeValueArea();
                UpdateVolumeHistogram();
                UpdateTotalHistograms();
                UpdateHistogramRatios();
                UpdateDepthHistograms();
            }
            catch (Exception)
            {
            }
        }
    }
}
