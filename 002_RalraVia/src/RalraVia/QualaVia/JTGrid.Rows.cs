using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        #region Price and row mapping

        /// <summary>
        /// The row that holds anchorPrice. Rows above it hold higher prices, one tick per row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int GetCenterRowIndex()
        {
            return 3500;
        }

        /// <summary>
        /// Row 0 is the highest price. A price is snapped to the nearest tick, so a price outside
        /// the 7001 rows gives a row outside 0..7000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int GetRowFromPrice(double price)
        {
            return GetCenterRowIndex() - Convert.ToInt32(Math.Round((price - anchorPrice) * inverseTickSize));
        }

        /// <summary>
        /// Rounded to 10 decimals, so the same row always gives the same double and prices can be
        /// used as dictionary keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal double GetPriceFromRow(int row)
        {
            return Math.Round(anchorPrice + (GetCenterRowIndex() - row) * PriceStep, 10);
        }

        /// <summary>
        /// A price can be shown only when it is a positive number whose row lies in the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsEntirelyValid(double price)
        {
            if (double.IsNaN(price) || double.IsInfinity(price) || price <= 0)
                return false;
            int row = GetRowFromPrice(price);
            return row >= 0 && row < 7001;
        }

        /// <summary>
        /// Writes each row's price into the price column. Prices of 0 or below are left empty. The
        /// host formats the prices, bond prices for binary ticks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkPriceRange(bool refresh)
        {
            if (theAppearance.ColumnPositions[1] == 0 || cells == null)
                return;
            for (int row = 0; row < 7001; row++)
            {
                double price = GetPriceFromRow(row);
                string text = "";
                if (price > 0)
                    text = isBinaryTick ? dataService.FormatBondPrice(price) : dataService.GetFormattedPrice(price);
                cells[row, theAppearance.ColumnPositions[1] - 1].Contents = text;
            }
            if (refresh)
                RefreshOnUiThread();
        }

        #endregion

        #region Cell colours and clearing

        /// <summary>
        /// Sets one colour of the cells of a column kind (index into ColumnPositions) from fromRow
        /// up to, not including, toRow. slot: 1 fore, 2 back, 3 histogram, 4 bid depth histogram,
        /// 5 ask depth histogram, 6 added orders, 7 pulled orders, 8 value area, 9 point of
        /// control, 10 VWAP. A column not in the design is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCells(Color color, int column, int fromRow, int toRow, int slot)
        {
            int col = theAppearance.ColumnPositions[column] - 1;
            if (col < 0 || cells == null)
                return;
            for (int row = Math.Max(fromRow, 0); row < toRow && row < 7001; row++)
            {
                JTCell cell = cells[row, col];
                if (cell == null)
                    continue;
                switch (slot)
                {
                    case 1: cell.ForeColor = color; break;
                    case 2: cell.BackColor = color; break;
                    case 3: cell.HistogramColor = color; break;
                    case 4: cell.BidDepthHistogramColor = color; break;
                    case 5: cell.AskDepthHistogramColor = color; break;
                    case 6: cell.AddOrdersHistogramColor = color; break;
                    case 7: cell.PullOrdersHistogramColor = color; break;
                    case 8: cell.ValueAreaColor = color; break;
                    case 9: cell.PointOfControlColor = color; break;
                    case 10: cell.VWAPColor = color; break;
                }
            }
        }

        /// <summary>
        /// Empties every cell of the column at a 1-based display position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearColumn(int position)
        {
            ClearColumnRows(position, 0, 7000);
        }

        /// <summary>
        /// Empties the cells of the column at a 1-based display position from row up to the top
        /// (up) or from row down to the bottom; row itself is cleared either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearColumnCell(bool up, int row, int position)
        {
            if (up)
                ClearColumnRows(position, 0, row);
            else
                ClearColumnRows(position, row, 7000);
        }

        private void ClearColumnRows(int position, int fromRow, int toRow)
        {
            if (position <= 0 || cells == null)
                return;
            for (int row = Math.Max(fromRow, 0); row <= toRow && row < 7001; row++)
            {
                cells[row, position - 1].Contents = "";
                cells[row, position - 1].HistogramRatio = 0;
            }
        }

        /// <summary>
        /// Clears the per-row trade, snapshot and timing records, so a rebuilt grid starts empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void theatTestInit()
        {
            Array.Clear(RowValues, 0, RowValues.Length);
            Array.Clear(bidVolumes, 0, bidVolumes.Length);
            Array.Clear(askVolumes, 0, askVolumes.Length);
            Array.Clear(orderCounts, 0, orderCounts.Length);
            Array.Clear(tradeCounts, 0, tradeCounts.Length);
            Array.Clear(epiqVolume, 0, epiqVolume.Length);
        }

        #endregion

        #region Invalidation

        /// <summary>
        /// Sets gridBounds to the union of two cell rectangles, across the whole grid width when
        /// fullWidth is set, offset by the scroll position. Two empty rectangles leave gridBounds
        /// empty, which invalidates the whole window.
        /// </summary>
        protected internal void GetInvalidateArea(Rectangle first, Rectangle second, bool fullWidth)
        {
            Rectangle area = Rectangle.Union(first, second);
            if (area.IsEmpty)
            {
                gridBounds = area;
                return;
            }
            if (fullWidth)
            {
                area.X = 0;
                area.Width = (int)lineSpacing;
            }
            area.Y += scrollOffset;
            gridBounds = area;
        }

        /// <summary>
        /// Sets gridBounds to the rows between two row indexes, in either order, across the grid.
        /// </summary>
        protected internal void InvalidateRows(int fromRow, int toRow)
        {
            int top = Math.Max(Math.Min(fromRow, toRow), 0);
            int bottom = Math.Min(Math.Max(fromRow, toRow), 7000);
            GetInvalidateArea(cells[top, 0].Coordinates, cells[bottom, 0].Coordinates, true);
        }

        /// <summary>
        /// The display slot that holds the x co-ordinate, clamped to the visible columns.
        /// </summary>
        private int WorldXtoColumn(int x)
        {
            for (int i = 0; i < ColumnCount; i++)
            {
                Rectangle r = cells[0, i].Coordinates;
                if (x < r.X + r.Width)
                    return i;
            }
            return ColumnCount - 1;
        }

        /// <summary>
        /// A minimized grid only keeps its cells up to date; nothing is invalidated.
        /// </summary>
        private bool IsPrintingMode()
        {
            return WindowState == FormWindowState.Minimized;
        }

        private void UpdateHeaderText()
        {
            Text = title;
            RefreshOnUiThread();
        }

        /// <summary>
        /// Rebuilds the cells for the current appearance and repaints them.
        /// </summary>
        private void UpdateGrid()
        {
            InitializeGrid(false);
            BuildODCColumn();
            MarkCurrentPosition();
            RefreshOnUiThread();
        }

        /// <summary>
        /// Scrolls so that the anchor row sits at mid-height. Used before any price has arrived.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoCenterFirstTime()
        {
            int midRow = ClientRectangle.Height / 2;
            int anchorRow = GetRowFromPrice(marketPrice);
            scrollOffset = (-1) * (cells[anchorRow, 0].Coordinates.Y - midRow);
            maxPriceIndex = anchorRow;
            RefreshOnUiThread();
        }

        #endregion

        #region Window position

        /// <summary>
        /// Puts the window back where it was saved: WindowPosition holds height, width, x and y;
        /// -1 in the first slot means nothing was saved.
        /// </summary>
        private void unhideDom()
        {
            int[] position = persistence.WindowPosition;
            if (position == null || position.Length < 4 || position[0] == -1)
                return;
            StartPosition = FormStartPosition.Manual;
            Height = position[0];
            Width = position[1];
            Location = new Point(position[2], position[3]);
        }

        private void OnGridMove(object sender, EventArgs e)
        {
            if (isInitializing || WindowState != FormWindowState.Normal || persistence == null)
                return;
            persistence.WindowPosition = new int[] { Height, Width, Location.X, Location.Y };
        }

        #endregion

        #region Depth

        /// <summary>
        /// Keeps the ask depth as sent by the host, each level with its row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyAskDepthList(List<JTDepthRow> contents)
        {
            askRows = CopyDepthRows(contents);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyBidDepthList(List<JTDepthRow> contents)
        {
            bidRows = CopyDepthRows(contents);
        }

        private List<JTDepthRow> CopyDepthRows(List<JTDepthRow> contents)
        {
            List<JTDepthRow> rows = new List<JTDepthRow>(contents.Count);
            foreach (JTDepthRow dr in contents)
                rows.Add(new JTDepthRow(dr.Price, dr.Volume, GetRowFromPrice(dr.Price)));
            return rows;
        }

        /// <summary>
        /// The number of levels the depth loops show: the levels sent, at most MarketDepth. It is
        /// kept as the last level's index.
        /// </summary>
        private void RecordDepthCount(int count)
        {
            scrollOffset2 = Math.Min(count, theAppearance.MarketDepth) - 1;
        }

        /// <summary>
        /// Empties the ask depth rows of the previous update. With depth history only the rows
        /// below the new inside ask are emptied, since the ask has moved up past them.
        /// </summary>
        private void resetAskMinimum(List<JTDepthRow> contents)
        {
            int position = theAppearance.ColumnPositions[8];
            if (BottomEndRow == 0)
                return;
            int from = theAppearance.ShowDepthHistory ? GetRowFromPrice(contents[0].Price) + 1 : MiddleRow;
            for (int row = Math.Max(from, 0); row <= BottomEndRow; row++)
                SetCellBackColor(row, 8, alertColor);
            ClearColumnRows(position, from, BottomEndRow);
        }

        /// <summary>
        /// The bid side of resetAskMinimum: the previous bid rows run down to the totals row.
        /// </summary>
        private void resetBidMinimum(List<JTDepthRow> contents)
        {
            int position = theAppearance.ColumnPositions[5];
            if (TopEndRow == 0)
                return;
            int to = theAppearance.ShowDepthHistory ? GetRowFromPrice(contents[0].Price) - 1 : TopEndRow;
            for (int row = Math.Max(TopStartRow, 0); row <= to && row < 7001; row++)
                SetCellBackColor(row, 5, profitColor);
            ClearColumnRows(position, TopStartRow, to);
        }

        /// <summary>
        /// Clears a side's depth histogram maximum before new levels are written;
        /// SetBidAskTotals sets it again from the cells.
        /// </summary>
        private void ResetDepthMaximum(bool bid)
        {
            if (bid)
                fillCount = 0;
            else
                maxAskDepth = 0;
        }

        /// <summary>
        /// Sets a side's depth histogram maximum from the levels now shown, the totals row left
        /// out, and scales that side's histogram to it.
        /// </summary>
        private void SetBidAskTotals(bool bid)
        {
            int kind = bid ? 5 : 8;
            int col = theAppearance.ColumnPositions[kind] - 1;
            if (col < 0)
                return;
            int from = bid ? TopStartRow : MiddleRow + 1;
            int to = bid ? TopEndRow - 1 : BottomEndRow;
            int max = 0;
            for (int row = from; row <= to; row++)
            {
                int value;
                if (int.TryParse(cells[row, col].Contents, out value) && value > max)
                    max = value;
            }
            if (bid)
                fillCount = max;
            else
                maxAskDepth = max;
            for (int row = from; row <= to && max != 0; row++)
            {
                int value;
                if (int.TryParse(cells[row, col].Contents, out value))
                    cells[row, col].HistogramRatio = Math.Min((float)value / max, 1);
            }
        }

        /// <summary>
        /// Writes the snapshot of the levels behind the inside one, up to SnapshotDepth: the
        /// level's depth plus the trades at its price. Values below SnapshotFilter are blanked.
        /// </summary>
        private void SetCallRows(bool bid, List<JTDepthRow> contents)
        {
            int snapshot = bid ? 4 : 9;
            int depth = bid ? 5 : 8;
            int trades = bid ? 6 : 7;
            int levels = Math.Min(theAppearance.SnapshotDepth, scrollOffset2 + 1);
            for (int i = 1; i < levels; i++)
            {
                int row = GetRowFromPrice(contents[i].Price);
                long value = 0;
                long part;
                if (long.TryParse(GetCellContents(row, depth), out part))
                    value += part;
                if (long.TryParse(GetCellContents(row, trades), out part))
                    value += part;
                SetCellContents(row, snapshot, Math.Abs(value) < persistence.SnapshotFilter ? "" : value.ToString());
            }
        }

        /// <summary>
        /// After a trade, scales the traded row's total histogram (bid totals in column 3, ask
        /// totals in column 10) to the largest total; a new largest total rescales every row.
        /// </summary>
        private void ChangeBidAskTotals(double price, bool bid)
        {
            int kind = bid ? 3 : 10;
            int col = theAppearance.ColumnPositions[kind] - 1;
            if (col < 0)
                return;
            int row = GetRowFromPrice(price);
            int value;
            if (!int.TryParse(cells[row, col].Contents, out value))
                return;
            if (value > maxTotal)
                CalculateVolumeVisuals();
            else if (maxTotal != 0)
                cells[row, col].HistogramRatio = (float)value / maxTotal;
        }

        #endregion

        #region Alerts and tool strip

        /// <summary>
        /// Keeps the edited alert with the appearance, keyed by its price; an emptied alert is
        /// removed.
        /// </summary>
        private void OnAlertEntry(bool store)
        {
            if (!store || alertCell == null)
                return;
            double price = GetPriceFromRow(WorldYtoRow(alertCell.Coordinates.Y));
            if (alertCell.Contents == "")
                theAppearance.AlertDictionary.Remove(price);
            else
                theAppearance.AlertDictionary[price] = alertCell.Contents;
        }

        private void OnClearTempTotalsAllClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ClearTempTotals(true);
                ClearTempTotals(false);
            }
            else
            {
                JTGridTracker.ClearUpAll();
                JTGridTracker.ClearDownAll();
            }
        }

        #endregion

        #region Settings file

        private static string SettingsFile
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\RalraVia\\JT Depth & Sales V5 - NT8\\Settings"; }
        }

        /// <summary>
        /// Reads the schemes from the Settings file. An empty or damaged file throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SerializableDictionary<string, JTGridData> ReadXmlFile()
        {
            lock (syncLock)
            {
                using (FileStream stream = File.OpenRead(SettingsFile))
                {
                    return (SerializableDictionary<string, JTGridData>)new XmlSerializer(typeof(SerializableDictionary<string, JTGridData>)).Deserialize(stream);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveGridCollection(SerializableDictionary<string, JTGridData> schemes)
        {
            lock (syncLock)
            {
                using (FileStream stream = File.Create(SettingsFile))
                {
                    new XmlSerializer(typeof(SerializableDictionary<string, JTGridData>)).Serialize(stream, schemes);
                }
            }
        }

        #endregion
    }
}
