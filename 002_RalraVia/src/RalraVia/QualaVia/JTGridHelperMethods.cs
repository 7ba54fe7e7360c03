#region Using declarations
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
#endregion

namespace RalraVia.QualaVia
{
	public partial class JTGrid : Form
	{
		#region Helper Methods
		/// <summary>
		/// Changes the show depth history.
		/// </summary>
		/// <param name="myShowDepthHistory">if set to <c>true</c> [my show depth history].</param>
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void ChangeShowDepthHistory(bool myShowDepthHistory)
		{
			// Column positions are 1-based and 0 means the column is not in the design, so
			// subtracting 1 gives the cell array index.
			int colNum1 = this.theAppearance.ColumnPositions[5] - 1;
			int colNum2 = this.theAppearance.ColumnPositions[8] - 1;
			
			// When history is being turned on, only the totals cells just outside the bid and ask
			// ranges are cleared. When it is turned off, every row the history covered is
			// repainted and emptied.
			if(myShowDepthHistory == true)
			{
				//bid stuff
				this.FillCells(this.positionTextColor, 5, bidHistoryPriceRow, bidHistoryPriceRow + 1, 1);
				this.cells[bidHistoryPriceRow, colNum1].Contents = "";
				this.cells[bidHistoryPriceRow, colNum1].HistogramRatio = 0;
				//ask stuff
				this.FillCells(this.strengthTrackColor, 8, askCutoffRow, askCutoffRow - 1, 1);
				this.cells[askCutoffRow, colNum2].Contents = "";
				this.cells[askCutoffRow, colNum2].HistogramRatio = 0;
			}
			else
			{
				// bidEndRow holds the lowest bid row recorded while history was on. The loop
				// therefore wipes everything from the totals row down to it.
				for(int i = bidHistoryPriceRow; i <= bidEndRow; i++)
				{
					this.SetCellBackColor(i, 5, this.profitColor);
					this.cells[i, colNum1].Contents = "";
					this.cells[i, colNum1].HistogramRatio = 0;	
				}
				// The loop runs to askCutoffRow + 1 so that the ask totals row just below the
				// cutoff is cleared along with the history rows.
				for(int i = askStartRow; i <= askCutoffRow + 1; i++)
				{
					this.SetCellBackColor(i, 8, this.alertColor);
					this.cells[i, colNum2].Contents = "";
					this.cells[i, colNum2].HistogramRatio = 0;
				}
			}
			
			this.RefreshOnUiThread();
			//update values
			bidEndRow = 0;
			askStartRow = 0;
		}
		
		/// <summary>
		/// Changes the show depth histogram.
		/// </summary>
		/// <param name="myShowDepthHistogram">if set to <c>true</c> [my show depth histogram].</param>
		/// <param name="myBidAsk">true is Bid, false is Ask</param>
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void ChangeShowDepthHistogram(bool myShowDepthHistogram, bool myBidAsk)
		{
			int colNum1 = this.theAppearance.ColumnPositions[5] - 1;
			int colNum2 = this.theAppearance.ColumnPositions[8] - 1;
			
			// Turning the histogram on needs no work here; the next depth update recalculates the
			// ratios.
			if(myShowDepthHistogram == true)
			{
				//Do Nothing - leave current values in grid				
			}
			else
			{
				if(myBidAsk == true)
				{
					// The bid range is widened by 5 rows above the start so that bars left just
					// above the inside bid are cleared too.
					for(int i = bidStartRow - 5; i <= bidEndRow; i++)
					{
						this.cells[i, colNum1].HistogramRatio = 0;
					}				
				}
				else
				{
					// The ask range is widened by 5 rows below the end, mirroring the bid side.
					for(int i = askStartRow; i <= askEndRow + 5; i++)
					{
						this.cells[i, colNum2].HistogramRatio = 0;
					}	
				}
			}
			
			this.RefreshOnUiThread();
		}
		
