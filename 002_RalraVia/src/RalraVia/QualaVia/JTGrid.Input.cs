namespace RalraVia.QualaVia
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	
	/// <summary>
	/// A grid-style view of the OrderBook, and its depiction as a histogram
	/// </summary>
	public partial class JTGrid : System.Windows.Forms.Form
	{

		#region Event Handlers

		/// <summary>
		/// Occurs when the mouse moves across the control.
		/// </summary>
		private void HandleMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			try
			{

			if (!isMouseDown & !isDragging & !isResizing & !isMovingOrder & !isDragMoving)
			{
				 MouseHitTest(e);
			}
			//Order size is being dragged.
			else if (isDragMoving)
			{
				OnGridMouseDown(e);
			}
			//We are resizing a column width
			else if (isMouseDown)
			{			
				// Distance from the hit column's left edge becomes its new width. The width must
				// exceed the edge tolerance by 5 pixels, so a column cannot be squeezed below its
				// own grab zone.
				int dragOffset = e.X - bidDisplay.X;
				if (dragOffset > columnEdgeTolerance + 5)
				{
					int index = GetIndexFromColumn(bidDisplay.GetMinValue());
					theAppearance.ColumnWidths[index] = dragOffset;
					BuildCells(3);
					RefreshOnUiThread();
				}
			}
			//Column is being moved
			else if (isDragging)
			{

				this.Cursor = Cursors.Hand;
				
			}
			//Order is being moved
			else if (isMovingOrder)
			{
				this.Cursor = Cursors.Cross;
			}


			}
			catch (Exception ex) {JTLogger.Log("JTGridMouseMove:" + ex.ToString()); }


		}

		/// <summary>
		/// Occurs when a mouse button is pressed while the mouse pointer is over the control.
		/// </summary>
		private void HandleMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			//Close the alert edit box if it was open
			EndAlertEditing();

			RemoveOverlay();

			//Determine what is under the mouse
			MouseHitCodes mhc = MouseHitTest(e);

			//Moving an order, so clicking outside the price column cancels the move
			if (isMovingOrder)
			{
				// bidDisplay doubles as hit-test state: min value holds the column under the
				// mouse, max value the row and Value the column's left X. Positions are one-based,
				// so index 1 matches when its position equals the hit column plus one.
				if (theAppearance.ColumnPositions[1] != bidDisplay.GetMinValue() + 1)
				{
					CancelOrderMoving();
				}
			}

			//Mouse is over a column edge
			if (mhc == MouseHitCodes.ColumnEdge)
			{
				isMouseDown = true;
			}
			//Mouse has been pressed over a column center
			else if (mhc == MouseHitCodes.ColumnCenter)
			{
				isDragging = true;
				// askDisplay keeps a copy of where the drag began, because MouseHitTest overwrites
				// bidDisplay on every move and on mouse up. HandleMouseUp later moves the column
				// from this saved position to the one under the mouse.
				askDisplay.SetMinValue( bidDisplay.GetMinValue() );
				askDisplay.SetMaxValue( bidDisplay.GetMaxValue() );
				askDisplay.X = bidDisplay.X;										
			}
			else if ((mhc == MouseHitCodes.OverCell) && e.Y > 3 * rowHeight)
			{
				double price;
				
				if (theAppearance.ColumnPositions[5] == bidDisplay.GetMinValue() + 1 &&
					hasMarketData == true && isChartVisible == true)
				{	
					price = GetPriceFromRow(bidDisplay.GetMaxValue());
					price = CleanUpPrice(price);	
					if (IsSideEnabled(true)== true)
					{
						// An order on the opposite side at this price blocks the click, while no
						// order or a same-side order sends a new one.
						switch (GetOrderMatchState(true,price))
						{

							case OrderMatchState.SameSide:
								JTTradingInterface.Trade(true,price);
							break;
							
							case OrderMatchState.NoOrder:
								JTTradingInterface.Trade(true,price);
								break;
							
							case OrderMatchState.OppositeSide:
								break;							
						}
					}				
				}
				else if (theAppearance.ColumnPositions[8] == bidDisplay.GetMinValue() + 1 && hasMarketData == true && isChartVisible == true)
				{	
					price = GetPriceFromRow(bidDisplay.GetMaxValue());
					price = CleanUpPrice(price);	
					if (IsSideEnabled(false)==true)
					{
						switch (GetOrderMatchState(false,price))
						{
							case OrderMatchState.SameSide:
								JTTradingInterface.Trade(false,price);
								break;
							case OrderMatchState.NoOrder:
								JTTradingInterface.Trade(false,price);
								break;
							case OrderMatchState.OppositeSide:
								break;
							
						}
					}	
				}
					//Sizing of trades
				else if (theAppearance.ColumnPositions[2] == bidDisplay.GetMinValue() + 1 && hasMarketData == true && isChartVisible == true)
				{

					if (e.Button == MouseButtons.Left)
					{
						
							price = GetPriceFromRow(bidDisplay.GetMaxValue());
							price = CleanUpPrice(price);

							// Starts a size drag only on a price that already holds orders; the
							// price is saved so mouse up can move the quantity from here.
							if (isDragMoving == false && HasOrdersAtPrice(price) == true)
							{
								isDragMoving = true;
								dragPrice = price;
								this.Cursor = Cursors.Cross;

							JTCell referenceCell = cells[bidDisplay.GetMaxValue(),theAppearance.ColumnPositions[1] - 1].GetReference();

								SelectCell(referenceCell);

								dragStartRow = DocumentYtoRow(e.Y);

							}
							
						
					}
						
				}
				
			
			}

		}

		/// <summary>
		/// Occurs when a mouse button is released while the mouse pointer is over the control.
		/// </summary>
		private void HandleMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			try
			{

				//We are resizing a column width
				if (isMouseDown)
				{			
					
					isMouseDown = false;
					BuildCells(3);
					RefreshOnUiThread();
				}


				//Column is being moved
				else if (isDragging)
				{

					isDragging = false;
					this.Cursor = Cursors.Default;

					MouseHitTest(e);
	
					MoveColumn(askDisplay.GetMinValue(),bidDisplay.GetMinValue());

					BuildCells(0);
					RefreshOnUiThread();
				
				}
				//We are resizing an existing order
				else if (isDragMoving && isColumnsDirty)
				{
					isDragMoving = isColumnsDirty = false;

					ClearSelectedCell();

					MouseHitCodes mhc = MouseHitTest(e);

					if (mhc == MouseHitCodes.OverCell && e.Y > 3 * rowHeight)
					{
						

						if (hasMarketData == true && isChartVisible == true)
						{

						double price = GetPriceFromRow(bidDisplay.GetMaxValue());
						price = CleanUpPrice(price);
						
						bool OrderAtPrice = HasOrdersAtPrice(price);
						
						// The drop applies on an empty price or on one holding orders in the same
						// direction; dropping on the same price changes nothing.
						if (OrderAtPrice == true && SameDirection(price,dragPrice) == true || 
						OrderAtPrice == false)
						{
							Cursor = Cursors.Default;
							if(price != dragPrice) 
							{
								ChangeOrderQuantity(price, dragPrice);
							}					

						}

							
						}
					}
				}
				
					
			}
			catch (Exception ex) {JTLogger.Log("JTGridMouseUp:" + ex.ToString()); }

		}

		private void HandleMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// Skips the click that ends a completed size drag, since mouse up has already handled
			// it.
			if (isDragMoving & isColumnsDirty)
			{}
			else
			{
				try
				{

					MouseHitCodes mhc = MouseHitTest(e);
					if (mhc == MouseHitCodes.OverCell && e.Y > 3 * rowHeight)
					{
						if (theAppearance.ColumnPositions[0] == bidDisplay.GetMinValue() + 1)
						{

							alertCell = cells[bidDisplay.GetMaxValue(),bidDisplay.GetMinValue()].GetReference();
							BeginAlertEditing();
							
						}
						else if (theAppearance.ColumnPositions[2] == bidDisplay.GetMinValue() + 1 && hasMarketData == true && isChartVisible == true)
						{

							double price = GetPriceFromRow(bidDisplay.GetMaxValue());
							price = CleanUpPrice(price);	
							if (e.Button == MouseButtons.Right)
							{
								if (HasOrdersAtPrice(price) == true)
								{
									CancelOrdersAtPrice(price);
								}
							}

							else if(e.Button == MouseButtons.Left)
							{
							
							if (HasOrdersAtPrice(price) == true)
							{

								currentCell = cells[bidDisplay.GetMaxValue(),bidDisplay.GetMinValue()].GetReference();
								
								JTOrderItem oi = GetAggregatedOrder(price);

								dragPrice = price;									
								isColumnsDirty = isDragMoving =  false;

								BeginODCEditing(oi);
							}
							}	

						}

						else if (theAppearance.ColumnPositions[1] == bidDisplay.GetMinValue() + 1 &&
							hasMarketData == true && isChartVisible == true)
						{

							double price = GetPriceFromRow(bidDisplay.GetMaxValue());
							price = CleanUpPrice(price);	

							// Click-to-place modes take priority; only when both are off does a
							// click start, finish or redirect an order move.
							if (this.JTTradingInterface.S2PState == true)
							{
								JTTradingInterface.PlaceS2P(price);
							}
							else if (this.JTTradingInterface.L2PState == true)
							{
								JTTradingInterface.PlaceL2P(price);
							
							}

							else if (this.JTTradingInterface.L2PState == false && this.JTTradingInterface.S2PState == false)
							{

								//Check if there is an order at the price
								if (isMovingOrder == false && HasOrdersAtPrice(price) == false)
								{
									ChangeOrdersToPrice(price);

								}
								//Order is beginning a move
								//Check if there is an order at the price
								else if (isMovingOrder == false && HasOrdersAtPrice(price) == true)
								{

									//Start moving order.
									isMovingOrder = true;
									dragPrice = price;
									this.Cursor = Cursors.Cross;

								}
								//Mouse clicked while order was moving
								else if (isMovingOrder == true)
								{
									// The second click of a move ends it whether or not the drop
									// is accepted, so a refused drop also cancels the move.
									isMovingOrder = false;

									bool OrderAtPrice = HasOrdersAtPrice(price);
									if (OrderAtPrice == true && SameDirection(price,dragPrice) == true || 
										OrderAtPrice == false)
									{
										this.Cursor = Cursors.Default;										
										ChangeOrderQuantity(price, dragPrice);

									}


							}

							}
						}
					}

				}
				catch (Exception ex) {JTLogger.Log("JTGridMouseClick:" + ex.ToString()); }
			}
			

		}

		/// <summary>
		/// Handles a double click the same way as a single click.
		/// </summary>
		private void HandleMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			HandleMouseClick(sender, e);
		}

		/// <summary>
		/// Timer event to update the header.
		/// </summary>
		private void HandleRefreshTimerTick(object sender, EventArgs e)
		{
			if (this.isInitializing == true)
			{
			}
			else
				this.UpdateHeaderText();
		}

		/// <summary>
		/// Resets the mouse arrow.
		/// </summary>
		private void HandleCursorReset(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Key Down event handler
		/// </summary>
		private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Prior) PageUp();
			else if (e.KeyCode == Keys.Next) PageDown();
			else
			{
			if (e.KeyCode == Keys.Escape)
			{
				CancelOrderMoving();
				CancelDragMoving();
			}

			//Don't buffer keys while a sequence is being evaluated
			if (this.ignoringKeys == true) return;

			//If the same key was held down, don't record it repeatedly
			if (e.KeyCode != lastKeyCode)
			{
				selectedOrderId = selectedOrderId + KeyName(e.KeyCode) + " ";
				lastKeyCode = e.KeyCode;
			}
			
			//Catch the F10 key so that it doesn't send us out of the app
			if (e.KeyCode == Keys.F10)
				e.SuppressKeyPress = true;

			}
		}

		/// <summary>
		/// Key Up event handler
		/// </summary>
		private void HandleKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The whole sequence, with names separated by spaces and the trailing space trimmed,
			// runs on the first key released; the buffer is then cleared for the next sequence.
			ignoringKeys = true;
			if (selectedOrderId != "") 
			{
				selectedOrderId = selectedOrderId.TrimEnd();
				RunShortcutAction(selectedOrderId);
			}
			selectedOrderId = "";
			lastKeyCode = System.Windows.Forms.Keys.None;
			ignoringKeys = false;
		}

		private void HandleArmButtonCheckedChanged(object sender, System.EventArgs e)
		{

			if (this.armButton.Checked == true)
			{
				SetButtonImage( "Jigsaw Orderbook - Trading System ARMED");
				// isChartVisible also acts as the armed flag: order clicks and hover cues in the
				// other handlers all require it.
				isChartVisible = true;
				JTTradingInterface.EnableDisableTrading(true);
			}
			else
			{
				SetButtonImage("Jigsaw Orderbook - Trading System DISARMED");
				isChartVisible = false;
				ClearSelectedCell();
				JTTradingInterface.EnableDisableTrading(false);
			}
				
		}

		#endregion

		#region Classwide Subroutines

		protected override void OnMouseLeave(EventArgs e)
		{
			if (isMovingOrder == true)
			{
				CancelOrderMoving();
			}
			ClearSelectedCell();

			base.OnMouseLeave(e);
		}

		#endregion

		#region Public Subroutines

		/// <summary>
		/// Converts a screen y co-ordinate to a 0-based index row
		/// </summary>
		/// <param name="y">A screen y co-ordinate</param>
		/// <returns>The row that the co-ordinate exists in</returns>
		protected internal int WorldYtoRow(int y)
		{
			int tempRow = 0;
			try
			{
				// With a zero row height every y maps to row 0 rather than dividing by zero.
				if (rowHeight != 0)
				{
				tempRow = System.Convert.ToInt32(y / rowHeight);
				// Rows are clamped to 0..7000, the index range of the 7001-row cell arrays.
				if (tempRow > 7000) tempRow = 7000;
				if (tempRow < 0) tempRow = 0;			
				}
			}
			catch (Exception ex)
			{
                JTLogger.Log("WorldYtoRow:" + ex.ToString());
			}

			return tempRow;
		}

		/// <summary>
		/// Converts a screen y co-ordinate to a global 0-based index row 
		/// </summary>
		/// <param name="y">A screen y co-ordinate</param>
		/// <returns>The row that the co-ordinate exists in</returns>
		protected internal int DocumentYtoRow(int y)
		{

			int tempRow = 0;
			try
			{
				if (rowHeight != 0)
				{
				// scrollOffset is added back, so a y in the visible area maps to a row of the
				// whole ladder; for a row height of 20 and an offset of -400, y 50 gives row 22.
				tempRow = System.Convert.ToInt32((y + (-1 * scrollOffset)) / rowHeight);
				if (tempRow > 7000) tempRow = 7000;
				if (tempRow < 0) tempRow = 0;
				}
			}
			catch (Exception ex)
			{
				JTLogger.Log("document:" + ex.ToString());
			}

			return tempRow ;
		}

		/// <summary>
		/// Moves a column from one column index to another
		/// </summary>
		/// <param name="start">The index of the column being moved</param>
		/// <param name="end">The index of the column being moved to</param>
		protected internal void MoveColumn(int start, int end)
		{
			
			//Column direction is forward
			bool direction = true;
			//The target is the same - don't move no where
			if (start == end || end == -1) return;
			//The target is before the last position
			if (start > end) direction = false;
			//Move based on the direction
			SwapColumns(start, end, direction);

		}

		/// <summary>
		/// Internal column swap method
		/// </summary>
		protected internal void SwapColumns(int start, int end, bool direction)
		{
			int cLoop;

			//Remove the histogram from any zero width columns
			for (cLoop=0;cLoop<7001;cLoop++)
			{
				if (cells[cLoop,start].ColumnID == 0)
					cells[cLoop,start].ClearOrderbookOverviewHistograms();
			}

			//Store the old values into a dummy object
			for (cLoop=0;cLoop<7001;cLoop++)
			{
				columnBuffer[cLoop].ColumnID = cells[cLoop,start].ColumnID;
				columnBuffer[cLoop].TimeUpdated = cells[cLoop,start].TimeUpdated;
				columnBuffer[cLoop].Contents = cells[cLoop,start].Contents;
				columnBuffer[cLoop].ForeColor = cells[cLoop,start].ForeColor;
				columnBuffer[cLoop].BackColor = cells[cLoop,start].BackColor;
				columnBuffer[cLoop].HistogramColor = cells[cLoop,start].HistogramColor;
				columnBuffer[cLoop].BidDepthHistogramColor = cells[cLoop,start].BidDepthHistogramColor;
				columnBuffer[cLoop].AskDepthHistogramColor = cells[cLoop,start].AskDepthHistogramColor;
				columnBuffer[cLoop].AddOrdersHistogramColor = cells[cLoop,start].AddOrdersHistogramColor;
				columnBuffer[cLoop].PullOrdersHistogramColor = cells[cLoop,start].PullOrdersHistogramColor;
			}

			int columnDifference = Math.Abs(start - end);

			//Loop through each column swapping and copying it along the way
			for (int i=0;i<columnDifference;i++)
			{
				if (direction)
				{ 
					CopyColumnDetails(start + (i + 1),start + i);
				}
				else
				{
					CopyColumnDetails(start - (i + 1),start - i);
				}
			}

			//Remove the histogram from any zero width columns
			for (cLoop=0;cLoop<7001;cLoop++)
			{
				if (columnBuffer[cLoop].ColumnID == 0)
					columnBuffer[cLoop].ClearOrderbookOverviewHistograms();
			}

			//Write in the pulled out column to its new position
			for (cLoop=0;cLoop<7001;cLoop++)
			{
				cells[cLoop,end].ColumnID = columnBuffer[cLoop].ColumnID;
				cells[cLoop,end].TimeUpdated = columnBuffer[cLoop].TimeUpdated;
				cells[cLoop,end].Contents = columnBuffer[cLoop].Contents;
				cells[cLoop,end].ForeColor = columnBuffer[cLoop].ForeColor;
				cells[cLoop,end].BackColor = columnBuffer[cLoop].BackColor;
				cells[cLoop,end].HistogramColor = columnBuffer[cLoop].HistogramColor;
				cells[cLoop,end].BidDepthHistogramColor = columnBuffer[cLoop].BidDepthHistogramColor;
				cells[cLoop,end].AskDepthHistogramColor = columnBuffer[cLoop].AskDepthHistogramColor;
				cells[cLoop,end].AddOrdersHistogramColor = columnBuffer[cLoop].AddOrdersHistogramColor;
				cells[cLoop,end].PullOrdersHistogramColor = columnBuffer[cLoop].PullOrdersHistogramColor;
			}

			//Sort the indexes out
			for (cLoop=0;cLoop<ColumnCount;cLoop++)
			{
				int colId = cells[0,cLoop].ColumnID;
				this.theAppearance.ColumnPositions[colId] = cLoop + 1;
			}
		}

		/// <summary>
		/// Copies a column's details from one to another
		/// </summary>
		/// <param name="source">The source column index</param>
		/// <param name="destination">The destination column index</param>
		protected internal void CopyColumnDetails(int source, int destination)
		{

			//Remove the histogram from any zero width columns
			for (int cLoop = 0; cLoop < 7001; cLoop++)
			{
				if (cells[cLoop,source].ColumnID == 0)
					cells[cLoop,source].ClearOrderbookOverviewHistograms();
			}


			for (int cLoop=0;cLoop<7001;cLoop++)
			{
				cells[cLoop,destination].ColumnID = cells[cLoop,source].ColumnID;
				cells[cLoop,destination].TimeUpdated = cells[cLoop,source].TimeUpdated;
				cells[cLoop,destination].Contents = cells[cLoop,source].Contents;
				cells[cLoop,destination].ForeColor = cells[cLoop,source].ForeColor;
				cells[cLoop,destination].BackColor = cells[cLoop,source].BackColor;
				cells[cLoop,destination].HistogramColor = cells[cLoop,source].HistogramColor;
				cells[cLoop,destination].BidDepthHistogramColor = cells[cLoop,source].BidDepthHistogramColor;
				cells[cLoop,destination].AskDepthHistogramColor = cells[cLoop,source].AskDepthHistogramColor;
				cells[cLoop,destination].AddOrdersHistogramColor = cells[cLoop,source].AddOrdersHistogramColor;
				cells[cLoop,destination].PullOrdersHistogramColor = cells[cLoop,source].PullOrdersHistogramColor;
			}
		}


		/// <summary>
		/// Returns the column index for any given column possition
		/// </summary>
		/// <param name="column">The column position</param>
		/// <returns>The column index</returns>
		protected internal int GetIndexFromColumn(int column)
		{

			int returnValue = 0;
			for  (int i=0;i<theAppearance.ColumnPositions.Length;i++)
			{
				// Positions are one-based, so a zero-based column is searched as column + 1. When
				// nothing matches, 0 is returned, the same as a match at index 0.
				if (theAppearance.ColumnPositions[i] == column + 1)
				{
					returnValue = i;
					break;
				}
			}
			return returnValue;

		}

		/// <summary>
		/// Switch a column to being off, and move all columns to the right
		/// one position to the left
		/// </summary>
		/// <param name="columnIndex">The column being switched off</param>
		protected internal void SwitchColumnOff(int columnIndex)
		{
			
			int columnPosition = theAppearance.ColumnPositions[columnIndex];
			// When the column is already last, nothing to its right needs shifting.
			if (columnPosition == ColumnCount)
			{
				theAppearance.ColumnPositions[columnIndex] = 0;
			}
			else
			{
				// Columns to the right are slid one place left over the switched-off one, and
				// their stored positions are then reduced by one.
				int loop=ColumnCount - columnPosition;
				int source = columnPosition - 1;
				for  (int i=0;i<loop;i++)
				{
					CopyColumnDetails(source + (i + 1),source + i);
				}
				theAppearance.ColumnPositions[columnIndex] = 0;

				//Subtract one from each possition to the right
				for  (int i=0;i<loop;i++)
				{
					theAppearance.ColumnPositions[GetIndexFromColumn(columnPosition + i)] = theAppearance.ColumnPositions[GetIndexFromColumn(columnPosition + i)] - 1;
				}
			}

			//Decrease the total number of columns displayed
			ColumnCount = ColumnCount - 1;

			BuildCells(0);
			RefreshOnUiThread();

		}

		/// <summary>
		/// Switch a column to on, returning the deactivated column back to the right
		/// </summary>
		/// <param name="columnIndex">The column being switched on</param>
		protected internal void SwitchColumnOn(int columnIndex)
		{

			//Increase the total number of columns displayed
			ColumnCount = ColumnCount + 1;
 
			//Increase the values of the columns in the table
			theAppearance.ColumnPositions[columnIndex] = ColumnCount;

			//First time a column has been used, so initialize it
			if (cells[0,ColumnCount - 1] != null)
			{
				for  (int i=0;i<7001;i++)
				{
					cells[i,ColumnCount - 1].Contents = "";
					cells[i,ColumnCount - 1].HistogramRatio = 0;
				}
			}
			else
			{
				for  (int i=0;i<7001;i++)
				{
					cells[i,ColumnCount - 1] = new JTCell(0, 0, 0,
						columnIndex,this);
				}
			}
			// Index 2 is the order column; showing it again restores the armed state that the arm
			// button holds.
			if (columnIndex == 2)
			{
				isChartVisible = armButton.Checked;
			}
			BuildCells(1);
			RefreshOnUiThread();

		}

		/// <summary>
		/// Run a mouse hit test when the mouse moves
		/// </summary>
		protected internal MouseHitCodes MouseHitTest(System.Windows.Forms.MouseEventArgs mea)
		{
			//Reset the hit position
			this.bidDisplay.SetMaxValue( -1 );
			this.bidDisplay.SetMinValue( -1 );
			this.bidDisplay.X = -1;
			this.Cursor = Cursors.Default; //Actually Arrow

			int rowId = DocumentYtoRow(mea.Y);
			//Loop through each column and see if it hit any column.
			for (int i=0;i<ColumnCount;i++)
			{
				hitCellBounds = cells[rowId,i].Coordinates;
				if (mea.X >= hitCellBounds.X && mea.X <= hitCellBounds.X + hitCellBounds.Width)
				{

					bidDisplay.SetMinValue( i );
					bidDisplay.SetMaxValue( rowId );
					bidDisplay.X = hitCellBounds.X;

					JTCell overCell;

					//Give visual cues we are over orderbook items if they 
					//can be clicked
					if (theAppearance.ColumnPositions[5] == bidDisplay.GetMinValue() + 1 || 
						theAppearance.ColumnPositions[8] == bidDisplay.GetMinValue() + 1)
					{
						if (hasMarketData == true && isChartVisible == true)
						{
							this.Cursor = Cursors.Hand;
							overCell = this.cells[bidDisplay.GetMaxValue(),theAppearance.ColumnPositions[1] - 1].GetReference();
							SelectCell(overCell);
						}
						else
						{
							ClearSelectedCell();
						}
					}
					else if (theAppearance.ColumnPositions[0] == bidDisplay.GetMinValue() + 1)
					{
						this.Cursor = Cursors.Hand;
						overCell = this.cells[bidDisplay.GetMaxValue(),theAppearance.ColumnPositions[1] - 1].GetReference();
						SelectCell(overCell);
					}
					else if (theAppearance.ColumnPositions[1] == bidDisplay.GetMinValue() + 1)
					{
					
						ClearSelectedCell();
						if (hasMarketData == true && isChartVisible == true)
						{

						double price = GetPriceFromRow(rowId);

						if (HasOrdersAtPrice(price) == true)
							this.Cursor = Cursors.Hand;
						else
							this.Cursor = Cursors.Default;
						}

					}
					else if (theAppearance.ColumnPositions[2] == bidDisplay.GetMinValue() + 1)
					{
						ClearSelectedCell();
						double price = GetPriceFromRow(bidDisplay.GetMaxValue());
					
						if (HasOrdersAtPrice(price) == true)
						{
							if (hasMarketData == true && isChartVisible == true)
							{
								this.Cursor = Cursors.Hand;
							}
						}
					}
					else
					{
						ClearSelectedCell();
					}

					break;
				}


			}


			//Determine if the mouse is hovering over a column edge	
			if (mea.Y <= 3 * rowHeight)
			{

				int y = hitCellBounds.X + hitCellBounds.Width;

				if (mea.X >= y - columnEdgeTolerance && mea.X <= y + columnEdgeTolerance)
				{
					this.Cursor = Cursors.SizeWE;
					return MouseHitCodes.ColumnEdge;
				}
				else
				{
					this.Cursor = Cursors.Hand;
					return MouseHitCodes.ColumnCenter;
				}

			}

			return MouseHitCodes.OverCell;

		}

		/// <summary>
		/// Builds the Orders of Depth Histogram and writes it into the table
		/// </summary>
		protected internal void BuildODCColumn()
		{

			try
			{
				// The lowest and highest order rows start past each other's range, so the first
				// order sets both; they then bound the scroll update.
				int _lowestRow = 7001;
				int _highestRow = 0;
				bool orders = false;

				if (theAppearance.ColumnPositions[2] != 0)
				{

					//A safely acquired key list
					System.Collections.Generic.List<double> klist = new System.Collections.Generic.List<double>(ordersByPrice.Keys);

					if (klist.Count != 0)
						orders = true;
					
					foreach (double _price in klist)
					{

						double price = (double)_price;
						
						JTOrderItem newOrder = GetAggregatedOrder(price);
						int correctRow = GetRowFromPrice(price);
						if (correctRow > _highestRow) 
							_highestRow = correctRow;
						if (correctRow < _lowestRow) 
							_lowestRow = correctRow;

						if (newOrder.Direction == true)
						{
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].BackColor = bidPositionColor;
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].ForeColor = buyForeColor;
						}
						else
						{
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].BackColor = askPositionColor;
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].ForeColor = cancelledColor;
						}
						
						
						string odcString = "";
						odcString = newOrder.Quantity.ToString() + newOrder.OrderType;

						//Add the queue position if we are displaying it
						if (newOrder.QueuePos != 0 && theAppearance.QueuePosition && !theAppearance.DisplayOrdersVertical)
						{
							odcString = odcString + "|" + newOrder.QueuePos.ToString();
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].Contents = odcString;
						}
						else if (newOrder.QueuePos != 0 && theAppearance.QueuePosition && theAppearance.DisplayOrdersVertical) 
							{
							
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].Contents = odcString;
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].LowerContents = "|" + newOrder.QueuePos.ToString();
							}
						else
						{
							cells[correctRow,theAppearance.ColumnPositions[2] - 1].Contents = odcString;
						}

					}


					//We need to update the interface

					if (orders == true)
					{
						this.InvalidateRows(_lowestRow, _highestRow);
						this.Invalidate(gridBounds);
						this.UpdateOnUiThread();
					}

				}

			}
			catch (Exception ex) {JTLogger.Log("BuildODCColumn:" + ex.ToString()); }
		}

		/// <summary>
		/// Sets the armed/disarmed button based on if we have depth
		/// </summary>
		protected internal void SetArmedButton()
		{
			// Trading is disarmed without market data, without the order column, or while the arm
			// button is unchecked by a manual disarm. The button is only disabled in the first two
			// cases, so a manual disarm can still be undone, and it is enabled again once both are
			// back.
			if (hasMarketData == false || theAppearance.ColumnPositions[2] == 0 ||
				armButton.Checked == false)
			{
				this.SetButtonImage("Jigsaw Orderbook - Trading System DISARMED");
				isChartVisible = false;
				if (hasMarketData == false ||theAppearance.ColumnPositions[2] == 0)
				{
					this.armButton.Enabled = false;
				}
				else
				{
					this.armButton.Enabled = true;
				}
				ClearSelectedCell();
				JTTradingInterface.EnableDisableTrading(false);
			}
			else
			{
				this.SetButtonImage("Jigsaw Orderbook - Trading System ARMED");
				isChartVisible = true;
				this.armButton.Enabled = true;
				JTTradingInterface.EnableDisableTrading(true);
			}
		}

		/// <summary>
		/// Sets the area of the grid that requires redrawing, offset by the
		/// current scroll position.
		/// </summary>
		protected internal void GetInvalidateArea(Rectangle cO)
		{
			try
			{
                gridBounds.Width = cO.Width;
                gridBounds.X = cO.X;
                gridBounds.Height = cO.Height;
                // The scroll offset is written into both gridBounds and the copy of cO passed in;
                // the copy is a struct, so the caller's rectangle is unchanged.
                gridBounds.Y = cO.Y = cO.Y + scrollOffset;
			}
			catch (Exception ex) {JTLogger.Log("GetInvalidateArea:" + ex.ToString()); }

		}

		#endregion Public Functions
		
	}
}
