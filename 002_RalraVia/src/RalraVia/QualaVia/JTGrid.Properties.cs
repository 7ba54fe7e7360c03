/*
 * Computes and exposes display state for the order-book grid form. The histogram routine reads
 * per-row volumes from RowValues and scales them against one shared divisor. It writes the
 * resulting ratios into the cells at the column index one below the first entry of
 * ColumnPositions, and can then invalidate the grid so it repaints. Other methods switch the
 * trading window, arm button and trading mode, pass strength calculations to the strength meter
 * when the matching appearance flags allow it, and flatten or clear the order map keyed by price.
 * The remaining properties are thin accessors over private fields, the appearance settings and the
 * persistence object; two of them forward to persistence, so it must be assigned before they are
 * read or written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;


namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        /// <summary>
        /// Fills the order-overview histogram ratios for every ask and bid row and, when invalidate
        /// is true, requests a repaint of the affected strip. Ask rows take depth from RowValues
        /// column 3 and snapshot change from column 2; bid rows take depth from column 1 and
        /// snapshot change from column 0. Existing ratios are cleared first, so a row that is no
        /// longer in range ends up with no bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateOrderBookHistograms(bool invalidate)
        {
            // Any exception from here down is caught and discarded without logging, unlike the
            // other methods of this class, so a failed pass leaves whatever ratios were already
            // written.
            try
            {
                // Divisor for every ratio in this pass; it is set once, either from the screen or
                // from the appearance setting, and is never changed per row.
                long LargestVolume = 0;
                long TempVol = 0;
                float TempRatio = 0.0f;

                // The snapshot values get their own temporaries because their magnitude comes from
                // Math.Abs, while the depth values are used as they are.
                long TempSnapshotVol = 0;
                float TempSnapshotRatio = 0.0f;

                // Nothing is computed unless a first column position is configured, at least one
                // of the two histograms is enabled, and all four row bounds used below are
                // non-zero.
                if (theAppearance.ColumnPositions[0] == 0 || (!theAppearance.OrderOverviewOrdersHistogram && !theAppearance.OrderOverviewSnapshotHistogram) ||
                    MiddleRow == 0 || bidTotal == 0 || TopEndRow == 0 || maxBidVolume == 0)
                {
                    return;
                }

                // Every cell written below uses index column - 1, so all histograms land in a
                // single column of the cells array.
                int column = theAppearance.ColumnPositions[0];

                // A scaling volume of zero means automatic scaling: every bar is divided by the
                // largest absolute value on screen. For example, with a largest value of 400, a
                // row holding 100 gets a ratio of 0.25. Both histograms share this scale.
                if (theAppearance.RelativeHistogramScalingVolume == 0)
                {
                    LargestVolume = GetMaxAbsValue();
                }
                // Manual Scaling
                else if (theAppearance.RelativeHistogramScalingVolume != 0)
                {
                    // With manual scaling the configured volume is the divisor, and the loops
                    // below cap each ratio at 1.0. For example, a scale of 500 gives 250 a ratio
                    // of 0.5 and 750 a ratio of 1.0.
                    LargestVolume = theAppearance.RelativeHistogramScalingVolume;
                }

                // These two values, named as they stand, bound the clearing and invalidation span.
                // It runs from the smaller of MiddleRow and bidTotal to the larger of TopEndRow
                // and maxBidVolume.
                int lowestprice = Math.Min(MiddleRow, bidTotal);
                int highestprice = Math.Max(TopEndRow, maxBidVolume);

                // Clears four rows beyond each end of that span, so bars left over from a previous
                // layout just outside the current range are removed too.
                for (int i = lowestprice - 4; i <= (highestprice + 4); i++)
                {
                    cells[i, column - 1].ClearOrderbookOverviewHistograms();
                }

                // Ask side: rows below MiddleRow up to and including BottomEndRow.
                for (int i = MiddleRow + 1; i <= BottomEndRow; i++)
                {
                    // Under automatic scaling the divisor is already the largest value on screen,
                    // so no cap is applied; the manual branch below needs the cap because a row
                    // can exceed the configured volume.
                    if (theAppearance.OrderOverviewOrdersHistogram && theAppearance.RelativeHistogramScalingVolume == 0)
                    {
                        TempVol = RowValues[i, 3];

                        TempRatio = (float)TempVol / (float)LargestVolume;

                        cells[i, column - 1].AskDepthHistogramRatio = TempRatio;
                    }
                    else if (theAppearance.OrderOverviewOrdersHistogram && theAppearance.RelativeHistogramScalingVolume != 0)
                    {
                        TempVol = RowValues[i, 3];

                        // Clamp so that a bar never draws longer than its full cell width when the
                        // row volume is above the manual scale.
                        if (TempVol > LargestVolume)
                        {
                            TempRatio = 1.0f;
                        }
                        else
                        {
                            TempRatio = (float)TempVol / (float)LargestVolume;
                        }

                        cells[i, column - 1].AskDepthHistogramRatio = TempRatio;
                    }

                    // The snapshot histogram is checked independently of the depth histogram, so
                    // both, either or neither can be filled for the same row.
                    if (theAppearance.OrderOverviewSnapshotHistogram && theAppearance.RelativeHistogramScalingVolume == 0)
                    {
                        // The magnitude sets the bar length and the sign chooses the bar. For
                        // example, -120 against a divisor of 400 gives 0.3 as a pull ratio, and
                        // +120 gives 0.3 as an add ratio.
                        TempSnapshotVol = Math.Abs(RowValues[i, 2]);

                        TempSnapshotRatio = (float)TempSnapshotVol / (float)LargestVolume;

                        // A negative snapshot value goes to the pull bar and any other value goes
                        // to the add bar; only one of the two is set per row, and the other keeps
                        // the cleared state.
                        if (IsNegative(RowValues[i, 2]))
                        {
                            cells[i, column - 1].PullOrdersHistogramRatio = TempSnapshotRatio;
                        }
                        else
                        {
                            cells[i, column - 1].AddOrdersHistogramRatio = TempSnapshotRatio;
                        }
                    }
                    else if (theAppearance.OrderOverviewSnapshotHistogram && theAppearance.RelativeHistogramScalingVolume != 0)
                    {
                        TempSnapshotVol = Math.Abs(RowValues[i, 2]);

                        if (TempSnapshotVol > LargestVolume)
                        {
                            TempSnapshotRatio = 1.0f;
                        }
                        else
                        {
                            TempSnapshotRatio = (float)TempSnapshotVol / (float)LargestVolume;
                        }

                        if (IsNegative(RowValues[i, 2]))
                        {
                            cells[i, column - 1].PullOrdersHistogramRatio = TempSnapshotRatio;
                        }
                        else
                        {
                            cells[i, column - 1].AddOrdersHistogramRatio = TempSnapshotRatio;
                        }
                    }
                }

                // Bid side: TopStartRow up to but not including TopEndRow, using the bid columns 1
                // and 0 of RowValues and the bid depth ratio in place of the ask depth ratio.
                for (int i = TopStartRow; i < TopEndRow; i++)
                {
                    // Same four cases as the ask loop: automatic or manual scaling, each for the
                    // depth histogram and for the snapshot histogram.
                    if (theAppearance.OrderOverviewOrdersHistogram && theAppearance.RelativeHistogramScalingVolume == 0)
                    {
                        TempVol = RowValues[i, 1];

                        TempRatio = (float)TempVol / (float)LargestVolume;

                        cells[i, column - 1].BidDepthHistogramRatio = TempRatio;
                    }
                    else if (theAppearance.OrderOverviewOrdersHistogram && theAppearance.RelativeHistogramScalingVolume != 0)
                    {
                        TempVol = RowValues[i, 1];

                        // Manual scale cap for bid depth, matching the ask side.
                        if (TempVol > LargestVolume)
                        {
                            TempRatio = 1.0f;
                        }
                        else
                        {
                            TempRatio = (float)TempVol / (float)LargestVolume;
                        }

                        cells[i, column - 1].BidDepthHistogramRatio = TempRatio;
                    }

                    if (theAppearance.OrderOverviewSnapshotHistogram && theAppearance.RelativeHistogramScalingVolume == 0)
                    {
                        TempSnapshotVol = Math.Abs(RowValues[i, 0]);

                        TempSnapshotRatio = (float)TempSnapshotVol / (float)LargestVolume;

                        // Bid snapshot values share the same pull and add ratio fields as the ask
                        // side; the row decides which side a bar belongs to.
                        if (IsNegative(RowValues[i, 0]))
                        {
                            cells[i, column - 1].PullOrdersHistogramRatio = TempSnapshotRatio;
                        }
                        else
                        {
                            cells[i, column - 1].AddOrdersHistogramRatio = TempSnapshotRatio;
                        }
                    }
                    else if (theAppearance.OrderOverviewSnapshotHistogram && theAppearance.RelativeHistogramScalingVolume != 0)
                    {
                        TempSnapshotVol = Math.Abs(RowValues[i, 0]);

                        if (TempSnapshotVol > LargestVolume)
                        {
                            TempSnapshotRatio = 1.0f;
                        }
                        else
                        {
                            TempSnapshotRatio = (float)TempSnapshotVol / (float)LargestVolume;
                        }

                        if (IsNegative(RowValues[i, 0]))
                        {
                            cells[i, column - 1].PullOrdersHistogramRatio = TempSnapshotRatio;
                        }
                        else
                        {
                            cells[i, column - 1].AddOrdersHistogramRatio = TempSnapshotRatio;
                        }
                    }
                }

                // Callers can pass false to batch several updates and repaint once afterwards.
                if (invalidate)
                {
                    // The area spans the first and last cleared cells, four rows beyond each end
                    // of the range, so cleared bars outside the current range repaint as well.
                    GetInvalidateArea(cells[lowestprice - 4, column - 1].Coordinates, cells[highestprice + 4, column - 1].Coordinates, false);
                    // The whole gridBounds rectangle is then invalidated, and UpdateOnUiThread is
                    // called after it.
                    this.Invalidate(gridBounds);
                    UpdateOnUiThread();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports the appearance flag for resetting on a new session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetResetOnStartup()
        {
            return theAppearance.ResetNewSession;
        }

        /// <summary>
        /// Opens the trading window the first time and brings it to the front on later calls.
        /// TradingWindowState records that it has been drawn, so a second call does not draw it
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LaunchTradingWindow()
        {
            try
            {
                if (!theAppearance.TradingWindowState)
                {
                    // Orientation picks the layout: true draws the vertical form and false draws
                    // the horizontal one.
                    if (JTTradingInterface.Orientation)
                    {
                        JTTradingInterface.DrawVertical();
                    }
                    else
                    {
                        JTTradingInterface.DrawHorizontal();
                    }

                    // Set only after drawing returns; if drawing throws, the flag stays false and
                    // the next call tries to draw again.
                    theAppearance.TradingWindowState = true;
                }
                else
                {
                    // Already drawn, so the existing window is only activated.
                    JTTradingInterface.Activate();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90102) + e.ToString());
            }
        }

        /// <summary>
        /// Toggles the arm button between its two states, swapping its image and the isChartVisible
        /// flag with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EnableDisableTrades()
        {
            try
            {
                if (armButton.Checked)
                {
                    // Disarming also clears the selected cell, so no selection carries over into
                    // the disarmed state; arming does not restore it.
                    armButton.Checked = false;
                    SetButtonImage(StringTable.Get(87650));
                    isChartVisible = false;

                    ClearSelectedCell();
                }
                else
                {
                    armButton.Checked = true;
                    SetButtonImage(StringTable.Get(87622));
                    isChartVisible = true;
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90170) + e.ToString());
            }
        }

        /// <summary>
        /// Sets the toolbar colour and the isOrderPending flag from mode. True uses the standard
        /// control colour and false uses thumbColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeTradingMode(bool mode)
        {
            try
            {
                if (mode)
                {
                    toolStrip.BackColor = SystemColors.Control;
                    // The arm button copies the toolbar colour just assigned, so the two always
                    // match after this call.
                    armButton.BackColor = toolStrip.BackColor;
                }
                else
                {
                    toolStrip.BackColor = thumbColor;
                    armButton.BackColor = toolStrip.BackColor;
                }

                // The flag is assigned last, so if a colour assignment throws, the flag is not
                // updated.
                isOrderPending = mode;
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90238) + e.ToString());
            }
        }

        /// <summary>
        /// Reports the appearance flag for cancelling outstanding orders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CloseOutstandingOrdersState()
        {
            return theAppearance.CancelOutstandingOrders;
        }

        /// <summary>
        /// Passes the trade-strength calculation to the strength meter when a meter exists and its
        /// display is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateTradeStrength()
        {
            try
            {
                if (strengthMeter == null || !theAppearance.StrengthMeterOn) return;

                // When ActivePositionOn is set, strength is computed only while isActivePosition
                // is true; when it is not set, it is computed every time.
                if (!theAppearance.ActivePositionOn || isActivePosition)
                {
                    strengthMeter.CalculateTradeStrength();
                }
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90302) + e.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateLevelsStrength()
        {
            try
            {
                // Level strength depends only on a meter existing and BidAskMeterOn being set.
                if (strengthMeter == null || !theAppearance.BidAskMeterOn) return;

                strengthMeter.CalculateLevelStrength();
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90376) + e.ToString());
            }
        }

        /// <summary>
        /// Refreshes the snapshot meters and then runs the meter's snapshot calculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateSnapshotStrength()
        {
            try
            {
                if (strengthMeter == null || !theAppearance.SnapshotMeterOn) return;
                // Runs before the meter's snapshot calculation, so that calculation works on the
                // updated meters.
                UpdateSnapshotMeters();

                strengthMeter.CalculateSnapshotStrength();
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90452) + e.ToString());
            }
        }

        /// <summary>
        /// Queue positions are handled entirely by redrawing the order markers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateQueuePositions()
        {
            DrawOrderMarkers();
        }

        /// <summary>
        /// Returns the keys of all order items across every price level in ordersByPrice, flattened
        /// into one list in enumeration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> CloneScreenStructure()
        {
            List<string> tempDrawObjects = new List<string>();

            // Stays null if enumeration throws, so a caller receives null instead of a partial
            // list after a failure; the failure is logged.
            List<string> dt = null;

            try
            {
                foreach (KeyValuePair<double, SerializableDictionary<string, JTOrderItem>> kvpair in ordersByPrice)
                {
                    SerializableDictionary<string, JTOrderItem> DrawObjects = kvpair.Value;

                    foreach (KeyValuePair<string, JTOrderItem> drawTool in DrawObjects)
                    {
                        tempDrawObjects.Add(drawTool.Key);
                    }
                }

                // The result is a new list built from the collected keys; duplicate keys under
                // different prices appear once per price level.
                dt = new List<string>(tempDrawObjects);
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90532) + e.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Clears the order cells on the grid and then empties ordersByPrice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearOrderStructure()
        {
            try
            {
                // Runs first; if it throws, the catch skips the Clear below and ordersByPrice
                // keeps its entries.
                ClearOrderCells();

                ordersByPrice.Clear();
            }
            catch (Exception e)
            {
                JTLogger.Log(StringTable.Get(90606) + e.ToString());
            }
        }

        /// <summary>
        /// Backing store for the snapshot filter and inside-snapshot-style properties below; those
        /// two read and write through this object.
        /// </summary>
        public IJTPersistence JtPersistence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return persistence;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                persistence = value;
            }
        }

        /// <summary>
        /// Named grid schemes kept in gridDataByKey; the setter replaces the whole dictionary.
        /// </summary>
        public SerializableDictionary<string, JTGridData> GridSchemes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return gridDataByKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                gridDataByKey = value;
            }
        }

        /// <summary>
        /// Name of the current scheme, stored in currentSchemeName.
        /// </summary>
        public string DisplaySchemeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return currentSchemeName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                currentSchemeName = value;
            }
        }

        /// <summary>
        /// The appearance settings read throughout this class; replacing them changes which flags
        /// the histogram and strength methods test.
        /// </summary>
        public JTGridData Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return theAppearance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                theAppearance = value;
            }
        }

        /// <summary>
        /// Read-only access to ordersByPrice, the outer dictionary keyed by price whose inner
        /// dictionaries are keyed by string, as enumerated by CloneScreenStructure.
        /// </summary>
        public SerializableDictionary<double, SerializableDictionary<string, JTOrderItem>> OrderStructure
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ordersByPrice;
            }
        }

        /// <summary>
        /// Depth parameters held in depthParameters.
        /// </summary>
        protected internal JTDSParameters Settings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return depthParameters;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                depthParameters = value;
            }
        }

        /// <summary>
        /// Meter used by the three strength methods; while it is null, they return without doing
        /// anything.
        /// </summary>
        protected internal JTStrengthMeter StrengthMeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return strengthMeter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                strengthMeter = value;
            }
        }

        /// <summary>
        /// Maps to the field lastTradeTicks.
        /// </summary>
        protected internal long TotalTradesAtAsk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lastTradeTicks;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lastTradeTicks = value;
            }
        }

        /// <summary>
        /// Maps to the field lastBookTicks.
        /// </summary>
        protected internal long TotalTradesAtBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lastBookTicks;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lastBookTicks = value;
            }
        }

        /// <summary>
        /// Forwards to persistence, so reading or writing it while persistence is null throws
        /// NullReferenceException.
        /// </summary>
        protected internal int SnapShotFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return persistence.SnapshotFilter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                persistence.SnapshotFilter = value;
            }
        }

        /// <summary>
        /// Also forwards to persistence, with the same requirement that it is assigned first.
        /// </summary>
        protected internal bool InsideSnapshotStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return persistence.InsideSnapshotStyle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                persistence.InsideSnapshotStyle = value;
            }
        }

        /// <summary>
        /// Returns the form's title field.
        /// </summary>
        protected internal string Instrument
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return title;
            }
        }

        /// <summary>
        /// The depth inside ask is minPrice and the depth inside bid is maxPrice.
        /// </summary>
        protected internal double LatestInsideAskPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return minPrice;
            }
        }

        /// <summary>
        /// Returns centerPrice, a separate field from the depth inside ask price above.
        /// </summary>
        protected internal double LatestL1InsideAskPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return centerPrice;
            }
        }

        /// <summary>
        /// Returns lastPrice, a separate field from the depth inside bid price below.
        /// </summary>
        protected internal double LatestL1InsideBidPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lastPrice;
            }
        }

        /// <summary>
        /// Returns maxPrice, as the summary on LatestInsideAskPrice states for the depth inside
        /// bid.
        /// </summary>
        protected internal double LatestInsideBidPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return maxPrice;
            }
        }

        /// <summary>
        /// Exposes BaseFont, read-only.
        /// </summary>
        protected internal System.Drawing.Font DisplayFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BaseFont;
            }
        }

        /// <summary>
        /// Exposes askPen, read-only.
        /// </summary>
        protected internal System.Drawing.Pen GridPen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return askPen;
            }
        }

        /// <summary>
        /// Exposes scrollOffset, read-only, so other code can offset by the current scroll
        /// position.
        /// </summary>
        protected internal int YAxisOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return scrollOffset;
            }
        }

        /// <summary>
        /// Exposes textFormat, read-only.
        /// </summary>
        protected internal System.Drawing.StringFormat TextFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textFormat;
            }
        }

        /// <summary>
        /// Exposes rowHeight, read-only.
        /// </summary>
        protected internal int CellHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rowHeight;
            }
        }

        /// <summary>
        /// The colour properties from here to the end each map one name to one private field, as
        /// listed; each setter assigns only the field and does not trigger a repaint. This one uses
        /// gridBackColor.
        /// </summary>
        protected internal System.Drawing.Color GridLineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return gridBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                gridBackColor = value;
            }
        }

        /// <summary>
        /// Stored in headerBackColor.
        /// </summary>
        protected internal System.Drawing.Color CenterLineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return headerBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                headerBackColor = value;
            }
        }

        /// <summary>
        /// Stored in headerTextColor.
        /// </summary>
        protected internal System.Drawing.Color AlertFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return headerTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                headerTextColor = value;
            }
        }

        /// <summary>
        /// Stored in priceTextColor.
        /// </summary>
        protected internal System.Drawing.Color AlertBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return priceTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                priceTextColor = value;
            }
        }

        /// <summary>
        /// Stored in bidTextColor.
        /// </summary>
        protected internal System.Drawing.Color AlertHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bidTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                bidTextColor = value;
            }
        }

        /// <summary>
        /// Stored in PositionTextColor, a field distinct from positionTextColor used by
        /// BidDepthFore.
        /// </summary>
        protected internal System.Drawing.Color TradedPriceFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PositionTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                PositionTextColor = value;
            }
        }

        /// <summary>
        /// Stored in PositionBackColor, a field distinct from positionBackColor used by
        /// BidSnapshotInsideBack.
        /// </summary>
        protected internal System.Drawing.Color TradedPriceBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PositionBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                PositionBackColor = value;
            }
        }

        /// <summary>
        /// Stored in askBackColor.
        /// </summary>
        protected internal System.Drawing.Color LastTradedPriceFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return askBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                askBackColor = value;
            }
        }

        /// <summary>
        /// Stored in bidVolumeColor.
        /// </summary>
        protected internal System.Drawing.Color LastTradedPriceBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bidVolumeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                bidVolumeColor = value;
            }
        }

        /// <summary>
        /// Stored in askVolumeColor.
        /// </summary>
        protected internal System.Drawing.Color NonTradedPriceFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return askVolumeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                askVolumeColor = value;
            }
        }

        /// <summary>
        /// Stored in outOfRangeBackColor.
        /// </summary>
        protected internal System.Drawing.Color NonTradedPriceBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return outOfRangeBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                outOfRangeBackColor = value;
            }
        }

        /// <summary>
        /// Stored in selectedTextColor.
        /// </summary>
        protected internal System.Drawing.Color BidTotalFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return selectedTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                selectedTextColor = value;
            }
        }

        /// <summary>
        /// Stored in hoverBackColor.
        /// </summary>
        protected internal System.Drawing.Color BidTotalBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hoverBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hoverBackColor = value;
            }
        }

        /// <summary>
        /// Stored in hoverTextColor.
        /// </summary>
        protected internal System.Drawing.Color BidTotalHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hoverTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hoverTextColor = value;
            }
        }

        /// <summary>
        /// Stored in lineColor.
        /// </summary>
        protected internal System.Drawing.Color BidSnapshotFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lineColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lineColor = value;
            }
        }

        /// <summary>
        /// Stored in borderColor.
        /// </summary>
        protected internal System.Drawing.Color BidSnapshotBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderColor = value;
            }
        }

        /// <summary>
        /// Stored in positionBackColor.
        /// </summary>
        protected internal System.Drawing.Color BidSnapshotInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return positionBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                positionBackColor = value;
            }
        }

        /// <summary>
        /// Stored in positionTextColor.
        /// </summary>
        protected internal System.Drawing.Color BidDepthFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return positionTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                positionTextColor = value;
            }
        }

        /// <summary>
        /// Stored in profitColor.
        /// </summary>
        protected internal System.Drawing.Color BidDepthBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return profitColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                profitColor = value;
            }
        }

        /// <summary>
        /// Stored in neutralColor.
        /// </summary>
        protected internal System.Drawing.Color BidDepthTotalFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return neutralColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                neutralColor = value;
            }
        }

        /// <summary>
        /// Stored in lossColor.
        /// </summary>
        protected internal System.Drawing.Color BidDepthHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lossColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lossColor = value;
            }
        }

        /// <summary>
        /// Stored in highlightColor.
        /// </summary>
        protected internal System.Drawing.Color BidCurrentFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return highlightColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                highlightColor = value;
            }
        }

        /// <summary>
        /// Stored in shadowColor.
        /// </summary>
        protected internal System.Drawing.Color BidCurrentBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return shadowColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                shadowColor = value;
            }
        }

        /// <summary>
        /// Stored in gridLineColor, a field separate from gridBackColor, which backs GridLineColor.
        /// </summary>
        protected internal System.Drawing.Color BidCurrentInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return gridLineColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                gridLineColor = value;
            }
        }

        /// <summary>
        /// Stored in tickMarkColor.
        /// </summary>
        protected internal System.Drawing.Color BidCurrentHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tickMarkColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tickMarkColor = value;
            }
        }

        /// <summary>
        /// Stored in axisColor.
        /// </summary>
        protected internal System.Drawing.Color AskCurrentFore
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return axisColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                axisColor = value;
            }
        }

        /// <summary>
        /// Stored in askCurrentBackColor.
        /// </summary>
        protected internal System.Drawing.Color AskCurrentBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return askCurrentBackColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                askCurrentBackColor = value;
            }
        }

        /// <summary>
        /// Stored in tooltipTextColor.
        /// </summary>
        protected internal System.Drawing.Color AskCurrentInsideBack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tooltipTextColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                tooltipTextColor = value;
            }
        }

        /// <summary>
        /// Stored in strengthBarColor.
        /// </summary>
        protected internal System.Drawing.Color AskCurrentHighlight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return strengthBarColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                strengthBarColor = value;
            }
        }
    }
}