		/// <summary>
		/// Changes the price position in the grid
		/// </summary>
		/// <param name="newPrice">new price to set depth to</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ChangePrice(double newPrice)
		{
			try
			{
				// An unchanged price returns at once, so no repaint happens for repeated ticks at
				// the same level.
				if(newPrice == marketPrice) 
					return;

				// Shading is done before marketPrice changes, while marketPrice still holds the
				// previous price.
				if(newPrice > this.UpperPrice)
				{
					this.ShadeUpperPrices(newPrice);
				}

				if(newPrice < this.LowerPrice)
				{
					this.ShadeLowerPrices(newPrice);			
				}

				// The old highlight has to be erased before firstVisibleRow is moved, because
				// afterwards the previous row is no longer known.
				marketPrice = newPrice;
				//erase previous price position
				int previousRow = firstVisibleRow;
				// The position cell keeps its own colouring on the row of the open position, so it
				// is only restored on other rows.
				if(firstVisibleRow != this.GetRowFromPrice(currentPositionPrice))
				{
					this.cells[firstVisibleRow, this.theAppearance.ColumnPositions[1] - 1].BackColor = this.PositionBackColor;
					this.cells[firstVisibleRow, this.theAppearance.ColumnPositions[1] - 1].ForeColor = this.PositionTextColor;
				}
				this.FillCells(this.priceTextColor, 0, firstVisibleRow, firstVisibleRow + 1, 2);
				this.FillCells(this.focusColor, 11, firstVisibleRow, firstVisibleRow + 1, 2);
				// Rows holding orders keep their order colouring and are not reset to the empty
				// background.
				if(!this.HasOrdersAtRow(firstVisibleRow))
				{
					this.FillCells(this.emptyBackColor, 2, firstVisibleRow, firstVisibleRow + 1, 2);	
				}
				

				// previousRow was captured above, so both the old and the new row are still
				// available to build the repaint area.
				int currRow = firstVisibleRow = GetRowFromPrice(newPrice);				

				//update price sequences
				lastUpdateTicks = askVolumes[firstVisibleRow, 1];
				lastRepaintTicks = askVolumes[firstVisibleRow, 0];

				//invalidate/repaint screen if need be
				Rectangle priceRect1 = this.cells[previousRow + 1, this.theAppearance.ColumnPositions[1] - 1].Coordinates;
				Rectangle priceRect2 = this.cells[currRow - 1, this.theAppearance.ColumnPositions[1] - 1].Coordinates;

				// The price highlight is not applied when the market sits exactly at the position
				// price, so the position colouring stays visible.
				if(marketPrice != currentPositionPrice)
				{
					this.cells[firstVisibleRow, this.theAppearance.ColumnPositions[1] - 1].ForeColor = this.askBackColor;
					this.cells[firstVisibleRow, this.theAppearance.ColumnPositions[1] - 1].BackColor = this.bidVolumeColor;
				}
				this.FillCells(this.bidTextColor, 0, firstVisibleRow, firstVisibleRow + 1, 2);  
				this.FillCells(this.disabledColor,11, firstVisibleRow, firstVisibleRow + 1, 2);
				if(!this.HasOrdersAtRow(firstVisibleRow))
				{
					this.FillCells(this.highlightBackColor, 2, firstVisibleRow, firstVisibleRow + 1, 2);	
				}								

				// In printing mode the cells are recoloured but the screen is not invalidated.
				if(!this.IsPrintingMode())
				{
					this.GetInvalidateArea(priceRect1, priceRect2, true);
					this.Invalidate(this.gridBounds);
					this.UpdateOnUiThread();
				}
			}		
			catch(System.IndexOutOfRangeException e)
			{
				 string myError = e.ToString();
	    	}	
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, ChangePrice: \t" + ex.ToString());	
			}
		}
		#endregion
		
		#region Microstructure Display Methods		
		/// <summary>
		/// Changes the current total position values - offers option of changing value or aggregating it
		/// </summary>
		/// <param name="tradedPrice">price to change value at</param>
		/// <param name="tradedQuantity">traded quantity</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public long UpdateAskCurrentTrades(double tradedPrice, long tradedQuantity)
		{		
			long tempReturn = 0;
			try
			{
				//check to see if item added is still within range of the grid
				this.UpdateSessionRange(tradedPrice);
				
				int row = this.GetRowFromPrice(tradedPrice);
				// A zero quantity means a reset. The current-trade cell is emptied, and the 0
				// still passes through the AddToCell calls below without changing their totals.
				if(tradedQuantity == 0)
				{
					//setting the current trade to be zero, just clear cell contents
					this.SetCellContents(row, 7, "");	
				}
				else 
				{
					//set quantity at the red level of the grid					
					this.AddToCell(row, 7, (int) tradedQuantity);	
					// The running ask volume per row is kept alongside the cell text.
					askVolumes[row, 1] += (int) tradedQuantity;
					// The return value is the cell total after adding. It stays 0 for a zero
					// quantity or when an exception is logged.
					tempReturn = Convert.ToInt64(this.GetCellContents(row, 7));
				}
				//update the black and the blue as we always want to see that no matter what
				this.AddToCell(row, 10, (int) tradedQuantity);
	  			this.AddToCell(row, 11, (int) tradedQuantity);
				// Bid/ask totals are only recalculated for real trades, never for a reset.
				if(tradedQuantity != 0)
				{
					this.ChangeBidAskTotals(tradedPrice, false);									
				}
				
				//set Snapshot bid/ask 
				if(this.theAppearance.SnapshotDepth != 0 && this.persistence.InsideSnapshotStyle == true && row == askEndRow)
				{
					long colVal;
					int col1 = 9;
					int col2 = 8;
					int col3 = 7;
					long val1 = 0;
					long val2 = 0;
					
					if(this.GetCellContents(row, col2) != "")
					{
						val1 = Convert.ToInt32(this.GetCellContents(row, col2));
					}
					
					if(this.GetCellContents(row, col3) != "")
					{
						val2 = Convert.ToInt32(this.GetCellContents(row, col3));
					}
					
					// The snapshot equals depth plus current trades minus the up-tick count. For
					// example, depth 40, trades 5 and upTickCount 12 give 33.
					colVal = val1 - upTickCount + val2;
					
					// Values whose magnitude is below SnapshotFilter are blanked. With a filter of
					// 50, 33 shows as empty while -60 is displayed.
					if(!(Math.Abs(colVal) < this.persistence.SnapshotFilter))
					{
						this.SetCellContents(row, col1, colVal.ToString());
					}
					else
					{
						this.SetCellContents(row, col1, "");
					}	
				}

				// The repaint area spans from the max-price row to the min-price row so that the
				// totals columns redraw as well.
				this.GetInvalidateArea(this.cells[this.GetRowFromPrice(this.maxPrice), 0].Coordinates,
				                       this.cells[this.GetRowFromPrice(this.minPrice), 0].Coordinates, true);
			  	this.Invalidate(this.gridBounds);
				this.UpdateOnUiThread();
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateAskCurrentTrades: \t" + ex.ToString());			
			}	
			return tempReturn;
		}
		
