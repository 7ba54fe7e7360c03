/*
 * Loads the grid's colors from the appearance settings into form fields and writes them back,
 * sizes the grid's twelve column slots from font metrics, and builds or re-lays out a fixed
 * 7001-row matrix of cells. LoadColors runs first, because BuildCells colors columns from the
 * fields it fills. InitializeColumns sets the fonts, rowHeight and any unsized widths.
 * MeasureColumns then counts the displayed slots into ColumnCount, which bounds the loop in
 * BuildCells. BuildCells with num 2 allocates the cells array, so it has to run before any call
 * with another num value, since those only move cells that already exist. The cells array,
 * rowHeight, ColumnCount and lineSpacing are shared by all of these methods, and lineSpacing
 * finally sets the form's width.
 */
#region Using declarations
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
#endregion

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        /// <summary>
        /// Copies each appearance color setting into a form field. The pairings do not follow the
        /// names; for example, GridLineColor goes to gridBackColor and AlertBack goes to
        /// priceTextColor. SaveColors writes back the same pairings in reverse, so a color added or
        /// remapped here must be changed there as well, or it will not round-trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private void LoadColors()
        {
            gridBackColor = theAppearance.GridLineColor.GetColor();
            headerBackColor = theAppearance.CenterLineColor.GetColor();
            headerTextColor = theAppearance.AlertFore.GetColor();
            priceTextColor = theAppearance.AlertBack.GetColor();
            bidTextColor = theAppearance.AlertHighlight.GetColor();
            PositionTextColor = theAppearance.TradedPriceFore.GetColor();
            PositionBackColor = theAppearance.TradedPriceBack.GetColor();
            askBackColor = theAppearance.LastTradedPriceFore.GetColor();
            bidVolumeColor = theAppearance.LastTradedPriceBack.GetColor();
            askVolumeColor = theAppearance.NonTradedPriceFore.GetColor();
            outOfRangeBackColor = theAppearance.NonTradedPriceBack.GetColor();
            selectedTextColor = theAppearance.BidTotalFore.GetColor();
            hoverBackColor = theAppearance.BidTotalBack.GetColor();
            hoverTextColor = theAppearance.BidTotalHighlight.GetColor();
            lineColor = theAppearance.BidSnapshotFore.GetColor();
            borderColor = theAppearance.BidSnapshotBack.GetColor();
            positionBackColor = theAppearance.BidSnapshotInsideBack.GetColor();
            positionTextColor = theAppearance.BidDepthFore.GetColor();
            profitColor = theAppearance.BidDepthBack.GetColor();
            lossColor = theAppearance.BidDepthHighlight.GetColor();
            neutralColor = theAppearance.BidDepthTotalFore.GetColor();
            highlightColor = theAppearance.BidCurrentFore.GetColor();
            shadowColor = theAppearance.BidCurrentBack.GetColor();
            gridLineColor = theAppearance.BidCurrentInsideBack.GetColor();
            tickMarkColor = theAppearance.BidCurrentHighlight.GetColor();
            axisColor = theAppearance.AskCurrentFore.GetColor();
            askCurrentBackColor = theAppearance.AskCurrentBack.GetColor();
            tooltipTextColor = theAppearance.AskCurrentInsideBack.GetColor();
            strengthBarColor = theAppearance.AskCurrentHighlight.GetColor();
            strengthTrackColor = theAppearance.AskDepthFore.GetColor();
            alertColor = theAppearance.AskDepthBack.GetColor();
            infoColor = theAppearance.AskDepthHighlight.GetColor();
            warningColor = theAppearance.AskDepthTotalFore.GetColor();
            buyColor = theAppearance.AskSnapshotFore.GetColor();
            sellColor = theAppearance.AskSnapshotBack.GetColor();
            volumeBarColor = theAppearance.AskSnapshotInsideBack.GetColor();
            volumeBarAltColor = theAppearance.AskTotalFore.GetColor();
            askTotalBackColor = theAppearance.AskTotalBack.GetColor();
            spreadColor = theAppearance.AskTotalHighlight.GetColor();
            cursorColor = theAppearance.VolProfileFore.GetColor();
            focusColor = theAppearance.VolProfileBack.GetColor();
            disabledColor = theAppearance.VolProfileHighlight.GetColor();
            // Both pens are built from colors read a few lines above, so they must stay after
            // those assignments. bidPen takes headerBackColor at width 2 and askPen takes
            // gridBackColor at width 1. Pens are not saved by SaveColors; they are rebuilt each
            // time colors are loaded.
            bidPen = new System.Drawing.Pen(headerBackColor, 2f);
            askPen = new System.Drawing.Pen(gridBackColor, 1f);
            // The histogram, order-data and button settings continue the same field mapping;
            // nothing here reads them back from the cells, so repainting depends on BuildCells
            // applying them.
            openColor = theAppearance.Histogram.GetColor();
            closedColor = theAppearance.BidTotalHistogram.GetColor();
            highVolumeColor = theAppearance.AskTotalHistogram.GetColor();
            lowVolumeColor = theAppearance.BidCurrentHistogram.GetColor();
            gridTextColor = theAppearance.AskCurrentHistogram.GetColor();
            subtleTextColor = theAppearance.OrderGridLine.GetColor();
            emptyBackColor = theAppearance.OrderDataBack.GetColor();
            clearedForeColor = theAppearance.OrderDataFore.GetColor();
            bidPositionColor = theAppearance.OrderDataBuyBack.GetColor();
            buyForeColor = theAppearance.OrderDataBuyFore.GetColor();
            askPositionColor = theAppearance.OrderDataSellBack.GetColor();
            cancelledColor = theAppearance.OrderDataSellFore.GetColor();
            highlightBackColor = theAppearance.OrderDataHighlight.GetColor();
            subtleTextColor = theAppearance.OrderGridLine.GetColor();
            markerColor = theAppearance.BuyButtonBack.GetColor();
            outlineColor = theAppearance.BuyButtonFore.GetColor();
            fillColor = theAppearance.SellButtonBack.GetColor();
            glowColor = theAppearance.SellButtonFore.GetColor();
            ribbonColor = theAppearance.FlatButtonBack.GetColor();
            hatchColor = theAppearance.FlatButtonFore.GetColor();
            dividerColor = theAppearance.CancelButtonBack.GetColor();
            scrollColor = theAppearance.CancelButtonFore.GetColor();
            // These four histogram colors take their alpha from separate appearance alpha settings
            // rather than from the stored color. Whatever alpha the stored color carries is
            // replaced, so changing only the color's alpha in the settings has no effect after
            // loading.
            stopColor = WithAlpha(theAppearance.AddAlpha, theAppearance.AddOrderHistogram.GetColor());
            separatorColor = WithAlpha(theAppearance.PullAlpha, theAppearance.PullOrderHistogram.GetColor());
            thumbColor = theAppearance.SimBackColor.GetColor();
            tickColor = WithAlpha(theAppearance.AskAlpha, theAppearance.AskOrderHistogram.GetColor());
            trackColor = WithAlpha(theAppearance.BidAlpha, theAppearance.BidOrderHistogram.GetColor());
            labelColor = theAppearance.ValueAreaColor.GetColor();
            captionColor = theAppearance.PointOfControlColor.GetColor();
            captionTextColor = theAppearance.VWAPColor.GetColor();
            // GridPen2 is derived from subtleTextColor, so it has to be created after that field
            // has been loaded.
            GridPen2 = new System.Drawing.Pen(subtleTextColor, 1f);
        }

        /// <summary>
        /// Writes every mapped color field back into the appearance settings, mirroring the
        /// pairings in LoadColors. The four alpha-adjusted histogram colors are saved with the
        /// alpha WithAlpha gave them. The separate alpha settings are not written here and still
        /// win on the next load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveColors()
        {
            theAppearance.GridLineColor.SetColor(gridBackColor);
            theAppearance.CenterLineColor.SetColor(headerBackColor);
            theAppearance.AlertFore.SetColor(headerTextColor);
            theAppearance.AlertBack.SetColor(priceTextColor);
            theAppearance.AlertHighlight.SetColor(bidTextColor);
            theAppearance.TradedPriceFore.SetColor(PositionTextColor);
            theAppearance.TradedPriceBack.SetColor(PositionBackColor);
            theAppearance.LastTradedPriceFore.SetColor(askBackColor);
            theAppearance.LastTradedPriceBack.SetColor(bidVolumeColor);
            theAppearance.NonTradedPriceFore.SetColor(askVolumeColor);
            theAppearance.NonTradedPriceBack.SetColor(outOfRangeBackColor);
            theAppearance.BidTotalFore.SetColor(selectedTextColor);
            theAppearance.BidTotalBack.SetColor(hoverBackColor);
            theAppearance.BidTotalHighlight.SetColor(hoverTextColor);
            theAppearance.BidSnapshotFore.SetColor(lineColor);
            theAppearance.BidSnapshotBack.SetColor(borderColor);
            theAppearance.BidSnapshotInsideBack.SetColor(positionBackColor);
            theAppearance.BidDepthFore.SetColor(positionTextColor);
            theAppearance.BidDepthBack.SetColor(profitColor);
            theAppearance.BidDepthHighlight.SetColor(lossColor);
            theAppearance.BidDepthTotalFore.SetColor(neutralColor);
            theAppearance.BidCurrentFore.SetColor(highlightColor);
            theAppearance.BidCurrentBack.SetColor(shadowColor);
            theAppearance.BidCurrentInsideBack.SetColor(gridLineColor);
            theAppearance.BidCurrentHighlight.SetColor(tickMarkColor);
            theAppearance.AskCurrentFore.SetColor(axisColor);
            theAppearance.AskCurrentBack.SetColor(askCurrentBackColor);
            theAppearance.AskCurrentInsideBack.SetColor(tooltipTextColor);
            theAppearance.AskCurrentHighlight.SetColor(strengthBarColor);
            theAppearance.AskDepthFore.SetColor(strengthTrackColor);
            theAppearance.AskDepthBack.SetColor(alertColor);
            theAppearance.AskDepthHighlight.SetColor(infoColor);
            theAppearance.AskDepthTotalFore.SetColor(warningColor);
            theAppearance.AskSnapshotFore.SetColor(buyColor);
            theAppearance.AskSnapshotBack.SetColor(sellColor);
            theAppearance.AskSnapshotInsideBack.SetColor(volumeBarColor);
            theAppearance.AskTotalFore.SetColor(volumeBarAltColor);
            theAppearance.AskTotalBack.SetColor(askTotalBackColor);
            theAppearance.AskTotalHighlight.SetColor(spreadColor);
            theAppearance.VolProfileFore.SetColor(cursorColor);
            theAppearance.VolProfileBack.SetColor(focusColor);
            theAppearance.VolProfileHighlight.SetColor(disabledColor);
            theAppearance.Histogram.SetColor(openColor);
            theAppearance.BidTotalHistogram.SetColor(closedColor);
            theAppearance.AskTotalHistogram.SetColor(highVolumeColor);
            theAppearance.BidCurrentHistogram.SetColor(lowVolumeColor);
            theAppearance.AskCurrentHistogram.SetColor(gridTextColor);
            theAppearance.OrderGridLine.SetColor(subtleTextColor);
            theAppearance.OrderDataFore.SetColor(clearedForeColor);
            theAppearance.OrderDataBack.SetColor(emptyBackColor);
            theAppearance.OrderDataHighlight.SetColor(highlightBackColor);
            theAppearance.OrderDataBuyBack.SetColor(bidPositionColor);
            theAppearance.OrderDataBuyFore.SetColor(buyForeColor);
            theAppearance.OrderDataSellBack.SetColor(askPositionColor);
            theAppearance.OrderDataSellFore.SetColor(cancelledColor);
            theAppearance.BuyButtonBack.SetColor(markerColor);
            theAppearance.BuyButtonFore.SetColor(outlineColor);
            theAppearance.SellButtonBack.SetColor(fillColor);
            theAppearance.SellButtonFore.SetColor(glowColor);
            theAppearance.FlatButtonBack.SetColor(ribbonColor);
            theAppearance.FlatButtonFore.SetColor(hatchColor);
            theAppearance.CancelButtonBack.SetColor(dividerColor);
            theAppearance.CancelButtonFore.SetColor(scrollColor);
            theAppearance.SimBackColor.SetColor(thumbColor);
            // These four fields hold colors already combined with the separate alpha values, so
            // the stored colors carry that alpha too. LoadColors overrides it again on reading.
            theAppearance.PullOrderHistogram.SetColor(separatorColor);
            theAppearance.AddOrderHistogram.SetColor(stopColor);
            theAppearance.AskOrderHistogram.SetColor(tickColor);
            theAppearance.BidOrderHistogram.SetColor(trackColor);
            theAppearance.ValueAreaColor.SetColor(labelColor);
            theAppearance.PointOfControlColor.SetColor(captionColor);
            theAppearance.VWAPColor.SetColor(captionTextColor);
        }

        /// <summary>
        /// Returns color b with its alpha replaced by a, keeping R, G and B. For example, a = 128
        /// and opaque red (255, 255, 0, 0) give (128, 255, 0, 0). Color.FromArgb throws
        /// ArgumentException if a lies outside 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Color WithAlpha(int a, Color b)
        {
            return Color.FromArgb(a, b.R, b.G, b.B);
        }
        /// <summary>
        /// Prepares fonts, row height and default widths before any cells are built. It then sets
        /// up the shared text format used to draw cell text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeColumns()
        {
            BaseFont = theAppearance.DisplayFont.GetFont();
            // smallFont is derived from BaseFont through ScaleFont with the argument 2. It is only
            // used below, for the one slot handled specially.
            smallFont = ScaleFont(BaseFont, 2);
            // GetRowHeight reads BaseFont, so this call has to follow the font assignment above.
            rowHeight = GetRowHeight();
            // Walks all twelve column slots. Only a width stored as -1 is replaced by a measured
            // one, so widths already stored in the settings are kept unchanged.
            for (int i = 0; i < 12; i++)
            {
                if (theAppearance.ColumnWidths[i] == -1)
                {
                    // The slot whose index equals the value stored in ColumnPositions[2] may be
                    // measured with smallFont instead of BaseFont. All other unsized slots use
                    // BaseFont.
                    if (i == theAppearance.ColumnPositions[2])
                    {
                        // The two halves differ only in DisplayOrdersVertical, so the test reduces
                        // to ReduceOrderFont being false. In that case BaseFont is used; when
                        // ReduceOrderFont is true, the else branch measures with smallFont.
                        if ((!theAppearance.DisplayOrdersVertical && !theAppearance.ReduceOrderFont) || (theAppearance.DisplayOrdersVertical && !theAppearance.ReduceOrderFont))
                        {
                            // defaultColumnWidths[i] is a character count, not pixels.
                            // MeasureTextWidth turns it into a pixel width by measuring that many
                            // copies of layoutText.
                            theAppearance.ColumnWidths[i] = MeasureTextWidth(defaultColumnWidths[i], BaseFont);
                        }
                        else
                        {
                            theAppearance.ColumnWidths[i] = MeasureTextWidth(defaultColumnWidths[i], smallFont);
                        }
                    }
                    else
                    {
                        theAppearance.ColumnWidths[i] = MeasureTextWidth(defaultColumnWidths[i], BaseFont);
                    }
                }
            }
            // Text is drawn right-aligned (Far, for left-to-right text) and vertically centered.
            // NoWrap and StringTrimming.None keep a value on one line without ellipsis when it is
            // wider than its cell.
            textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Far;
            textFormat.LineAlignment = StringAlignment.Center;
            textFormat.FormatFlags = StringFormatFlags.NoWrap;
            textFormat.Trimming = StringTrimming.None;
        }
        /// <summary>
        /// Treats a slot as displayed when its ColumnPositions entry is nonzero. It sets
        /// ColumnCount to the number of such slots and sums their widths into lineSpacing. For
        /// example, positions {1, 2, 0, 3, 0…} with widths {60, 45, 30, 50…} give ColumnCount 3 and
        /// lineSpacing 155.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MeasureColumns()
        {
            ColumnCount = 0;
            lineSpacing = 0;
            for (int i = 0; i < theAppearance.ColumnPositions.Length; i++)
            {
                if (theAppearance.ColumnPositions[i] != 0)
                {
                    ColumnCount++;
                    lineSpacing = lineSpacing + theAppearance.ColumnWidths[i];
                }
            }
        }
        /// <summary>
        /// Lays out the displayed columns left to right. z is the 1-based display position, the
        /// if-chain finds the slot whose ColumnPositions value equals z, and that slot's cells land
        /// in cells column z - 1. num 2 allocates new cells and colors every column. Other values
        /// only move and resize existing cells. Those calls mostly recolor a column only when it is
        /// the last displayed one, that is, when z equals ColumnCount. If no slot has position z,
        /// nothing is placed and xPos does not advance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildCells(int num)
        {
            int xPos = 0;
            int Width = 0;
            if (num == 2)
            {
                // Allocation happens only in mode 2 and replaces any previous cells wholesale, so
                // every cell and its colors are rebuilt. The matrix always has 7001 rows and 12
                // columns, whatever ColumnCount is.
                cells = new JTCell[7001, 12];
                // columnBuffer is a separate row-length array of cells created at zero position
                // and size. It is not part of the cells matrix.
                columnBuffer = new JTCell[7001];
                for (int rowi = 0; rowi < 7001; rowi++)
                {
                    columnBuffer[rowi] = new JTCell(0, 0, 0, 0, this);
                }
            }
            // ColumnCount must already be set by MeasureColumns. Display positions run from 1 to
            // ColumnCount, which is why cells are indexed with z - 1.
            for (int z = 1; z <= ColumnCount; z++)
            {
                // The chain tests the slots in order 0 to 11. If two slots share the same
                // position, only the first one in the chain is laid out.
                if (z == theAppearance.ColumnPositions[0])
                {
                    Width = theAppearance.ColumnWidths[0];
                    if (num == 2)
                        CreateCellColumn(xPos, Width, z, 0);
                    else
                        UpdateCellColumn(xPos, Width, z, 0);
                    // In mode 1, slot 0 is recolored and refilled only when it sits in the last
                    // displayed position. In any other position, its existing colors stay as they
                    // were.
                    if (num == 1)
                        if (z == ColumnCount)
                        {
                            SetColumnColors(z - 1, priceTextColor, headerTextColor);
                            // Four FillCells calls share the same leading arguments and differ in
                            // the color and the last argument, 4 to 7. The same block repeats for
                            // mode 2 below.
                            FillCells(trackColor, 0, 0, 7001, 4);
                            FillCells(tickColor, 0, 0, 7001, 5);
                            FillCells(stopColor, 0, 0, 7001, 6);
                            FillCells(separatorColor, 0, 0, 7001, 7);
                            for (int j = 0; j < 7001; j++)
                            {
                                // ColumnPositions[0] - 1 equals z - 1 here, so this clears the
                                // histograms of every row in the column just recolored.
                                cells[j, theAppearance.ColumnPositions[0] - 1].ClearOrderbookOverviewHistograms();
                            }
                        }
                    if (num == 2)
                    {
                        SetColumnColors(z - 1, priceTextColor, headerTextColor);
                        FillCells(trackColor, 0, 0, 7001, 4);
                        FillCells(tickColor, 0, 0, 7001, 5);
                        FillCells(stopColor, 0, 0, 7001, 6);
                        FillCells(separatorColor, 0, 0, 7001, 7);
                    }
                    // xPos accumulates the widths placed so far, so each column starts where the
                    // previous one ended. For example, widths 60 and 45 put the third displayed
                    // column at x = 105.
                    xPos = xPos + Width;
                }
                else
                    if (z == theAppearance.ColumnPositions[1])
                    {
                        Width = theAppearance.ColumnWidths[1];
                        if (num == 2)
                            CreateCellColumn(xPos, Width, z, 1);
                        else
                            UpdateCellColumn(xPos, Width, z, 1);
                        // Slot 1 is colored only in mode 2, through ApplyColumnColors. In every
                        // other mode it keeps its existing colors, even when it is the last
                        // displayed column.
                        if (num == 2)
                            ApplyColumnColors(z - 1, outOfRangeBackColor, askVolumeColor);
                        xPos = xPos + Width;
                    }
                    else

                        if (z == theAppearance.ColumnPositions[2])
                        {
                            Width = theAppearance.ColumnWidths[2];
                            if (num == 2)
                                CreateCellColumn(xPos, Width, z, 2);
                            else
                                UpdateCellColumn(xPos, Width, z, 2);
                            // The same last-column rule as for slot 0 applies. Mode 1 recolors
                            // only when z equals ColumnCount, and mode 2 always recolors.
                            if (num == 1)
                                if (z == ColumnCount)
                                    SetColumnColors(z - 1, emptyBackColor, clearedForeColor);
                            if (num == 2)
                                SetColumnColors(z - 1, emptyBackColor, clearedForeColor);
                            xPos = xPos + Width;
                        }
                        else
                            if (z == theAppearance.ColumnPositions[3])
                            {
                                Width = theAppearance.ColumnWidths[3];
                                if (num == 2)
                                    CreateCellColumn(xPos, Width, z, 3);
                                else
                                    UpdateCellColumn(xPos, Width, z, 3);
                                if (num == 1)
                                    if (z == ColumnCount)
                                    {
                                        SetColumnColors(z - 1, hoverBackColor, selectedTextColor);
                                        FillCells(closedColor, 3, 0, 7001, 3);
                                    }
                                if (num == 2)
                                {
                                    SetColumnColors(z - 1, hoverBackColor, selectedTextColor);
                                    FillCells(closedColor, 3, 0, 7001, 3);
                                }
                                xPos = xPos + Width;
                                // CalculateVolumeVisuals runs after this slot's cells have their
                                // new position. It also runs after slots 6, 7 and 10, and for slot
                                // 11 only in the mode 1 last-column case.
                                CalculateVolumeVisuals();
                            }
                            else
                                if (z == theAppearance.ColumnPositions[4])
                                {
                                    Width = theAppearance.ColumnWidths[4];
                                    if (num == 2)
                                        CreateCellColumn(xPos, Width, z, 4);
                                    else
                                    {
                                        UpdateCellColumn(xPos, Width, z, 4);
                                        // Unlike the other slots, slot 4 is recolored in every
                                        // mode other than 2, right after its move. The last-column
                                        // block below repeats the same colors in mode 1.
                                        SetColumnColors(z - 1, borderColor, lineColor);
                                    }
                                    if (num == 1)
                                        if (z == ColumnCount)
                                        {
                                            SetColumnColors(z - 1, borderColor, lineColor);
                                        }
                                    if (num == 2)
                                    {
                                        SetColumnColors(z - 1, borderColor, lineColor);
                                    }
                                    xPos = xPos + Width;
                                }
                                else
                                    if (z == theAppearance.ColumnPositions[5])
                                    {
                                        Width = theAppearance.ColumnWidths[5];
                                        if (num == 2)
                                            CreateCellColumn(xPos, Width, z, 5);
                                        else
                                            UpdateCellColumn(xPos, Width, z, 5);
                                        if (num == 1)
                                            if (z == ColumnCount)
                                            {
                                                SetColumnColors(z - 1, profitColor, positionTextColor);
                                            }
                                        if (num == 2)
                                        {
                                            SetColumnColors(z - 1, profitColor, positionTextColor);
                                        }
                                        xPos = xPos + Width;
                                    }
                                    else
                                        if (z == theAppearance.ColumnPositions[6])
                                        {
                                            Width = theAppearance.ColumnWidths[6];
                                            if (num == 2)
                                                CreateCellColumn(xPos, Width, z, 6);
                                            else
                                            {
                                                UpdateCellColumn(xPos, Width, z, 6);
                                            }
                                            if (num == 1)
                                                if (z == ColumnCount)
                                                {
                                                    SetColumnColors(z - 1, shadowColor, highlightColor);
                                                    // The fill is limited to slot 6 by its second
                                                    // argument. The same pattern is used for slots 3, 7,
                                                    // 10 and 11.
                                                    FillCells(lowVolumeColor, 6, 0, 7001, 3);
                                                }
                                            if (num == 2)
                                            {
                                                SetColumnColors(z - 1, shadowColor, highlightColor);
                                                FillCells(lowVolumeColor, 6, 0, 7001, 3);
                                            }
                                            xPos = xPos + Width;
                                            CalculateVolumeVisuals();
                                        }
                                        else
                                            if (z == theAppearance.ColumnPositions[7])
                                            {
                                                Width = theAppearance.ColumnWidths[7];
                                                if (num == 2)
                                                    CreateCellColumn(xPos, Width, z, 7);
                                                else
                                                {
                                                    UpdateCellColumn(xPos, Width, z, 7);
                                                }
                                                if (num == 1)
                                                    if (z == ColumnCount)
                                                    {
                                                        SetColumnColors(z - 1, askCurrentBackColor, axisColor);
                                                        FillCells(gridTextColor, 7, 0, 7001, 3);
                                                    }
                                                if (num == 2)
                                                {
                                                    SetColumnColors(z - 1, askCurrentBackColor, axisColor);
                                                    FillCells(gridTextColor, 7, 0, 7001, 3);
                                                }
                                                xPos = xPos + Width;
                                                CalculateVolumeVisuals();
                                            }
                                            else
                                                if (z == theAppearance.ColumnPositions[8])
                                                {
                                                    Width = theAppearance.ColumnWidths[8];
                                                    if (num == 2)
                                                        CreateCellColumn(xPos, Width, z, 8);
                                                    else
                                                    {
                                                        UpdateCellColumn(xPos, Width, z, 8);
                                                    }
                                                    if (num == 1)
                                                        if (z == ColumnCount)
                                                        {
                                                            SetColumnColors(z - 1, alertColor, strengthTrackColor);
                                                        }
                                                    if (num == 2)
                                                    {
                                                        SetColumnColors(z - 1, alertColor, strengthTrackColor);
                                                    }
                                                    xPos = xPos + Width;
                                                }
                                                else
                                                    if (z == theAppearance.ColumnPositions[9])
                                                    {
                                                        Width = theAppearance.ColumnWidths[9];
                                                        if (num == 2)
                                                            CreateCellColumn(xPos, Width, z, 9);
                                                        else
                                                        {
                                                            UpdateCellColumn(xPos, Width, z, 9);
                                                        }
                                                        if (num == 1)
                                                            if (z == ColumnCount)
                                                            {
                                                                SetColumnColors(z - 1, sellColor, buyColor);
                                                            }
                                                        if (num == 2)
                                                        {
                                                            SetColumnColors(z - 1, sellColor, buyColor);
                                                        }
                                                        xPos = xPos + Width;
                                                    }
                                                    else
                                                        if (z == theAppearance.ColumnPositions[10])
                                                        {
                                                            Width = theAppearance.ColumnWidths[10];
                                                            if (num == 2)
                                                                CreateCellColumn(xPos, Width, z, 10);
                                                            else
                                                            {
                                                                UpdateCellColumn(xPos, Width, z, 10);
                                                            }
                                                            if (num == 1)
                                                                if (z == ColumnCount)
                                                                {
                                                                    SetColumnColors(z - 1, askTotalBackColor, volumeBarAltColor);
                                                                    FillCells(highVolumeColor, 10, 0, 7001, 3);
                                                                }
                                                            if (num == 2)
                                                            {
                                                                SetColumnColors(z - 1, askTotalBackColor, volumeBarAltColor);
                                                                FillCells(highVolumeColor, 10, 0, 7001, 3);
                                                            }
                                                            xPos = xPos + Width;
                                                            CalculateVolumeVisuals();
                                                        }
                                                        else
                                                            if (z == theAppearance.ColumnPositions[11])
                                                            {
                                                                Width = theAppearance.ColumnWidths[11];
                                                                if (num == 2)
                                                                    CreateCellColumn(xPos, Width, z, 11);
                                                                else
                                                                {
                                                                    UpdateCellColumn(xPos, Width, z, 11);
                                                                }
                                                                // Only mode 0 reaches this branch among the shown
                                                                // modes. It refreshes the four fills for slot 11 but
                                                                // leaves the cells' back and fore colors as they
                                                                // were.
                                                                if (num == 0)
                                                                {
                                                                    FillCells(openColor, 11, 0, 7001, 3);
                                                                    FillCells(labelColor, 11, 0, 7001, 8);
                                                                    FillCells(captionColor, 11, 0, 7001, 9);
                                                                    FillCells(captionTextColor, 11, 0, 7001, 10);
                                                                }
                                                                if (num == 2)
                                                                {
                                                                    SetColumnColors(z - 1, focusColor, cursorColor);
                                                                    FillCells(openColor, 11, 0, 7001, 3);
                                                                    FillCells(labelColor, 11, 0, 7001, 8);
                                                                    FillCells(captionColor, 11, 0, 7001, 9);
                                                                    FillCells(captionTextColor, 11, 0, 7001, 10);
                                                                }

                                                                // In mode 1, slot 11 is recolored and refilled only
                                                                // when it is the last displayed column.
                                                                // CalculateVolumeVisuals then runs once more after
                                                                // the fills.
                                                                if (num == 1)
                                                                {
                                                                    if (z == ColumnCount)
                                                                    {
                                                                        SetColumnColors(z - 1, focusColor, cursorColor);
                                                                        FillCells(openColor, 11, 0, 7001, 3);
                                                                        FillCells(labelColor, 11, 0, 7001, 8);
                                                                        FillCells(captionColor, 11, 0, 7001, 9);
                                                                        FillCells(captionTextColor, 11, 0, 7001, 10);
                                                                        CalculateVolumeVisuals();
                                                                    }

                                                                }
                                                                xPos = xPos + Width;
                                                            }
            }
            if (num == 2)
            {
                // The chained assignment evaluates GetCenterRowIndex once and stores the same
                // value in all four fields. The price fields are reset only when the cells are
                // freshly allocated.
                maxPriceIndex = firstVisibleRow = minPriceIndex = askTotal = GetCenterRowIndex();
                marketPrice = anchorPrice;
                UpperPrice = dailyHigh;
                LowerPrice = lowPrice;
            }
            // lineSpacing is recomputed from the current widths, so the form width below reflects
            // any slot that was resized.
            TotalColumnWidth();
            // The difference between Width and ClientSize.Width is the frame's non-client width.
            // Adding it back makes the client area fit the columns plus one pixel. For example,
            // Width 520 and client width 504 give extra 16, so lineSpacing 400 sets Width to 417.
            int extra = this.Width - ClientSize.Width;
            this.Width = (int)lineSpacing + extra + 1;
        }
        /// <summary>
        /// Sums the widths of every slot with a nonzero position into lineSpacing, the same sum
        /// MeasureColumns makes. Unlike MeasureColumns, it leaves ColumnCount untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TotalColumnWidth()
        {
            lineSpacing = 0;
            for (int i = 0; i < theAppearance.ColumnPositions.Length; i++)
            {
                if (theAppearance.ColumnPositions[i] != 0)
                {
                    lineSpacing = lineSpacing + theAppearance.ColumnWidths[i];
                }
            }
        }
        /// <summary>
        /// Creates all 7001 cells of one display column, stacked from y = 0 at rowHeight intervals.
        /// For example, with rowHeight 14, row 3 starts at y = 42. Cells are stored at column z -
        /// 1, and wList passes the slot index through to each cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCellColumn(int xPos, int Width, int z, int wList)
        {
            int startYPos = 0;
            for (int rowi = 0; rowi < 7001; rowi++)
            {
                // Each new cell receives the form itself as its last argument.
                cells[rowi, z - 1] = new JTCell(xPos, startYPos, Width, wList, this);
                startYPos = startYPos + rowHeight;
            }
        }
        /// <summary>
        /// Applies the same geometry as CreateCellColumn to cells that already exist, through
        /// ChangeWidth. The column must therefore have been filled by a mode 2 BuildCells call
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCellColumn(int xPos, int Width, int z, int wList)
        {
            int startYPos = 0;
            for (int rowi = 0; rowi < 7001; rowi++)
            {
                cells[rowi, z - 1].ChangeWidth(xPos, startYPos, Width, wList);
                startYPos = startYPos + rowHeight;
            }
        }
        /// <summary>
        /// Chooses the row height from BaseFont.Height and two display settings. For a font height
        /// of 13: vertical orders at normal size give (13 + 1) × 2 = 28, vertical orders with the
        /// reduced font give 13 + 8 = 21, and any other case gives 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetRowHeight()
        {
            int RowHeight = 0;
            if (theAppearance.DisplayOrdersVertical && !theAppearance.ReduceOrderFont)
            {
                // Doubling the height leaves room for two lines of text per row.
                RowHeight = (BaseFont.Height + 1) * 2;
            }
            else if (theAppearance.DisplayOrdersVertical && theAppearance.ReduceOrderFont)
            {
                RowHeight = (BaseFont.Height) + 8;
            }
            else
            {
                RowHeight = BaseFont.Height + 1;
            }
            return RowHeight;
        }
        /// <summary>
        /// Estimates a column's pixel width by repeating layoutText chars times and measuring the
        /// result in the given font. MeasureString returns a float, and the cast truncates, so 57.8
        /// becomes 57. A new Graphics object is created from the form on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int MeasureTextWidth(int chars, System.Drawing.Font font)
        {
            string temp = "";
            float colWidth = 0;
            Graphics g = this.CreateGraphics();
            for (int i = 0; i < chars; i++)
            {
                temp += layoutText;
            }
            colWidth = g.MeasureString(temp, font).Width;
            return (int)colWidth;
        }
        /// <summary>
        /// Sets the back and fore color of all 7001 rows in one cells column. z here is the
        /// zero-based cells column, which is why callers pass z - 1 rather than the display
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetColumnColors(int z, Color b, Color f)
        {
            for (int rowi = 0; rowi < 7001; rowi++)
            {
                cells[rowi, z].BackColor = b;
                cells[rowi, z].ForeColor = f;
            }
        }
        /// <summary>
        /// Performs the same per-row assignment as SetColumnColors. BuildCells calls it only for
        /// slot 1, in mode 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyColumnColors(int z, Color b, Color f)
        {
            for (int rowi = 0; rowi < 7001; rowi++)
            {
                cells[rowi, z].BackColor = b;
                cells[rowi, z].ForeColor = f;
            }
        }
    }
}
