/*
 * Keeps the order-book ladder's per-row studies, markers, painting and toolbar actions in step
 * with incoming data. Cells are addressed as cells[row, column - 1], where
 * theAppearance.ColumnPositions holds a 1-based column position and 0 means the column is not
 * shown, so most methods first test that slot. Prices become rows through GetRowFromPrice. Study
 * results (value-area rows, point-of-control row, VWAP row, meter totals) are written to fields
 * rather than returned, and cell edits are followed by GetInvalidateArea, Invalidate(gridBounds)
 * and UpdateOnUiThread to repaint. The mouse-button toolbar handlers act on this grid for a left
 * click and on every grid through JTGridTracker for any other button. Load registers the grid with
 * JTGridTracker; closing deregisters it and stores the scheme and appearance in persistence.
 */
using System;
using System.Windows.Forms;
using Records;


namespace RalraVia.QualaVia
{
    public partial class JTGrid : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets each cell's HistogramRatio to its numeric contents divided by cancelCount, for the
        /// bid histogram column (slot 6) and then the ask histogram column (slot 7), over the rows
        /// between UpperPrice and LowerPrice. Each side runs in its own try block, so a failure on
        /// the bid side still lets the ask side update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void UpdateHistogramRatios()
        {
            // Holds the last exception from either block; it is not rethrown, so callers never see
            // a parse or index failure from here.
            Exception lastError = null;
            try
            {
                bool changed = false;
                // Runs only when the bid histogram column is shown (nonzero 1-based position) and
                // its histogram state is on.
                if ((this.theAppearance.ColumnPositions[6] != 0 && this.theAppearance.BidCurrentHistogramState))
                {
                    int column = this.theAppearance.ColumnPositions[6];

                    // UpperPrice maps to topRow and LowerPrice to bottomRow; the loop counts
                    // upward from topRow, so it visits rows only when the upper price's row is not
                    // greater than the lower price's row.
                    int topRow = this.GetRowFromPrice(this.UpperPrice);
                    int bottomRow = this.GetRowFromPrice(this.LowerPrice);

                    for (int row = topRow; row <= bottomRow; ++row)
                    {
                        string contents = this.cells[row, column - 1].Contents;
                        // With cancelCount at 0 the row is skipped entirely, which avoids dividing
                        // by zero and leaves the old ratio in place.
                        if ((this.cancelCount != 0))
                        {
                            if ((contents != ""))
                            {
                                int value = System.Convert.ToInt32(contents);
                                // Example: contents "30" and cancelCount 120 give a ratio of 0.25;
                                // non-numeric contents make Convert.ToInt32 throw, which ends this
                                // side's loop early.
                                float ratio = ((float)(value) / (float)(this.cancelCount));
                                this.cells[row, column - 1].HistogramRatio = ratio;
                                changed = true;
                            }
                            else
                            {
                                // An empty cell is reset to 0 only when it holds a nonzero ratio,
                                // so unchanged empty rows do not force a repaint.
                                if ((this.cells[row, column - 1].HistogramRatio != 0))
                                {
                                    this.cells[row, column - 1].HistogramRatio = 0;
                                    changed = true;
                                }
                            }
                        }
                    }

                    if (changed)
                    {
                        // Passes the column's first and last cell rectangles to GetInvalidateArea
                        // before gridBounds is invalidated and the UI-thread update is requested.
                        this.GetInvalidateArea(this.cells[topRow, column - 1].Coordinates, this.cells[bottomRow, column - 1].Coordinates, false);
                        (this).Invalidate(this.gridBounds);
                        this.UpdateOnUiThread();
                    }
                }
            }
            catch (Exception exp)
            {
                lastError = exp;
            }

            // Ask Histogram Data
            try
            {
                bool changed = false;
                // Same steps as the bid side, for the ask histogram column (slot 7) and
                // AskCurrentHistogramState.
                if ((this.theAppearance.ColumnPositions[7] != 0 && this.theAppearance.AskCurrentHistogramState))
                {
                    int column = this.theAppearance.ColumnPositions[7];

                    int topRow = this.GetRowFromPrice(this.UpperPrice);
                    int bottomRow = this.GetRowFromPrice(this.LowerPrice);

                    for (int row = topRow; row <= bottomRow; ++row)
                    {
                        string contents = this.cells[row, column - 1].Contents;
                        if ((this.cancelCount != 0))
                        {
                            if ((contents != ""))
                            {
                                int value = System.Convert.ToInt32(contents);
                                float ratio = ((float)(value) / (float)(this.cancelCount));
                                this.cells[row, column - 1].HistogramRatio = ratio;
                                changed = true;
                            }
                            else
                            {
                                if ((this.cells[row, column - 1].HistogramRatio != 0))
                                {
                                    this.cells[row, column - 1].HistogramRatio = 0;
                                    changed = true;
                                }
                            }
                        }
                    }

                    if (changed)
                    {
                        this.GetInvalidateArea(this.cells[topRow, column - 1].Coordinates, this.cells[bottomRow, column - 1].Coordinates, false);
                        (this).Invalidate(this.gridBounds);
                        this.UpdateOnUiThread();
                    }
                }
            }
            catch (Exception exp)
            {
                lastError = exp;
            }
        }