		/// <summary>
		/// Changes the current trade position in the grid
		/// </summary>
		/// <param name="tradedPrice">price price to change</param>
		/// <param name="tradedQuantity">quantity to change to</param>
		/// <returns>Quantity at price (used for visualization purpose)</returns>  
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public long UpdateBidCurrentTrades(double tradedPrice, long tradedQuantity)
		{
			long tempReturn = 0;
			try
			{
				//check to see if item added is still within range of the grid
				this.UpdateSessionRange(tradedPrice);
				
				int row = this.GetRowFromPrice(tradedPrice);
				if(tradedQuantity == 0)
				{
					//setting the current trade to be zero, just clear cell contents
					this.SetCellContents(row, 6, "");	
				}
				else 
				{
					//set quantity at the red level of the grid					
					this.AddToCell(row, 6, (int) tradedQuantity);	
					// Bid trades accumulate in column 0 of askVolumes and ask trades in column 1.
					// ChangePrice reads both back for the new price row.
					askVolumes[row, 0] += (int) tradedQuantity;
					tempReturn = Convert.ToInt64(this.GetCellContents(row, 6));
				}
				//update the black and the blue as we always want to see that no matter what
	  			this.AddToCell(row, 3, (int) tradedQuantity);
	  			this.AddToCell(row, 11, (int) tradedQuantity);							
				if(tradedQuantity != 0)
				{
					this.ChangeBidAskTotals(tradedPrice, true);									
				}
				
				//set Snapshot bid/ask
				if(this.theAppearance.SnapshotDepth != 0 && this.persistence.InsideSnapshotStyle == true && row == bidStartRow)
				{
					long colVal;
					int col1 = 4;
					int col2 = 5;
					int col3 = 6;
					int val1 = 0;
					int val2 = 0;
					
					if(this.GetCellContents(row, col2) != "")
					{
						val1 = Convert.ToInt32(this.GetCellContents(row, col2));
					}
					
					if(this.GetCellContents(row, col3) != "")
					{
						val2 = Convert.ToInt32(this.GetCellContents(row, col3));
					}
					
					// This mirrors the ask formula, using downTickCount instead of upTickCount.
					colVal = val1 - downTickCount + val2;
					
					if(!(Math.Abs(colVal) < this.persistence.SnapshotFilter))
	            	{           
						this.SetCellContents(row, col1, colVal.ToString());
					}
					else
					{
						this.SetCellContents(row, col1, "");
					}
				}

				
				
				this.GetInvalidateArea(this.cells[this.GetRowFromPrice(this.maxPrice), 0].Coordinates, this.cells[this.GetRowFromPrice(this.minPrice), 0].Coordinates,true);
				this.Invalidate(this.gridBounds);
				this.UpdateOnUiThread();
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateBidCurrentTrades: \t" + ex.ToString());
			}
			
			return tempReturn;
		}

