/*
 * Keeps the grid's order column, its queue-position estimates and its histogram columns in step
 * with the market depth and the working orders. InitializeOrder seeds an order's queue position
 * from the depth rows on its side and stores it in epiqVolume, indexed by price row and side.
 * UpdateQueuePosition2 then moves the order forward from later depth changes and writes the result
 * back to the same slot. Redraw methods write order text and colours into cells of the column at
 * ColumnPositions[2] and invalidate the changed area. UpdateHistogramMaxima must run before the
 * Update*Histogram methods, because they divide by the maxima it stores (maxVolume, maxTotal,
 * fillCount, maxAskDepth).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
         /// <summary>
         /// Sets an order's starting queue estimate, but only when HasOrdersAtPrice reports no
         /// order at this price yet. Otherwise the order is left unchanged. The estimate puts the
         /// order behind every contract already shown at its price row. When that row is empty, the
         /// side's average row volume is used instead.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeOrder(ref JTOrderItem order, double price)
         {
             // Only the first order at a price seeds the shared epiqVolume slot. Later orders at
             // the same price keep whatever values they already hold.
             if (!HasOrdersAtPrice(price))
             {
                 price = CleanUpPrice(price);

                 // Direction true reads askRows and false reads bidRows (see GetVolumeAtRow). A
                 // price with no matching depth row yields 0.
                 order.TotalOrders = GetVolumeAtRow(order.Direction, GetRowFromPrice(price));

                 if (order.TotalOrders == 0)
                 {
                     // When the row is empty, the average volume across the same side's rows
                     // stands in for the queue ahead of the order.
                     int avgTradeSize = GetAverageVolume(order.Direction);

                     if (avgTradeSize == 0)
                     {
                         // If both the row and the whole side are empty, the order is put at the
                         // front. The early return skips the bookkeeping below, so epiqVolume,
                         // FillTime and NumberBehind are not set on this path.
                         order.QueuePos = 1;

                         return;
                     }
                     else
                     {
                         // An order priced beyond the known range on its own side (above maxPrice
                         // for Direction true, below minPrice for false) gets QueuePos 0.
                         // UpdateQueuePosition2 then leaves it alone, and the redraw code shows no
                         // queue number for it.
                         if ((order.Direction && (price > maxPrice)) ||
                             (!order.Direction && (price < minPrice)))
                         {
                             order.QueuePos = 0;

                             return;
                         }

                         
                         // Example: ask rows with volumes 10, 20 and 35 average 21 with integer
                         // division. The order is then treated as having 21 ahead and gets
                         // QueuePos 22.
                         order.TotalOrders = avgTradeSize;
                     }
                 }

                 // The order sits just behind everything counted: a row volume of 40 gives
                 // QueuePos 41.
                 order.QueuePos = order.TotalOrders + 1;

                 order.TotalQuantity = order.Quantity;

                 order.NumberBehind = 0;

                 // FillTime marks when tracking began. UpdateQueuePosition2 makes no size-based
                 // adjustment until 2000 ms of clearLevelTimer have passed after this moment.
                 order.FillTime = clearLevelTimer.ElapsedMilliseconds;

                 // Second index of epiqVolume: 1 for Direction true, 0 for false.
                 // UpdateQueuePosition2 uses the same mapping.
                 int cl = 0;

                 if (order.Direction)
                     cl = 1;

                 int row = GetRowFromPrice(price);

                 // Every later update for this price and side reads and writes this slot.
                 epiqVolume[row, cl] = order.QueuePos;
             }
         }
         /// <summary>
         /// Scans the chosen side's depth rows in list order and takes the volume of the first one
         /// whose Row equals the requested row.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        int GetVolumeAtRow(bool direction, int row)
         {
             int pos = 0;
         
             JTDepthRow drAt;
         
             if (direction)
             {
                 foreach (JTDepthRow dr in askRows)
                 {
                     drAt = dr;
         
                     if (row == drAt.Row)
                     {
                         pos = drAt.Volume;
                         break;
                     }
                 }
             }
             else
             {
                 foreach (JTDepthRow dr in bidRows)
                 {
                     drAt = dr;
         
                     if (row == drAt.Row)
                     {
                         pos = drAt.Volume;
                         break;
                     }
                 }
             }
         
             // A row missing from the list reads as 0, the same as a row with no volume.
             // InitializeOrder and UpdateQueuePosition2 treat both cases the same way.
             return pos;
         }
         
         /// <summary>
         /// Returns the mean volume per depth row on one side, using the same side mapping as
         /// GetVolumeAtRow.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        int GetAverageVolume(bool direction)
         {
             int val = 0;
         
             int totalTrades = 0;
         
             if (direction)
             {
                 for (int i = 0; i < askRows.Count; i++)
                 {
                     totalTrades += askRows[i].Volume;
                 }
         
                 // The division is integer division before Convert.ToInt32, so the fraction is
                 // dropped: volumes 10 and 15 give 12. An empty list returns 0 rather than
                 // dividing by zero.
                 if (askRows.Count != 0)
                     val = Convert.ToInt32(totalTrades / askRows.Count);
             }
             else
             {
                 for (int i = 0; i < bidRows.Count; i++)
                 {
                     totalTrades += bidRows[i].Volume;
                 }
         
                 if (bidRows.Count != 0)
                     val = Convert.ToInt32(totalTrades / bidRows.Count);
             }
         
             return val;
         }
         /// <summary>
         /// Looks up the single order recorded in orderByPrice at an exact price. It is returned
         /// only if it matches the requested order.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        JTOrderItem FindOrder(double price, bool direction, int quantity, string type)
         {
             JTOrderItem val = null;
         
             try
             {
                 if (orderByPrice.ContainsKey(price))
                 {
                     val = orderByPrice[price];
         
                     // The order at that price is returned only if its type, side and quantity all
                     // equal the arguments. Any difference gives null, so a caller cannot tell "no
                     // order" apart from "different order".
                     if ((val.OrderType != type) || (val.Direction != direction) ||
                         (val.Quantity != quantity))
                     {
                         val = null;
                     }
                 }
             }
             catch (Exception e)
             {
                 // Any exception during the lookup is absorbed, and the method returns null as for
                 // a miss.
                 string err = e.ToString();
                 
                 val = null;
             }
         
             return val;
         }
         /// <summary>
         /// Moves an order's estimated queue position forward from the shared epiqVolume slot and
         /// from changes in the depth-row volume at its price. Returns true when the position was
         /// changed by a fill inference, a pull estimate or the end-of-queue clamp.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        bool UpdateQueuePosition2(ref JTOrderItem orderData, double price)
        {
            bool foundOrderForUse = false;

            // QueuePos 0 marks an order out of range and 1 marks an order already at the front;
            // neither is re-estimated.
            if ((orderData.QueuePos == 0) || (orderData.QueuePos == 1))
                return foundOrderForUse;
            
            price = CleanUpPrice(price);

            // totalTrades is queue trade totals of all sizes
            int totalTrades = GetVolumeAtRow(orderData.Direction, GetRowFromPrice(price));
            // Side column of epiqVolume, mapped the same way as in InitializeOrder.
            int cli = 0;

            if (orderData.Direction)
                cli = 1;

            int row = GetRowFromPrice(price);

            // The shared slot may already hold a smaller value than this order's own QueuePos. The
            // difference counts as contracts that traded ahead: 41 against a slot value of 38
            // gives 3.
            int trades = orderData.QueuePos - epiqVolume[row, cli];

            if (trades > 0)
                foundOrderForUse = true;

            // The order always adopts the shared value, even inside the 2-second window below.
            // Only code inside that window writes the slot back.
            orderData.QueuePos = epiqVolume[row, cli];

            // 2 second delay before we start judging queue positions & totalTrade sizes used for the queue
            if ((totalTrades > 0) &&
                (clearLevelTimer.ElapsedMilliseconds >= orderData.FillTime + 2000))
            {
                // Compares the current row volume with the last recorded total minus the trades
                // already counted. Example: TotalOrders 50, trades 3 and row volume 52 give +5, so
                // the queue grew.
                int totalTradeChange = totalTrades - (orderData.TotalOrders - trades);
                float size;

                if (totalTradeChange > 0)
                {
                    // Growth only adds contracts behind the order. Example: volume 52 with
                    // QueuePos 38 leaves 14 behind, and the position does not move.
                    orderData.NumberBehind = totalTrades - orderData.QueuePos;

                    orderData.TotalOrders = totalTrades;
                }
                
                else
                {
                    // queue is smaller than the last recorded total trades
                    // meaning orders were filled or removed
                    
                    if (Math.Abs(totalTradeChange) > orderData.NumberBehind)
                    {
                        // The shrink is larger than the count behind the order, so at least part
                        // of it must have come from ahead.
                        totalTradeChange = Math.Abs(totalTradeChange);

                        // When NumberBehind equals Quantity minus 1, the whole shrink is taken off
                        // the position.
                        if (orderData.NumberBehind == (orderData.Quantity - 1))
                        {
                            orderData.QueuePos -= totalTradeChange;
                            foundOrderForUse = true;
                        }
                        else
                        {
                            // Otherwise only the part beyond the orders behind is taken from the
                            // front. Example: TotalOrders 50, row volume 40 and NumberBehind 4
                            // give 10 - 4 = 6, so QueuePos 38 becomes 32.
                            int trades6 = totalTradeChange - orderData.NumberBehind;

                            orderData.QueuePos -= trades6;
                            foundOrderForUse = true;

                            // PulledOrders also assumes that a percentage of the orders behind
                            // were pulled from ahead of this order instead.
                            if (theAppearance.PulledOrders)
                            {
                                // turn to float percent
                                float percentage = theAppearance.PulledOrdersPercentage / 100f;

                                // Convert.ToInt32 on a float rounds to the nearest integer, with
                                // halves going to even, so nothing is cut off. At 50% with 4
                                // behind, the extra step is 2.
                                size = (float)orderData.NumberBehind * percentage;
                                int truncated = System.Convert.ToInt32(size);

                                // If the pulled estimate plus the inferred fill would exceed the
                                // already reduced position, the percentage is applied to the gap
                                // between them instead.
                                if (trades6 + truncated > orderData.QueuePos)
                                {
                                    size = ((float)orderData.QueuePos - (float)trades6) * percentage;
                                    truncated = System.Convert.ToInt32(size);
                                }

                                orderData.QueuePos -= truncated;
                                foundOrderForUse = true;
                            }

                        }

                        // Both totals are rebased on the current volume, so the next call measures
                        // change from here.
                        orderData.NumberBehind = totalTrades - orderData.QueuePos;
                        orderData.TotalOrders = totalTrades;
                        
                    }
                    else if (totalTrades < orderData.TotalOrders)
                    {
                        // qty eaten
                        totalTradeChange = Math.Abs(totalTradeChange);

                        // Reached when the shrink fits within the orders behind: the row got
                        // smaller but the order's position is not otherwise inferred to move. Only
                        // PulledOrders lets part of that shrink advance the order; without it,
                        // only the totals are rebased.
                        if (theAppearance.PulledOrders)
                        {
                            // turn to float percent
                            float percentage = theAppearance.PulledOrdersPercentage / 100f;
                            // Example: a shrink of 6 at 50% moves the order 3 places forward.
                            size = totalTradeChange * percentage;
                            int tpull = System.Convert.ToInt32(size);

                            // A pull estimate larger than the position itself is replaced by the
                            // percentage of the position, so the step stays smaller than QueuePos.
                            if (tpull > orderData.QueuePos)
                            {
                                size = orderData.QueuePos * percentage;
                                tpull = System.Convert.ToInt32(size);
                            }

                            orderData.QueuePos -= tpull;
                            foundOrderForUse = true;
                        }

                        // Rebases the totals in the same way as the larger-shrink branch.
                        orderData.NumberBehind = totalTrades - orderData.QueuePos;
                        orderData.TotalOrders = totalTrades;
                        
                    }
                }

                // The order and its whole quantity must fit inside the visible row volume.
                // Example: volume 40 and Quantity 5 clamp any larger position to 36, so the last
                // contract of the order is contract 40.
                if ((orderData.QueuePos + orderData.Quantity) > totalTrades)
                {
                    orderData.QueuePos = (totalTrades - (orderData.Quantity - 1));
                    foundOrderForUse = true;
                    orderData.NumberBehind = totalTrades - orderData.QueuePos;
                    orderData.TotalOrders = totalTrades;
                }

                // A position that IsNegative reports as negative, for example after the clamp when
                // Quantity exceeds the volume, is reset to the front.
                if (IsNegative(orderData.QueuePos))
                {
                    orderData.QueuePos = 1;
                }

                // The result is shared through epiqVolume, so the next call for this row and side
                // starts from this value.
                epiqVolume[row, cli] = orderData.QueuePos;

            }

            // Stays false when nothing moved, including every call made before the 2-second delay
            // has passed, unless the shared slot itself had dropped.
            return foundOrderForUse;
        }
         /// <summary>
         /// Searches every price level in ordersByPrice for an order id and returns the first price
         /// whose level contains it. It returns double.MaxValue when no level has the id.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        double FindPriceOfOrder(string id)
         {
             double val = double.MaxValue;
         
             Dictionary<string, JTOrderItem> priceLevelData;
         
             foreach(KeyValuePair<double, SerializableDictionary<string, JTOrderItem>> kvp in ordersByPrice)
             {
                 priceLevelData = ordersByPrice[kvp.Key];
         
                 if (priceLevelData.ContainsKey(id))
                 {
                     val = kvp.Key;
                     break;
                 }
             }
         
             return val;
         }
         /// <summary>
         /// Removes the options overlay if one is shown, disposes it and clears the current cell,
         /// then refreshes the form.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void RemoveOverlay()
         {
             if (displayOptions != null)
             {
                 this.Controls.Remove(displayOptions);
                 displayOptions.Dispose();
                 // Setting the field to null makes later calls do nothing, so the overlay is never
                 // removed or disposed twice.
                 displayOptions = null;
                 currentCell = null;
         
                 RefreshOnUiThread();
             }
         }
         /// <summary>
         /// Sends one cancel request for every order at a price level, without catching errors.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void CancelOrdersAtPrice(double price)
         {
             Dictionary<string, JTOrderItem> priceLevelData = ordersByPrice[price];
             List<string> keys = new List<string>(priceLevelData.Keys);
             // The side of the first key at the level is used for the whole request. A price
             // missing from ordersByPrice, or a level with no orders, throws here before anything
             // is sent.
             bool direction = priceLevelData[keys[0]].Direction;
         
             JTTradingInterface.CancelAllOrdersAtPrice(price, direction);
         }
         /// <summary>
         /// Asks the trading interface to move the orders at oldPrice to newPrice, using the side
         /// of the aggregated order at oldPrice.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void ChangeOrderQuantity(double newPrice, double oldPrice)
         {
             try
             {
                 JTOrderItem order = GetAggregatedOrder(oldPrice);
                 bool direction = order.Direction;
         
                 // If no aggregated order exists at oldPrice, the exception is caught and
                 // absorbed, and no change is sent.
                 JTTradingInterface.ChangeOrder(oldPrice, newPrice, direction);
             }
             catch (Exception e)
             {
                 string err = e.ToString();
             }
         }
         /// <summary>
         /// Hands the target price to the trading interface without any check or side information.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void ChangeOrdersToPrice(double price)
         {
             JTTradingInterface.ChangeOrdersToPrice(price);
         }
         /// <summary>
         /// Converts a requested total quantity into a signed change against the current aggregated
         /// quantity at the price.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void ChangeOrdersAtPrice(long quantity, double price)
         {
             long orderQ = GetAggregatedOrder(price).Quantity;
             // Example: 3 working contracts and a request for 5 send +2, while a request for 1
             // sends -2. A missing aggregated order throws here, and nothing in this method
             // catches it.
             JTTradingInterface.ChangeOrdersAtPrice(price, quantity - orderQ);
         }
         /// <summary>
         /// Rewrites the order cell for one price from the aggregated order there, then repaints a
         /// band around that row.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void RedrawPriceCell(double price)
         {
             try
             {
                 price = CleanUpPrice(price);
         
                 // Column positions are 1-based, and 0 means the order column is hidden. That is
                 // why every cell index below subtracts 1.
                 if (theAppearance.ColumnPositions[2] != 0)
                 {
                     int priceRow = GetRowFromPrice(price);
         
                     JTOrderItem oi = GetAggregatedOrder(price);
                     string s;
         
                     if (oi != null)
                     {
                         // Direction true is drawn with the bid position colours and false with
                         // the ask position colours.
                         if (oi.Direction)
                         {
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].BackColor = bidPositionColor;
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].ForeColor = buyForeColor;
                         }
                         else
                         {
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].BackColor = askPositionColor;
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].ForeColor = cancelledColor;
                         }
         
                         s = "";
         
                         s = oi.Quantity.ToString() + oi.OrderType;
         
                         // With queue positions shown, horizontal layout appends the position to
                         // the text, for example "... - 12". Vertical layout puts "Queue: 12" in
                         // the lower line instead. A QueuePos of 0 shows only quantity and type.
                         if ((oi.QueuePos != 0) && theAppearance.QueuePosition && (!theAppearance.DisplayOrdersVertical) )
                         {
                             s = s + " - " + oi.QueuePos.ToString();
         
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                         }
                         else if ((oi.QueuePos != 0) && theAppearance.QueuePosition && 
                             (theAppearance.DisplayOrdersVertical))
                         {
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
         
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].LowerContents = "Queue: " + oi.QueuePos.ToString();
                         }
                         else
                         {
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                         }
                     }
                     else
                     {
                         cells[priceRow, theAppearance.ColumnPositions[2] - 1].Contents = "";
                         cells[priceRow, theAppearance.ColumnPositions[2] - 1].LowerContents = "";
         
                         // An empty cell on the first visible row keeps the highlight background;
                         // every other empty cell gets the plain background.
                         if (priceRow != firstVisibleRow)
         
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].BackColor = emptyBackColor;
                         else
                             cells[priceRow, theAppearance.ColumnPositions[2] - 1].BackColor = highlightBackColor;
                     }
         
                     // The repaint area spans the full client width and two rows from the cell's
                     // top.
                     Rectangle r = cells[priceRow, theAppearance.ColumnPositions[2] - 1].Coordinates;
                     r.Width = this.ClientRectangle.Width;
                     r.X = 0;
                     r.Height = rowHeight * 2;
                     // Cell coordinates are shifted by scrollOffset to match where the cell is
                     // currently drawn on screen.
                     r.Y += scrollOffset;
                    
                     this.Invalidate(r);
                     
                     UpdateOnUiThread();
                 }
             }
             catch (Exception e)
             {
                 JTLogger.Log("Gui::UpdatePrice() " + e.ToString());
             }
         }
         /// <summary>
         /// Redraws both the source and target price cells after orders move between prices, then
         /// repaints the area between them.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void MoveOrderCells(double priceFrom, double priceTo)
         {
             try
             {
                 priceFrom = CleanUpPrice(priceFrom);
                 priceTo = CleanUpPrice(priceTo);
         
                 if (theAppearance.ColumnPositions[2] != 0)
                 {
                     // No move took place, so the single-cell redraw is enough.
                     if (priceFrom == priceTo)
                     {
                         RedrawPriceCell(priceTo);
                         return;
                     }
         
                     int fromRow, toRow;
                     JTOrderItem oi;
         
                     // The source cell is drawn as still holding an order and is not null-checked.
                     // If GetAggregatedOrder returns null, the exception goes to the catch below,
                     // which logs it and skips the rest.
                     oi = GetAggregatedOrder(priceFrom);
         
                     fromRow = GetRowFromPrice(priceFrom);
         
                     if (oi.Direction)
                     {
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].BackColor = bidPositionColor;
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].ForeColor = buyForeColor;
                     }
                     else
                     {
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].BackColor = askPositionColor;
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].ForeColor = cancelledColor;
                     }
         
                     string s = "";
         
                     s = oi.Quantity.ToString() + oi.OrderType;
         
                     if ((oi.QueuePos != 0) && theAppearance.QueuePosition && (!theAppearance.DisplayOrdersVertical) )
                     {
                         s = s + " - " + oi.QueuePos.ToString();
         
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                     }
                     else if ((oi.QueuePos != 0) && theAppearance.QueuePosition && (theAppearance.DisplayOrdersVertical))
                     {
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
         
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].LowerContents = "Queue: " +
                              oi.QueuePos.ToString();
                     }
                     else
                     {
                         cells[fromRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                     }
         
                     toRow = GetRowFromPrice(priceTo);
         
                     oi = GetAggregatedOrder(priceTo);
         
                     // The target cell may be empty, in which case it is cleared just as
                     // RedrawPriceCell clears one.
                     if (oi != null)
                     {
                         if (oi.Direction)
                         {
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].BackColor = bidPositionColor;
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].ForeColor = buyForeColor;
                         }
                         else
                         {
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].BackColor = askPositionColor;
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].ForeColor = cancelledColor;
                         }
         
                         s = "";
                         s = oi.Quantity.ToString() + oi.OrderType;
         
                         if ((oi.QueuePos != 0) && theAppearance.QueuePosition && (!theAppearance.DisplayOrdersVertical))
                         {
                             s = s + " - " + oi.QueuePos.ToString();
         
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                         }
                         else if ((oi.QueuePos != 0) && theAppearance.QueuePosition && (theAppearance.DisplayOrdersVertical))
                         {
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].LowerContents = "Queue: " + oi.QueuePos.ToString();
                         }
                         else
                         {
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].Contents = s;
                         }
                     }
                     else
                     {
                         cells[toRow, theAppearance.ColumnPositions[2] - 1].Contents = "";
                         cells[toRow, theAppearance.ColumnPositions[2] - 1].LowerContents = "";
         
                         if (toRow == firstVisibleRow)
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].BackColor = highlightBackColor;
                         else
                             cells[toRow, theAppearance.ColumnPositions[2] - 1].BackColor = emptyBackColor;
                     }
         
                     // Widens the span by one row on each outer side before working out the
                     // repaint area. Example: moving from row 10 to row 14 uses rows 9 and 15.
                     if (toRow > fromRow)
                     {
                         toRow++;
                         fromRow--;
                     }
                     else
                     {
                         fromRow++;
                         toRow--;
                     }
         
                     Rectangle b = cells[toRow, theAppearance.ColumnPositions[2] - 1].Coordinates;
                     Rectangle l = cells[fromRow, theAppearance.ColumnPositions[2] - 1].Coordinates;
                     // The area from GetInvalidateArea is followed by invalidating the whole
                     // gridBounds.
                     GetInvalidateArea(b, l, true);
         
                     this.Invalidate(gridBounds);
                     UpdateOnUiThread();
                 }
             }
             catch (Exception e)
             {
                 JTLogger.Log("Gui::UpdatePricePair() " + e.ToString());
             }
         }
         /// <summary>
         /// Blanks the order cell of every price in ordersByPrice and repaints the rows between the
         /// highest and lowest of them. The order data itself is left in place.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearOrderCells()
         {
             int topRow = 7001;
             int rowDepth = 0;
             bool update = false;
         
             if (theAppearance.ColumnPositions[2] != 0)
             {
                 // The keys are copied into a list before the loop. Once the loop ends, an empty
                 // list leaves update false, so nothing is repainted.
                 List<double> keys = new List<double>(ordersByPrice.Keys);
         
                 if (keys.Count != 0)
                     update = true;
         
                 foreach (double priceDepth in keys)
                 {
                     double depth = priceDepth;
         
                     JTOrderItem oi = GetAggregatedOrder(depth);
         
                     int r = GetRowFromPrice(depth);
         
                     // rowDepth ends as the largest row and topRow as the smallest row holding
                     // orders; these bound the call to InvalidateRows.
                     if (r > rowDepth)
                         rowDepth = r;
         
                     if (r < topRow)
                         topRow = r;
         
                     cells[r, theAppearance.ColumnPositions[2] - 1].BackColor = emptyBackColor;
                     cells[r, theAppearance.ColumnPositions[2] - 1].ForeColor = clearedForeColor;
         
                     string s = "";
         
                     // Every branch writes the same empty text. Only the vertical queue layout
                     // also clears the lower line.
                     if ((oi.QueuePos != 0) && theAppearance.QueuePosition && (!theAppearance.DisplayOrdersVertical))
                     {
                         cells[r, theAppearance.ColumnPositions[2] - 1].Contents = s;
                     }
                     else if ((oi.QueuePos != 0) && theAppearance.QueuePosition &&
                         (theAppearance.DisplayOrdersVertical))
                     {
                         cells[r, theAppearance.ColumnPositions[2] - 1].Contents = s;
                         cells[r, theAppearance.ColumnPositions[2] - 1].LowerContents = s;
                     }
                     else
                     {
                         cells[r, theAppearance.ColumnPositions[2] - 1].Contents = s;
                     }
                 }
         
                 if (update)
                 {
                     // Repaints the rows that were cleared, then the whole grid area.
                     InvalidateRows(topRow, rowDepth);
         
                     this.Invalidate(gridBounds);
         
                     UpdateOnUiThread();
                 }
             }
         }
         /// <summary>
         /// Scans the displayed cell text and stores the maxima and sums that the histogram methods
         /// use for scaling. It must run before them.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateHistogramMaxima()
         {
             try
             {
                 // The scan below runs from the UpperPrice row to the LowerPrice row, so the upper
                 // price must map to the smaller row number.
                 int bi = GetRowFromPrice(UpperPrice);
                 int ai = GetRowFromPrice(LowerPrice);
                 maxVolume = 0;
                 maxTotal = 0;
                 cancelCount = 0;
                 pendingUpdates = 0;
                 averagePrice = 0d;
                 maxVolumePrice = 0d;
                 fillCount = 0;
                 maxAskDepth = 0;
         
                 if (theAppearance.BidDepthHistogram && theAppearance.ColumnPositions[5] != 0)
                 {
                     // With depth history hidden, the bid scan stops one row before
                     // bidHistoryPriceRow. With history shown, it runs to bidEndRow.
                     int ci = bidEndRow;
                     if (!theAppearance.ShowDepthHistory)
                         ci = bidHistoryPriceRow - 1;
                     for (int i = bidStartRow; i <= ci; i++)
                     {
         
                         string txt = cells[i, theAppearance.ColumnPositions[5] - 1].Contents;
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
         
                             if (val > fillCount)
                             {
                                 if (theAppearance.ShowDepthHistory || i != bidHistoryPriceRow)
                                     fillCount = val;
                             }
                         }
                     }
                 }
         
                 if (theAppearance.AskDepthHistogram && theAppearance.ColumnPositions[8] != 0)
                 {
                     // With depth history hidden, the ask scan starts one row after askCutoffRow.
                     int cil = askStartRow;
                     if (!theAppearance.ShowDepthHistory)
                         cil = askCutoffRow + 1;
                     for (int i = cil; i <= askEndRow; i++)
                     {
                         string txt = cells[i, theAppearance.ColumnPositions[8] - 1].Contents;
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
         
                             if (val > maxAskDepth)
                             {
                                 if (theAppearance.ShowDepthHistory || i != askCutoffRow)
                                     maxAskDepth = val;
                             }
                         }
                     }
                 }
         
                 // Blank cells and "-" are skipped. Any other non-numeric text throws inside
                 // Convert.ToInt32, and the empty catch then ends the scan with the values
                 // gathered so far.
                 for (int i = bi; i <= ai; i++)
                 {
                     if (theAppearance.ColumnPositions[11] != 0)
                     {
                         string txt = cells[i, theAppearance.ColumnPositions[11] - 1].Contents;
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
                             pendingUpdates += val;
                             // averagePrice is left as a volume-weighted sum of prices; nothing
                             // here divides it by pendingUpdates.
                             averagePrice += GetPriceFromRow(i) * val;
                             if (val > maxVolume)
                             {
                                 maxVolume = val;
                                 maxVolumePrice = GetPriceFromRow(i);
                             }
                         }
                     }
         
                     // Columns 3 and 10 both feed maxTotal, so the bid and ask total histograms
                     // are drawn on one shared scale.
                     if (theAppearance.ColumnPositions[3] != 0)
                     {
                         string txt = cells[i, theAppearance.ColumnPositions[3] - 1].Contents;
         
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
         
                             if (val > maxTotal)
                             {
                                 maxTotal = val;
                             }
                         }
                     }
         
                     if (theAppearance.ColumnPositions[10] != 0)
                     {
                         string txt = cells[i, theAppearance.ColumnPositions[10] - 1].Contents;
         
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
         
                             if (val > maxTotal)
                             {
                                 maxTotal = val;
                             }
                         }
                     }
         
                     // Columns 6 and 7 likewise share one maximum, cancelCount.
                     if (theAppearance.ColumnPositions[6] != 0)
                     {
                         string txt = cells[i, theAppearance.ColumnPositions[6] - 1].Contents;
         
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
         
                             if (val > cancelCount)
                             {
                                 cancelCount = val;
                             }
                         }
                     }
         
                     if (theAppearance.ColumnPositions[7] != 0)
                     {
                         string txt = cells[i, theAppearance.ColumnPositions[7] - 1].Contents;
         
                         if (txt != "" && txt != "-")
                         {
                             int val = Convert.ToInt32(txt);
         
                             if (val > cancelCount)
                             {
                                 cancelCount = val;
                             }
                         }
                     }
                 }
             }
             catch (Exception) { }
         }
         /// <summary>
         /// Sets each visible volume cell's bar length as a fraction of the largest volume found by
         /// UpdateHistogramMaxima.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateVolumeHistogram()
         {
             try
             {
                 bool fix = false;
         
                 if (theAppearance.ColumnPositions[11] != 0 && theAppearance.VolumeHistogram)
                 {
                     int c = theAppearance.ColumnPositions[11];
                     int fp = GetRowFromPrice(UpperPrice);
                     int bp = GetRowFromPrice(LowerPrice);
         
                     for (int row = fp; row <= bp; row++)
                     {
                         string txt = cells[row, c - 1].Contents;
                         // A maxVolume of 0 skips the division. Blank cells keep whatever ratio
                         // they already had.
                         if (txt != "" && maxVolume != 0)
                         {
                             int val = Convert.ToInt32(txt);
                             // Example: 30 against a maximum of 120 gives a bar of 0.25 of the
                             // full width.
                             float percent = (float)val / (float)maxVolume;
                             cells[row, c - 1].HistogramRatio = percent;
         
                             fix = true;
                         }
                     }
         
                     if (fix)
                     {
                         GetInvalidateArea(cells[fp, c - 1].Coordinates, cells[bp, c - 1].Coordinates, false);
         
                         this.Invalidate(gridBounds);
         
                         UpdateOnUiThread();
                     }
                 }
             }
             catch (Exception) { }
         }
         /// <summary>
         /// Scales the bid-total and ask-total columns against the shared maxTotal. Each side has
         /// its own try block, so an error on the bid side does not stop the ask side.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateTotalHistograms()
         {
             try
             {
                 bool fix = false;
         
                 // Column 3 is scaled only when it is visible and the bid total histogram is
                 // switched on.
                 if (theAppearance.ColumnPositions[3] != 0 && theAppearance.BidTotalHistogramState)
                 {
                     int c = theAppearance.ColumnPositions[3];
                     int fp = GetRowFromPrice(UpperPrice);
                     int bp = GetRowFromPrice(LowerPrice);
         
                     for (int row = fp; row <= bp; row++)
                     {
                         string txt = cells[row, c - 1].Contents;
                         if (txt != "" && maxTotal != 0)
                         {
                             int val = Convert.ToInt32(txt);
                             float percent = (float)val / (float)maxTotal;
                             cells[row, c - 1].HistogramRatio = percent;
         
                             fix = true;
                         }
                         else
                         {
                             // Blank cells, or a maxTotal of 0, reset the bar to 0. The repaint
                             // flag is set only if a bar actually changed.
                             if (cells[row, c - 1].HistogramRatio != 0)
                             {
                                 cells[row, c - 1].HistogramRatio = 0;
                                 fix = true;
                             }
                         }
                     }
         
                     if (fix)
                     {
                         GetInvalidateArea(cells[fp, c - 1].Coordinates, cells[bp, c - 1].Coordinates, false);
         
                         this.Invalidate(gridBounds);
                         UpdateOnUiThread();
                     }
                 }
             }
             catch (Exception) { }
         
             // The ask side repeats the bid logic for column 10 and AskTotalHistogramState.
             try
             {
                 bool fix = false;
         
                 if (theAppearance.ColumnPositions[10] != 0 && theAppearance.AskTotalHistogramState)
                 {
                     int c = theAppearance.ColumnPositions[10];
                     int fp = GetRowFromPrice(UpperPrice);
                     int bp = GetRowFromPrice(LowerPrice);
         
                     for (int row = fp; row <= bp; row++)
                     {
                         string txt = cells[row, c - 1].Contents;
                         if (txt != "" && maxTotal != 0)
                         {
                             int val = Convert.ToInt32(txt);
                             float percent = (float)val / (float)maxTotal;
                             cells[row, c - 1].HistogramRatio = percent;
         
                             fix = true;
                         }
                         else
                         {
                             if (cells[row, c - 1].HistogramRatio != 0)
                             {
                                 cells[row, c - 1].HistogramRatio = 0;
                                 fix = true;
                             }
                         }
                     }
         
                     if (fix)
                     {
                         GetInvalidateArea(cells[fp, c - 1].Coordinates, cells[bp, c - 1].Coordinates, false);
         
                         this.Invalidate(gridBounds);
                         UpdateOnUiThread();
                     }
                 }
             }
             catch (Exception) { }
         }
         /// <summary>
         /// Scales the bid depth column by fillCount and the ask depth column by maxAskDepth, each
         /// in its own try block.
         /// </summary>
         [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateDepthHistograms()
         {
             try
             {
                 bool fix = false;
         
                 if (theAppearance.ColumnPositions[5] != 0 && theAppearance.BidDepthHistogram)
                 {
                     int c = theAppearance.ColumnPositions[5];
                     int fp = bidStartRow;
                     int bp = bidEndRow;
                     // With history hidden, the loop reaches bidHistoryPriceRow itself, and the
                     // check below forces that row's bar to 0.
                     if (!theAppearance.ShowDepthHistory)
                         bp = bidHistoryPriceRow;
         
                     for (int row = fp; row <= bp; row++)
                     {
                         string txt = cells[row, c - 1].Contents;
                         // The same row exclusion applies here: the history row is never scaled
                         // while history is hidden.
                         if (txt != "" && fillCount != 0 && (theAppearance.ShowDepthHistory || row != bidHistoryPriceRow))
                         {
                             int val = Convert.ToInt32(txt);
                             float percent = (float)val / (float)fillCount;
                             cells[row, c - 1].HistogramRatio = percent;
                             fix = true;
                         }
                         else
                         {
                             if (cells[row, c - 1].HistogramRatio != 0)
                             {
                                 cells[row, c - 1].HistogramRatio = 0;
                                 fix = true;
                             }
                         }
                     }
         
                     if (fix)
                     {
                         GetInvalidateArea(cells[fp, c - 1].Coordinates, cells[bp, c - 1].Coordinates, false);
         
                         this.Invalidate(gridBounds);
                         UpdateOnUiThread();
                     }
                 }
             }
             catch (Exception) { }
         
             try
             {
                 bool fix = false;
         
                 if (theAppearance.ColumnPositions[8] != 0 && theAppearance.AskDepthHistogram)
                 {
                     int c = theAppearance.ColumnPositions[8];
                     int fp = askStartRow;
                     // With history hidden, the ask range starts at askCutoffRow, and that row's
                     // bar is forced to 0 in the same way.
                     if (!theAppearance.ShowDepthHistory)
                         fp = askCutoffRow;
         
                     int bp = askEndRow;
                     for (int row = fp; row <= bp; row++)
                     {
                         string txt = cells[row, c - 1].Contents;
                         if (txt != "" && maxAskDepth != 0 && (theAppearance.ShowDepthHistory || row != askCutoffRow))
                         {
                             int val = Convert.ToInt32(txt);
                             float percent = (float)val / (float)maxAskDepth;
                             cells[row, c - 1].HistogramRatio = percent;
                             fix = true;
                         }
                         else
                         {
                             if (cells[row, c - 1].HistogramRatio != 0)
                             {
                                 cells[row, c - 1].HistogramRatio = 0;
                                 fix = true;
                             }
                         }
                     }
         
                     if (fix)
                     {
                         GetInvalidateArea(cells[fp, c - 1].Coordinates, cells[bp, c - 1].Coordinates, false);
         
                         this.Invalidate(gridBounds);
                         UpdateOnUiThread();
                     }
                 }
             }
             catch (Exception) { }
         }
    }
}