        /// <summary>
        /// Compares the two rows just outside the value area on each side and reports which side to
        /// grow. It reads the rows at lowerPrice and lowerPrice + PriceStep, and at upperPrice and
        /// upperPrice - PriceStep, treating empty cells as 0. Ticks is 0 when the lower pair has
        /// more volume, 1 when the upper pair has more, and 3 on a tie. Index holds the winning
        /// pair's volume, or both pairs' volume on a tie. Size carries the new low price and Price
        /// the new high price; each is the outer row when that row has volume, else the inner row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        SampleRecord ComputeFillStep(double upperPrice, double lowerPrice, int column)
        {
            SampleRecord step = new SampleRecord();

            int lowerVolume = 0;
            int lowerNextVolume = 0;
            int upperVolume = 0;
            int upperNextVolume = 0;

            // Convert.ToInt32 throws on non-numeric contents; the exception propagates to
            // ComputeValueArea's handler.
            string lowerContents = this.cells[this.GetRowFromPrice(lowerPrice), column - 1].Contents;
            if ((lowerContents != ""))
            {
                lowerVolume = System.Convert.ToInt32(lowerContents);
            }

            // lowerPrice + PriceStep is the row just above lowerPrice, next to the current low
            // edge.
            string lowerNextContents = this.cells[this.GetRowFromPrice(lowerPrice + this.PriceStep), column - 1].Contents;
            if ((lowerNextContents != ""))
            {
                lowerNextVolume = System.Convert.ToInt32(lowerNextContents);
            }
            int lowerSum = lowerNextVolume + lowerVolume;

            string upperContents = this.cells[this.GetRowFromPrice(upperPrice), column - 1].Contents;
            if ((upperContents != ""))
            {
                upperVolume = System.Convert.ToInt32(upperContents);
            }

            // upperPrice - PriceStep is the row just below upperPrice, next to the current high
            // edge.
            string upperNextContents = this.cells[this.GetRowFromPrice(upperPrice - this.PriceStep), column - 1].Contents;
            if ((upperNextContents != ""))
            {
                upperNextVolume = System.Convert.ToInt32(upperNextContents);
            }
            int upperSum = upperNextVolume + upperVolume;


            // Example: lower pair 40 + 10 = 50 and upper pair 20 + 25 = 45 give Ticks 0 with Index
            // 50; lowerVolume 40 is nonzero, so Size is lowerPrice itself.
            if (lowerSum > upperSum)
            {
                step.Ticks = 0;
                step.Index = lowerSum;
                if (lowerVolume != 0)
                {
                    step.Size = lowerPrice;
                }
                else
                {
                    step.Size = lowerPrice + this.PriceStep;
                }
            }
            else if (upperSum > lowerSum)
            {
                // Upper pair wins: only Price is set and Size keeps its default, which
                // ComputeValueArea does not read for Ticks 1.
                step.Ticks = 1;
                step.Index = upperSum;
                if (upperVolume != 0)
                {
                    step.Price = upperPrice;
                }
                else
                {
                    step.Price = upperPrice - this.PriceStep;
                }
            }
            else
            {
                // A tie adds both pairs' volume and sets both edges, so ComputeValueArea widens in
                // both directions at once.
                step.Ticks = 3;
                step.Index = lowerSum + upperSum;
                if (lowerVolume != 0)
                {
                    step.Size = lowerPrice;
                }
                else
                {
                    step.Size = lowerPrice + this.PriceStep;
                }

                if (upperVolume != 0)
                {
                    step.Price = upperPrice;
                }
                else
                {
                    step.Price = upperPrice - this.PriceStep;
                }
            }

            return step;
        }