		/// <summary>
		/// Updates the ask depth
		/// </summary>
		/// <param name="contents">contents to set depth cells to</param>
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void UpdateAskDepth(List<JTDepthRow> contents)
		{
			try
			{
				// Null or empty depth lists are ignored, so the previous depth stays on screen.
				if(contents == null || contents.Count == 0)
					return;
				else
				{
					//decrement array if the ask has dropped below the minimum
					resetAskMinimum(contents);	
				
					this.refreshSeconds = contents.Count;
					//update strength meter
					if(strengthMeter != null && this.theAppearance.BidAskMeterOn == true)
					{
						SumAskVolume(contents);
					}
				
					//set the trade row list
					this.RecordDepthCount(contents.Count);	
				
					if(this.theAppearance.ShowDepthHistory == true)
					{
						// With history on, the list needs at least two levels because the
						// second-to-last entry is read. Shorter lists throw and end up in the log.
						this.hoverColumn = this.GetRowFromPrice(contents[contents.Count - 2].Price);
						// askStartRow only moves toward smaller row numbers, so it keeps the
						// widest ask range seen since the last reset.
						if(askStartRow == 0 || askStartRow > this.GetRowFromPrice(contents[contents.Count - 1].Price))
							askStartRow = this.GetRowFromPrice(contents[contents.Count - 1].Price);						
					}				
				
					//update the dom
					this.ResetDepthMaximum(false); //initial reset
					int row = 0;
					int histogramSizeMax = 0;
					this.BottomEndRow = 0;
					// The loop bound is inclusive, so contents needs more than scrollOffset2
					// entries. A shorter list throws partway through the loop and the exception is
					// logged.
					for(int i = 0; i <= this.scrollOffset2; i++)
					{
						contents[i].Volume = contents[i].Volume;
						if(this.dataService.GetIsStock())
						{
							if(this.platformData.IsTDAmeriTrade())
							{
								// Stock volume is divided by 100 using integer division on this
								// feed. For example, 250 becomes 2 and 99 becomes 0.
								contents[i].Volume = contents[i].Volume / 100;
							}
							else
							{
								contents[i].Volume = contents[i].Volume * this.theAppearance.ESignalFactor;																
							}
						}
						// The unscaled sum is never used; the totals cell shows the sum of the
						// scaled volumes.
						histogramSizeMax += contents[i].Volume;
						
						row = this.GetRowFromPrice(contents[i].Price);
						if(row > this.BottomEndRow)
							this.BottomEndRow = row;
						
						this.SetCellContents(row, 8, contents[i].Volume.ToString());
						int col;
						float histogramRatio;
						try
						{
							col = Convert.ToInt32(contents[i].Volume);
							histogramRatio = ((float)col / this.maxAskDepth);
							// The ratio is capped at 1 so that levels above the current maximum
							// draw a full bar. For example, 90 against a maximum of 60 gives 1.
							this.cells[row, this.theAppearance.ColumnPositions[8] - 1].HistogramRatio = Math.Min(histogramRatio, 1);						
						}
						catch(Exception)
						{}
						// Large-size highlighting and histogram mode exclude each other. Without
						// large highlighting, only the inside level (i == 0) is coloured.
						if(this.theAppearance.HighlightLargsAsks == true && contents[i].Volume >= this.theAppearance.LargeAskSize &&
						   this.theAppearance.AskDepthHistogram == false)
						{
							this.SetCellBackColor(row, 8, this.infoColor);	
						}	
						else if(this.theAppearance.HighlightLargsAsks == false && i == 0 && this.theAppearance.AskDepthHistogram == false)
						{
							this.SetCellBackColor(row, 8, this.infoColor);	
						}
						#region Snapshot Ask
						//set Snapshot Bid/Ask
						if(this.theAppearance.SnapshotDepth != 0 && this.persistence.InsideSnapshotStyle == true && i == 0)
						{
							int col1 = 9;
							int col2 = 8;
							int col3 = 7;
							int val1 = 0;
							int val2 = 0;
							
							if(this.GetCellContents(row, col2) != "")
							{
								val1 = Convert.ToInt32(this.GetCellContents(row, col2));
							}
							
							if(this.GetCellContents(row, col3) != "")
							{
								val2 = Convert.ToInt32(this.GetCellContents(row, col3));
							}
							
							long colVal = val1 - upTickCount + val2;
							
							if(!(Math.Abs(colVal) < this.persistence.SnapshotFilter))
			            	{
								this.SetCellContents(row, col1, colVal.ToString());
							}
							else
							{
								this.SetCellContents(row, col1, "");
							}
							
						}	
						#endregion
					}	
					// After the loop, row holds the last level's row. Moving one row past it gives
					// the row where the ask total is written.
					row--;
					this.MiddleRow = row;
					if(this.theAppearance.ShowDepthHistory == false)
					{
						this.SetCellForeColor(row, 8, this.warningColor);
						this.SetCellContents(row, 8, histogramSizeMax.ToString());
						this.cells[row, this.theAppearance.ColumnPositions[8] - 1].HistogramRatio = 0;						
					}
					// askCutoffRow records the totals row so that ChangeShowDepthHistory can clear
					// it later.
					this.askCutoffRow = row;
					
					//set Snapshot totals
					if(this.theAppearance.SnapshotDepth != 0)
					{
						SetCallRows(false, contents);
					}
					else
					{
						if(this.isPositionVisible == true)
							this.isPositionVisible = false;
					}
					
					SetBidAskTotals(false);
					this.GetInvalidateArea(this.headerRect, this.priceRect, true);
					
					this.rowOffset = this.BottomEndRow;
					this.bidTotal = this.MiddleRow;
					
					this.Invalidate(this.gridBounds);	
					this.UpdateOnUiThread();					
				}
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateAskDepth: \t" + ex.ToString());	
			}
		}
		
