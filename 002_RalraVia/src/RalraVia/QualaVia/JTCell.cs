/*
 * Holds the geometry, colors, text and histogram ratios of one cell in a JTGrid and paints them
 * onto a Graphics surface. The public constructor places the cell from the grid's cell height and
 * row mapping and presets histogram rectangles by column ID. The color setters cache brushes from
 * the grid's PaintBox, and the ratio setters store fractions that Draw multiplies by the cell
 * width. Draw fills the background, paints at most one histogram block (each block tests a
 * different column ID), then draws the border and text. SwapColors and ContentsDraw push the cell
 * back to the grid for repainting, and Dispose releases the pen, format and font it holds.
 */
using System;
using System.Drawing;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// One cell is created per grid position by its owning JTGrid; every drawing decision reads
    /// that grid's Data flags, so the grid must stay set until Dispose.
    /// </summary>
    public class JTCell : IDisposable
    {
        /// <summary>
        /// Selects the constructor, ChangeWidth and Draw branches; the private constructor's -1
        /// matches none of them, leaving only background, border and text.
        /// </summary>
        private int columnID;
        /// <summary>
        /// Grid row derived once from the starting Y; GetRowSpecialBrush compares it with the
        /// grid's VWAP, point of control and value area rows.
        /// </summary>
        private int row;
        private Rectangle cellArea;              // x, y, width, heigth
        /// <summary>
        /// Bar rectangle for the single-histogram columns; Draw rewrites X and Width on each paint,
        /// while Y and Height come from the constructor or ChangeWidth, except for columns 5 and 8,
        /// which Draw sets itself.
        /// </summary>
        private Rectangle histogramArea;
        /// <summary>
        /// Column 0 band whose Y and Height CalculateOrderHistogramsArea recomputes on each paint
        /// so it sits inside the cell, over the full-height bar.
        /// </summary>
        private Rectangle histogramBidOrders;
        /// <summary>
        /// Column 0 bar that keeps the full cell height given by the constructor or ChangeWidth and
        /// is filled before histogramBidOrders.
        /// </summary>
        private Rectangle histogramAskOrders;
        /// <summary>
        /// Top and bottom text boxes, computed by SplitOrderDataTopBottom only for the vertical
        /// column 2 layouts.
        /// </summary>
        private Rectangle orderDataTopArea;
        private Rectangle orderDataBottomArea;
        private Color foreColor;
        private Color backColor;
        private Color histogramColor;
        private Color bidTotalHistogramColor;
        private Color askTotalHistogramColor;
        private Color bidCurrentHistogramColor;
        private Color askCurrentHistogramColor;
        private Color valueAreaColor;
        private Color pocColor;
        private Color vwapColor;
        private Color bidDepthHistColor;
        private Color askDepthHistColor;
        private Color addOrdersHistColor;
        private Color pullOrdersHistColor;
        /// <summary>
        /// While swapColor is set these two hold each other's colors, so every setter that touches
        /// them must check swapColor.
        /// </summary>
        private SolidBrush foreColorBrush;
        private SolidBrush backColorBrush;
        private SolidBrush histColorBrush;
        private SolidBrush bidColorBrush;
        private SolidBrush askColorBrush;
        private SolidBrush bidCurrentBrush;
        private SolidBrush askCurrentBrush;
        private SolidBrush vaBrush;
        private SolidBrush pocBrush;
        private SolidBrush vwapBrush;
        private SolidBrush bidDepthBrush;
        private SolidBrush askDepthBrush;
        private SolidBrush addOrdersBrush;
        private SolidBrush pullOrdersBrush;
        /// <summary>
        /// Fraction of the cell width that a single-histogram bar covers; 0 draws nothing and 0.5
        /// covers half the width.
        /// </summary>
        private float histogramPercent;
        /// <summary>
        /// Ratios for the column 0 bars; when a ratio is positive it takes precedence over its
        /// partner, so askDepth beats bidDepth and pullOrders beats addOrders.
        /// </summary>
        private float bidDepthHistBrushPercent;
        private float askDepthHistBrushPercent;
        private float addOrdersHistColorPercent;
        private float pullOrdersHistBrushPercent;
        private Pen gridPen;
        private StringFormat format;
        private JTGrid JTGrid;
        private string JTContent;
        private string jtLowerContent;
        /// <summary>
        /// Only stored and returned through TimeUpdated; nothing in this class reads it.
        /// </summary>
        private long  jtLastUpdateTime;
        private int jtUpdateValue;
        private Font jtFont;
        /// <summary>
        /// True while fore and back brushes are exchanged; SwapColors toggles it.
        /// </summary>
        private bool swapColor;
        /// <summary>
        /// Brush source taken from the grid; all brushes here come from its GetBrush, and Dispose
        /// does not dispose them.
        /// </summary>
        private JTGrid.PaintBox PaintBox;

        /// <summary>
        /// Gives every field a neutral value; the public constructor chains here with : this()
        /// before filling in the real position.
        /// </summary>
        private 
                JTCell()
        {
            this.columnID = -1;
            this.cellArea = new Rectangle();
            this.histogramArea = new Rectangle();
            this.histogramBidOrders = new Rectangle();
            this.histogramAskOrders = new Rectangle();
            this.orderDataTopArea = new Rectangle();
            this.orderDataBottomArea = new Rectangle();
            this.foreColor = Color.Empty;
            this.backColor = Color.Empty;
            this.histogramColor = Color.Empty;
            this.bidTotalHistogramColor = Color.Empty;
            this.askTotalHistogramColor = Color.Empty;
            this.bidCurrentHistogramColor = Color.Empty;
            this.askCurrentHistogramColor = Color.Empty;
            this.valueAreaColor = Color.Empty;
            this.pocColor = Color.Empty;
            this.vwapColor = Color.Empty;
            this.bidDepthHistColor = Color.Empty;
            this.askDepthHistColor = Color.Empty;
            this.addOrdersHistColor = Color.Empty;
            this.pullOrdersHistColor = Color.Empty;
            this.histogramPercent = 0.0f;
            this.bidDepthHistBrushPercent = 0.0f;
            this.askDepthHistBrushPercent = 0.0f;
            this.addOrdersHistColorPercent = 0.0f;
            this.pullOrdersHistBrushPercent = 0.0f;
            this.JTContent = "";
            this.jtLowerContent = "";
            this.jtLastUpdateTime = 0;
            this.jtUpdateValue = 0;
            this.swapColor = false;
            this.PaintBox = null;
        }

        /// <summary>
        /// Builds a cell at posX/posY with the given width and column ID, taking the height, row,
        /// fonts, text format and pen from the grid.
        /// </summary>
        public
                JTCell(int posX, int posY, int width, int id, JTGrid grid)
            : this()
        {
            // PaintBox is taken first because every color setter calls PaintBox.GetBrush, so
            // colors can be assigned right after construction.
            this.PaintBox = grid.JTGridPaintBox;
            this.columnID = id;
            this.JTGrid = grid;
            this.cellArea.X = posX;
            this.cellArea.Y = posY;
            this.cellArea.Width = width;
            row = JTGrid.WorldYtoRow(cellArea.Y); // The location of this cell is ued for that purpose
            // Height always comes from the grid, so every cell in a row has the same height
            // whatever the caller passes.
            cellArea.Height = JTGrid.CellHeight;
            // For the histogram columns, the Y and Height set here are the ones Draw uses; Draw
            // only sets X and Width for columns 11, 3, 10, 6 and 7.
            if (this.columnID == 11)
            {
                if (JTGrid.Data.JustifyHistogram)
                    this.histogramArea.X = posX;

                this.histogramArea.Y = posY;
                this.histogramArea.Height = JTGrid.CellHeight;
            }

            if (this.columnID == 3)
            {
                if (JTGrid.Data.JustifyHistogram)
                    this.histogramArea.X = posX;

                this.histogramArea.Y = posY;
                this.histogramArea.Height = JTGrid.CellHeight;
            }
            if (this.columnID == 10)
            {
                if (!JTGrid.Data.JustifyHistogram)
                    this.histogramArea.X = posX;

                this.histogramArea.Y = posY;
                this.histogramArea.Height = JTGrid.CellHeight;
            }

            if (this.columnID == 6)
            {
                if (JTGrid.Data.JustifyHistogram)
                    this.histogramArea.X = posX;

                this.histogramArea.Y = posY;
                this.histogramArea.Height = JTGrid.CellHeight;
            }
            if (this.columnID == 7)
            {
                if (!JTGrid.Data.JustifyHistogram)
                    this.histogramArea.X = posX;

                this.histogramArea.Y = posY;
                this.histogramArea.Height = JTGrid.CellHeight;
            }


            // Both order rectangles start as the full cell row; Draw later narrows
            // histogramBidOrders through CalculateOrderHistogramsArea.
            if (this.columnID == 0)
            {
                if (JTGrid.Data.JustifyOrderBookHistogram)
                    this.histogramAskOrders.X = this.histogramBidOrders.X = posX;

                this.histogramAskOrders.Y = this.histogramBidOrders.Y = posY;
                this.histogramAskOrders.Height = this.histogramBidOrders.Height = JTGrid.CellHeight;
            }

            if (this.columnID == 2 && (!JTGrid.Data.DisplayOrdersVertical && JTGrid.Data.ReduceOrderFont) || ( JTGrid.Data.DisplayOrdersVertical && JTGrid.Data.ReduceOrderFont ) )
                jtFont = JTGrid.OrderDataFont;
            else
                jtFont = JTGrid.DisplayFont;

            // Format and pen are the grid's objects held by reference, and Dispose disposes them
            // through this cell.
            format = JTGrid.TextFormat;
            gridPen = JTGrid.GridPen;
        }

        /// <summary>
        /// Does nothing; the pen, format and font are released only by an explicit Dispose.
        /// </summary>
        ~JTCell()
        {
        }

        /// <summary>
        /// Places histogramBidOrders as a band about a third of the cell height down; for height 20
        /// (even) the third is 6, so height 7 at Y+6, and for height 21 (odd) the third is 7, so
        /// height 7 at Y+8. Only the bid rectangle changes.
        /// </summary>
        private void
             CalculateOrderHistogramsArea()
        {
            var halfHeightAskCell = (this.cellArea.Height / 3);
            var startLocationAsks = this.cellArea.Y;
            if ( this.cellArea.Height % 2 == 0)
            {
                this.histogramBidOrders.Height = halfHeightAskCell + 1;
                startLocationAsks += ( halfHeightAskCell );
                this.histogramBidOrders.Y = startLocationAsks;
            }
            else
            {
                this.histogramBidOrders.Height = halfHeightAskCell;
                startLocationAsks += (halfHeightAskCell+1);
                this.histogramBidOrders.Y = startLocationAsks;
            }
        }

        /// <summary>
        /// Picks the volume histogram fill by priority: a VWAP row wins (the first two branches
        /// both give vwapBrush), then the point of control row, then any row inside the inclusive
        /// value area range, otherwise histColorBrush. A row that is both VWAP and POC gets
        /// vwapBrush.
        /// </summary>
        SolidBrush GetRowSpecialBrush()
        {
            var special_line = this.histColorBrush;
            if (JTGrid.Data.VWAP && JTGrid.Data.PointOfControl && row == JTGrid.VWAPRow && row == JTGrid.PointOfControlRow)
                special_line = this.vwapBrush;
            else if (JTGrid.Data.VWAP && row == JTGrid.VWAPRow)
                special_line = this.vwapBrush;

            else if (JTGrid.Data.PointOfControl && row == JTGrid.PointOfControlRow)
                special_line = this.pocBrush;
            
            else if (JTGrid.Data.ValueArea)
                if (row >= JTGrid.ValueAreaLowRow && row <= JTGrid.ValueAreaHighRow)
                    special_line = this.vaBrush;

            return special_line;
        }

        /// <summary>
        /// Splits the cell into two text boxes with a 2-pixel top margin; for height 20 the top box
        /// is Y+2 with height 8 and the bottom box is Y+10 with height 8, ending at Y+18.
        /// </summary>
        private void
            SplitOrderDataTopBottom()
        {
            this.orderDataTopArea.X = this.orderDataBottomArea.X = this.cellArea.X;
            this.orderDataTopArea.Y = this.cellArea.Y + 2;
            this.orderDataTopArea.Height = this.cellArea.Height /2 -2;
            this.orderDataBottomArea.Y = (this.orderDataTopArea.Y + this.orderDataTopArea.Height);
            this.orderDataBottomArea.Height = this.cellArea.Height / 2 - 2;
            this.orderDataTopArea.Width = this.orderDataBottomArea.Width = this.cellArea.Width;
        }

        /// <summary>
        /// Paints in a fixed order: background, at most one histogram block chosen by columnID and
        /// the matching ColumnPositions entry and Data flag, then border and text, so later steps
        /// overpaint earlier ones.
        /// </summary>
        public void Draw(Graphics dc)
        {
            // The background is filled only once BackColor or SwapColors has set a brush;
            // otherwise the surface underneath shows through.
            if (this.backColorBrush != null)
                dc.FillRectangle(this.backColorBrush, this.cellArea);

            SolidBrush specialBrush;
            float histogramMaximumWidth;
            Exception e;

            // Each step has its own try; a caught exception is kept only in the local e, so Draw
            // does not throw from these steps and the later steps still run.
            try
            {
                if (JTGrid.Data.ColumnPositions[11] != 0 &&
                     JTGrid.Data.VolumeHistogram && columnID == 11)
                {
                    specialBrush = this.GetRowSpecialBrush();
                    // Bar width in pixels; for a cell width of 80 and a ratio of 0.25 this gives
                    // 20.
                    histogramMaximumWidth = histogramPercent * this.cellArea.Width;
                    // Unless JustifyHistogram is set, the bar is right-aligned; with X=100, width
                    // 80 and bar 20, X becomes 160 and the bar spans 160 to 180.
                    if (!JTGrid.Data.JustifyHistogram)
                        this.histogramArea.X =
                            (int)Math.Abs((this.cellArea.X + this.cellArea.Width) - histogramMaximumWidth);
                    else
                        this.histogramArea.X = this.cellArea.X;

                    // Widths between 0 and 1 are widened to one pixel so small nonzero values stay
                    // visible; zero or negative widths draw nothing.
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int)Math.Abs(histogramMaximumWidth);
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                    else	if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            // Column 3 takes its color from JTGrid.Data on each paint and is always right-aligned.
            try
            {
                if (JTGrid.Data.ColumnPositions[3] != 0 &&
                        JTGrid.Data.BidTotalHistogramState &&
                            columnID == 3)
                {
                    specialBrush = this.PaintBox.GetBrush(JTGrid.Data.BidTotalHistogram.GetColor());
                    histogramMaximumWidth = histogramPercent * this.cellArea.Width;
                    this.histogramArea.X = (int)Math.Abs((this.cellArea.X + this.cellArea.Width) - histogramMaximumWidth);
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int) Math.Abs( histogramMaximumWidth);
                        dc.FillRectangle(specialBrush
                                         , this.histogramArea);
                    }
                    else if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            try
            {
                // Column 10 is always left-aligned at the cell's X.
                if (JTGrid.Data.ColumnPositions[10] != 0 &&
                        JTGrid.Data.AskTotalHistogramState &&
                            columnID == 10)
                {
                    specialBrush = this.PaintBox.GetBrush(JTGrid.Data.AskTotalHistogram.GetColor());
                    histogramMaximumWidth = histogramPercent * this.cellArea.Width;
                    this.histogramArea.X = this.cellArea.X;
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int)Math.Abs(histogramMaximumWidth);
                        dc.FillRectangle(specialBrush
                                        , this.histogramArea);
                    }
                    else if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            try
            {
                // Column 6 uses the same right alignment as column 3.
                if (JTGrid.Data.ColumnPositions[6] != 0 &&
                        JTGrid.Data.BidCurrentHistogramState &&
                            columnID == 6)
                {
                    specialBrush = this.PaintBox.GetBrush(JTGrid.Data.BidCurrentHistogram.GetColor());
                        histogramMaximumWidth = this.histogramPercent * this.cellArea.Width;
                    this.histogramArea.X = (int)Math.Abs((this.cellArea.X + this.cellArea.Width) - histogramMaximumWidth);
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int)Math.Abs(histogramMaximumWidth);
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                    else if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            try
            {
                // Column 7 is left-aligned like column 10.
                if (JTGrid.Data.ColumnPositions[7] != 0 &&
                        JTGrid.Data.AskCurrentHistogramState &&
                            columnID == 7)
                {
                    specialBrush = this.PaintBox.GetBrush( JTGrid.Data.AskCurrentHistogram.GetColor());
                    histogramMaximumWidth = histogramPercent * this.cellArea.Width;
                    this.histogramArea.X = this.cellArea.X;
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int)Math.Abs(histogramMaximumWidth);
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                    else if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            try
            {
                // Column 5 also resets Y and Height to the full cell before drawing, unlike the
                // other single-histogram columns.
                if (JTGrid.Data.ColumnPositions[5] != 0 &&
                     JTGrid.Data.BidDepthHistogram &&
                        columnID == 5)
                {
                    specialBrush = this.PaintBox.GetBrush(JTGrid.Data.BidDepthHighlight.GetColor());
                    histogramMaximumWidth = histogramPercent * this.cellArea.Width;
                    this.histogramArea.X = (int)Math.Abs((this.cellArea.X + this.cellArea.Width) - histogramMaximumWidth);
                    this.histogramArea.Y = this.cellArea.Y;
                    this.histogramArea.Height = this.cellArea.Height;
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int)Math.Abs(histogramMaximumWidth);
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                    else if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            try
            {
            // Column 8 is the left-aligned counterpart of column 5, with the same full-height
            // reset.
            if (JTGrid.Data.ColumnPositions[8] != 0 &&
                     JTGrid.Data.AskDepthHistogram &&
                        columnID == 8)

                {
                    specialBrush = this.PaintBox.GetBrush(JTGrid.Data.AskDepthHighlight.GetColor());
                    histogramMaximumWidth = histogramPercent * this.cellArea.Width;
                    this.histogramArea.X = this.cellArea.X;
                    this.histogramArea.Y = this.cellArea.Y;
                    this.histogramArea.Height = this.cellArea.Height;
                    if (histogramMaximumWidth >= 1)
                    {
                        this.histogramArea.Width = (int)Math.Abs(histogramMaximumWidth);
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                    else if (histogramMaximumWidth < 1 && histogramMaximumWidth > 0)
                    {
                        this.histogramArea.Width = 1;
                        dc.FillRectangle(specialBrush, this.histogramArea);
                    }
                }
            }
            catch (Exception ee)
            {
                e = ee;
            }

            try
            {
                // The column 0 bars are drawn only when one of the two overview flags is on and at
                // least one of the four ratios is positive; ClearOrderbookOverviewHistograms
                // zeroes them all.
                if (JTGrid.Data.ColumnPositions[0] != 0 && columnID == 0)
                    if (JTGrid.Data.OrderOverviewOrdersHistogram || JTGrid.Data.OrderOverviewSnapshotHistogram)
                        if ( (this.bidDepthHistBrushPercent > 0) ||
                              (this.askDepthHistBrushPercent > 0) ||
                              (this.addOrdersHistColorPercent > 0)||
                              ( this.pullOrdersHistBrushPercent > 0))
                        {
                            float bidHistogramMaximumWidth = 0.0f;
                            float askHistogramMaximumWidth = 0.0f;
                            SolidBrush bidBrush;
                            SolidBrush askBrush;
                            // The first bar uses askDepth when it is positive, otherwise bidDepth;
                            // with width 80, askDepth 0.5 and bidDepth 0.3 it becomes 40 pixels
                            // with askDepthBrush.
                            if (this.askDepthHistBrushPercent > 0)
                            {
                                bidHistogramMaximumWidth = (float)((this.askDepthHistBrushPercent) * this.cellArea.Width);
                                bidBrush = this.askDepthBrush;
                            }
                            else
                            {
                                bidHistogramMaximumWidth = (float)((this.bidDepthHistBrushPercent) * this.cellArea.Width);
                                bidBrush = this.bidDepthBrush;
                            }
                            // The second bar follows the same rule: pullOrders when it is
                            // positive, otherwise addOrders.
                            if (this.pullOrdersHistBrushPercent > 0)
                            {
                                askHistogramMaximumWidth = (float)((this.pullOrdersHistBrushPercent) * this.cellArea.Width);
                                askBrush = this.pullOrdersBrush;
                            }
                            else
                            {
                                askHistogramMaximumWidth = (float)((this.addOrdersHistColorPercent) * this.cellArea.Width);
                                askBrush = this.addOrdersBrush;
                            }

                            // Right alignment puts each bar's left edge at the cell's right edge
                            // minus its width; when justified, both bars start at the cell's X.
                            if (!JTGrid.Data.JustifyOrderBookHistogram)
                            {
                                this.histogramAskOrders.X =
                                    (int) Math.Abs(
                                        (this.cellArea.X + this.cellArea.Width) - (float) (bidHistogramMaximumWidth));
                                this.histogramBidOrders.X =
                                    (int) Math.Abs(
                                        (this.cellArea.X + this.cellArea.Width) - (float) (askHistogramMaximumWidth));
                            }
                            else
                            {
                                this.histogramAskOrders.X = this.cellArea.X;
                                this.histogramBidOrders.X = this.cellArea.X;
                            }

                            // Runs after X is set because it touches only the Y and Height of
                            // histogramBidOrders; that band is filled second, so it overlays the
                            // full-height bar.
                            this.CalculateOrderHistogramsArea();
                            if (bidHistogramMaximumWidth >= 1)
                            {
                                this.histogramAskOrders.Width = (int)Math.Abs(bidHistogramMaximumWidth);
                                dc.FillRectangle(bidBrush, this.histogramAskOrders);
                            }
                            else if (bidHistogramMaximumWidth < 1 && bidHistogramMaximumWidth > 0)
                            {
                                this.histogramAskOrders.Width = 1;
                                dc.FillRectangle(bidBrush, this.histogramAskOrders);
                            }

                            if (askHistogramMaximumWidth >= 1)
                            {
                                this.histogramBidOrders.Width = (int)Math.Abs(askHistogramMaximumWidth);
                                dc.FillRectangle(askBrush, this.histogramBidOrders);
                            }
                            else if (askHistogramMaximumWidth < 1 && askHistogramMaximumWidth > 0)
                            {
                                this.histogramBidOrders.Width = 1;
                                dc.FillRectangle(askBrush, this.histogramBidOrders);
                            }
                        }
            }
            catch (Exception ee)
            {
                e = ee;
            }


            // The border and text come after every histogram so they stay visible over the bars.
            try
            {
                dc.DrawRectangle(gridPen, cellArea);
                
                // Column 2 has three layouts: one line in OrderDataFont, or split top and bottom
                // lines in DisplayFont or OrderDataFont; every other case draws Contents in
                // DisplayFont across the whole cell.
                if ( JTGrid.Data.ColumnPositions[2] != 0 && 
                     columnID == 2 && 
                     !JTGrid.Data.DisplayOrdersVertical && JTGrid.Data.ReduceOrderFont)
                        dc.DrawString(JTContent, JTGrid.OrderDataFont, foreColorBrush, cellArea, format);

                else if ( JTGrid.Data.ColumnPositions[2] != 0 && 
                          columnID == 2 && 
                          JTGrid.Data.DisplayOrdersVertical  && 
                          !JTGrid.Data.ReduceOrderFont)
                    {
                        // The split boxes are recomputed on each paint, so they follow any change
                        // that ChangeWidth makes to cellArea.
                        this.SplitOrderDataTopBottom();
                        dc.DrawString(JTContent, JTGrid.DisplayFont,
                                                            foreColorBrush, orderDataTopArea, format);

                        dc.DrawString(jtLowerContent, JTGrid.DisplayFont,
                                                            foreColorBrush, orderDataBottomArea, format);
                    }

                else if ( JTGrid.Data.ColumnPositions[2] != 0 && 
                          columnID == 2 && 
                          JTGrid.Data.DisplayOrdersVertical && 
                          JTGrid.Data.ReduceOrderFont)
                    {
                        this.SplitOrderDataTopBottom();
                        dc.DrawString(JTContent, JTGrid.OrderDataFont,
                                                            foreColorBrush, orderDataTopArea, format);

                        dc.DrawString(jtLowerContent, JTGrid.OrderDataFont,
                                                            foreColorBrush, orderDataBottomArea, format);
                    }

                else
                    dc.DrawString(JTContent, JTGrid.DisplayFont, foreColorBrush, cellArea, format);
            }
            catch (Exception ee)
            {
                e = ee;
            }
        }

        /// <summary>
        /// Moves and resizes an existing cell and may reassign its column, redoing the histogram
        /// presets; row is kept from the constructor and the font is reset to DisplayFont for every
        /// column.
        /// </summary>
        public void ChangeWidth(int x, int y, int width, int id)
        {
            this.columnID = id;
            this.cellArea.X = x;
            this.cellArea.Y = y;
            cellArea.Width = width;
            cellArea.Height = JTGrid.CellHeight;
            if (this.columnID == 11)
            {
                if (JTGrid.Data.JustifyHistogram)
                    histogramArea.X = x;

                this.histogramArea.Y = y;
                this.histogramArea.Height = JTGrid.CellHeight;
            }

            if (this.columnID == 6 || columnID == 3)
            {
                // The X set here is replaced in Draw, which recomputes it from histogramPercent;
                // only Y and Height carry over.
                this.histogramArea.X = Math.Abs((this.cellArea.X + this.cellArea.Width) - width);
                this.histogramArea.Y = y;
                this.histogramArea.Height = JTGrid.CellHeight;
            }

            if (this.columnID == 7 || columnID == 10)
            {
                this.histogramArea.X = x;
                this.histogramArea.Y = y;
                this.histogramArea.Height = JTGrid.CellHeight;
            }

            if (this.columnID == 0)
            {
                if (JTGrid.Data.JustifyOrderBookHistogram)
                    this.histogramAskOrders.X = this.histogramBidOrders.X = x;

                this.histogramAskOrders.Y = this.histogramBidOrders.Y = y;
                this.histogramAskOrders.Height = this.histogramBidOrders.Height = JTGrid.CellHeight;
            }

            jtFont = JTGrid.DisplayFont;
            format = JTGrid.TextFormat;
            gridPen = JTGrid.GridPen;
        }

        /// <summary>
        /// Returns the same instance, not a copy.
        /// </summary>
        public JTCell GetReference()
        {
            return this;
        }

        /// <summary>
        /// Toggles between normal and swapped colors by fetching brushes for the stored colors in
        /// the other order; calling it twice restores the original brushes.
        /// </summary>
        public void SwapColors()
        {
            if (!this.swapColor)
            {
                this.backColorBrush = this.PaintBox.GetBrush(this.foreColor);
                this.foreColorBrush = this.PaintBox.GetBrush(this.backColor);
                this.swapColor = true;
            }
            else
            {
                this.backColorBrush = this.PaintBox.GetBrush(this.backColor);
                this.foreColorBrush = this.PaintBox.GetBrush(this.foreColor);
                this.swapColor = false;
            }
            // The cell's rectangle is handed to the grid's GetInvalidateArea, the grid's
            // UpdateArea is then invalidated, and Update is called so the change repaints at once.
            this.JTGrid.GetInvalidateArea(this.cellArea);
            this.JTGrid.Invalidate(this.JTGrid.UpdateArea);
            this.JTGrid.Update();
        }

        /// <summary>
        /// Zeroing all four ratios makes Draw skip the column 0 bars until new ratios are set.
        /// </summary>
        public void ClearOrderbookOverviewHistograms()
        {
            this.bidDepthHistBrushPercent = 0.0f;
            this.askDepthHistBrushPercent = 0.0f;
            this.pullOrdersHistBrushPercent = 0.0f;
            this.addOrdersHistColorPercent = 0.0f;
        }

        public int ColumnID
        {
            get { return this.columnID; }
            set { this.columnID = value; }
        }

        /// <summary>
        /// Rectangle is a struct, so callers get a copy and cannot move the cell through it.
        /// </summary>
        public Rectangle Coordinates
        {
            get { return this.cellArea; }
        }

        public Pen GridPen
        {
            set { this.gridPen = value; }
        }

        /// <summary>
        /// Timestamp kept for callers; this class never sets or reads it on its own.
        /// </summary>
        public long TimeUpdated
        {
            get { return this.jtLastUpdateTime; }
            set { jtLastUpdateTime = value; }
        }

        public string Contents
        {
            get { return this.JTContent; }
            set { this.JTContent = value; }
        }

        /// <summary>
        /// Second text line, drawn only by the vertical column 2 layouts into the bottom box.
        /// </summary>
        public string LowerContents
        {
            get { return this.jtLowerContent; }
            set { this.jtLowerContent = value; }
        }

        /// <summary>
        /// Sets the text, moves the cell down by the grid's YAxisOffset and repaints it; the offset
        /// adds on each assignment, so setting it twice moves the cell twice.
        /// </summary>
        public string ContentsDraw
        {
            set
            {
                this.JTContent = value;
                this.cellArea.Y += JTGrid.YAxisOffset;
                JTGrid.Invalidate(this.cellArea);
                JTGrid.Update();
            }
        }

        /// <summary>
        /// Adds the value to the number held in Contents and stores the sum as text; "12" plus 5
        /// gives "17". Non-numeric or out-of-range text makes Convert.ToInt32 throw.
        /// </summary>
        public int UpdateContents
        {
            set
            {
                int a = 0;
                this.jtUpdateValue = value;
                // An empty Contents counts as 0, so the first update just stores the value.
                if (this.JTContent == "")
                    a = 0;
                else
                    a = Convert.ToInt32(JTContent);
                a += jtUpdateValue;
                this.JTContent = a.ToString();
            }
        }

        /// <summary>
        /// While swapped, the new foreground color goes into the background brush, so the swapped
        /// state holds when colors change.
        /// </summary>
        public Color ForeColor
        {
            get { return this.foreColor; }
            set
            {
                if (this.swapColor)
                {
                    this.foreColor = value;
                    this.backColorBrush = this.PaintBox.GetBrush(this.foreColor);
                }
                else
                {
                    this.foreColor = value;
                    this.foreColorBrush = this.PaintBox.GetBrush(this.foreColor);
                }
            }
        }

        /// <summary>
        /// Mirrors ForeColor: while swapped, the background color feeds the text brush.
        /// </summary>
        public Color BackColor
        {
            get { return this.backColor; }
            set
            {
                if (this.swapColor)
                {
                    this.backColor = value;
                    this.foreColorBrush = this.PaintBox.GetBrush(this.backColor);
                }
                else
                {
                    this.backColor = value;
                    this.backColorBrush = this.PaintBox.GetBrush(this.backColor);
                }
            }
        }

        /// <summary>
        /// histColorBrush is the fallback fill that GetRowSpecialBrush uses for column 11 rows
        /// without special status.
        /// </summary>
        public Color HistogramColor
        {
            get { return this.histogramColor; }
            set
            {
                this.histogramColor = value;
                this.histColorBrush = this.PaintBox.GetBrush(this.histogramColor);
            }
        }

        /// <summary>
        /// Stores the color and caches its brush from PaintBox; the same pattern holds for the ask
        /// total and current histogram colors below.
        /// </summary>
        public Color BidTotalHistogramColor
        {
            get { return this.bidTotalHistogramColor; }
            set
            {
                bidTotalHistogramColor = value;
                this.bidColorBrush =
                    this.PaintBox.GetBrush((this.bidTotalHistogramColor = value));
            }
        }

        public Color AskTotalHistogramColor
        {
            get { return this.askTotalHistogramColor; }
            set
            {
                this.askTotalHistogramColor = value;
                this.askColorBrush =
                    this.PaintBox.GetBrush((this.askTotalHistogramColor = value));
            }
        }

        public Color BidCurrentHistogramColor
        {
            get { return this.bidCurrentHistogramColor; }
            set
            {
                bidCurrentHistogramColor = value;
                this.bidCurrentBrush =
                    this.PaintBox.GetBrush((this.bidCurrentHistogramColor = value));
            }
        }

        public Color AskCurrentHistogramColor
        {
            get { return this.askCurrentHistogramColor; }
            set
            {
                this.askCurrentHistogramColor = value;
                this.askCurrentBrush =
                    this.PaintBox.GetBrush((this.askCurrentHistogramColor = value));
            }
        }

        /// <summary>
        /// vaBrush fills column 11 rows inside the value area range when no VWAP or POC match comes
        /// first.
        /// </summary>
        public Color ValueAreaColor
        {
            get { return this.valueAreaColor; }
            set
            {
                this.valueAreaColor = value;
                this.vaBrush = this.PaintBox.GetBrush(this.valueAreaColor);
            }
        }

        /// <summary>
        /// pocBrush is used for the point of control row unless that row is also the VWAP row.
        /// </summary>
        public Color PointOfControlColor
        {
            get { return this.pocColor; }
            set
            {
                this.pocColor = value;
                this.pocBrush = this.PaintBox.GetBrush(this.pocColor);
            }
        }

        /// <summary>
        /// vwapBrush takes precedence over every other column 11 fill.
        /// </summary>
        public Color VWAPColor
        {
            get { return this.vwapColor; }
            set
            {
                this.vwapColor = value;
                this.vwapBrush = this.PaintBox.GetBrush(this.vwapColor);
            }
        }

        /// <summary>
        /// bidDepthBrush fills the first column 0 bar only when the ask depth ratio is not
        /// positive.
        /// </summary>
        public Color BidDepthHistogramColor
        {
            get { return this.bidDepthHistColor; }
            set
            {
                this.bidDepthHistColor = value;
                this.bidDepthBrush = this.PaintBox.GetBrush(this.bidDepthHistColor);
            }
        }

        /// <summary>
        /// askDepthBrush fills the first column 0 bar whenever the ask depth ratio is positive.
        /// </summary>
        public Color AskDepthHistogramColor
        {
            get { return this.askDepthHistColor; }
            set
            {
                this.askDepthHistColor = value;
                this.askDepthBrush = this.PaintBox.GetBrush(this.askDepthHistColor);
            }
        }

        /// <summary>
        /// addOrdersBrush fills the second column 0 bar only when the pull ratio is not positive.
        /// </summary>
        public Color AddOrdersHistogramColor
        {
            get { return this.addOrdersHistColor; }
            set
            {
                this.addOrdersHistColor = value;
                this.addOrdersBrush = this.PaintBox.GetBrush(this.addOrdersHistColor);
            }
        }

        /// <summary>
        /// pullOrdersBrush fills the second column 0 bar whenever the pull ratio is positive.
        /// </summary>
        public Color PullOrdersHistogramColor
        {
            get { return this.pullOrdersHistColor; }
            set
            {
                this.pullOrdersHistColor = value;
                this.pullOrdersBrush = this.PaintBox.GetBrush(this.pullOrdersHistColor);
            }
        }

        /// <summary>
        /// Ratio shared by columns 11, 3, 10, 6, 7, 5 and 8; values above 1 make a bar wider than
        /// the cell.
        /// </summary>
        public float HistogramRatio
        {
            set { this.histogramPercent = value; }
            get { return this.histogramPercent; }
        }

        /// <summary>
        /// These four ratio setters feed only the column 0 bars; there are no getters.
        /// </summary>
        public float BidDepthHistogramRatio
        {
            set { this.bidDepthHistBrushPercent = value; }
        }

        public float AskDepthHistogramRatio
        {
            set { this.askDepthHistBrushPercent = value; }
        }

        public float AddOrdersHistogramRatio
        {
            set { this.addOrdersHistColorPercent = value; }
        }

        public float PullOrdersHistogramRatio
        {
            set { this.pullOrdersHistBrushPercent = value; }
        }

        /// <summary>
        /// Replaces the font that Dispose later disposes.
        /// </summary>
        public Font CellFont
        {
            set { this.jtFont = value; }
        }

        /// <summary>
        /// Drops the grid and disposes the pen, format and font, nulling each; after this, members
        /// that reach JTGrid throw, so the cell must not be drawn or updated again.
        /// </summary>
        public void Dispose()
        {
            this.JTGrid = null;

            this.gridPen.Dispose();
            this.gridPen = null;

            this.format.Dispose();
            this.format = null;

            this.jtFont.Dispose();
            this.jtFont = null;
        }
    }
}