        /// <summary>
        /// Finds the value area around the highest-volume price (maxVolumePrice) in the volume
        /// column (slot 11): it starts from maxVolume and adds two rows at a time on whichever side
        /// ComputeFillStep picks until the total reaches 70% of pendingUpdates. The low and high
        /// edges end up as rows in visibleCount and scrollStep.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void ComputeValueArea()
        {
            try
            {
                // Needs the volume column shown, the volume histogram and value area options on,
                // and a nonzero pendingUpdates total to take the 70% share of.
                if ((this.theAppearance.ColumnPositions[11] != 0 && this.theAppearance.VolumeHistogram && this.theAppearance.ValueArea && this.pendingUpdates != 0))
                {
                    // Both result rows are cleared first, so an early return or a failure leaves
                    // them at 0.
                    this.visibleCount = this.scrollStep = 0;

                    int column = this.theAppearance.ColumnPositions[11];
                    double  valueAreaHigh, valueAreaLow;				
			        valueAreaHigh = valueAreaLow = this.maxVolumePrice;
                    // Each step consumes two rows per side, so the probe prices move by two price
                    // steps.
                    double priceIncrement = this.PriceStep * 2;
                    // Example: pendingUpdates 1000 gives a target of 700; Convert.ToInt32 rounds
                    // the product to the nearest integer, with halves going to the even value.
                    int targetVolume = System.Convert.ToInt32(this.pendingUpdates * 0.7);

                    int accumulatedVolume = this.maxVolume;
                    // If the point-of-control row alone already meets the target, no area is
                    // computed and both result rows stay at 0.
                    if ((!(accumulatedVolume < targetVolume)))
                    {
                        return;
                    }
                    // Example: maxVolumePrice 100 and PriceStep 0.25 give 100.5 and 99.5, so the
                    // first step compares rows 100.5 and 100.25 against rows 99.5 and 99.75.
                    double nextUpperPrice = this.maxVolumePrice + priceIncrement;
                    double nextLowerPrice = this.maxVolumePrice - priceIncrement;

                    while (accumulatedVolume < targetVolume)
                    {
                        // The step's Index is added before the switch, so the loop stops as soon
                        // as the last pair taken pushes the total to the target.
                        SampleRecord step = this.ComputeFillStep(nextUpperPrice, nextLowerPrice, column);
                        accumulatedVolume += step.Index;
                        switch (step.Ticks)
                        {
                            case 0:
                                {
                                    valueAreaLow = step.Size;
                                    nextLowerPrice -= priceIncrement;
                                    break;
                                }
                            case 1:
                                {
                                    valueAreaHigh = step.Price;
                                    nextUpperPrice += priceIncrement;
                                    break;
                                }
                            case 3:
                                {
                                    valueAreaLow = step.Size;
                                    valueAreaHigh = step.Price;
                                    nextLowerPrice -= priceIncrement;
                                    nextUpperPrice += priceIncrement;
                                    break;
                                }
                        }
                    }
                    // The low edge's row goes to visibleCount and the high edge's row to
                    // scrollStep.
                    this.visibleCount = this.GetRowFromPrice(valueAreaLow);
                    this.scrollStep = this.GetRowFromPrice(valueAreaHigh);
                }
            }
            catch (Exception exp)
            {
                // Any failure, including parse errors from ComputeFillStep, is logged with a
                // message from StringTable and not rethrown.
                JTLogger.Log(StringTable.Get(87096) + exp.ToString());
            }
        }
        /// <summary>
        /// Stores the row of maxVolumePrice in maxRows when the volume column, volume histogram and
        /// point-of-control option are all active; a price of 0.0 is taken as no data and leaves
        /// maxRows unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void UpdatePointOfControl()
        {
            try
            {
                if ((this.theAppearance.ColumnPositions[11] != 0 && this.theAppearance.VolumeHistogram && this.theAppearance.PointOfControl))
                {
                    if ((this.maxVolumePrice != 0.0))
                    {
                        this.maxRows = this.GetRowFromPrice(this.maxVolumePrice);
                    }
                }
            }
            catch (Exception exp)
            {
                JTLogger.Log(StringTable.Get(87154) + exp.ToString());
            }
        }

        /// <summary>
        /// Works out the volume-weighted average price as averagePrice divided by pendingUpdates,
        /// snaps it to a ladder price and stores its row in maxColumns. With pendingUpdates at 0
        /// nothing changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void UpdateVwapRow()
        {
            try
            {
                if ((this.theAppearance.ColumnPositions[11] != 0 && this.theAppearance.VolumeHistogram && this.theAppearance.VWAP))
                {
                    if ((this.pendingUpdates != 0))
                    {
                        // Example: averagePrice 50000 and pendingUpdates 500 give 100.
                        double vwap = ((double)(this.averagePrice / this.pendingUpdates));
                        double cleanVwap = this.CleanUpPrice(vwap);
                        // CleanUpPrice is applied first so the row lookup uses a price that sits
                        // exactly on a ladder row.
                        this.maxColumns = this.GetRowFromPrice(cleanVwap);
                    }
                }
            }
            catch (Exception exp)
            {
                JTLogger.Log(StringTable.Get(87218) + exp.ToString());
            }
        }

        /// <summary>
        /// Matches the arm button's background to the tool strip and loads its image from the
        /// form's resources by name; a name that is not found yields no image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void SetButtonImage(string resourceName)
        {
            this.armButton.BackColor = this.toolStrip.BackColor;
            // GetObject returns null for an unknown resource name, and the cast leaves the button
            // with no image rather than throwing.
            this.armButton.Image = (System.Drawing.Image)this.resources.GetObject(resourceName);

            return;
        }

        /// <summary>
        /// Keeps at most one cell highlighted through hoverCell. A new cell is swapped in and the
        /// previous one swapped back; choosing the cell already held does nothing, so it is never
        /// swapped twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void SelectCell(JTCell cell)
        {
            if ((this.hoverCell != null))
            {
                // The comparison is by reference, so two different cell objects always count as
                // different cells.
                if (((object)cell != (object)this.hoverCell))
                {
                    this.hoverCell.SwapColors();
                    cell.SwapColors();
                    this.hoverCell = cell;
                }
            }
            else
            {
                cell.SwapColors();
                this.hoverCell = cell;
            }
            return;
        }
        /// <summary>
        /// Swaps the held cell's colors back and forgets it; with no held cell this does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void ClearSelectedCell()
        {
            if ((this.hoverCell != null))
            {
                this.hoverCell.SwapColors();
                this.hoverCell = null;
            }
            return;
        }