		/// <summary>
		/// Updates the bid depth
		/// </summary>
		/// <param name="contents">contents to set depth cells to</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void UpdateBidDepth(List<JTDepthRow> contents)
		{
			try
			{
				if(contents == null || contents.Count == 0)
					return;
				else
				{
					//decrement marketDepthColorArray if bid has dropped below current minimum
					resetBidMinimum(contents);	
				
					this.refreshSeconds = contents.Count;
					//update strength meter
					if(strengthMeter != null && this.theAppearance.BidAskMeterOn == true)
					{
						SumBidVolume(contents);
					}
					
					//set the trade row list
					this.RecordDepthCount(contents.Count);	
					
					if(this.theAppearance.ShowDepthHistory == true)
					{
						this.hoverRow = this.GetRowFromPrice(contents[contents.Count - 2].Price);
						// bidEndRow only moves toward larger row numbers, mirroring askStartRow on
						// the ask side.
						if(bidEndRow == 0 || bidEndRow < this.GetRowFromPrice(contents[contents.Count - 1].Price))
							bidEndRow = this.GetRowFromPrice(contents[contents.Count - 1].Price);						
					}	
					
					//update the dom
					this.ResetDepthMaximum(true); //initial reset
					int row = 0;	
					int histogramSizeMax = 0;
					// TopStartRow starts at int.MaxValue so that the first level processed always
					// becomes the minimum.
					this.TopStartRow = int.MaxValue;
					for(int i = 0; i <= this.scrollOffset2; i++)
					{
						contents[i].Volume = contents[i].Volume;
						if(this.dataService.GetIsStock())
						{
							if(this.platformData.IsTDAmeriTrade())
							{
								contents[i].Volume = contents[i].Volume / 100;
							}
							else
							{
								contents[i].Volume = contents[i].Volume * this.theAppearance.ESignalFactor;																
							}
						}
						histogramSizeMax += contents[i].Volume;						
						
						row = this.GetRowFromPrice(contents[i].Price);
						if(row < this.TopStartRow)
							this.TopStartRow = row;
	
						this.SetCellContents(row, 5, contents[i].Volume.ToString());
						int col;
						float histogramRatio;
						try
						{
							col = Convert.ToInt32(contents[i].Volume);
							histogramRatio = ((float)col / this.fillCount);
							this.cells[row, this.theAppearance.ColumnPositions[5] - 1].HistogramRatio = Math.Min(histogramRatio, 1);						
						}
						catch(Exception)
						{}
						if(this.theAppearance.HighlightLargeBids == true && contents[i].Volume >= this.theAppearance.LargeBidSize && 
						   this.theAppearance.BidDepthHistogram == false)
						{
							this.SetCellBackColor(row, 5, this.lossColor);	
						}	
						else if(this.theAppearance.HighlightLargeBids == false && i == 0 && this.theAppearance.BidDepthHistogram == false)
						{
							this.SetCellBackColor(row, 5, this.lossColor);	
						}
						#region Snapshot Bid						
						//set Snapshot Bid/Ask
						if(this.theAppearance.SnapshotDepth != 0 && this.persistence.InsideSnapshotStyle == true && i == 0)
						{
							int col1 = 4;
							int col2 = 5;
							int col3 = 6;
							int val1 = 0;
							int val2 = 0;
							
							if(this.GetCellContents(row, col2) != "")
							{
								val1 = Convert.ToInt32(this.GetCellContents(row, col2));
							}
							
							if(this.GetCellContents(row, col3) != "")
							{
								val2 = Convert.ToInt32(this.GetCellContents(row, col3));
							}
							
							long colVal = val1 - downTickCount + val2;
							
							if(!(Math.Abs(colVal) < this.persistence.SnapshotFilter))
			            	{
								this.SetCellContents(row, col1, colVal.ToString());
							}
							else
							{
								this.SetCellContents(row, col1, "");
							}

						}
						#endregion
					}
					// The bid total goes one row below the last bid level, mirroring the row--
					// used on the ask side.
					row++;
					this.TopEndRow = row;
					if(this.theAppearance.ShowDepthHistory == false)
					{
						this.SetCellForeColor(row, 5, this.neutralColor);
						this.SetCellContents(row, 5, histogramSizeMax.ToString());
						this.cells[row, this.theAppearance.ColumnPositions[5] - 1].HistogramRatio = 0;							
					}
					this.bidHistoryPriceRow = row;				

					//set Snapshot totals
					if(this.theAppearance.SnapshotDepth != 0)
					{
						SetCallRows(true, contents);
					}
					else
					{
						if(this.isAutoCentering == true)
							this.isAutoCentering = false;
					}
					
					SetBidAskTotals(true);
					this.GetInvalidateArea(this.headerRect, this.priceRect, true);
					this.maxBidVolume = this.TopEndRow;
					this.lastAskSize = this.TopStartRow;
					
					this.Invalidate(this.gridBounds);
					this.UpdateOnUiThread();
				}
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateBidDepth: \t" + ex.StackTrace.ToString());	
			}
		}
		
