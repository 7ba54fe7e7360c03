/*
 * Mirrors the consolidator's settings, colors and fonts into the controls of a settings form, and
 * writes the column order back. LoadSettings raises isLoading while it copies each value from
 * consolidator.Data, the consolidator's color and font properties and the main view's display font
 * into the matching controls. It clears the flag again whether the copy finishes or throws. Column
 * order round-trips through two list boxes: FillPositionColumns splits columns by their stored
 * position, and SaveColumnOrder rebuilds the positions from the order list's sequence.
 * KeepFormOnScreen places the form beside the main view on whichever side of the same working area
 * has room.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.ReconstructedTapeV5
{
    public partial class JTRTSettings : Form
    {
        /// <summary>
        /// Source of every value LoadSettings shows, and the target that SaveColumnOrder and
        /// SelectAlgorithm write back into.
        /// </summary>
        private JTRTConsolidator consolidator;
        private IJTRTPersistence persistence;
        /// <summary>
        /// Supplies the display font text and the position and screen that KeepFormOnScreen
        /// measures against.
        /// </summary>
        private JTRTMainView mainView;
        /// <summary>
        /// Compared with Strings.Indicator to enable the H/L session check and to choose the forced
        /// default algorithm.
        /// </summary>
        private string settingsId;
        /// <summary>
        /// True only while LoadSettings is copying values into the controls; both its normal exit
        /// and its catch block reset it to false.
        /// </summary>
        private bool isLoading;

        private System.ComponentModel.IContainer components;
        private TabControl mainTabs;
        private TabPage generalTab;
        private TabPage colorsTab;
        private TabPage meterTab;
        private TabPage columnsTab;
        private Panel generalPanel;
        private CheckBox alwaysOnTopCheck;
        private Label numRowsLabel;
        private NumericUpDown numRowsInput;
        private NumericUpDown displayDurationInput;
        private Label blockTradeLabel;
        private NumericUpDown blockTradeInput;
        private Label displayDurationLabel;
        private Panel algorithmPanel;
        private GroupBox algorithmGroup;
        private RadioButton algorithmStandardRadio;
        private RadioButton algorithmAltRadio;
        private GroupBox pModeGroup;
        private RadioButton pMode3Radio;
        private RadioButton pMode2Radio;
        private RadioButton pMode1Radio;
        private Panel filterPanel;
        private Label filterFromLabel;
        private NumericUpDown columnSpacingInput;
        private Label leastDigitsLabel;
        private NumericUpDown leastDigitsInput;
        private CheckBox sweepColorsCheck;
        private CheckBox reverseHighLowCheck;
        private Panel columnsPanel;
        private ListBox allColumnsList;
        private Label allColumnsLabel;
        private Label orderLabel;
        private ListBox orderList;
        private Panel colorsPanel;
        private Panel blockColorsPanel;
        private Label blockBackLabel;
        private Button blockBackButton;
        private Label blockBackTitleLabel;
        private Label blockSellValueLabel;
        private Button blockSellButton;
        private Label blockSellTitleLabel;
        private Label blockBuyValueLabel;
        private Button blockBuyButton;
        private Label blockBuyTitleLabel;
        private Panel blockAlertsPanel;
        private CheckBox blockTradeAlertMarkerCheck;
        private CheckBox blockTradeAlertCheck;
        private GroupBox tradeAlignGroup;
        private RadioButton tradeAlignLeftRadio;
        private RadioButton tradeAlignCenterRadio;
        private RadioButton tradeAlignRightRadio;
        private Label tradeAlignLabel;
        private Button tradeAlignButton;
        private Panel fontPanel;
        private Label displayFontLabel;
        private Button displayFontButton;
        private Label displayFontTitleLabel;
        private TabControl subTabs;
        private TabPage pricesTab;
        private TabPage volumesTab;
        private TabPage conditionsTab;
        private TabPage strengthTab;
        private TabPage turnPowerTab;
        private TabPage alertsTab;
        private Label backNameLabel1;
        private Button backSwatch1;
        private Label colorCaptionLabel1;
        private Label foreNameLabel1;
        private Button foreSwatch1;
        private Label colorCaptionLabel2;
        private Label backNameLabel0;
        private Button backSwatch0;
        private Label colorCaptionLabel3;
        private Label foreNameLabel0;
        private Button foreSwatch0;
        private Label colorCaptionLabel4;
        private Label backNameLabel5;
        private Button backSwatch5;
        private Label colorCaptionLabel5;
        private Label foreNameLabel5;
        private Button foreSwatch5;
        private Label colorCaptionLabel6;
        private Label backNameLabel6;
        private Button backSwatch6;
        private Label colorCaptionLabel7;
        private Label foreNameLabel6;
        private Button foreSwatch6;
        private Label colorCaptionLabel8;
        /// <summary>
        /// Slot 7 has no backSwatch pair, so this button shows BackColor[7]. arrayColor2 and
        /// arrayColor3 show ForeColor[8] and BackColor[8].
        /// </summary>
        private Label arrayColor1Label;
        private Button arrayColor1Button;
        private Label colorCaptionLabel9;
        private Label foreNameLabel7;
        private Button foreSwatch7;
        private Label colorCaptionLabel10;
        private Label arrayColor3Label;
        private Button arrayColor3Button;
        private Label colorCaptionLabel11;
        private Label arrayColor2Label;
        private Button arrayColor2Button;
        private Label colorCaptionLabel12;
        private Label backNameLabel3;
        private Button backSwatch3;
        private Label colorCaptionLabel13;
        private Label foreNameLabel3;
        private Button foreSwatch3;
        private Label colorCaptionLabel14;
        private Label backNameLabel4;
        private Button backSwatch4;
        private Label colorCaptionLabel15;
        private Label foreNameLabel4;
        private Button foreSwatch4;
        private Label colorCaptionLabel16;
        private Label backNameLabel2;
        private Button backSwatch2;
        private Label colorCaptionLabel17;
        private Label foreNameLabel2;
        private Button foreSwatch2;
        private Label colorCaptionLabel18;
        private FontDialog fontDialog;
        private ColorDialog colorDialog;
        private OpenFileDialog openFileDialog;
        private CheckBox tickUpDownColorsCheck;
        private GroupBox meterDisplayGroup;
        private Label meterDisplayLabel;
        private Button meterFontButton;
        private RadioButton meterDisplay1Radio;
        private RadioButton meterDisplay2Radio;
        private RadioButton meterDisplay3Radio;
        private CheckBox hlSessionCheck;
        private Button resetDefaultsButton;
        private Button applyButton;
        private Button okButton;
        private Button cancelButton;
        private TabPage extrasTab;
        private CheckBox resetMeterCheckBox;
        private Label fontLabel;
        private Button strengthFontButton;
        private Label strengthFontTitleLabel;
        private Panel extrasPanel;
        private TabPage tradesTab;
        private Panel tradesPanel;
        private Label tradesTitleLabel;
        private Label strengthColor1Label;
        private Button strengthColor1Button;
        private Label tradesAtAskTitleLabel;
        private Button strengthColor2Button;
        private Label strengthColor2Label;
        private Button strengthColor3Button;
        private Label strengthTextColorTitleLabel;
        private Label strengthColor3Label;
        private NumericUpDown filterToInput;
        private Label filterToLabel;
        private NumericUpDown filterFromInput;
        private Label reconstructTradesLabel;
        private CheckBox reconstructTradesCheck;
        private Label maxPrintsLabel;
        private Label maxPrintsCaptionLabel;
        private NumericUpDown maxPrintsInput;
        private GroupBox shortTermTurnGroup;
        private RadioButton shortTermOtherTradesRadio;
        private RadioButton shortTermAllTradesRadio;
        private Panel shortTermPanel;
        private Panel longTermPanel;
        private CheckBox shortTermPowerMeterCheckBox;
        private CheckBox strengthMeterCheck;
        private Label strengthMeterLabel;
        private GroupBox longTermTurnGroup;
        private Label longTermSecondsLabel;
        private NumericUpDown longTermSecondsInput;
        private RadioButton longTermOtherTradesRadio;
        private CheckBox longTermPowerMeterCheckBox;
        private RadioButton longTermAllTradesRadio;
        private Label shortTermSecondsLabel;
        private NumericUpDown shortTermSecondsInput;

        /// <summary>
        /// Stores the collaborators after the controls exist but loads nothing; LoadSettings must
        /// run later for the controls to show the settings.
        /// </summary>
        public JTRTSettings(JTRTConsolidator c, IJTRTPersistence p, JTRTMainView v, string title, string id)
        {
            isLoading = false;
            components = null;

            InitializeComponent();

            consolidator = c;
            persistence = p;
            mainView = v;
            settingsId = id;
        }

        /// <summary>
        /// The whole copy runs inside one try block. If any assignment throws, the rest is skipped
        /// and the controls after that point keep whatever state they had. Some steps also change
        /// data: SelectAlgorithm may rewrite Data.Algorithm, and AdjustFilterValues runs on the
        /// consolidator.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                this.isLoading = true;

                alwaysOnTopCheck.Checked = consolidator.Data.AlwaysOnTop;

                // A NumericUpDown throws when Value falls outside Minimum..Maximum, so Maximum is
                // lifted to the int range, which the change handlers' int casts hold, before Value
                // is assigned.
                numRowsInput.Maximum = int.MaxValue;
                numRowsInput.Value = consolidator.Data.NumRows;

                blockTradeInput.Maximum = int.MaxValue;
                blockTradeInput.Value = consolidator.Data.BlockTrade;

                displayDurationInput.Maximum = int.MaxValue;
                displayDurationInput.Value = consolidator.Data.DisplayDuration;

                reconstructTradesCheck.Checked = consolidator.Data.ReconstructTrades;

                filterFromInput.Maximum = int.MaxValue;
                filterFromInput.Value = consolidator.Data.FilterFrom;

                filterToInput.Maximum = int.MaxValue;
                filterToInput.Value = consolidator.Data.FilterTo;

                maxPrintsInput.Maximum = int.MaxValue;
                maxPrintsInput.Value = consolidator.Data.MaxPrints;

                // Runs only after the filter and max-print values have already been copied into
                // their inputs.
                consolidator.AdjustFilterValues();

                SelectPMode();

                SelectAlgorithm();

                reverseHighLowCheck.Checked = consolidator.Data.ReverseHighLow;
                sweepColorsCheck.Checked = consolidator.Data.SweepColors;

                // Unlike the inputs above, these two keep their existing Maximum. A stored value
                // outside their range throws into the catch block and skips every control below.
                leastDigitsInput.Value = consolidator.Data.LeastSignificantDigits;
                columnSpacingInput.Value = consolidator.Data.ColumnSpacing;

                tickUpDownColorsCheck.Checked = consolidator.Data.TickUpDownColors;

                // h/l session
                if (settingsId == Strings.Indicator)
                {
                    hlSessionCheck.Enabled = true;
                    hlSessionCheck.Checked = consolidator.Data.HLSession;
                }

                // Appends to both list boxes without clearing them, so a second LoadSettings on
                // the same form adds every column again.
                FillPositionColumns();


                blockTradeAlertCheck.Checked = consolidator.Data.BlockTradeAlert;
                blockTradeAlertMarkerCheck.Checked = consolidator.Data.BlockTradeAlertMarker;

                blockBuyButton.BackColor = consolidator.BlockBuyColor;
                blockBuyValueLabel.Text = ColorToName(consolidator.BlockBuyColor);

                blockSellButton.BackColor = consolidator.BlockSellColor;
                blockSellValueLabel.Text = ColorToName(consolidator.BlockSellColor);

                blockBackButton.BackColor = consolidator.BlockBackColor;
                blockBackLabel.Text = ColorToName(consolidator.BlockBackColor);

                LoadBlockAudioOptions();

                displayFontLabel.Text = string.Format("{0} {1}", mainView.DisplayFont.Name, mainView.DisplayFont.Size);

                // Each numbered foreSwatch/backSwatch pair shows the ForeColor/BackColor entry of
                // the same index, from 0 through 6. Slot 7 has only a foreground swatch.
                foreSwatch0.BackColor = consolidator.ForeColor[0];
                foreNameLabel0.Text = ColorToName(consolidator.ForeColor[0]);

                backSwatch0.BackColor = consolidator.BackColor[0];
                backNameLabel0.Text = ColorToName(consolidator.BackColor[0]);

                foreSwatch1.BackColor = consolidator.ForeColor[1];
                foreNameLabel1.Text = ColorToName(consolidator.ForeColor[1]);

                backSwatch1.BackColor = consolidator.BackColor[1];
                backNameLabel1.Text = ColorToName(consolidator.BackColor[1]);

                foreSwatch2.BackColor = consolidator.ForeColor[2];
                foreNameLabel2.Text = ColorToName(consolidator.ForeColor[2]);

                backSwatch2.BackColor = consolidator.BackColor[2];
                backNameLabel2.Text = ColorToName(consolidator.BackColor[2]);

                foreSwatch3.BackColor = consolidator.ForeColor[3];
                foreNameLabel3.Text = ColorToName(consolidator.ForeColor[3]);

                backSwatch3.BackColor = consolidator.BackColor[3];
                backNameLabel3.Text = ColorToName(consolidator.BackColor[3]);

                foreSwatch4.BackColor = consolidator.ForeColor[4];
                foreNameLabel4.Text = ColorToName(consolidator.ForeColor[4]);

                backSwatch4.BackColor = consolidator.BackColor[4];
                backNameLabel4.Text = ColorToName(consolidator.BackColor[4]);

                foreSwatch5.BackColor = consolidator.ForeColor[5];
                foreNameLabel5.Text = ColorToName(consolidator.ForeColor[5]);

                backSwatch5.BackColor = consolidator.BackColor[5];
                backNameLabel5.Text = ColorToName(consolidator.BackColor[5]);

                foreSwatch6.BackColor = consolidator.ForeColor[6];
                foreNameLabel6.Text = ColorToName(consolidator.ForeColor[6]);

                backSwatch6.BackColor = consolidator.BackColor[6];
                backNameLabel6.Text = ColorToName(consolidator.BackColor[6]);

                foreSwatch7.BackColor = consolidator.ForeColor[7];
                foreNameLabel7.Text = ColorToName(consolidator.ForeColor[7]);

                arrayColor1Button.BackColor = consolidator.BackColor[7];
                arrayColor1Label.Text = ColorToName(consolidator.BackColor[7]);

                arrayColor2Button.BackColor = consolidator.ForeColor[8];
                arrayColor2Label.Text = ColorToName(consolidator.ForeColor[8]);

                arrayColor3Button.BackColor = consolidator.BackColor[8];
                arrayColor3Label.Text = ColorToName(consolidator.BackColor[8]);

                resetMeterCheckBox.Checked = consolidator.Data.ResetMeterNewSession;
                // The strength meter font label reads from the consolidator, unlike the display
                // font above, which reads from the main view.
                fontLabel.Text = string.Format("{0} {1}", consolidator.StrengthMeterTextFont.Name, consolidator.StrengthMeterTextFont.Size);

                strengthColor1Button.BackColor = consolidator.TradesAtBidBackColor;
                strengthColor1Label.Text = ColorToName(consolidator.TradesAtBidBackColor);

                strengthColor2Button.BackColor = consolidator.TradesAtAskBackColor;
                strengthColor2Label.Text = ColorToName(consolidator.TradesAtAskBackColor);

                strengthColor3Button.BackColor = consolidator.StrengthMeterTextColor;
                strengthColor3Label.Text = ColorToName(consolidator.StrengthMeterTextColor);

                strengthMeterCheck.Checked = consolidator.Data.StrengthMeterOn;

                shortTermPowerMeterCheckBox.Checked = consolidator.Data.ShortTermTurnPowerMeterOn;
                // This input keeps its existing Maximum too, so an out-of-range stored second
                // count throws into the catch block.
                shortTermSecondsInput.Value = consolidator.Data.ShortTermTurnPowerMeterSecond;
                // Both radios come from one flag, so exactly one of the pair ends up checked.
                shortTermAllTradesRadio.Checked = consolidator.Data.ShortTermTurnPowerMeterShowAllTrade;
                shortTermOtherTradesRadio.Checked = !consolidator.Data.ShortTermTurnPowerMeterShowAllTrade;

                // Only disables the dependent controls; when the meter is on, nothing here enables
                // them, so they keep their current Enabled state.
                if (!consolidator.Data.ShortTermTurnPowerMeterOn)
                {
                    shortTermSecondsInput.Enabled = false;
                    shortTermAllTradesRadio.Enabled = false;
                    shortTermOtherTradesRadio.Enabled = false;
                }

                longTermPowerMeterCheckBox.Checked = consolidator.Data.LongTermTurnPowerMeterOn;
                longTermSecondsInput.Value = consolidator.Data.LongTermTurnPowerMeterSecond;
                longTermAllTradesRadio.Checked = consolidator.Data.LongTermTurnPowerMeterShowAllTrade;
                longTermOtherTradesRadio.Checked = !consolidator.Data.LongTermTurnPowerMeterShowAllTrade;

                if (!consolidator.Data.LongTermTurnPowerMeterOn)
                {
                    longTermSecondsInput.Enabled = false;
                    longTermAllTradesRadio.Enabled = false;
                    longTermOtherTradesRadio.Enabled = false;
                }

                // Cleared here and in the catch block, so the flag never stays raised after a
                // load, whether it succeeds or fails.
                this.isLoading = false;
            }
            catch (Exception)
            {
                this.isLoading = false;
            }
        }

        /// <summary>
        /// difference1 is the free width to the right of the main view and difference2 the free
        /// width to its left, both within the main view's screen working area. The right side wins
        /// when both fit. If neither side is strictly wider than this form, Location is left
        /// unchanged. Example: working area X=0, width 1920, main view at X=100, width 800, form
        /// width 400. Then difference2 = 100 and difference1 = 1920 - 900 = 1020, so the form moves
        /// to X=900 at the main view's Y.
        /// </summary>
        private void KeepFormOnScreen()
        {
            int difference1 = 0;
            int difference2 = 0;

            int mainViewLocationX = mainView.Location.X;
            int mainViewLocationY = mainView.Location.Y;
            int mainViewWidth = mainView.Size.Width;

            int screenWidth = System.Windows.Forms.Screen.FromControl(mainView).WorkingArea.Size.Width;
            int screenLocationX = System.Windows.Forms.Screen.FromControl(mainView).WorkingArea.X;

            // Branch for a working area that starts at a negative X. Example: area X=-1920, width
            // 1920, main view X=-1800, width 800. Then difference2 = 1920 - 1800 = 120 and
            // difference1 = 1000 - 0 = 1000, the same gaps the other branch gives.
            if (screenLocationX < 0)
            {
                difference2 = Math.Abs(screenLocationX) - Math.Abs(mainViewLocationX);
                difference1 = Math.Abs(mainViewLocationX + mainViewWidth) - Math.Abs(screenLocationX + screenWidth);
            }
            else
            {
                difference2 = mainViewLocationX - screenLocationX;
                difference1 = screenLocationX + screenWidth - (mainViewLocationX + mainViewWidth);
            }

            // The comparison is strict, so a gap exactly as wide as the form does not count as
            // room.
            if (difference1 > this.Size.Width)
            {
                this.Location = new Point(mainViewLocationX + mainViewWidth, mainViewLocationY);
            }
            else if (difference2 > this.Size.Width)
            {
                this.Location = new Point(mainViewLocationX - this.Size.Width, mainViewLocationY);
            }
        }

        /// <summary>
        /// Alpha is masked off, so only RGB decides the name: a half-transparent pure red still
        /// matches "Red". The scan follows KnownColor enum order and returns the first named,
        /// non-system, non-transparent color with the same RGB. System colors are skipped so a name
        /// like a control or window color never appears.
        /// </summary>
        private string ColorToName(Color col)
        {
            int argb = col.ToArgb() & 0xffffff;
            foreach (KnownColor kn in Enum.GetValues(typeof(KnownColor)))
            {
                Color known = Color.FromKnownColor(kn);
                if (!known.IsSystemColor && known.A != 0)
                {
                    if ((known.ToArgb() & 0xffffff) == argb)
                    {
                        // Aqua and Cyan share one RGB value and Aqua is reached first in the scan,
                        // so it is renamed here to report Cyan.
                        if (known.Name == "Aqua")
                            return "Cyan";
                        else
                            return known.Name;
                    }
                }
            }

            // No named color matched, so a Color is built from the masked value, whose alpha byte
            // is now zero, and its Name is returned. That Name is a hex form rather than a color
            // word.
            return Color.FromArgb(argb).Name;
        }

        /// <summary>
        /// Only PMode values 1, 2 and 3 select a radio; any other value leaves all three as they
        /// are.
        /// </summary>
        private void SelectPMode()
        {
            switch (consolidator.Data.PMode)
            {
                case 1:
                    pMode1Radio.Checked = true;
                    break;
                case 2:
                    pMode2Radio.Checked = true;
                    break;
                case 3:
                    pMode3Radio.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Unless Data.AlgorithmChanged is set, indicator settings overwrite Data.Algorithm with 1
        /// before it is shown, so loading the form changes the data. Afterwards 1 checks the
        /// alternate radio, and any other value checks the standard one.
        /// </summary>
        private void SelectAlgorithm()
        {
            if (!consolidator.Data.AlgorithmChanged)
            {
                if (settingsId == Strings.Indicator)
                {
                    consolidator.Data.Algorithm = 1;
                }
            }

            if (consolidator.Data.Algorithm == 1)
                algorithmAltRadio.Checked = true;
            else
                algorithmStandardRadio.Checked = true;
        }

        /// <summary>
        /// A position of 0 means the column is unused, and it goes to allColumnsList in the fixed
        /// order Time, Price, Volume, Condition, Ask, Bid. The other 6 - count columns are looked
        /// up by positions 1 through that count. Example: Time=1, Price=2, Bid=3 and the rest 0
        /// puts Volume, Condition and Ask in allColumnsList, then Time, Price and Bid in orderList.
        /// </summary>
        private void FillPositionColumns()
        {
            int fillerarraycount = 0;

            if (consolidator.Data.TimePosition == 0)
            {
                allColumnsList.Items.Add(Strings.Time);
                fillerarraycount++;
            }

            if (consolidator.Data.PricePosition == 0)
            {
                allColumnsList.Items.Add(Strings.Price);
                fillerarraycount++;
            }

            if (consolidator.Data.VolPosition == 0)
            {
                allColumnsList.Items.Add(Strings.Volume);
                fillerarraycount++;
            }

            if (consolidator.Data.CondPosition == 0)
            {
                allColumnsList.Items.Add(Strings.Condition);
                fillerarraycount++;
            }

            if (consolidator.Data.AskPosition == 0)
            {
                allColumnsList.Items.Add(Strings.Ask);
                fillerarraycount++;
            }

            if (consolidator.Data.BidPosition == 0)
            {
                allColumnsList.Items.Add(Strings.Bid);
                fillerarraycount++;
            }

            // fill if necessary
            if (fillerarraycount != 6)
            {
                // x is fixed once at the start, so the loop asks for exactly 6 - fillerarraycount
                // positions.
                for (int x = (6 - fillerarraycount), i = 1; i <= x; i++)
                    orderList.Items.Add(ColumnNameAt(i));
            }
        }

        /// <summary>
        /// Checks the columns in the fixed order Time, Price, Volume, Condition, Ask, Bid and
        /// returns the first whose stored position equals p1. When two columns share a position,
        /// only the earlier one is returned. When none matches, the result is an empty string.
        /// </summary>
        private string ColumnNameAt(int p1)
        {
            string s = "";

            if (consolidator.Data.TimePosition == p1)
            {
                s = Strings.Time;
            }
            else if (consolidator.Data.PricePosition == p1)
            {
                s = Strings.Price;
            }
            else if (consolidator.Data.VolPosition == p1)
            {
                s = Strings.Volume;
            }
            else if (consolidator.Data.CondPosition == p1)
            {
                s = Strings.Condition;
            }
            else if (consolidator.Data.AskPosition == p1)
            {
                s = Strings.Ask;
            }
            else if (consolidator.Data.BidPosition == p1)
            {
                s = Strings.Bid;
            }

            return s;
        }

        /// <summary>
        /// Every position is zeroed first, so a column missing from orderList ends up unused. Each
        /// item's 0-based index plus one then becomes its column's position. Example: orderList
        /// Price, Time gives PricePosition 1 and TimePosition 2, with the other four at 0. An item
        /// that matches no column name is skipped but still uses up its index.
        /// </summary>
        private void SaveColumnOrder()
        {
            ResetColumnPositions();

            int i;
            for (i = 0; i < orderList.Items.Count; i++)
            {
                if ((string)(orderList.Items[i]) == Strings.Time)
                {
                    consolidator.Data.TimePosition = i + 1;
                    // Each item can match only one name, so continue skips the remaining
                    // comparisons for this item.
                    continue;
                }

                if ((string)(orderList.Items[i]) == Strings.Price)
                {
                    consolidator.Data.PricePosition = i + 1;
                    continue;
                }

                if ((string)(orderList.Items[i]) == Strings.Volume)
                {
                    consolidator.Data.VolPosition = i + 1;
                    continue;
                }

                if ((string)(orderList.Items[i]) == Strings.Condition)
                {
                    consolidator.Data.CondPosition = i + 1;
                    continue;
                }

                if ((string)(orderList.Items[i]) == Strings.Ask)
                {
                    consolidator.Data.AskPosition = i + 1;
                    continue;
                }

                if ((string)(orderList.Items[i]) == Strings.Bid)
                {
                    consolidator.Data.BidPosition = i + 1;
                    continue;
                }
            }

            // Called only after all six positions have been rewritten from the list.
            consolidator.AdjustColumns();
        }

        /// <summary>
        /// Zero is the value FillPositionColumns reads as unused, so it sends every column to
        /// allColumnsList until a position is assigned again.
        /// </summary>
        private void ResetColumnPositions()
        {
            consolidator.Data.TimePosition = 0;
            consolidator.Data.PricePosition = 0;
            consolidator.Data.VolPosition = 0;
            consolidator.Data.CondPosition = 0;
            consolidator.Data.BidPosition = 0;
            consolidator.Data.AskPosition = 0;
        }
    }
}
