/*
 * Applies appearance settings to the grid form at run time. Each color method follows the same
 * path: it stores the color in a field the grid draws with, records it in the matching
 * theAppearance entry through SetColor, and repaints the affected cells with FillCells. It then
 * calls RefreshOnUiThread, CalculateVolumeVisuals or a JTTradingInterface method. FillCells takes
 * a color, a column, a first row, a row one past the last (as the row, row + 1 calls for a single
 * row show) and a slot; fore methods use slot 1 and back methods use slot 2. The layout methods
 * recompute rowHeight before BuildCells and finish with AutoCenter.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
		/// <summary>
		/// Rebuilds the cell layout after the order-data column setup changes. rowHeight is
		/// recomputed first, so BuildCells(0) and BuildODCColumn see the new value if they read it,
		/// and AutoCenter runs last, once the cells exist. Any exception is written to JTLogger and
		/// swallowed, so the caller never sees a failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderDataColumn()
		{
			try
			{
				rowHeight = GetRowHeight();
				BuildCells(0);
				BuildODCColumn();

				AutoCenter();
			}
			catch (System.Exception x)
			{
				JTLogger.Log("JTGridV4.ChangeOrderDataColumn()" + x.ToString());
			}
		}

		/// <summary>
		/// Switches the grid font and resizes the columns to match. smallFont is derived from the
		/// new BaseFont with ScaleFont(BaseFont, 2), and rowHeight is recomputed before the widths,
		/// so the later BuildCells(0) works from both. Exceptions are logged with JTLogger and not
		/// rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeFont(System.Drawing.Font newFont)
		{
			try
			{

				//Update the font that is displayed fount in the cells.
				BaseFont = newFont;
				theAppearance.DisplayFont.StoreFont(newFont);
				smallFont = ScaleFont(BaseFont, 2);

				rowHeight = GetRowHeight();

				// Each of the 12 column widths is measured from the text in
				// defaultColumnWidths[i]. Only the column whose index equals ColumnPositions[2]
				// may use smallFont.
				for (int i = 0; i < 12; i++)
				{
					if (i == theAppearance.ColumnPositions[2])
					{
						// Both halves of this test require ReduceOrderFont to be false, so
						// DisplayOrdersVertical never changes the outcome. With ReduceOrderFont
						// false the column uses BaseFont; with it true, vertical or not, the else
						// branch measures with smallFont.
						if ((!theAppearance.DisplayOrdersVertical && !theAppearance.ReduceOrderFont) || (theAppearance.DisplayOrdersVertical && !theAppearance.ReduceOrderFont))
						{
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

				// Cells are rebuilt only after every width is set, and then the form is refreshed
				// and recentred.
				BuildCells(0);

				RefreshOnUiThread();

				AutoCenter();
			}
			catch (System.Exception x)
			{
				JTLogger.Log("JTGridV4.ChangeFont()" + x.ToString());
			}
		}

		/// <summary>
		/// The grid line color is held in both askPen and gridBackColor. Unlike most color methods,
		/// this one rebuilds every cell with BuildCells(0) instead of filling a single slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeGridLineColor(System.Drawing.Color color)
        {
            askPen.Color = gridBackColor = color;
            theAppearance.GridLineColor.SetColor(color);

            BuildCells(0);

            // strengthMeter can be null. The bid and ask depth back methods make the same guarded
            // ChangeColors call.
            if (strengthMeter != null)
            {
                strengthMeter.ChangeColors();
            }

            RefreshOnUiThread();
        }
		
		/// <summary>
		/// Sets the order grid line color on GridPen2 and subtleTextColor together, then rebuilds
		/// all cells.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderGridColor(System.Drawing.Color color)
		{
			subtleTextColor = GridPen2.Color = color;
			theAppearance.OrderGridLine.SetColor(color);

			BuildCells(0);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Changes the center line color held by bidPen and headerBackColor without filling any
		/// cells. The form is repainted only when theAppearance.CenterLine is on; otherwise only
		/// the fields and the stored setting change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeCenterLineColor(System.Drawing.Color color)
		{
			bidPen.Color = headerBackColor = color;
			theAppearance.CenterLineColor.SetColor(color);

			if (theAppearance.CenterLine)
			{
				RefreshOnUiThread();
			}
		}
		
		/// <summary>
		/// Slot 2 of column 0 is filled for rows 0 up to 7001, the span every whole-column fill in
		/// this class uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAlertBackColor(System.Drawing.Color color)
		{
			priceTextColor = color;
			theAppearance.AlertBack.SetColor(color);

			FillCells(color, 0, 0, 7001, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Sets one of two order histogram colors. When action is true, stopColor and slot 6 of
		/// column 0 change; when false, separatorColor and slot 7 change. The cells and field take
		/// color, while theAppearance stores solidColor, so the two arguments may differ.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AddOrdersHistogram(System.Drawing.Color color, bool action, System.Drawing.Color solidColor)
		{
			if (action)
			{
				stopColor = color;
				theAppearance.AddOrderHistogram.SetColor(solidColor);
				FillCells(color, 0, 0, 7001, 6);
			}
			else
			{
				separatorColor = color;
				theAppearance.PullOrderHistogram.SetColor(solidColor);
				FillCells(color, 0, 0, 7001, 7);
			}

			RefreshOnUiThread();
		}


		/// <summary>
		/// When bidAsk is true, trackColor, slot 4 of column 0 and BidOrderHistogram change; when
		/// false, tickColor, slot 5 and AskOrderHistogram change. As in AddOrdersHistogram,
		/// solidColor is the value that gets stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AskBidOrdersHistogram(System.Drawing.Color color, bool bidAsk, System.Drawing.Color solidColor)
		{
			if (bidAsk)
			{
				trackColor = color;
				theAppearance.BidOrderHistogram.SetColor(solidColor);
				FillCells(color, 0, 0, 7001, 4);
			}
			else
			{
				tickColor = color;
				theAppearance.AskOrderHistogram.SetColor(solidColor);
				FillCells(color, 0, 0, 7001, 5);
			}

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// BuildODCColumn runs after the slot 2 fill of column 2, so anything it writes to that
		/// column lands on top of the new background.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderDataBackColor(System.Drawing.Color color)
		{

			emptyBackColor = color;
			theAppearance.OrderDataBack.SetColor(color);

			FillCells(color, 2, 0, 7001, 2);

			BuildODCColumn();

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Whole-column fore fills use these columns: 0 for alert, 2 for order data, 3 for bid
		/// total, 10 for ask total, 4 for bid snapshot, 6 for bid current, 7 for ask current, 9 for
		/// ask snapshot, and 5 and 8 for bid and ask depth.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAlertForeColor(System.Drawing.Color color)
		{
			headerTextColor = color;
			theAppearance.AlertFore.SetColor(color);

			FillCells(color, 0, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderDataForeColor(System.Drawing.Color color)
		{
			OrderDataFore = color;
			theAppearance.OrderDataFore.SetColor(color);

			FillCells(color, 2, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidTotalForeColor(System.Drawing.Color color)
		{
			selectedTextColor = color;
			theAppearance.BidTotalFore.SetColor(color);

			FillCells(color, 3, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidTotalBackColor(System.Drawing.Color color)
		{
			hoverBackColor = color;
			theAppearance.BidTotalBack.SetColor(color);

			FillCells(color, 3, 0, 7001, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskTotalForeColor(System.Drawing.Color color)
		{
			volumeBarAltColor = color;
			theAppearance.AskTotalFore.SetColor(color);

			FillCells(color, 10, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskTotalBackColor(System.Drawing.Color color)
		{
			askTotalBackColor = color;
			theAppearance.AskTotalBack.SetColor(color);

			FillCells(color, 10, 0, 7001, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidSnapshotForeColor(System.Drawing.Color color)
		{
			lineColor = color;
			theAppearance.BidSnapshotFore.SetColor(color);

			FillCells(color, 4, 0, 7001, 1);

			RefreshOnUiThread();
		}

		
		/// <summary>
		/// Besides filling slot 2 of column 5, this refreshes the strengthMeter colors when a meter
		/// exists, as ChangeAskDepthBackColor does for column 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidDepthBackColor(System.Drawing.Color color)
		{
			profitColor = color;
			theAppearance.BidDepthBack.SetColor(color);

			FillCells(color, 5, 0, 7001, 2);
			
			if (strengthMeter != null)
			{
				strengthMeter.ChangeColors();
			}
			
			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidCurrentForeColor(System.Drawing.Color color)
		{
			highlightColor = color;
			theAppearance.BidCurrentFore.SetColor(color);

			FillCells(color, 6, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskCurrentForeColor(System.Drawing.Color color)
		{
			axisColor = color;
			theAppearance.AskCurrentFore.SetColor(color);

			FillCells(color, 7, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskDepthBackColor(System.Drawing.Color color)
		{
			alertColor = color;
			theAppearance.AskDepthBack.SetColor(color);

			FillCells(color, 8, 0, 7001, 2);

			if (strengthMeter != null)
			{
				strengthMeter.ChangeColors();
			}

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskSnapshotForeColor(System.Drawing.Color color)
		{
			buyColor = color;
			theAppearance.AskSnapshotFore.SetColor(color);

			FillCells(color, 9, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Fills all of column 4 with the new background, then repaints the row at maxPrice with
		/// positionBackColor, the inside color kept by ChangeBidSnapshotInsideBackColor. Without
		/// that second fill, the whole-column fill would wipe out the inside color. Example: if
		/// GetRowFromPrice(maxPrice) returns 250, rows 0 up to 7001 get color and row 250 alone
		/// gets positionBackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidSnapshotBackColor(System.Drawing.Color color)
		{
			borderColor = color;
			theAppearance.BidSnapshotBack.SetColor(color);

			FillCells(color, 4, 0, 7001, 2);
			int row = GetRowFromPrice(maxPrice);
			FillCells(positionBackColor, 4, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Ask-side counterpart: column 9 is filled, then the row at minPrice is restored to
		/// volumeBarColor, the color kept by ChangeAskSnapshotInsideBackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskSnapshotBackColor(System.Drawing.Color color)
		{
			sellColor = color;
			theAppearance.AskSnapshotBack.SetColor(color);

			FillCells(color, 9, 0, 7001, 2);
			int row = GetRowFromPrice(minPrice);
			FillCells(volumeBarColor, 9, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Only the row at maxPrice in column 4 changes; the rest of the column keeps the snapshot
		/// background.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidSnapshotInsideBackColor(System.Drawing.Color color)
		{
			positionBackColor = color;
			theAppearance.BidSnapshotInsideBack.SetColor(color);

			int row = GetRowFromPrice(maxPrice);
			FillCells(positionBackColor, 4, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Only the row at minPrice in column 9 is repainted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskSnapshotInsideBackColor(System.Drawing.Color color)
		{
			volumeBarColor = color;
			theAppearance.AskSnapshotInsideBack.SetColor(color);

			int row = GetRowFromPrice(minPrice);
			FillCells(volumeBarColor, 9, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidCurrentBackColor(System.Drawing.Color color)
		{
			shadowColor = color;
			theAppearance.BidCurrentBack.SetColor(color);

			FillCells(color, 6, 0, 7001, 2);
			int row = GetRowFromPrice(maxPrice);
			FillCells(shadowColor, 6, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskCurrentBackColor(System.Drawing.Color color)
		{
			askCurrentBackColor = color;
			theAppearance.AskCurrentBack.SetColor(color);

			FillCells(color, 7, 0, 7001, 2);
			int row = GetRowFromPrice(minPrice);
			FillCells(askCurrentBackColor, 7, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Repaints only the row at minPrice in column 7 with the new inside color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskCurrentInsideBackColor(System.Drawing.Color color)
		{
			tooltipTextColor = color;
			theAppearance.AskCurrentInsideBack.SetColor(color);

			int row = GetRowFromPrice(minPrice);
			FillCells(tooltipTextColor, 7, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Bid-side counterpart: repaints only the row at maxPrice in column 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidCurrentInsideBackColor(System.Drawing.Color color)
		{
			gridLineColor = color;
			theAppearance.BidCurrentInsideBack.SetColor(color);

			int row = GetRowFromPrice(maxPrice);
			FillCells(gridLineColor, 6, row, row + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// After the column 5 fills, resetLargeQtyHighlight is called with true.
		/// ChangeAskDepthForeColor makes the same call with false for column 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidDepthForeColor(System.Drawing.Color color)
		{
			positionTextColor = color;
			theAppearance.BidDepthFore.SetColor(color);

			FillCells(color, 5, 0, 7001, 1);
			FillCells(positionTextColor, 5, bidHistoryPriceRow, bidHistoryPriceRow + 1, 1);

			resetLargeQtyHighlight(true);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskDepthForeColor(System.Drawing.Color color)
		{
			strengthTrackColor = color;
			theAppearance.AskDepthFore.SetColor(color);

			FillCells(color, 8, 0, 7001, 1);
			FillCells(strengthTrackColor, 8, askCutoffRow, askCutoffRow + 1, 1);

			resetLargeQtyHighlight(false);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Changes only the single row of column 5 given by bidHistoryPriceRow. The ask counterpart
		/// below uses askCutoffRow in column 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidDepthTotalForeColor(System.Drawing.Color color)
		{
			neutralColor = color;
			theAppearance.BidDepthTotalFore.SetColor(color);

			FillCells(neutralColor, 5, bidHistoryPriceRow, bidHistoryPriceRow + 1, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskDepthTotalForeColor(System.Drawing.Color color)
		{
			warningColor = color;
			theAppearance.AskDepthTotalFore.SetColor(color);

			FillCells(warningColor, 8, askCutoffRow, askCutoffRow + 1, 1);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Colors the traded band in column 1, from the UpperPrice row through the LowerPrice row
		/// inclusive (the + 1 makes the end inclusive). The market row is then repainted with
		/// askBackColor, the latest-traded fore color, so the current price keeps its own color.
		/// Example: with Upper at row 100, Lower at row 120 and the market at row 110, rows 100 to
		/// 120 get color and row 110 gets askBackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeTradedPriceForeColor(System.Drawing.Color color)
		{
			PositionTextColor = color;
			theAppearance.TradedPriceFore.SetColor(color);

			int BullishProfile = GetRowFromPrice(UpperPrice);
			int BearishProfile = GetRowFromPrice(LowerPrice);
			int CurrentRow = GetRowFromPrice(marketPrice);

			FillCells(color, 1, BullishProfile, BearishProfile + 1, 1);
			FillCells(askBackColor, 1, CurrentRow, CurrentRow + 1, 1);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Same band and market-row handling as the fore method, but in slot 2. Here
		/// bidVolumeColor, the latest-traded back color, is put back on the market row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeTradedPriceBackColor(System.Drawing.Color color)
		{
			PositionBackColor = color;
			theAppearance.TradedPriceBack.SetColor(color);

			int BullishProfile = GetRowFromPrice(UpperPrice);
			int BearishProfile = GetRowFromPrice(LowerPrice);
			int CurrentRow = GetRowFromPrice(marketPrice);

			FillCells(color, 1, BullishProfile, BearishProfile + 1, 2);
			FillCells(bidVolumeColor, 1, CurrentRow, CurrentRow + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Paints the non-traded parts of column 1: rows 0 up to the UpperPrice row, and rows from
		/// one past the LowerPrice row up to 7001. Together with the traded band, this covers the
		/// column when the UpperPrice row is not greater than the LowerPrice row. Example: with
		/// rows 100 and 120, the fills are rows 0–99 and rows 121 onward.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeNonTradedPriceForeColor(System.Drawing.Color color)
		{
			askVolumeColor = color;
			theAppearance.NonTradedPriceFore.SetColor(color);

			int BullishProfile = GetRowFromPrice(UpperPrice);
			int BearishProfile = GetRowFromPrice(LowerPrice);

			FillCells(color, 1, 0, BullishProfile, 1);
			FillCells(color, 1, BearishProfile + 1, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeNonTradedPriceBackColor(System.Drawing.Color color)
		{
			outOfRangeBackColor = color;
			theAppearance.NonTradedPriceBack.SetColor(color);

			int BullishProfile = GetRowFromPrice(UpperPrice);
			int BearishProfile = GetRowFromPrice(LowerPrice);

			FillCells(color, 1, 0, BullishProfile, 2);
			FillCells(color, 1, BearishProfile + 1, 7001, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Only the market-price row of column 1 changes. The traded-band methods use this stored
		/// color to restore that row after their band fill.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeLatestTradedPriceForeColor(System.Drawing.Color color)
		{
			askBackColor = color;
			theAppearance.LastTradedPriceFore.SetColor(color);

			int CurrentRow = GetRowFromPrice(marketPrice);

			FillCells(color, 1, CurrentRow, CurrentRow + 1, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeLatestTradedPriceBackColor(System.Drawing.Color color)
		{
			bidVolumeColor = color;
			theAppearance.LastTradedPriceBack.SetColor(color);

			int CurrentRow = GetRowFromPrice(marketPrice);

			FillCells(color, 1, CurrentRow, CurrentRow + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Highlights the marketPrice row in slot 2 of column 0. The order-data and volume profile
		/// highlight methods do the same for columns 2 and 11.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAlertHighlightColor(System.Drawing.Color color)
		{
			bidTextColor = color;
			theAppearance.AlertHighlight.SetColor(color);

			int CurrentRow = GetRowFromPrice(marketPrice);

			FillCells(color, 0, CurrentRow, CurrentRow + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderDataHighlightColor(System.Drawing.Color color)
		{
			highlightBackColor = color;
			theAppearance.OrderDataHighlight.SetColor(color);

			int CurrentRow = GetRowFromPrice(marketPrice);

			FillCells(color, 2, CurrentRow, CurrentRow + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Bid-side highlights use the maxPrice row and ask-side highlights use the minPrice row,
		/// as the snapshot inside colors do. This one uses column 3; bid depth uses column 5, ask
		/// depth column 8 and ask total column 10.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidTotalHighlightColor(System.Drawing.Color color)
		{
			int BidRow = 0;
			hoverTextColor = color;
			theAppearance.BidTotalHighlight.SetColor(color);

			BidRow = GetRowFromPrice(maxPrice);
			FillCells(color, 3, BidRow, BidRow + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidDepthHighlightColor(System.Drawing.Color color)
		{
			lossColor = color;
			theAppearance.BidDepthHighlight.SetColor(color);

			int BidRow = GetRowFromPrice(maxPrice);
			FillCells(color, 5, BidRow, BidRow + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskDepthHighlightColor(System.Drawing.Color color)
		{
			infoColor = color;
			theAppearance.AskDepthHighlight.SetColor(color);

			int AskRow = GetRowFromPrice(minPrice);
			FillCells(color, 8, AskRow, AskRow + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskTotalHighlightColor(System.Drawing.Color color)
		{
			spreadColor = color;
			theAppearance.AskTotalHighlight.SetColor(color);

			int AskRow = GetRowFromPrice(minPrice);
			FillCells(color, 10, AskRow, AskRow + 1, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeVolumeProfileForeColor(System.Drawing.Color color)
		{
			cursorColor = color;
			theAppearance.VolProfileFore.SetColor(color);

			FillCells(cursorColor, 11, 0, 7001, 1);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeVolumeProfileBackColor(System.Drawing.Color color)
		{
			focusColor = color;
			theAppearance.VolProfileBack.SetColor(color);

			FillCells(focusColor, 11, 0, 7001, 2);

			RefreshOnUiThread();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeVolumeProfileHighlightColor(System.Drawing.Color color)
		{
			disabledColor = color;
			theAppearance.VolProfileHighlight.SetColor(color);

			int VolumeRow = GetRowFromPrice(marketPrice);
			FillCells(disabledColor, 11, VolumeRow, VolumeRow + 1, 2);

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// Histogram colors use slot 3: column 11 here, columns 3 and 10 for the bid and ask
		/// totals, and columns 6 and 7 for bid and ask current. These methods end with
		/// CalculateVolumeVisuals instead of RefreshOnUiThread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeHistogramColor(System.Drawing.Color color)
		{
			openColor = color;
			theAppearance.Histogram.SetColor(color);

			FillCells(openColor, 11, 0, 7001, 3);

			CalculateVolumeVisuals();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidTotalHistogramColor(System.Drawing.Color color)
		{
			closedColor = color;
			theAppearance.BidTotalHistogram.SetColor(color);

			FillCells(closedColor, 3, 0, 7001, 3);

			CalculateVolumeVisuals();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskTotalHistogramColor(System.Drawing.Color color)
		{
			highVolumeColor = color;
			theAppearance.AskTotalHistogram.SetColor(color);

			FillCells(highVolumeColor, 10, 0, 7001, 3);

			CalculateVolumeVisuals();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBidCurrentHistogramColor(System.Drawing.Color color)
		{
			lowVolumeColor = color;
			theAppearance.BidCurrentHistogram.SetColor(color);

			FillCells(lowVolumeColor, 6, 0, 7001, 3);

			CalculateVolumeVisuals();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeAskCurrentHistogramColor(System.Drawing.Color color)
		{
			gridTextColor = color;
			theAppearance.AskCurrentHistogram.SetColor(color);

			FillCells(gridTextColor, 7, 0, 7001, 3);

			CalculateVolumeVisuals();
		}
		
		/// <summary>
		/// The point of control, value area and VWAP colors all go to column 11, in slots 9, 8 and
		/// 10. Each fill is followed by CalculateVolumeVisuals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangePointOfControlColor(System.Drawing.Color color)
		{
			captionColor = color;
			theAppearance.PointOfControlColor.SetColor(color);

			FillCells(captionColor, 11, 0, 7001, 9);

			CalculateVolumeVisuals();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeValueAreaColor(System.Drawing.Color color)
		{
			labelColor = color;
			theAppearance.ValueAreaColor.SetColor(color);

			FillCells(labelColor, 11, 0, 7001, 8);

			CalculateVolumeVisuals();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeVWAPColor(System.Drawing.Color color)
		{
			captionTextColor = color;
			theAppearance.VWAPColor.SetColor(color);

			FillCells(captionTextColor, 11, 0, 7001, 10);

			CalculateVolumeVisuals();
		}
		
		/// <summary>
		/// Sets the buy (direction true) or sell order-data background and rebuilds the order-data
		/// column. The open position is marked again and its color forwarded to JTTradingInterface
		/// only when currentPositionPrice is non-zero and currentPositionDirection equals
		/// direction. Example: with a sell position open, changing the buy color only rebuilds the
		/// column. This method does not call RefreshOnUiThread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderDataBack(bool direction, System.Drawing.Color color)
		{
			if (direction)
			{
				bidPositionColor = color;
				theAppearance.OrderDataBuyBack.SetColor(color);
			}
			else
			{
				askPositionColor = color;
				theAppearance.OrderDataSellBack.SetColor(color);
			}

			BuildODCColumn();

			if (currentPositionPrice != 0 && currentPositionDirection == direction)
			{
				MarkCurrentPosition();
				JTTradingInterface.ChangePositionBackColor(color);
			}
		}
		
		/// <summary>
		/// Picks the buy or sell fore color by direction, as ChangeOrderDataBack does. The color is
		/// forwarded to JTTradingInterface when currentPositionPrice is non-zero, and the form is
		/// refreshed afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeOrderDataFore(bool direction, System.Drawing.Color color)
		{
			if (direction)
			{
				buyForeColor = color;
				theAppearance.OrderDataBuyFore.SetColor(color);
			}
			else
			{
				cancelledColor = color;
				theAppearance.OrderDataSellFore.SetColor(color);
			}

			BuildODCColumn();

			if (currentPositionPrice != 0)
			{
				JTTradingInterface.ChangePositionForeColor(color);
			}

			RefreshOnUiThread();
		}
		
		/// <summary>
		/// The button color methods touch no grid cells. Each stores the color in a field and in
		/// theAppearance, then forwards it to the matching JTTradingInterface method without a
		/// refresh from the grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBuyButtonsBackColor(System.Drawing.Color color)
		{
			markerColor = color;
			theAppearance.BuyButtonBack.SetColor(color);

			JTTradingInterface.ChangeBuyButtonsBack(color);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeBuyButtonsForeColor(System.Drawing.Color color)
		{
			outlineColor = color;
			theAppearance.BuyButtonFore.SetColor(color);

			JTTradingInterface.ChangeBuyButtonsFore(color);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeSellButtonsBackColor(System.Drawing.Color color)
		{
			fillColor = color;
			theAppearance.SellButtonBack.SetColor(color);

			JTTradingInterface.ChangeSellButtonsBack(color);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeSellButtonsForeColor(System.Drawing.Color color)
		{
			glowColor = color;
			theAppearance.SellButtonFore.SetColor(color);

			JTTradingInterface.ChangeSellButtonsFore(color);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeFlatButtonBackColor(System.Drawing.Color color)
		{
			ribbonColor = color;
			theAppearance.FlatButtonBack.SetColor(color);

			JTTradingInterface.ChangeFlatButtonBack(color);
		}
		
    }
}