		/// <summary>
		/// Resets the large qty highlights, also changes cells accordingly
		/// </summary>
		/// <param name="myBidAsk">true is bid, false is ask</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void resetLargeQtyHighlight(bool myBidAsk)
		{
			if(this.theAppearance.ShowDepthHistory == true)
			{
				// endingRow is one past the last row because the loop below uses <, which keeps
				// the end row inside the range.
				int startingRow = this.bidStartRow;
				int endingRow = (this.bidEndRow + 1);
				System.Drawing.Color myLargeColor = this.lossColor;
				System.Drawing.Color myNonLargeColor = this.profitColor;
				int largeQuantity = this.theAppearance.LargeBidSize;
				bool highLightLarge = this.theAppearance.HighlightLargeBids;
				int myColumn = 5;
				if(myBidAsk == false)
				{
					startingRow = this.askStartRow;
					endingRow = (this.askEndRow + 1);
					myLargeColor = this.infoColor;
					myNonLargeColor = this.alertColor;
					largeQuantity = this.theAppearance.LargeAskSize;
					highLightLarge = this.theAppearance.HighlightLargsAsks;
					myColumn = 8;
				}
				
				for(int i = startingRow; i < endingRow; i++)
				{
					try 
					{
						// Empty or non-numeric cells fail to convert and are skipped, so their
						// colour is left unchanged.
						int quantity = Convert.ToInt32(this.cells[i, this.theAppearance.ColumnPositions[myColumn] - 1].Contents);
						if(quantity >= largeQuantity && highLightLarge == true)
							this.SetCellBackColor(i, myColumn, myLargeColor);
						else
							this.SetCellBackColor(i, myColumn, myNonLargeColor);
					}
					catch(Exception)
					{
					}				
				}
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Changes the bid total position in the grid
		/// </summary>
		/// <param name="replaceAdd">if set to <c>true</c> [replace add].</param>
		/// <param name="price">price to make change at</param>
		/// <param name="quantity">quantity to set it to</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void ChangeBidTotals(bool replaceAdd, double price, long quantity)
		{
			try
			{
				UpdateRangeForSide(price, true);
				// Column 11 may be absent from the design. The range is still updated before this
				// check, so it stays current either way.
				if(this.theAppearance.ColumnPositions[11] == 0) //check to see if design contains this column
					return;
				
				int row = this.GetRowFromPrice(price);
				
				// Replace writes an absolute value, while add passes the quantity through
				// UpdateContents.
				if(replaceAdd == true)
					this.cells[row, this.theAppearance.ColumnPositions[11] - 1].Contents = quantity.ToString();
				else
					this.cells[row, this.theAppearance.ColumnPositions[11] - 1].UpdateContents = (int) quantity;
				
				this.RefreshOnUiThread();
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, ChangeBidTotals: \t" + ex.ToString());
			}
		}
		
		/// <summary>
		/// Updates the alert.
		/// </summary>
		/// <param name="price">The price.</param>
		/// <param name="message">The message.</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateAlert(double price, string message)
		{
			try
			{
				if(this.theAppearance.ColumnPositions[0] == 0)//check to see if design contains this column
					return;
				
				int row = this.GetRowFromPrice(price);
				this.cells[row, this.theAppearance.ColumnPositions[0] - 1].Contents = message;
				this.GetInvalidateArea(this.cells[row, this.theAppearance.ColumnPositions[0] - 1].Coordinates);
				this.Invalidate(this.gridBounds);	
				this.UpdateOnUiThread();
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateAlert: \t" + ex.ToString());	
			}
		}
		
		/// <summary>
		/// Appends message to existing alert message
		/// </summary>
		/// <param name="price">price alert to add to</param>
		/// <param name="message">message to add</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AppendAlert(double price, string message)
		{
			try
			{
				if(this.theAppearance.ColumnPositions[0] == 0)
					return;
				
				int row = this.GetRowFromPrice(price);
				string myContents = this.cells[row, this.theAppearance.ColumnPositions[0] - 1].Contents;
				// A space separates the new message from the existing alert text.
				myContents += " " + message;
				this.cells[row, this.theAppearance.ColumnPositions[0] - 1].Contents = myContents;
				this.GetInvalidateArea(this.cells[row, this.theAppearance.ColumnPositions[0] - 1].Coordinates);
				this.Invalidate(this.gridBounds);
				this.UpdateOnUiThread();
				
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateAlert: \t" + ex.ToString());	
			}	
		}
		
		/// <summary>
		/// Updates the snapshot columns on the depth
		/// </summary>
		/// <param name="bidAsk">true is bid, false is ask</param>
		/// <param name="contents">value of snapshot</param> 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateInsideSnapshot(bool bidAsk, int contents)
		{
			try
			{
				int col;
				int col2;
				int clearRow;
				int priceFlagValue;
				if(bidAsk == true)
				{
					col = 4;
					col2 = this.theAppearance.ColumnPositions[4];
					clearRow = askTotal;
					this.downTickCount = contents;
					// The tick count uses the same stock scaling as the depth volumes, so the
					// snapshot formula compares values on the same scale.
					if(this.dataService.GetIsStock())
					{
						if(this.platformData.IsTDAmeriTrade())
						{
							this.downTickCount = contents  / 100;
						}
						else
						{
							this.downTickCount = contents * this.theAppearance.ESignalFactor;																
						}
					}
					priceFlagValue = 0;
					
				}
				else
				{
					 col = 9;
					 col2 = this.theAppearance.ColumnPositions[9];
					 clearRow = lastVisibleRow;
					 this.upTickCount = contents;
					if(this.dataService.GetIsStock())
					{
						if(this.platformData.IsTDAmeriTrade())
						{
							this.upTickCount = contents  / 100;
						}
						else
						{
							this.upTickCount = contents * this.theAppearance.ESignalFactor;																
						}
					}
					 priceFlagValue = 1;
				}
				
				if(this.theAppearance.SnapshotDepth != 0)
				{
					//see if we should start of timer
					if(((this.clearLevelTimer.ElapsedMilliseconds - this.orderCounts[clearRow, priceFlagValue]) < this.theAppearance.ClearLevelInterval && 
						this.orderCounts[clearRow, priceFlagValue] != 0) || (this.clearLevelTimer.ElapsedMilliseconds - this.orderCounts[clearRow, priceFlagValue]) < 0)
					{
						if(bidAsk == true)
						{
							this.downTickCount = this.tradeCounts[clearRow, 0];	
						}
						else
						{
							this.upTickCount = this.tradeCounts[clearRow, 1];	
						}
					}				

					// In inside style the snapshot appears on the inside depth row instead, so
					// this cell is emptied.
					if(this.persistence.InsideSnapshotStyle == false)
					{
						if(bidAsk == true)
						{
							this.SetCellContents(clearRow, col, this.downTickCount.ToString());
						}
						else
						{
							this.SetCellContents(clearRow, col, this.upTickCount.ToString());
						}
					}
					else
					{
						this.SetCellContents(clearRow, col, "");
					}
					
					// col2 is 0 when the snapshot column is not in the design, and nothing needs
					// repainting in that case.
					if(col2 != 0)
					{
						this.GetInvalidateArea(this.cells[clearRow, col2-1].Coordinates);
						this.Invalidate(this.gridBounds);
						this.UpdateOnUiThread();
					}
				}
			}
		 	catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateSnapshot: \t" + ex.ToString());	
			}
		}

		/// <summary>
		/// Returns grid to default centered position
		/// </summary>  
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void AutoCenter()
		{
			try
			{
				// maxPrice of 0 means no price has arrived yet, so the first-time centring path
				// runs instead.
				if(this.maxPrice == 0)
				{
					this.AutoCenterFirstTime();
					return;
				}
					
				int midRow = this.ClientRectangle.Height / 2;
				int PriceRowCenter = this.cells[this.GetRowFromPrice(this.maxPrice), 
				                                   this.theAppearance.ColumnPositions[1] - 1].Coordinates.Y;
	
				if(PriceRowCenter != midRow)
				{
					// The offset moves the price row to mid-height. For example, Y 500 with a
					// midpoint of 300 gives -200.
					this.scrollOffset = (-1)*(PriceRowCenter - midRow);
					this.maxPriceIndex = this.askTotal;
				}
			  	
				this.RefreshOnUiThread();				
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, AutoCenter: \t" + ex.ToString());
			}
		}
		
		/// <summary>
		/// Update schemes (preparation process for saving schemes)
		/// </summary>
		/// <param name="name">name of scheme in command</param> 
		/// <param name="data">current data in grid</param>
		/// <param name="sender">instance of the grid</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateSchemes(string name, JTGridData data, JTGrid sender)
		{	
			try
			{
				// The window that sent the update already holds the data, so it skips its own
				// broadcast.
				if(sender == this)
					return;
				
				// Adding or replacing lets the same name be saved repeatedly without raising a
				// duplicate-key error.
				if(!this.gridDataByKey.ContainsKey(name))
				{
					this.gridDataByKey.Add(name, data);
				}
				else
				{
					this.gridDataByKey[name] = data;	
				}
				
				if(this.depthParameters != null)
					this.depthParameters.UpdateSchemeList(name);				
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, UpdateScheme: \t" + ex.ToString());	
			}
		}
		
		/// <summary>
		/// Synches scheme deletion
		/// </summary>
		/// <param name="scheme">name of scheme</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SynchSchemeDeletion(string scheme, JTGrid instance)
		{
			try
			{
				if(instance == this)
					return;
				
				if(this.gridDataByKey.ContainsKey(scheme))
				{
					this.gridDataByKey.Remove(scheme);
				}
				
				// If the deleted scheme is the one in use, the window falls back to "Default" so
				// it is not left on a missing scheme.
				if(currentSchemeName == scheme)
				{
					this.ChangeDisplayScheme("Default");	
				}
			}
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, SynchSchemeDeletion: \t" + ex.ToString());	
			}
		}
		