        /// <summary>
        /// Colors the price cell (slot 1) at the open position's price with the bid or ask position
        /// color and the cleared text color, then repaints that cell.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void MarkCurrentPosition()
        {
            // A currentPositionPrice of 0.0 means there is no position, so nothing is marked.
            if ((this.currentPositionPrice == 0.0))
            {
                return;
            }
            int row = this.GetRowFromPrice(this.currentPositionPrice);
            // A true currentPositionDirection selects bidPositionColor, false selects
            // askPositionColor.
            if ((this.currentPositionDirection))
            {
                this.cells[row, this.theAppearance.ColumnPositions[1] - 1].BackColor = this.bidPositionColor;
            }
            else
            {
                this.cells[row, this.theAppearance.ColumnPositions[1] - 1].BackColor = this.askPositionColor;
            }
            this.cells[row, this.theAppearance.ColumnPositions[1] - 1].ForeColor = this.clearedForeColor;

            System.Drawing.Rectangle cellBounds = this.cells[row, this.theAppearance.ColumnPositions[1] - 1].Coordinates;

            // Only the single cell's rectangle is passed to GetInvalidateArea before gridBounds is
            // invalidated.
            this.GetInvalidateArea(cellBounds);

            (this).Invalidate(this.gridBounds);
            this.UpdateOnUiThread();

            return;
        }

        /// <summary>
        /// Returns NoOrder when HasOrdersAtPrice is false. Otherwise it compares the aggregated
        /// order's Direction with the given one: for example, direction true against an aggregated
        /// Direction of false gives OppositeSide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        OrderMatchState GetOrderMatchState(bool direction, double price)
        {
            OrderMatchState state = OrderMatchState.NoOrder;

            if ((this.HasOrdersAtPrice(price)))
            {
                JTOrderItem order = this.GetAggregatedOrder(price);
                if ((order.Direction != direction))
                {
                    state = OrderMatchState.OppositeSide;
                }
                else
                {
                    state = OrderMatchState.SameSide;
                }
            }

            return state;
        }

        /// <summary>
        /// Snaps a price to a ladder price by mapping it to a row and back with GetRowFromPrice and
        /// GetPriceFromRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected internal
        double CleanUpPrice(double dirtyPrice)
        {
            double cleanPrice = dirtyPrice;
            try
            {
                // If either lookup throws, cleanPrice still holds dirtyPrice, so the input is
                // returned unchanged after logging.
                int row = this.GetRowFromPrice(dirtyPrice); ;
                cleanPrice = this.GetPriceFromRow(row);
            }
            catch (Exception exp)
            {
                JTLogger.Log(StringTable.Get(87278) + exp.ToString());
            }

            return (cleanPrice);
        }

        // Returns true if valid numbers exist.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        bool IsSideEnabled(bool side)
        {
            // A true side is tested against lastPrice and a false side against centerPrice; only a
            // value of exactly 0 disables the side.
            if ((side))
            {
                if ((this.lastPrice == 0))
                {
                    return (false);
                }
            }
            else
            {
                if ((this.centerPrice == 0))
                {
                    return (false);
                }
            }
            return (true);
        }

        /// <summary>
        /// Widens the UpperPrice/LowerPrice range to include price and restyles that price's cell
        /// in the price column (slot 1). A price inside the range, or equal to either bound,
        /// changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void UpdateSessionRange(double price)
        {
            // The row is looked up before the bounds move; it depends only on price.
            int PosPrice = this.GetRowFromPrice(price);
            if ((price > this.UpperPrice))
            {
                this.UpperPrice = price;
                // The open position's cell is skipped so the colors set by MarkCurrentPosition
                // stay in place.
                if ((price != this.currentPositionPrice))
                {
                    this.cells[PosPrice, this.theAppearance.ColumnPositions[1] - 1].BackColor = this.PositionBackColor;
                    this.cells[PosPrice, this.theAppearance.ColumnPositions[1] - 1].ForeColor = this.PositionTextColor;
                } // Else leave as is.
            }
            else if ((price < this.LowerPrice))
            {
                this.LowerPrice = price;
                if ((price != this.currentPositionPrice))
                {
                    this.cells[PosPrice, this.theAppearance.ColumnPositions[1] - 1].BackColor = this.PositionBackColor;
                    this.cells[PosPrice, this.theAppearance.ColumnPositions[1] - 1].ForeColor = this.PositionTextColor;
                } // Else leave as is.
            }

            return;
        }

