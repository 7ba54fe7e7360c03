using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace RalraVia.QualaVia {
    /// <summary>
    /// This class represents our trading grid.
    /// </summary>
    public partial class JTGrid : System.Windows.Forms.Form {
        /// <summary>
        /// Takes a key and converts it to a string.
        /// </summary>
        /// <param name="key">The key to process.</param>
        /// <returns>The display name of the key.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string KeyName(System.Windows.Forms.Keys key) {
            string returnKey = "";
            // Each modifier maps to one name whether it arrives as the modifier flag or as the key
            // code.
            if (key == Keys.Alt || key == Keys.Menu) {
                returnKey = "Alt";
            } else if (key == Keys.Control || key == Keys.ControlKey) {
                returnKey = "Ctrl";
            } else if (key == Keys.Shift || key == Keys.ShiftKey) {
                returnKey = "Shift";
            } else if (key == Keys.Capital || key == Keys.Capital) {
                returnKey = "Caps";
            } else if (key == Keys.Tab) {
                returnKey = "Tab";
            } else if (key == Keys.Escape) {
                returnKey = "Esc";
            } else if (key == Keys.Home) {
                returnKey = "Home";
            } else if (key == Keys.End) {
                returnKey = "End";
            } else if (key == Keys.Delete) {
                returnKey = "Del";
            } else if (key == Keys.Prior) {
                returnKey = "PgUp";
            } else if (key == Keys.Next || key == Keys.Next) {
                returnKey = "PgDn";
            } else if (key == Keys.Insert) {
                returnKey = "Ins";
            } else if (key == Keys.Return || key == Keys.Return) {
                returnKey = "Enter";
            } else if (key == Keys.NumLock) {
                returnKey = "NumLk";
            } else if (key == Keys.Scroll) {
                returnKey = "Scroll";
            } else if (key == Keys.Add) {
                returnKey = "Num +";
            } else if (key == Keys.Subtract) {
                returnKey = "Num -";
            } else if (key == Keys.Pause) {
                returnKey = "Pause";
            } else if (key == Keys.Space) {
                returnKey = "Space";
            } else if (key == Keys.Oemtilde) {
                returnKey = "~";
            } else if (key == Keys.Multiply) {
                returnKey = "Num *";
            } else if (key == Keys.Left) {
                returnKey = "Left";
            } else if (key == Keys.Right) {
                returnKey = "Right";
            } else if (key == Keys.Up) {
                returnKey = "Up";
            } else if (key == Keys.Down) {
                returnKey = "Down";
            } else if (key == Keys.Decimal) {
                returnKey = "Num .";
            } else if (key == Keys.NumPad0) {
                returnKey = "Num 0";
            } else if (key == Keys.NumPad1) {
                returnKey = "Num 1";
            } else if (key == Keys.NumPad2) {
                returnKey = "Num 2";
            } else if (key == Keys.NumPad3) {
                returnKey = "Num 3";
            } else if (key == Keys.NumPad4) {
                returnKey = "Num 4";
            } else if (key == Keys.NumPad5) {
                returnKey = "Num 5";
            } else if (key == Keys.NumPad6) {
                returnKey = "Num 6";
            } else if (key == Keys.NumPad7) {
                returnKey = "Num 7";
            } else if (key == Keys.NumPad8) {
                returnKey = "Num 8";
            } else if (key == Keys.NumPad9) {
                returnKey = "Num 9";
            } else if (key == Keys.Back) {
                returnKey = "Bksp";
            } else if (key == Keys.D0) {
                returnKey = "0";
            } else if (key == Keys.D1) {
                returnKey = "1";
            } else if (key == Keys.D2) {
                returnKey = "2";
            } else if (key == Keys.D3) {
                returnKey = "3";
            } else if (key == Keys.D4) {
                returnKey = "4";
            } else if (key == Keys.D5) {
                returnKey = "5";
            } else if (key == Keys.D6) {
                returnKey = "6";
            } else if (key == Keys.D7) {
                returnKey = "7";
            } else if (key == Keys.D8) {
                returnKey = "8";
            } else if (key == Keys.D9) {
                returnKey = "9";
            } else {
                // Any key not listed falls back to its Keys enum name.
                returnKey = key.ToString();
            }

            return returnKey;
        }



        /// <summary>
        /// Performs a shortcut operation based on a passed in control name.
        /// </summary>
        /// <param name="controlName">The name of the control to process.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RunShortcutAction(string controlName) {
            string tmp = "";
            // This is a reverse lookup. The key of the first entry whose value equals controlName
            // names the action, and entries are walked in dictionary order.
            foreach (KeyValuePair<string, string> pair in theAppearance.ShortcutDictionary) {
                if (pair.Value == controlName) {
                    tmp = pair.Key;
                    break;
                }
            }

            // A control with no assigned action does nothing.
            if (tmp != "") {
                switch (tmp) {
                    case "Centre":
                        AutoCenter();
                        break;
                    // "Shift +" actions either apply the same clearing or centring to every grid
                    // through JTGridTracker, or take the opposite side of the unshifted trade.
                    case "Shift + Centre":
                        JTGridTracker.AutoCenterAll();
                        break;
                    case "Clear Total columns":
                        ClearTotalColumns(true);
                        break;
                    case "Shift + Clear Total columns":
                        JTGridTracker.ClearAllAll();
                        break;
                    case "Clear Total (Up-Trading)":
                        ClearTotalTradesUpDown(true);
                        break;
                    case "Shift + Clear Total (Up-Trading)":
                        JTGridTracker.ClearTotalTradesUp();
                        break;
                    case "Clear Total (Down-Trading)":
                        ClearTotalTradesUpDown(false);
                        break;
                    case "Shift + Clear Total (Down-Trading)":
                        JTGridTracker.ClearTotalTradesDown();
                        break;
                    case "Clear Total columns rising":
                        ClearTotalColumns(false);
                        break;
                    case "Shift + Clear Total columns rising":
                        JTGridTracker.ClearAll();
                        break;
                    case "Clear Temp Ticks up":
                        ClearTempTotals(true);
                        break;
                    case "Shift + Clear Temp Ticks up":
                        JTGridTracker.ClearUpAll();
                        break;
                    case "Clear Temp Ticks down":
                        ClearTempTotals(false);
                        break;
                    case "Shift + Clear Temp Ticks down":
                        JTGridTracker.ClearDownAll();
                        break;
                    case "Clear Alerts Column":
                        ClearAlerts();
                        break;
                    case "Shift + Clear Alerts Column":
                        JTGridTracker.ClearAllAlerts();
                        break;
                    case "Disable/Enable trading":
                        EnableDisableTrades();
                        break;
                    case "Trading Settings":
                        LaunchSettingsWindow();
                        break;
                    case "Trading Interface":
                        LaunchTradingWindow();
                        break;
                    case "Shift + Trading Interface":
                        this.JTTradingInterface.ToggleButton();
                        break;
                    case "Strength meter":
                        LaunchStrengthMeter();
                        break;
                    case "Shift + Strength Meter":
                        // The strength meter may not exist yet, so the toggle is skipped.
                        if (strengthMeter != null) {
                            strengthMeter.ToggleButton();
                        }
                        break;
                    case "Shift + Strength Meter (reset)":
                        // The reset runs only when the meter exists and is switched on.
                        if (strengthMeter != null && theAppearance.StrengthMeterOn) {
                            strengthMeter.ResetTradeStrength();
                        }
                        break;
                    case "Quantity 1":
                        this.JTTradingInterface.QuantityOneButton();
                        break;
                    case "Quantity 2":
                        this.JTTradingInterface.QuantityTwoButton();
                        break;
                    case "Quantity 3":
                        this.JTTradingInterface.QuantityThreeButton();
                        break;
                    case "Quantity 4":
                        this.JTTradingInterface.QuantityFourButton();
                        break;
                    case "Quantity 5":
                        this.JTTradingInterface.QuantityFiveButton();
                        break;
                    case "Short +2P":
                        this.JTTradingInterface.S2pButton(false);
                        break;
                    case "Long -2P":
                        this.JTTradingInterface.L2pButton(false);
                        break;
                    case "OCO":
                        this.JTTradingInterface.OcoButton();
                        break;
                    case "Buy Market order":
                        this.JTTradingInterface.BuyMarketButton();
                        break;
                    case "Shift + Buy Market order":
                        this.JTTradingInterface.SellMarketButton();
                        break;
                    case "Lift offer":
                        this.JTTradingInterface.LiftOfferButton();
                        break;
                    case "Shift + Lift offer":
                        this.JTTradingInterface.HitBidButton();
                        break;
                    case "Post bid":
                        this.JTTradingInterface.JoinBidButton();
                        break;
                    case "Shift + Post bid":
                        this.JTTradingInterface.JoinOfferButton();
                        break;
                    case "Flatten":
                        this.JTTradingInterface.FlattenButton();
                        break;
                    case "Cancel All":
                        this.JTTradingInterface.CancelAllButton();
                        break;
                    case "Cancel all moving orders":
                        // Both kinds of moving order are cancelled, in this order.
                        CancelOrderMoving();
                        CancelDragMoving();
                        break;
                    case "Clear volume profile":
                        ClearVolumeProfile();
                        break;
                    case "Shift + Clear volume profile":
                        JTGridTracker.ClearAllVolumeProfiles();
                        break;
                }
            }
        }



        /// <summary>
        /// Shades the price cells between the previous upper price and the passed in price, then stores the new upper price.
        /// </summary>
        /// <param name="currentTopPrice">The top price to use.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShadeUpperPrices(double currentTopPrice) {
            // A move of exactly one step leaves no cells between the old and new top, so only the
            // stored bound advances.
            if (currentTopPrice == UpperPrice + PriceStep) {
                UpperPrice = currentTopPrice;
            } else {
                // Fills the gap when price jumps more than one step. For example, with UpperPrice
                // 100.00, PriceStep 0.25 and currentTopPrice 101.00, count is 1.00 / 0.25 - 1 = 3,
                // so 100.25, 100.50 and 100.75 are shaded and the new top itself is not.
                // Convert.ToInt32 rounds to the nearest integer, so a floating result such as
                // 2.9999 still gives 3. If the new top is at or below UpperPrice, count is zero or
                // negative, the loop does not run, and UpperPrice is still replaced.
                int count = Convert.ToInt32((currentTopPrice - UpperPrice) / PriceStep - 1);
                double tmpPrice = UpperPrice + PriceStep;
                for (int i = 0; i < count; i++) {
                    int row = GetRowFromPrice(tmpPrice);
                    // The row holding currentPositionPrice keeps its own colouring. Rows outside 0
                    // to 7000 are skipped, the same bounds every cell setter here uses.
                    if (tmpPrice != currentPositionPrice && row >= 0 && row < 7001) {
                        // The grid column is the one-based value in ColumnPositions[1], shifted to
                        // a zero-based index.
                        cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = PositionBackColor;
                        cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = PositionTextColor;
                    }
                    tmpPrice += PriceStep;
                }
                UpperPrice = currentTopPrice;
            }
        }



        /// <summary>
        /// Shades the price cells between the previous lower price and the passed in price, then stores the new lower price.
        /// </summary>
        /// <param name="currentBottomPrice">The bottom price to use.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShadeLowerPrices(double currentBottomPrice) {
            if (currentBottomPrice == LowerPrice - PriceStep) {
                LowerPrice = currentBottomPrice;
            } else {
                // This mirrors the upper case downwards. For example, with LowerPrice 50.00,
                // PriceStep 0.25 and currentBottomPrice 49.00, count is 3, so 49.75, 49.50 and
                // 49.25 are shaded. A bottom at or above LowerPrice shades nothing but still
                // replaces LowerPrice.
                int count = Convert.ToInt32((LowerPrice - currentBottomPrice) / PriceStep - 1);
                double tmpPrice = LowerPrice - PriceStep;
                for (int i = 0; i < count; i++) {
                    int row = GetRowFromPrice(tmpPrice);
                    // The position price row is left as it is, and rows outside 0 to 7000 are
                    // skipped.
                    if (tmpPrice != currentPositionPrice && row >= 0 && row < 7001) {
                        cells[row, theAppearance.ColumnPositions[1] - 1].BackColor = PositionBackColor;
                        cells[row, theAppearance.ColumnPositions[1] - 1].ForeColor = PositionTextColor;
                    }
                    tmpPrice -= PriceStep;
                }
                LowerPrice = currentBottomPrice;
            }
        }



        /// <summary>
        /// Renders a passed in string as the contents of a cell at a passed in row and column.
        /// </summary>
        /// <param name="priceRow">The row to draw to.</param>
        /// <param name="targetColumnPosition">The target column.</param>
        /// <param name="stringContents">The content to draw.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCellContents(int priceRow, int targetColumnPosition, string stringContents) {
            if (priceRow >= 0 && priceRow < 7001) {
                // A ColumnPositions value of 0 means the column is not shown. Any other value is a
                // one-based grid column, hence the -1.
                if (theAppearance.ColumnPositions[targetColumnPosition] != 0) {
                    cells[priceRow, theAppearance.ColumnPositions[targetColumnPosition] - 1].Contents = stringContents;
                }
                
                // CALL THE OTHER METHOD TO KEEP THE CHART UPDATED.
                StoreRowValue(priceRow, targetColumnPosition, stringContents);
            }
        }



        /// <summary>
        /// Renders a long to a position in the 2D grid array.
        /// </summary>
        /// <param name="priceRow">The row to write to.</param>
        /// <param name="targetColumnPosition">The column to write to.</param>
        /// <param name="value">The long value to write.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCellTimeUpdated(int priceRow, int targetColumnPosition, long value) {
            if (priceRow >= 0 && priceRow < 7001) {
                if (theAppearance.ColumnPositions[targetColumnPosition] != 0) {
                    cells[priceRow, theAppearance.ColumnPositions[targetColumnPosition] - 1].TimeUpdated = value;
                }
            }
        }



        /// <summary>
        /// Writes an int to the visible grid. This method takes the int and adds it to anything already there.
        /// </summary>
        /// <param name="pRow">Row The price row.</param>
        /// <param name="targetColumnPosition">The column.</param>
        /// <param name="value">The int value to write.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddToCell(int pRow, int targetColumnPosition, int value) {
            if (pRow >= 0 && pRow < 7001) {
                int newValue = 0;
                int oldValue = 0;
                if (theAppearance.ColumnPositions[targetColumnPosition] != 0) {
                    // An empty cell counts as 0. Other contents must parse as an int, or a
                    // FormatException leaves this method.
                    if ((GetCellContents(pRow, targetColumnPosition)) != "") {
                        oldValue = Convert.ToInt32(GetCellContents(pRow, targetColumnPosition));
                    }
                }

                // For example, a cell holding "12" plus a value of -5 becomes "7". When the column
                // is hidden, oldValue stays 0, so the value alone is written through to the chart
                // store.
                newValue = value + oldValue;

                // WRITE OUT THE NEW STRING VALUE
                SetCellContents(pRow, targetColumnPosition, Convert.ToString(newValue));
            }
        }



        /// <summary>
        /// Gets the contents string of a grid cell.
        /// </summary>
        /// <param name="pRow">Row The price row.</param>
        /// <param name="targetColumnPosition">The column.</param>
        /// <returns>String contents of a cell.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetCellContents(int pRow, int targetColumnPosition) {
            // Out-of-range rows and hidden columns read as "0", so callers can always parse the
            // result as a number.
            string returnString = "0";
            if (pRow >= 0 && pRow < 7001) {
                if (theAppearance.ColumnPositions[targetColumnPosition] != 0) {
                    returnString = cells[pRow, theAppearance.ColumnPositions[targetColumnPosition] - 1].Contents;
                }
            }

            return returnString;
        }



        /// <summary>
        /// Writes a text foreground colour only to the grid.
        /// </summary>
        /// <param name="pRow">Row The price row.</param>
        /// <param name="targetColumnPosition">The column.</param>
        /// <param name="c">The colour to use.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCellForeColor(int pRow, int targetColumnPosition, System.Drawing.Color c) {
            if (pRow >= 0 && pRow < 7001) {
                if (theAppearance.ColumnPositions[targetColumnPosition] != 0) {
                    cells[pRow, theAppearance.ColumnPositions[targetColumnPosition] - 1].ForeColor = c;
                }
            }
        }



        /// <summary>
        /// Writes a background colour to the grid.
        /// </summary>
        /// <param name="pRow">Row The price row to write.</param>
        /// <param name="targetColumnPosition">The column.</param>
        /// <param name="c">The colour to use.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCellBackColor(int pRow, int targetColumnPosition, System.Drawing.Color c) {
            if (pRow >= 0 && pRow < 7001) {
                if (theAppearance.ColumnPositions[targetColumnPosition] != 0) {
                    cells[pRow, theAppearance.ColumnPositions[targetColumnPosition] - 1].BackColor = c;
                }
            }
        }



        /// <summary>
        /// Takes a passed in row and target column position as well as a numerical value. This method writes the value to the customised array to update the chart.
        /// </summary>
        /// <param name="pRow">The passed in row.</param>
        /// <param name="targetColumnPosition">The passed in row column.</param>
        /// <param name="passedValue">The value to be written to the 2D array ready to write (update) the strength chart.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StoreRowValue(int pRow, int targetColumnPosition, string passedValue) {
            // An empty cell counts as zero. Any other text must be an integer, or Convert.ToInt32
            // throws.
            if (passedValue == "") {
                passedValue = "0";
            }

            int value = Convert.ToInt32(passedValue);
            // Only grid column positions 4, 5, 9 and 8 feed the chart, into RowValues columns 0,
            // 1, 2 and 3 in that order. Any other position is ignored. SetCellContents calls this
            // even when the column is hidden, so chart values keep updating while the cell text
            // does not.
            switch (targetColumnPosition) {
                case 5:
                    RowValues[pRow, 1] = value;
                    break;
                case 4:
                    RowValues[pRow, 0] = value;
                    break;
                case 8:
                    RowValues[pRow, 3] = value;
                    break;
                case 9:
                    RowValues[pRow, 2] = value;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Returns the largest number to be plotted in the 2D grid of numbers stored in a 2D array.
        /// </summary>
        /// <returns>Int highest value in the 2D array.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long GetMaxAbsValue() {
            long highestValue = 0;
            // The top half compares RowValues columns 0 and 1 from TopStartRow up to, but not
            // including, TopEndRow. The bottom half compares columns 2 and 3 from MiddleRow + 1
            // through BottomEndRow inclusive.
            for (int i = TopStartRow; i < TopEndRow; i++) {
                // Columns 0 and 2 count by absolute size. Columns 1 and 3 are compared signed, so
                // their negative values never become the maximum.
                long absoluteValue = Math.Abs(RowValues[i, 0]);
                if (absoluteValue > highestValue) {
                    highestValue = absoluteValue;
                }

                long value = RowValues[i, 1];
                if (value > highestValue) {
                    highestValue = value;
                }
            }

            for (int i = MiddleRow + 1; i <= BottomEndRow; i++) {
                long absoluteValue = Math.Abs(RowValues[i, 2]);
                if (absoluteValue > highestValue) {
                    highestValue = absoluteValue;
                }

                long value = RowValues[i, 3];
                if (value > highestValue) {
                    highestValue = value;
                }
            }

            // The result is never below 0, and it is 0 when every compared value is zero or
            // negative.
            return highestValue;
        }



        /// <summary>
        /// Determines if the passed in integer represents a negative number and returns that boolean.
        /// </summary>
        /// <param name="value">The positive or negative integer that represents the quantity to be analysed.</param>
        /// <returns>A boolean that represents whether or not the value passed in is a negative number.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsNegative(long value) {
            // Zero counts as not negative.
            bool result = false;
            if (value < 0) {
                result = true;
            }

            return result;
        }



        /// <summary>
        /// Builds a new font in the grid font's family and style, sized from the incoming font.
        /// </summary>
        /// <param name="fontIn">The incoming font.</param>
        /// <param name="fontSizeModifier">The font size manipulator.</param>
        /// <returns>Returns the updated font object.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Font ScaleFont(Font fontIn, int fontSizeModifier) {
            Font tempFont;
            // Height and fontSizeModifier are both ints, so the division truncates before the
            // result becomes a float. For example, height 15 with modifier 2 gives size 7. A
            // modifier of 0 throws DivideByZeroException.
            float newFontSize = fontIn.Height / fontSizeModifier;
            // Only the size comes from fontIn. The family and style always come from BaseFont.
            string newFontFamily = BaseFont.FontFamily.ToString();
            FontStyle styleName = BaseFont.Style;
            tempFont = new Font(newFontFamily, newFontSize, styleName);
            return tempFont;
        }



        /// <summary>
        /// Gets the path of the executable registered to open HTML files.
        /// </summary>
        /// <returns>String path to the registered executable.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetRegisteredExecutablePath() {
            string _softwareInstallationPath = string.Empty;
            Microsoft.Win32.RegistryKey key = null;
            try {
                // If this key is absent, OpenSubKey returns null and the next line throws. The
                // exception leaves this method after the key is released.
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"htmlfile\shell\open\command", false);

                // USE REGISTRY TO GET MACHINE SPECIFIC BROWSER PATH
                _softwareInstallationPath = key.GetValue(null).ToString().ToLower().Replace("\"", "");
                // The command value may carry arguments after the program path. Cutting at the
                // last ".exe" keeps only the path. The value has already been lowercased, so
                // ".exe" matches whatever its original case.
                if (!_softwareInstallationPath.EndsWith("exe")) {
                    _softwareInstallationPath = _softwareInstallationPath.Substring(0, _softwareInstallationPath.LastIndexOf(".exe") + 4);
                }
            } finally {
                // The key is closed whether or not reading it succeeded.
                if (key != null) key.Close();
            }

            return _softwareInstallationPath;
        }



        /// <summary>
        /// Draws outlines on the chart at a target grid location to signify that
        /// an order is present at the price targeted.
        /// </summary>
        /// <param name="graphicsObj">The graphics object to write to.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawPriceRectangles(Graphics graphicsObj) {
            // Keys are copied into a list so the loop walks a snapshot rather than the live
            // dictionary.
            List<double> tempPriceList = new List<double>(ordersByPrice.Keys);

            foreach (double orderPrice in tempPriceList) {
                double tempPrice = orderPrice;
                // The row is used without a range check, so each order price must map to a row
                // inside cells.
                int rowIndex = GetRowFromPrice(tempPrice);

                // OUTLINE EVERY COLUMN AT THE ORDER PRICE
                for (int i = 0; i < ColumnCount; i++) {
                    Rectangle position = cells[rowIndex, i].Coordinates;
                    graphicsObj.DrawRectangle(GridPen2, position);
                }
            }
        }



        /// <summary>
        /// Evaluates whether or not there is an entry in the dictionary for a passed in price.
        /// </summary>
        /// <param name="priceKey">Price to look up.</param>
        /// <returns>True if there is an entry, false if not.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool HasOrdersAtPrice(double priceKey) {
            bool returnValue = false;
            if (ordersByPrice.ContainsKey(priceKey)) {
                returnValue = true;
            }

            return returnValue;
        }



        /// <summary>
        /// Evaluates whether or not there is an entry in the dictionary for a passed in grid row.
        /// </summary>
        /// <param name="gridRow">Grid row to find corresponding price from.</param>
        /// <returns>True if there is an entry, false if not.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool HasOrdersAtRow(int gridRow) {
            // The row is turned into a price first, so the result depends on the exact price value
            // GetPriceFromRow produces matching a dictionary key.
            double priceKey = GetPriceFromRow(gridRow);
            return HasOrdersAtPrice(priceKey);
        }



        /// <summary>
        /// Evaluates whether the aggregated orders at both passed in prices have the same direction.
        /// </summary>
        /// <param name="currentPrice">The current tick price.</param>
        /// <param name="newValue">The new tick price.</param>
        /// <returns>True if direction is the same, false if not.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool SameDirection(double currentPrice, double newValue) {
            bool returnValue = true;

            try {
                // If either price has no orders, GetAggregatedOrder returns null and reading
                // Direction throws. That exception is logged, and the method then reports the same
                // direction (true).
                bool currentPriceDirection = GetAggregatedOrder(currentPrice).Direction;
                bool newPriceDirection = GetAggregatedOrder(newValue).Direction;
                if (newPriceDirection != currentPriceDirection) {
                    returnValue = false;
                }
            } catch (Exception e) {
                string error = e.ToString();
                JTLogger.Log("STRENGTH METER - DIRECTION DICTIONARY ERROR HAS OCCURRED:::  " + error);
            }

            return returnValue;
        }



        /// <summary>
        /// This method looks up the direction aggregate of a passed in price in the order dictionary and returns the resulting JTOrderItem object.
        /// </summary>
        /// <param name="price">The price to find the order price in the dictionary for.</param>
        /// <returns>If no price was found then null is returned, if any number of prices are found then an order object representing the direction is returned.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private JTOrderItem GetAggregatedOrder(double price) {
            // This returns null only when the price has no entry. Callers must check before using
            // the result.
            JTOrderItem returnOrder = null;
            
            // WE DONT HAVE THIS PRICE SO EXIT AND RETURN NOTHING
            if (!ordersByPrice.ContainsKey(price)) {
                return returnOrder;
            }

            SerializableDictionary<string, JTOrderItem> tmpDictionary = ordersByPrice[price];
            List<string> tickDirectionList = new List<string>(tmpDictionary.Keys);

            // The result is built from the first direction entry, so its Direction is that
            // entry's. If the inner dictionary exists but is empty, indexing [0] throws.
            returnOrder = new JTOrderItem(tmpDictionary[tickDirectionList[0]]);

            // IF WE ONLY HAVE 1 ITEMS THEN RETURN THAT IMMEDIATELY.
            if (tickDirectionList.Count == 1) {
                return returnOrder;
            } else {
                for (int i = 1; i < tickDirectionList.Count; i++) {
                    // The quantity of each remaining entry is passed through IncQuantity on the
                    // new object, not on the stored items.
                    returnOrder.IncQuantity = tmpDictionary[tickDirectionList[i]].Quantity;
                }

                return returnOrder;
            }
        }



        /// <summary>
        /// This method returns a JTOrderItem at the specified price and direction.
        /// </summary>
        /// <param name="price">Price value.</param>
        /// <param name="orderDirection">Direction.</param>
        /// <returns>JTOrderItem found.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private JTOrderItem GetOrder(double price, string orderDirection) {
            // A missing price or direction throws KeyNotFoundException. Check HasOrdersAtPrice
            // first.
            SerializableDictionary<string, JTOrderItem> tmpDictionary = ordersByPrice[price];
            JTOrderItem returnOrder = tmpDictionary[orderDirection];

            return returnOrder;
        }
    }
}