		/// <summary>
		/// Clears the total columns
		/// </summary>
		/// <param name="all">if set to <c>true</c> [all].</param>  
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public void ClearTotalColumns(bool all)
		{
		  	try
			{
			  	//first clear the current trades
				bool refresh = false;
			 	if(this.theAppearance.ColumnPositions[6] != 0)
				{
					// ClearColumn takes the 1-based position as stored, not the array index.
					this.ClearColumn(this.theAppearance.ColumnPositions[6]);
					refresh = true;
				}
			 	if(this.theAppearance.ColumnPositions[7] != 0)
				{
					this.ClearColumn(this.theAppearance.ColumnPositions[7]);
					refresh = true;
				}
			 	
			 	if(this.strengthMeter != null && this.theAppearance.ResetSMClearCurrentTrades == true)
				{
					this.strengthMeter.ResetTradeStrength();	
				}
				
			  	
				//now clear the remaining, if ClealAll is set, then clear bid total col
				if(all == true)
				{
				  	if(this.theAppearance.ColumnPositions[10] != 0)
					{
						this.ClearColumn(this.theAppearance.ColumnPositions[10]);
						refresh = true;
					}
				  	if(this.theAppearance.ColumnPositions[3] != 0)
					{
						this.ClearColumn(this.theAppearance.ColumnPositions[3]);
						refresh = true;
					}
				}
				
				///only refreshent the screen and changeBidAskSumFlags if one of the columns 
				///is actually there, else it might screen things of visualization if updating
				///cell ends up putting them out
				if(refresh)
				{
					this.RefreshOnUiThread();
					this.CalculateVolumeVisuals();
				}
			}  
			catch(System.Exception ex)
			{
				JTLogger.Log("JTGrid.cs Exception, ClearTotalColumns: \t" + ex.ToString());
			}
		}
		
		/// <summary>
		/// Clears the bid ask totals.
		/// </summary>    
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearBidAskTotals()
		{
			// Totals are only cleared on a new bar when the setting asks for it; otherwise this
			// method does nothing.
			if(this.theAppearance.ResetBidAskProfilesOnNewBar == true)
			{
				try
				{
					///only refreshent the screen and changeBidAskSumFlags if one of the columns 
					///is actually there, else it might screen things of visualization if updating
					///cell ends up putting them out
					bool refresh = false;
					if(this.theAppearance.ColumnPositions[10] != 0)
					{
						this.ClearColumn(this.theAppearance.ColumnPositions[10]);
						refresh = true;
					}
				  	if(this.theAppearance.ColumnPositions[3] != 0)
					{
						this.ClearColumn(this.theAppearance.ColumnPositions[3]);
						refresh = true;
					}
					
					if(refresh)
					{
						this.RefreshOnUiThread();
						this.CalculateVolumeVisuals();
					}
				}  
				catch(System.Exception ex)
				{
					JTLogger.Log("JTGrid.cs Exception, ClearTotalColumns: \t" + ex.ToString());
				}
			}
		}
		#endregion		
	}
}