        /// <summary>
        /// When enabled, widens the range like UpdateSessionRange, but restyles the price's cell
        /// even when the price is already inside the range. The position cell is again left alone,
        /// and a disabled side changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void UpdateRangeForSide(double price, bool enabled)
        {
            if ((enabled))
            {
                if ((price > this.UpperPrice))
                {
                    this.UpperPrice = price;
                }
                else if ((price < this.LowerPrice))
                {
                    this.LowerPrice = price;
                }
                if ((price != this.currentPositionPrice))
                {
                    this.cells[this.GetRowFromPrice(price), this.theAppearance.ColumnPositions[1] - 1].BackColor = this.PositionBackColor;
                    this.cells[this.GetRowFromPrice(price), this.theAppearance.ColumnPositions[1] - 1].ForeColor = this.PositionTextColor;
                } // Else leave as is.
            }
            return;
        }

        /// <summary>
        /// Totals the Volume of the best bid levels into lastTimerTicks, using at most
        /// BidAskMeterLevels rows. Example: 3 rows with 5 meter levels sums all 3, and an empty
        /// list leaves the total at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void SumBidVolume(System.Collections.Generic.List<JTDepthRow> bidRows)
        {
            this.lastTimerTicks = 0;

            int levels = 0;
            // The smaller of the row count and the meter level setting bounds the loop, so
            // indexing never passes the end of the list.
            if (bidRows.Count < this.theAppearance.BidAskMeterLevels)
            {
                levels = bidRows.Count;
            }
            else
            {
                levels = this.theAppearance.BidAskMeterLevels;
            }

            for (int level = 0; level < levels; ++level)
            {
                this.lastTimerTicks += bidRows[level].Volume;
            }
            return;
        }

        /// <summary>
        /// Same capped sum as SumBidVolume for the ask rows, written to lastQuoteTicks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void SumAskVolume(System.Collections.Generic.List<JTDepthRow> askRows)
        {
            this.lastQuoteTicks = 0;

            int levels = 0;
            if (askRows.Count < this.theAppearance.BidAskMeterLevels)
            {
                levels = askRows.Count;
            }
            else
            {
                levels = this.theAppearance.BidAskMeterLevels;
            }

            for (int level = 0; level < levels; ++level)
            {
                this.lastQuoteTicks += askRows[level].Volume;
            }
            return;
        }

