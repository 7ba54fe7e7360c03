/*
 * Drives one depth-and-sales ladder through its public entry points and, by reflection, its
 * private grid, then reads cell text back by price and column. Each test opens a ladder centred at
 * 100 on a Host that supplies the tick size and depth. It licenses the ladder where trades or
 * depth must reach the cells, and disposes or closes it at the end. Depth changes are made by
 * replacing the host's ask or bid list and then invoking StartChartInUse, after which the cells
 * show the new sizes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalraVia.QualaVia;
using Xunit;
using static QualaViaTests;

public class LadderTests
{
    /// <summary>
    /// Sends one level-one event stamped with the current time; StringTable turns the type number
    /// into its name before the ladder sees it.
    /// </summary>
    static void Trade(JTDepthAndSales ladder, int type, double price, int volume)
    {
        ladder.OnLevelOne(StringTable.Get(type), DateTime.Now, price, volume);
    }

    [Fact]
    public void TheInsideSnapshotIsTheInsideDepthLessTheUpTicks()
    {
        var host = new Host();
        var ladder = Open(host);
        var grid = (JTGrid)Get(ladder, "jtGrid");
        License(ladder);
        host.Asks = new List<JTDepthRow> { new JTDepthRow(100.5, 30), new JTDepthRow(100.75, 40) };
        Call(ladder, "StartChartInUse", null, EventArgs.Empty);
        Assert.Equal("30", Cell(grid, 100.5, 8));
        Assert.Equal("30", Cell(grid, 100.5, 9));

        // The snapshot is taken while 100.5 holds 30; after the ask drops to 25, column 8 shows
        // the raw 25 and column 9 shows 25 less the 12 passed here, 13.
        ladder.UpdateInsideSnapshot(false, 12);
        host.Asks = new List<JTDepthRow> { new JTDepthRow(100.5, 25), new JTDepthRow(100.75, 40) };
        Call(ladder, "StartChartInUse", null, EventArgs.Empty);
        Assert.Equal("25", Cell(grid, 100.5, 8));
        Assert.Equal("13", Cell(grid, 100.5, 9));

        // The snapshot histogram on its own scales its bars to the largest value on screen.
        host.Bids = new List<JTDepthRow> { new JTDepthRow(100.25, 31), new JTDepthRow(100.0, 41) };
        Call(ladder, "StartChartInUse", null, EventArgs.Empty);
        grid.Data.OrderOverviewOrdersHistogram = false;
        grid.Data.OrderOverviewSnapshotHistogram = true;
        grid.CalculateOrderBookHistograms(false);
        int row = (int)Call(grid, "GetRowFromPrice", 100.5);
        // The largest value on screen is the 41 bid at 100.0, so the 13 at 100.5 fills 13/41 of
        // its bar; the percentage is read from the column-0 cell.
        Assert.Equal(13f / 41, Get(((JTCell[,])Get(grid, "cells"))[row, grid.Data.ColumnPositions[0] - 1], "addOrdersHistColorPercent"));
        ladder.Dispose();
    }

    [Fact]
    public void ThePointOfControlIsThePriceWithTheMostVolume()
    {
        var ladder = Open(new Host());
        var grid = (JTGrid)Get(ladder, "jtGrid");
        grid.Data.PointOfControl = grid.Data.VWAP = grid.Data.ValueArea = true;
        ladder.ChangeBidTotals(false, 100.25, 50);
        ladder.ChangeBidTotals(false, 100.5, 70);
        ladder.ChangeBidTotals(false, 100.75, 80);
        ladder.ChangeBidTotals(false, 101.0, 100);
        // A second change at 100.5 adds to the first: 70 + 50 = 120, the largest total, against
        // 50, 80 and 100 elsewhere, for 350 in all.
        ladder.ChangeBidTotals(false, 100.5, 50);
        grid.CalculateVolumeVisuals();
        Assert.Equal("120", Cell(grid, 100.5, 11));
        // maxRows holds the point-of-control row. The next asserts read the VWAP row from
        // maxColumns, built from 100.25×50 + 100.5×120 + 100.75×80 + 101×100 = 35,232.5, and the
        // value area's upper and lower rows from scrollStep and visibleCount.
        Assert.Equal(Call(grid, "GetRowFromPrice", 100.5), Get(grid, "maxRows"));
        // VWAP 35,232.5 / 350 = 100.66, on the nearest tick.
        Assert.Equal(Call(grid, "GetRowFromPrice", 100.75), Get(grid, "maxColumns"));
        // The value area (70% of 350) grows from the point of control toward the heavier side.
        Assert.Equal(Call(grid, "GetRowFromPrice", 101.0), Get(grid, "scrollStep"));
        // From 120 at 100.5, the 80 above gives 200; then 100 at 101.0 beats 50 at 100.25, giving
        // 300, past the 245 needed, so the area spans 100.5 to 101.0.
        Assert.Equal(Call(grid, "GetRowFromPrice", 100.5), Get(grid, "visibleCount"));
        ladder.Dispose();
    }

    [Fact]
    public void AnAlertTypedInTheCellEditorIsKeptByPriceAndRemovedWhenEmptied()
    {
        var ladder = Open(new Host());
        var grid = (JTGrid)Get(ladder, "jtGrid");
        int row = (int)Call(grid, "GetRowFromPrice", 101.0);
        foreach (string text in new[] { "target", "" })
        {
            grid.GetType().GetField("alertCell", Any).SetValue(grid, ((JTCell[,])Get(grid, "cells"))[row, grid.Data.ColumnPositions[0] - 1]);
            Call(grid, "BeginAlertEditing");
            var editor = (TextBox)Get(grid, "volumeHistory");
            editor.Text = text;
            // Return commits the text: the editor field goes back to null, the cell shows the
            // text, and AlertDictionary keeps 101.0 only while the text is not empty, so the
            // second pass removes the first pass's alert.
            Call(editor, "OnEditorKeyDown", editor, new KeyEventArgs(Keys.Return));
            Assert.Null(Get(grid, "volumeHistory"));
            Assert.Equal(text, Cell(grid, 101.0, 0));
            Assert.Equal(text != "", grid.Data.AlertDictionary.ContainsKey(101.0));
        }
        ladder.Dispose();
    }

    [Fact]
    public void ANewSessionClearsTheSessionTotals()
    {
        var ladder = Open(new Host());
        var grid = (JTGrid)Get(ladder, "jtGrid");
        License(ladder);
        Trade(ladder, 57658, 100.5, 10);
        Trade(ladder, 57668, 100.25, 12);
        Trade(ladder, 57678, 100.5, 7);
        Assert.Equal("7", Cell(grid, 100.5, 10));
        // JTResetGrid clears the session totals and centres the grid on the price given, so 101.0
        // moves to row 3500, where Open put 100.0.
        ladder.JTResetGrid(101.0);
        Assert.Equal("", Cell(grid, 100.5, 10));
        Assert.Equal(3500, Call(grid, "GetRowFromPrice", 101.0));
        ladder.Dispose();
    }

    [Fact]
    public void TheToolbarClearsTotalsInThisWindowOnALeftClickAndInAllWindowsOnARightClick()
    {
        var ladders = new[] { Open(new Host()), Open(new Host()) };
        var grids = Array.ConvertAll(ladders, l => (JTGrid)Get(l, "jtGrid"));
        foreach (JTDepthAndSales ladder in ladders)
        {
            License(ladder);
            Trade(ladder, 57658, 100.5, 10);
            Trade(ladder, 57678, 100.5, 7);
        }
        var button = (ToolStripItem)Get(grids[0], "clearTotalsAllButton");
        // Left runs first, so the second ladder still shows 7 when checked; the right click that
        // follows clears it as well.
        foreach (MouseButtons click in new[] { MouseButtons.Left, MouseButtons.Right })
        {
            Call(button, "OnMouseDown", new MouseEventArgs(click, 1, 1, 1, 0));
            Assert.Equal("", Cell(grids[0], 100.5, 10));
            Assert.Equal(click == MouseButtons.Left ? "7" : "", Cell(grids[1], 100.5, 10));
        }
        foreach (JTDepthAndSales ladder in ladders)
            ladder.CloseGrid();
    }
}