        /// <summary>
        /// Fills the two snapshot totals from RowValues over the nearest levels on each side.
        /// Levels is the smaller of refreshSeconds and SnapshotMeterLevels. Ask rows come from
        /// column 2, ending at lastVisibleRow, and bid rows from column 0, starting at askTotal. A
        /// negative value counts its absolute size toward the other side's total.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void UpdateSnapshotMeters()
        {
            string errorText = null;
            try
            {
                // Both totals are reset first; if a row index fails partway, the sums gathered
                // before the failure remain.
                this.lastBidSnapshotTicks = this.lastSnapshotTicks = 0;

                int levels = 0;
                if (this.refreshSeconds < this.theAppearance.SnapshotMeterLevels)
                {
                    levels = this.refreshSeconds;
                }
                else
                {
                    levels = this.theAppearance.SnapshotMeterLevels;
                }

                // Ask Qty
                for (int askRow = this.lastVisibleRow - levels + 1; askRow <= this.lastVisibleRow; ++askRow)
                {
                    // Example: with 3 levels and lastVisibleRow 50, rows 48, 49 and 50 are read.
                    // Negative ask values add to lastBidSnapshotTicks, others to
                    // lastSnapshotTicks.
                    long askValue = this.RowValues[askRow, 2];
                    if ((this.IsNegative(askValue)))
                    {
                        this.lastBidSnapshotTicks += System.Math.Abs(askValue);
                    }
                    else
                    {
                        this.lastSnapshotTicks += askValue;
                    }
                }

                // Bid Qty
                for (int bidRow = this.askTotal; bidRow < (this.askTotal + levels); ++bidRow)
                {
                    // Bid rows start at askTotal and run for levels rows. Here a negative value
                    // adds to lastSnapshotTicks and a positive one to lastBidSnapshotTicks,
                    // mirroring the ask loop.
                    long bidValue = this.RowValues[bidRow, 0];
                    if ((this.IsNegative(bidValue)))
                    {
                        this.lastSnapshotTicks += System.Math.Abs(bidValue);
                    }
                    else
                    {
                        this.lastBidSnapshotTicks += bidValue;
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception text is kept locally and not logged or rethrown.
                errorText = exp.ToString();
            }
        }



        /// <summary>
        /// Highlights the price cell on the clicked row and marks the columns dirty when the row
        /// differs from dragStartRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnGridMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            int row = this.DocumentYtoRow(e.Y);
            // DocumentYtoRow converts the click's Y into a row; the cell comes from the price
            // column (slot 1) through GetReference.
            JTCell cell = this.cells[row, this.theAppearance.ColumnPositions[1] - 1].GetReference();			// Center price

            this.SelectCell(cell);
            if ((row != this.dragStartRow))
            {
                this.isColumnsDirty = true;
            }
            return;
        }
        /// <summary>
        /// Lays out the docked panels again from the current appearance: the trading panel when it
        /// is enabled, the arm button state, and the strength meter, which is created, reused or
        /// torn down to match StrengthMeterState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void RefreshDockedWindows()
        {
            // The trading interface is redrawn here but never created; this assumes OnGridLoad
            // already built it.
            if ((this.theAppearance.TradingWindowState))
            {
                // Create full panel
                if (this.theAppearance.TradingWindowOrientation)
                {
                    this.JTTradingInterface.DrawVertical();
                }
                else
                {
                    this.JTTradingInterface.DrawHorizontal();
                }
            }

            // Arm button
            this.SetArmedButton();

            // StrengthMeter
            if ((this.theAppearance.StrengthMeterState))
            {
                // An open meter is kept and laid out again, so a refresh leaves one meter.
                if ((this.strengthMeter == null))
                {
                    this.strengthMeter = new JTStrengthMeter(this);
                }

                // Create panel
                if (this.theAppearance.StrengthMeterOrientation)
                {
                    // The draw sequence always ends on the orientation the setting chooses,
                    // vertical here and horizontal in the other branch.
                    this.strengthMeter.DrawVertical();
                    this.strengthMeter.DrawHorizontal();
                    this.strengthMeter.DrawVertical();
                }
                else
                {
                    this.strengthMeter.DrawHorizontal();
                    this.strengthMeter.DrawVertical();
                    this.strengthMeter.DrawHorizontal();
                }
            }
            else
            {
                // When the meter is switched off it is hidden, disposed and set to null, so
                // switching it back on builds a fresh one.
                if ((this.strengthMeter != null))
                {
                    this.strengthMeter.Hide();
                    this.strengthMeter.Dispose();
                    this.strengthMeter = null;
                }
            }
            return;
        }
        /// <summary>
        /// Writes order markers into the order column (slot 2) for each stored order that has a
        /// queue position and matches the StringTable order type, then repaints only the rows that
        /// changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void DrawOrderMarkers()
        {
            bool updated = false;
            // minRow and maxRow start as sentinels that each marked row narrows, so InvalidateRows
            // covers just the span of rows touched.
            int minRow = 7001;
            int maxRow = 0;

            // With the order column hidden, no order is visited and nothing is repainted.
            if (this.theAppearance.ColumnPositions[2] != 0)
            {
                foreach (System.Collections.Generic.KeyValuePair<double, SerializableDictionary<string, JTOrderItem>> priceEntry in this.ordersByPrice)
                {
                    double price = priceEntry.Key; // Key
                    SerializableDictionary<string, JTOrderItem> orders = priceEntry.Value;
                    foreach (System.Collections.Generic.KeyValuePair<string, JTOrderItem> orderEntry in orders)
                    {
                        JTOrderItem order = orders[orderEntry.Key]; // Key

                        // Invalid Order Catching
                        if ((order.QueuePos != 0))
                        {
                            // The && means UpdateQueuePosition2 runs only for orders of the
                            // matching type; it receives order by ref and must return true for the
                            // cell to be written.
                            if ((order.OrderType == StringTable.Get(56542) && this.UpdateQueuePosition2(ref order, price)))
                            {
                                updated = true;

                                // Trying to determine how far the queue pos numbers extend
                                int row = this.GetRowFromPrice(price);
                                // Every updated order widens the repaint span, including several
                                // orders at the same price.
                                if ((row > maxRow))
                                {
                                    maxRow = row;
                                }
                                if ((row < minRow))
                                {
                                    minRow = row;
                                }

                                // Buy orders (Direction true) use bidPositionColor with
                                // buyForeColor, and sell orders use askPositionColor with
                                // cancelledColor.
                                if ((order.Direction))
                                {
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].BackColor = this.bidPositionColor;
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].ForeColor = this.buyForeColor;
                                }
                                else
                                {
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].BackColor = this.askPositionColor;
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].ForeColor = this.cancelledColor;
                                }

                                string text = "";
                                JTOrderItem aggregated = this.GetAggregatedOrder(price);
                                // The quantity comes from the aggregated order at this price,
                                // while the queue position comes from the current order; with
                                // several orders at one price, the last one processed sets the
                                // queue text.
                                text = aggregated.Quantity.ToString() + order.OrderType;

                                // QueuePos is read again after UpdateQueuePosition2 may have
                                // changed the order. In horizontal mode the queue position is
                                // appended to the same line; in vertical mode it goes to
                                // LowerContents.
                                if ((order.QueuePos != 0 && this.theAppearance.QueuePosition && !this.theAppearance.DisplayOrdersVertical))
                                {
                                    text = text + StringTable.Get(86908) + order.QueuePos.ToString();
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].Contents = text;
                                }
                                else if ((order.QueuePos != 0 && this.theAppearance.QueuePosition && this.theAppearance.DisplayOrdersVertical))
                                {
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].Contents = text;
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].LowerContents = StringTable.Get(86916) + order.QueuePos.ToString();
                                }
                                else
                                {
                                    this.cells[row, this.theAppearance.ColumnPositions[2] - 1].Contents = text;
                                }
                            }
                        }
                    }
                }

                if ((updated))
                {
                    // The repaint is requested once, after every price has been processed, not
                    // once per order.
                    this.InvalidateRows(minRow, maxRow);
                    (this).Invalidate(this.gridBounds);
                    this.UpdateOnUiThread();
                }
            }
        }

        /// <summary>
        /// Paints only the cells inside the clip rectangle, shifted by scrollOffset, then the
        /// optional center line and the price rectangles on top. Errors are logged so a bad paint
        /// does not throw out of the paint event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnGridPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // The Graphics of a PaintEventArgs belongs to this paint call only, so nothing is
                // drawn before cells exist.
                if ((e == null || e.Graphics == null || e.ClipRectangle == null || this.cells == null))
                {
                    return;
                }
                System.Drawing.Graphics graphics = e.Graphics;

                // Anti-aliased text
                if ((this.supportsAeroEffects))
                {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                }
                else
                {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                }

                // Draws the visible rectangle in local coordinates
                // Make its easier to get the rows we want
                int firstRow = 0;
                int lastRow = 7000;
                // After the transform, cells draw at their stored coordinates, and the clip
                // rectangle must be shifted back by scrollOffset to find rows. Example: a
                // scrollOffset of -300 and a clip top of 0 look up the row at Y 300.
                graphics.TranslateTransform(0, (float)this.scrollOffset); // This does not need reset
                firstRow = this.WorldYtoRow(e.ClipRectangle.Top - this.scrollOffset);
                // Rectangle.Bottom lies one pixel past the rectangle, so for a clip exactly one
                // row high it would name the next row; the first row is reused instead.
                if ((e.ClipRectangle.Height == this.rowHeight))
                {
                    lastRow = firstRow;
                }
                else
                {
                    lastRow = this.WorldYtoRow(e.ClipRectangle.Bottom - this.scrollOffset);
                }
                int firstColumn = this.WorldXtoColumn(e.ClipRectangle.X);
                // Subtracting 1 keeps the last column on the rectangle's own right edge for the
                // same reason.
                int lastColumn = this.WorldXtoColumn(((e.ClipRectangle.X + e.ClipRectangle.Width) - 1));
                for (int i = firstRow; i <= lastRow; ++i)
                {
                    for (int j = firstColumn; j <= lastColumn; ++j)
                    {
                        this.cells[i, j].Draw(graphics);
                    }
                }

                // Optional center line
                if ((this.theAppearance.CenterLine))
                {
                    // The line is drawn at the Y of the maxPriceIndex row and runs lineSpacing
                    // pixels from the left edge.
                    int centerY = this.cells[this.maxPriceIndex, 0].Coordinates.Y;
                    graphics.DrawLine(this.bidPen, 0, centerY, (int)this.lineSpacing, centerY);
                }

                // Drawn last so the price rectangles sit above the cell contents.
                this.DrawPriceRectangles(graphics);
            }
            catch (Exception exp)
            {
                JTLogger.Log(StringTable.Get(87336) + exp.ToString());
            }
        }

        /// <summary>
        /// Ends alert editing and removes the overlay before scrolling, so neither is left at its
        /// old screen position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnGridMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.EndAlertEditing();
            this.RemoveOverlay();

            int delta = e.Delta;
            // A positive delta scrolls up by rowHeight times ScrollWheelCells pixels; for example,
            // 16-pixel rows and 3 cells move 48 pixels.
            if ((delta > 0))
            {
                // UP
                this.scrollOffset += this.rowHeight * this.theAppearance.ScrollWheelCells;
            }
            else if ((delta < 0))
            {
                // DOWN
                this.scrollOffset -= this.rowHeight * this.theAppearance.ScrollWheelCells;
            }

            // A zero delta leaves the offset unchanged but still requests a refresh.
            this.RefreshOnUiThread();
        }

        /// <summary>
        /// A left click centers this grid; any other button centers every grid through
        /// JTGridTracker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnAutoCenterClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.AutoCenter();
            }
            else
            {
                JTGridTracker.AutoCenterAll();
            }
            return;
        }

        /// <summary>
        /// Left click clears this grid's total columns with false; other buttons clear through
        /// JTGridTracker.ClearAll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearTotalsClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearTotalColumns(false);
            }
            else
            {
                JTGridTracker.ClearAll();
            }
            return;
        }

        /// <summary>
        /// Same as OnClearTotalsClick but passes true, and other buttons use ClearAllAll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearTotalsAllClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearTotalColumns(true);
            }
            else
            {
                JTGridTracker.ClearAllAll();
            }
            return;
        }

        /// <summary>
        /// true selects the up temporary totals; OnClearTempTotalsDownClick passes false for the
        /// down side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearTempTotalsUpClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearTempTotals(true);
            }
            else
            {
                JTGridTracker.ClearUpAll();
            }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearTempTotalsDownClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearTempTotals(false);
            }
            else
            {
                JTGridTracker.ClearDownAll();
            }
            return;
        }

        /// <summary>
        /// true clears the up trade totals; the down handler below passes false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearTotalTradesUpClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearTotalTradesUpDown(true);
            }
            else
            {
                JTGridTracker.ClearTotalTradesUp();
            }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearTotalTradesDownClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearTotalTradesUpDown(false);
            }
            else
            {
                JTGridTracker.ClearTotalTradesDown();
            }
            return;
        }

        /// <summary>
        /// Other buttons clear alerts in every grid through JTGridTracker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearAlertsClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearAlerts(); // unique, does not affect other windows
            }
            else
            {
                JTGridTracker.ClearAllAlerts();
            }
            return;
        }

        /// <summary>
        /// A left click clears this grid's volume profile; any other button clears the profiles of
        /// every grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnClearVolumeProfileClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // CLEAR - Volume Profile
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                this.ClearVolumeProfile();
            }
            else
            {
                JTGridTracker.ClearAllVolumeProfiles();
            }
        }

        /// <summary>
        /// The three following EventArgs handlers only open their windows and do not check the
        /// mouse button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnTradingWindowClick(object sender, System.EventArgs e)
        {
            this.LaunchTradingWindow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnSettingsClick(object sender, System.EventArgs e)
        {
            this.LaunchSettingsWindow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnStrengthMeterClick(object sender, System.EventArgs e)
        {
            this.LaunchStrengthMeter();
        }

        /// <summary>
        /// Starts the executable found by GetRegisteredExecutablePath with a StringTable argument;
        /// any failure to start is caught and dropped, so a help click never throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnHelpClick(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = this.GetRegisteredExecutablePath();

                process.StartInfo.Arguments = StringTable.Get(87396);

                // UseShellExecute lets the shell resolve and start the file.
                process.StartInfo.UseShellExecute = true;
                process.Start();
            }
            catch (Exception exp)
            {
                string errorText = exp.ToString();
            }
            return;
        }

        /// <summary>
        /// Registers the grid with JTGridTracker, builds the trading interface once, sets the arm
        /// button, and creates the strength meter when it is enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnGridLoad(object sender, System.EventArgs e)
        {
            JTGridTracker.RegisterGrid(this);

            // The null check keeps a repeated load from replacing an existing trading interface.
            if (this.JTTradingInterface == null)
            {
                this.JTTradingInterface = new JTTradingInterface(this, this.depthAndSales, this.tradingService, this.accountService, this.indicatorId);
                if ((this.theAppearance.TradingWindowState))
                {
                    // Create full panel
                    if (this.theAppearance.TradingWindowOrientation)
                    {
                        this.JTTradingInterface.DrawVertical();
                    }
                    else
                    {
                        this.JTTradingInterface.DrawHorizontal();
                    }
                }
            }

            // Arm button
            this.SetArmedButton();

            // StrengthMeter
            if ((this.theAppearance.StrengthMeterState))
            {
                // Unlike RefreshDockedWindows, this creates a new meter without checking for an
                // existing one.
                this.strengthMeter = new JTStrengthMeter(this);

                // Create panel
                if (this.theAppearance.StrengthMeterOrientation)
                {
                    this.strengthMeter.DrawVertical();
                    this.strengthMeter.DrawHorizontal();
                    this.strengthMeter.DrawVertical();
                }
                else
                {
                    this.strengthMeter.DrawHorizontal();
                    this.strengthMeter.DrawVertical();
                    this.strengthMeter.DrawHorizontal();
                }
            }
            return;
        }

        /// <summary>
        /// Undoes what OnGridLoad set up: deregisters from JTGridTracker, hides the parameter,
        /// trading and strength-meter windows, and hands the scheme name and appearance to
        /// persistence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnGridClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            JTGridTracker.DeRegisterGrid(this);

            if ((this.depthParameters != null))
            {
                // Close/hide the parameter window
                this.depthParameters.Hide();
                this.depthParameters = null;
            }

            // The parameter window state is cleared before theAppearance is handed to persistence
            // below, so the stored appearance shows it closed.
            this.theAppearance.ParameterWindowState = false;

            // Fold the other windows away
            if ((this.JTTradingInterface != null))
            {
                // Trading parameters are saved before the window is hidden.
                this.JTTradingInterface.SaveParameters();
                this.JTTradingInterface.Hide();
            }

            // SM
            if ((this.strengthMeter != null))
            {
                this.strengthMeter.Hide();
            }

            // Persistence is updated last, after every appearance flag above has been set.
            this.persistence.DisplaySchemeV5 = this.currentSchemeName;
            this.persistence.CurrentAppearance = this.theAppearance;

            return;
        }

        /// <summary>
        /// Changes raised during initialization are ignored; UpdateGrid runs only once
        /// isInitializing is false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private
        void OnGridChanged(object sender, System.EventArgs e)
        {
            if ((!isInitializing))
            {
                this.UpdateGrid();
            }
            return;
        }
	}
}
