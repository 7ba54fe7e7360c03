/*
 * Implements a tabbed settings window that edits a shared settings object while it is open. On
 * Load the form first places itself beside the main view, then LoadEverything copies stored values
 * into the controls while InSettings is true, so most change handlers fired by those assignments
 * return early. After that, the control handlers write the new value into jtsData.Data, and for
 * colors, row count, top-most and font also into the live copies held by jtsData or mainView, then
 * assign jtsData.Data to the persistence object's Settings. There is no apply or cancel step.
 * Closing the form assigns the settings once more and clears the main view's Settings property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/*

Logic for the settings window

*/
namespace RalraVia.SummaryTapeV5
{
    /// <summary>
    /// Settings form that works on three objects passed in by its creator: jtsData supplies both
    /// the stored values (Data) and the live display state, jtSettings receives the data every time
    /// something changes, and mainView is repositioned around, restyled and told when the form
    /// closes.
    /// </summary>
    public class JTSTSettings : Form
    {
        // -----------------------------------------------------------------
        #region Private Members
        // -----------------------------------------------------------------
        private JTSummary jtsData = null;
        /// <summary>
        /// Persistence target; handlers assign jtsData.Data to its Settings property right after a
        /// change, so edits are stored as they happen rather than on close.
        /// </summary>
        private IJTCTPersistence jtSettings = null;
        /// <summary>
        /// Main window this form is placed beside; also supplies DisplayFont for the font label,
        /// takes TopMost and ChangeFont directly, and has its Settings property cleared on close.
        /// </summary>
        private JTCTMainView mainView = null;
        /// <summary>
        /// Reentrancy flag: true only while LoadEverything pushes stored values into controls, so
        /// the CheckedChanged and ValueChanged events those assignments raise do not write the same
        /// values back and re-persist them.
        /// </summary>
        private bool InSettings = false;
        // -----------------------------------------------------------------
        #endregion
        // -----------------------------------------------------------------


        // -----------------------------------------------------------------
        #region Constructor / Destructor
        // -----------------------------------------------------------------
        public JTSTSettings(JTSummary s, IJTCTPersistence p, JTCTMainView v, string title)
        {
            // InitializeComponent must run first because it creates every control and wires the
            // handlers; the references are stored afterwards, which works because nothing reads
            // them until the Load event fires when the form is shown.
            InitializeComponent();
            jtsData = s;
            jtSettings = p;
            mainView = v;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing from code, then lets Form
        /// release the controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        // ----------------------------------------------------------------- 
        #region Private method(s)
        // -----------------------------------------------------------------


        // -----------------------------------------------------------------
        // Function 1 - Load up everything
        // -----------------------------------------------------------------
        private void LoadEverything()
        {
            // Each Maximum below is widened to the int range before its Value is assigned, so a
            // stored value only has to meet the designer Minimum. A value outside the range makes
            // the setter throw, the catch swallows the exception, and every control after that
            // point keeps its designer default.
            try
            {
                // Set before the first control assignment so every guarded handler triggered
                // below, including the radio handlers reached through the Load*AudioOptions
                // helpers, returns without touching data.
                InSettings = true;

                /*
                    General options
                */
                checkBoxAlwaysOnTop.Checked  = jtsData.Data.AlwaysOnTop;
                checkBoxShowDepth.Checked    = jtsData.Data.ShowDepth;
                checkBoxResetDelta.Checked   = jtsData.Data.ResetDelta;

                // The cast assumes NumRows is numeric. The designer Minimum of 1 still applies, so
                // a stored 0 is rejected here.
                // Maximum is widened to the int range before the load, so stored values and later
                // user input are not bounded by the designer limits and still fit the int casts
                // in the change handlers.
                numericNumRows.Maximum  = int.MaxValue;
                numericNumRows.Value    = (decimal)jtsData.Data.NumRows;

                numericLeastSignificantDigits.Maximum  = int.MaxValue;
                // The designer leaves this control at the NumericUpDown default Minimum of 0, so
                // for example a stored 5 loads, while a stored -1 makes the Value setter throw and
                // the remaining controls are skipped.
                numericLeastSignificantDigits.Value    = (decimal)jtsData.Data.LeastSignificantDigits;

                numericColumnSpacing.Maximum  = int.MaxValue;
                // ColumnSpacing and DepthMult both keep a designer Minimum of 1, so a stored 0 for
                // either is rejected by the setter.
                numericColumnSpacing.Value    = (decimal)jtsData.Data.ColumnSpacing;

                numericDepthMult.Maximum  = int.MaxValue;
                numericDepthMult.Value    = (decimal)jtsData.Data.DepthMult;

                numericMaxPrints.Maximum  = int.MaxValue;
                // The designer caps this control at 10000000 with a default of 20; widening
                // Maximum lets a larger stored count through up to int.MaxValue.
                numericMaxPrints.Value    = (decimal)jtsData.Data.MaxPrints;

                // Only a stored DType of exactly 1 selects Type 1; every other value, including 0
                // or 3, takes the else branch.
                if (jtsData.Data.DType == 1)
                {
                    radioDisplayType1.Checked = true;
                }
                else
                {
                    radioDisplayType1.Checked = false;
                }

                /*
                    Divergence options
                */
                checkBoxDivergenceAlert.Checked       = jtsData.Data.DivergenceAlert;

                numericDivAlertMin.Maximum       = int.MaxValue;
                // The designer caps this at 10000; the widened Maximum lets a larger stored
                // threshold load and be edited.
                numericDivAlertMin.Value         = (decimal)jtsData.Data.DivAlertMin;

                checkBoxPlotDivergence.Checked         = jtsData.Data.PlotDivergence;

                // Color buttons act as swatches: the button's BackColor shows the color and the
                // neighbouring label shows the name from GetColorText. Colors are read from
                // jtsData's own color properties, not from Data.
                buttonBullishDivColor.BackColor     = jtsData.BullishDivergenceColor;
                labelBullishDivColorName.Text          = GetColorText(jtsData.BullishDivergenceColor);

                buttonBearishDivColor.BackColor     = jtsData.BearishDivergenceColor;
                labelBearishDivColorName.Text          = GetColorText(jtsData.BearishDivergenceColor);

                // Chooses Default, None or Custom for each divergence side from the stored wav
                // strings; the radio CheckedChanged handlers fire but exit because InSettings is
                // still true.
                LoadDivergenceAudioOptions();

                /*
                    Iceberg Options
                */
                checkBoxIcebergAlert.Checked      = jtsData.Data.IcebergAlert;

                numericIcebergMinQty.Maximum      = int.MaxValue;
                // Same widening as the divergence threshold; the designer Maximum here is also
                // 10000.
                numericIcebergMinQty.Value        = (decimal)jtsData.Data.IceberAlertMinQty;

                checkBoxPlotIceberg.Checked      = jtsData.Data.PlotIceberg;

                buttonBidIcebergColor.BackColor    = jtsData.BidIcebergColor;
                labelBidIcebergColorName.Text         = GetColorText(jtsData.BidIcebergColor);

                buttonAskIcebergColor.BackColor    = jtsData.AskIcebergColor;
                labelAskIcebergColorName.Text         = GetColorText(jtsData.AskIcebergColor);

                LoadIcebergAudioOptions();

                /*
                    Large quantity options
                */
                checkBoxLargeQtyAlert.Checked      = jtsData.Data.LargeQtyAlert;

                numericLargeQtyMin.Maximum      = int.MaxValue;
                // Same widening again; the designer Maximum for the large quantity threshold is
                // 10000.
                numericLargeQtyMin.Value        = (decimal)jtsData.Data.LargeQtyMin;

                checkBoxPlotLargeQty.Checked      = jtsData.Data.PlotLargeQty;

                buttonBidLargeQtyColor.BackColor    = jtsData.BidLargeQtyColor;
                labelBidLargeQtyColorName.Text         = GetColorText(jtsData.BidLargeQtyColor);

                buttonAskLargeQtyColor.BackColor    = jtsData.AskLargeQtyColor;
                labelAskLargeQtyColorName.Text         = GetColorText(jtsData.AskLargeQtyColor);

                LoadLargeQtyAudioOptions();

                /*
                    Look
                */
                labelFontValue.Text         = String.Format("{0}, {1}", mainView.DisplayFont.Name, mainView.DisplayFont.Size);
                
                buttonUpTickColor.BackColor    = jtsData.UpTickColor;
                labelUpTickColorName.Text         = GetColorText(jtsData.UpTickColor);

                buttonDownTickColor.BackColor    = jtsData.DownTickColor;
                labelDownTickColorName.Text         = GetColorText(jtsData.DownTickColor);

                buttonCurrentColor.BackColor    = jtsData.CurrentColor;
                labelCurrentColorName.Text         = GetColorText(jtsData.CurrentColor);

                buttonBackgroundColor.BackColor    = jtsData.BackgroundColor;
                labelBackgroundColorName.Text         = GetColorText(jtsData.BackgroundColor);
            }
            catch (System.Exception ex)
            {
                string a = ex.ToString();
            }

            // Reset outside the try, so handlers respond to the user again even when the load
            // stopped partway through.
            InSettings = false;
        }


        /// <summary>
        /// Places this form next to the main view on the screen that holds it, to the right if the
        /// free width there is larger than this form's width, else to the left, else leaves the
        /// location alone. Example with a working area from X 0 and width 1920: a main view at X
        /// 100 with width 600 leaves l = 100 and r = 1920 - 700 = 1220, so a 500-wide form goes to
        /// X 700 at the main view's Y. A main view at X 1400 with width 500 leaves r = 20 and l =
        /// 1400, so the form goes to X 900.
        /// </summary>
        private void ResizWindow()
        {
            // Form location
            int l           = 0;
            int r           = 0;
            // Only the main view's X, Y and width are used; the form is top-aligned with it and
            // its height is never checked.
            int startX      = mainView.Location.X;
            int startY      = mainView.Location.Y;
            int width       = mainView.Size.Width;

            // Screen.FromControl picks the screen holding the largest part of the main view, and
            // WorkingArea leaves out the taskbar, so the gaps are measured inside usable space.
            int currScreenWidth = Screen.FromControl(mainView).WorkingArea.Size.Width;
            int currScreenStartX = Screen.FromControl(mainView).WorkingArea.X;

            // A screen whose working area starts left of the primary screen has a negative X, and
            // this branch computes the two gaps from absolute values instead of plain differences.
            if (currScreenStartX < 0)
            {
                l = Math.Abs(currScreenStartX) - Math.Abs(startX);
                r = Math.Abs(startX + width) - Math.Abs(currScreenStartX + currScreenWidth);
            }
            else
            {
                // l is the free width between the working area's left edge and the main view; r is
                // the free width between the main view's right edge and the working area's right
                // edge.
                l = startX - currScreenStartX;
                r = (currScreenStartX + currScreenWidth) - (startX + width);
            }


            // The right side is tried first and both tests are strict, so a gap exactly as wide as
            // the form does not count as room.
            if (r > Size.Width)
            {
                Location = new Point(startX + width, startY);
            }
            else if (l > Size.Width)
            {
                Location = new Point(startX - Size.Width, startY);
            }
        }



        /// <summary>
        /// Turns a color into a display name by comparing RGB only, ignoring alpha. Known colors
        /// are scanned in KnownColor enum order, skipping system colors and any with alpha 0 such
        /// as Transparent, and the first with the same RGB wins; since Aqua and Cyan share 00FFFF,
        /// a cyan pick is shown as "Aqua", and likewise Magenta shows as "Fuchsia".
        /// </summary>
        private string GetColorText(Color c)
        {
            // Masking with 0xFFFFFF drops the alpha byte, so a half-transparent red and an opaque
            // red both reduce to FF0000 and get the same name.
            int rgb = c.ToArgb() & 0xFFFFFF;


            var knownColorsList = Enum.GetValues(typeof(KnownColor));

            foreach (KnownColor knownColor in knownColorsList)
            {
                Color currentColor = Color.FromKnownColor(knownColor);

                // System colors are skipped so a user color is never labelled with a theme name
                // such as a window or control color that happens to share its RGB.
                if (currentColor.IsSystemColor == false && currentColor.A != 0)
                {

                    int rgb2 = currentColor.ToArgb() & 0xFFFFFF;

                    if (rgb2 == rgb)
                    {
                        if (currentColor.Name == "0")
                        {
                            return "Red";
                        }
                        else
                        {
                            return currentColor.Name;
                        }
                    }
                }
            }

            // No match: the masked value has alpha 0, so Color.FromArgb builds an unnamed color
            // whose Name is its value in lowercase hex without leading zeros, for example 0x00AB12
            // gives "ab12".
            return Color.FromArgb(rgb).Name;
        }


        /// <summary>
        /// Maps each stored divergence wav string to a radio choice: empty selects Default, "0"
        /// selects None (the control named Silent), anything else selects Custom. Only Custom shows
        /// the file picker, and its label is filled from the separate DivergenceBullishAudio or
        /// DivergenceBearishAudio path, not from the wav string that chose the mode.
        /// </summary>
        private void LoadDivergenceAudioOptions()
        {
            if (jtsData.Data.BullDivAlertWav == "")
            {
                radioBullDivDefault.Checked = true;
                Bull_ManageBullAudioSettings(false);
            }
            else if (jtsData.Data.BullDivAlertWav == "0")
            {
                radioBullDivSilent.Checked = true;
                Bull_ManageBullAudioSettings(false);
            }
            else
            {
                radioBullDivCustom.Checked = true;
                Bull_ManageBullAudioSettings(true);
            }

            if (jtsData.Data.BearDivAlertWav == "")
            {
                radioBearDivDefault.Checked = true;
                Bear_ManageBullAudioSettings(false);
            }
            else if (jtsData.Data.BearDivAlertWav == "0")
            {
                radioBearDivSilent.Checked = true;
                Bear_ManageBullAudioSettings(false);
            }
            else
            {
                radioBearDivCustom.Checked = true;
                Bear_ManageBullAudioSettings(true);
            }
        }



        /// <summary>
        /// Shows and enables the bullish Select button and file label only in Custom mode. When
        /// hiding, the label text is left as it was; when showing, it is refreshed from
        /// DivergenceBullishAudio through GetFilenameFromFullpath.
        /// </summary>
        private void Bull_ManageBullAudioSettings(bool enable)
        {
            buttonBullDivAudio.Enabled = enable;
            buttonBullDivAudio.Visible = enable;
            labelBullDivAudioFile.Visible = enable;

            if (enable == true)
            {
                labelBullDivAudioFile.Text = GetFilenameFromFullpath(jtsData.Data.DivergenceBullishAudio);
            }
        }

        /// <summary>
        /// Bearish counterpart of the helper above; it reads DivergenceBearishAudio for the label.
        /// </summary>
        private void Bear_ManageBullAudioSettings(bool enable)
        {
            buttonBearDivAudio.Enabled = enable;
            buttonBearDivAudio.Visible = enable;
            labelBearDivAudioFile.Visible = enable;

            if (enable == true)
            {
                labelBearDivAudioFile.Text = GetFilenameFromFullpath(jtsData.Data.DivergenceBearishAudio);
            }
        }



        /// <summary>
        /// Same three-way mapping as the divergence version, applied to the bid and ask iceberg wav
        /// strings, with IcebergBidAudio and IcebergAskAudio supplying the custom file labels.
        /// </summary>
        private void LoadIcebergAudioOptions()
        {
            if (jtsData.Data.BidIcebergAlertWav == "")
            {
                radioBidIcebergDefault.Checked = true;
                Bid_ManageIcebergAudioSettings(false);
            }
            else if (jtsData.Data.BidIcebergAlertWav == "0")
            {
                radioBidIcebergSilent.Checked = true;
                Bid_ManageIcebergAudioSettings(false);
            }
            else
            {
                radioBidIcebergCustom.Checked = true;
                Bid_ManageIcebergAudioSettings(true);
            }

            if (jtsData.Data.AskIcebergAlertWav == "")
            {
                radioAskIcebergDefault.Checked = true;
                Ask_ManageIcebergAudioSettings(false);
            }
            else if (jtsData.Data.AskIcebergAlertWav == "0")
            {
                radioAskIcebergSilent.Checked = true;
                Ask_ManageIcebergAudioSettings(false);
            }
            else
            {
                radioAskIcebergCustom.Checked = true;
                Ask_ManageIcebergAudioSettings(true);
            }
        }



        /// <summary>
        /// Shows the bid iceberg Select button and file label only in Custom mode; the label is
        /// refreshed from IcebergBidAudio when shown.
        /// </summary>
        private void Bid_ManageIcebergAudioSettings(bool enable)
        {
            buttonBidIcebergAudio.Enabled = enable;
            buttonBidIcebergAudio.Visible = enable;
            labelBidIcebergAudioFile.Visible = enable;

            if (enable == true)
            {
                labelBidIcebergAudioFile.Text = GetFilenameFromFullpath(jtsData.Data.IcebergBidAudio);
            }
        }

        /// <summary>
        /// Ask counterpart; the label comes from IcebergAskAudio.
        /// </summary>
        private void Ask_ManageIcebergAudioSettings(bool enable)
        {
            buttonAskIcebergAudio.Enabled = enable;
            buttonAskIcebergAudio.Visible = enable;
            labelAskIcebergAudioFile.Visible = enable;

            if (enable == true)
            {
                labelAskIcebergAudioFile.Text = GetFilenameFromFullpath(jtsData.Data.IcebergAskAudio);
            }
        }



        /// <summary>
        /// Same mapping for the large quantity alerts, reading BidLargeQtyAlertWav and
        /// AskLargeQtyAlertWav.
        /// </summary>
        private void LoadLargeQtyAudioOptions()
        {
            if (jtsData.Data.BidLargeQtyAlertWav == "")
            {
                radioBidLargeQtyDefault.Checked = true;
                Bid_ManageLargeQtyAudioSettings(false);
            }
            else if (jtsData.Data.BidLargeQtyAlertWav == "0")
            {
                radioBidLargeQtySilent.Checked = true;
                Bid_ManageLargeQtyAudioSettings(false);
            }
            else
            {
                radioBidLargeQtyCustom.Checked = true;
                Bid_ManageLargeQtyAudioSettings(true);
            }

            if (jtsData.Data.AskLargeQtyAlertWav == "")
            {
                radioAskLargeQtyDefault.Checked = true;
                Ask_ManageLargeQtyAudioSettings(false);
            }
            else if (jtsData.Data.AskLargeQtyAlertWav == "0")
            {
                radioAskLargeQtySilent.Checked = true;
                Ask_ManageLargeQtyAudioSettings(false);
            }
            else
            {
                radioAskLargeQtyCustom.Checked = true;
                Ask_ManageLargeQtyAudioSettings(true);
            }
        }



        /// <summary>
        /// Shows the bid large quantity Select button and file label only in Custom mode; the label
        /// is refreshed from LargeQtyBidAudio.
        /// </summary>
        private void Bid_ManageLargeQtyAudioSettings(bool enable)
        {
            buttonBidLargeQtyAudio.Enabled = enable;
            buttonBidLargeQtyAudio.Visible = enable;
            labelBidLargeQtyAudioFile.Visible = enable;

            if (enable == true)
            {
                labelBidLargeQtyAudioFile.Text = GetFilenameFromFullpath(jtsData.Data.LargeQtyBidAudio);
            }
        }

        /// <summary>
        /// Ask counterpart; the label comes from LargeQtyAskAudio.
        /// </summary>
        private void Ask_ManageLargeQtyAudioSettings(bool enable)
        {
            buttonAskLargeQtyAudio.Enabled = enable;
            buttonAskLargeQtyAudio.Visible = enable;
            labelAskLargeQtyAudioFile.Visible = enable;

            if (enable == true)
            {
                labelAskLargeQtyAudioFile.Text = GetFilenameFromFullpath(jtsData.Data.LargeQtyAskAudio);
            }
        }



        /// <summary>
        /// Returns the bare file name for display, or "No Audio Set" when the path is empty or no
        /// file exists there. For example a path ending in "\snd\alert.wav" gives "alert.wav" if
        /// the file is present and "No Audio Set" once it has been moved or deleted. A null path
        /// also gives "No Audio Set", because File.Exists returns false for null.
        /// </summary>
        private string GetFilenameFromFullpath(string audioFilepath)
        {
            string retVal = "No Audio Set";

            if (audioFilepath != "")
            {
                if (System.IO.File.Exists(audioFilepath))
                {
                    retVal = System.IO.Path.GetFileName(audioFilepath);
                }
            }

            return retVal;
        }
        #endregion
        // -----------------------------------------------------------------
        // #####################
        // Miscellaneous Events
        // #####################
        private void JTSettings_Load(object sender, EventArgs e) 
        {
            // Runs once when the form is first shown: the form is positioned from the main view's
            // current bounds, then the controls are filled.
            ResizWindow();
            LoadEverything();
        }

        /// <summary>
        /// Assigns the edited data to the persistence object one last time and clears the main
        /// view's Settings property; the form does not cancel the close.
        /// </summary>
        private void JTSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            jtSettings.Settings = jtsData.Data;
            mainView.Settings = null;
        }

        // #####################
        // General
        // #####################
        private void checkBoxAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            // Besides storing the flag, the main view's TopMost is changed here directly, so the
            // effect is visible without waiting for anything to reread Data.
            jtsData.Data.AlwaysOnTop = checkBoxAlwaysOnTop.Checked;
            mainView.TopMost = checkBoxAlwaysOnTop.Checked;

            jtSettings.Settings = jtsData.Data;
        }

        private void checkBoxShowDepth_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            // Flags jtsData to rebuild its formatted output, since showing or hiding depth changes
            // the layout.
            jtsData.Reformat = true;

            jtsData.Data.ShowDepth = checkBoxShowDepth.Checked;
            jtSettings.Settings = jtsData.Data; 
        }

        private void checkBoxResetDelta_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.ResetDelta = checkBoxResetDelta.Checked;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericNumRows_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            // The row count goes to both the stored Data and the live DisplayList, so the visible
            // list resizes now and the value survives a restart. The cast is in range because
            // LoadEverything widened Maximum to int.MaxValue.
            jtsData.Data.NumRows = (int)numericNumRows.Value;
            jtsData.DisplayList.NumRows = (int)numericNumRows.Value;
            jtSettings.Settings = jtsData.Data; 
        }

        private void numericLeastSignificantDigits_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            // Changing the digit count changes how values are formatted, so Reformat is raised
            // after the new count is stored.
            jtsData.Data.LeastSignificantDigits = (int)numericLeastSignificantDigits.Value;
            jtsData.Reformat = true;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericColumnSpacing_ValueChanged(object sender, EventArgs e)
        {
            // The spacing is stored first because SetColumnSpacing is called right after it;
            // Reformat then asks for the output to be rebuilt with the new spacing.
            jtsData.Data.ColumnSpacing = (int)numericColumnSpacing.Value;
            jtsData.SetColumnSpacing();
            jtsData.Reformat = true;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericDepthMult_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.DepthMult = (int)numericDepthMult.Value;
            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// Both display type radios are wired to this handler, so switching fires it twice, once
        /// for the radio losing the check and once for the one gaining it.
        /// </summary>
        private void radioDisplayType1_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            int dType = 0;

            // The type is taken from radioDisplayType1 alone: checked gives 1, unchecked gives 2,
            // whichever radio raised the event.
            if (radioDisplayType1.Checked) { dType = 1; }
            else { dType = 2; }

            jtsData.Data.DType = dType;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericMaxPrints_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.MaxPrints = (int)numericMaxPrints.Value;
            jtSettings.Settings = jtsData.Data;
        }


        // #####################
        // Divergence Alert tab
        // #####################
        private void checkBoxDivergenceAlert_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.DivergenceAlert = checkBoxDivergenceAlert.Checked;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericDivAlertMin_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.DivAlertMin = (int)numericDivAlertMin.Value;
            jtSettings.Settings = jtsData.Data;
        }

        private void checkBoxPlotDivergence_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.PlotDivergence = checkBoxPlotDivergence.Checked;
            jtSettings.Settings = jtsData.Data;
        }


        /// <summary>
        /// Opens the shared color dialog; only on OK does it update the swatch, the name label, the
        /// stored color in Data through SetColor and the live color on jtsData, then persist.
        /// Cancel leaves everything as it was.
        /// </summary>
        private void buttonBullishDivColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonBullishDivColor.BackColor                    = SelectBullishDivergenceColor.Color;
                labelBullishDivColorName.Text                         = GetColorText(SelectBullishDivergenceColor.Color);
                // Two copies are kept in step: the serialisable color inside Data, updated through
                // SetColor, and the Color property on jtsData assigned just below.
                jtsData.Data.BullishDivergenceColor.SetColor(SelectBullishDivergenceColor.Color);
             
                jtsData.BullishDivergenceColor          = SelectBullishDivergenceColor.Color;

                jtSettings.Settings                     = jtsData.Data;
            }
        }

        /// <summary>
        /// Same flow as the bullish button, writing to the bearish copies; it opens the same shared
        /// dialog.
        /// </summary>
        private void buttonBearishDivColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonBearishDivColor.BackColor                    = SelectBullishDivergenceColor.Color;
                labelBearishDivColorName.Text                         = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.Data.BearishDivergenceColor.SetColor(SelectBullishDivergenceColor.Color);
                
                jtsData.BearishDivergenceColor          = SelectBullishDivergenceColor.Color;

                jtSettings.Settings                     = jtsData.Data;
            }
        }


        /// <summary>
        /// All three bullish audio radios share this handler, so a switch fires it once for the
        /// radio losing the check and once for the one gaining it; both runs read the current
        /// Default and Silent states and reach the same result.
        /// </summary>
        private void radioBullDivAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            if (radioBullDivDefault.Checked == true)
            {
                // An empty string is the Default marker that LoadDivergenceAudioOptions maps back
                // to the Default radio.
                jtsData.Data.BullDivAlertWav = "";
                Bull_ManageBullAudioSettings(false);
            }
            else if (radioBullDivSilent.Checked == true)
            {
                // "0" is the marker for the None choice; LoadDivergenceAudioOptions maps it back
                // to the Silent radio.
                jtsData.Data.BullDivAlertWav = "0";
                Bull_ManageBullAudioSettings(false);
            }
            else
            {
                // Any value other than "" or "0" means Custom; this fixed path literal only serves
                // as that marker. The sound actually picked is stored separately in
                // DivergenceBullishAudio by the Select button.
                jtsData.Data.BullDivAlertWav = "D:\\\\SummaryTapeAudio\\\\carAlarm.wav";
                Bull_ManageBullAudioSettings(true);
            }

            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// Bearish mirror of the bullish radio handler, using the same "" and "0" markers.
        /// </summary>
        private void radioBearDivAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            if (radioBearDivDefault.Checked == true)
            {
                jtsData.Data.BearDivAlertWav = "";
                Bear_ManageBullAudioSettings(false);
            }
            else if (radioBearDivSilent.Checked == true)
            {
                jtsData.Data.BearDivAlertWav = "0";
                Bear_ManageBullAudioSettings(false);
            }
            else
            {
                jtsData.Data.BearDivAlertWav = "D:\\\\SummaryTapeAudio\\\\carAlarm.wav";
                Bear_ManageBullAudioSettings(true);
            }

            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// On OK the full path is stored in DivergenceBullishAudio and persisted, while the label
        /// shows only the file name, or "No Audio Set" if the path does not name an existing file.
        /// </summary>
        private void buttonBullDivAudio_Click(object sender, EventArgs e)
        {
            if (openWaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelBullDivAudioFile.Text                         = GetFilenameFromFullpath(openWaveFileDialog.FileName);
                jtsData.Data.DivergenceBullishAudio     = openWaveFileDialog.FileName;
                jtSettings.Settings                     = jtsData.Data;
            }
        }

        /// <summary>
        /// Bearish mirror of the Select button above, storing into DivergenceBearishAudio.
        /// </summary>
        private void buttonBearDivAudio_Click(object sender, EventArgs e)
        {
            if (openWaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelBearDivAudioFile.Text                         = GetFilenameFromFullpath(openWaveFileDialog.FileName);
                jtsData.Data.DivergenceBearishAudio     = openWaveFileDialog.FileName;
                jtSettings.Settings                     = jtsData.Data;
            }
        }


        // #####################
        // Iceberg Alert Tab
        // #####################
        private void checkBoxIcebergAlert_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.IcebergAlert = checkBoxIcebergAlert.Checked;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericIcebergMinQty_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            // The cast to int is in range because LoadEverything widened this control's Maximum to
            // int.MaxValue.
            jtsData.Data.IceberAlertMinQty = (int)numericIcebergMinQty.Value;
            jtSettings.Settings = jtsData.Data;
        }

        private void checkBoxPlotIceberg_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.PlotIceberg = checkBoxPlotIceberg.Checked;
            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// Same color flow as the divergence buttons: the swatch, name label, live jtsData color
        /// and Data copy are updated only when the dialog returns OK.
        /// </summary>
        private void buttonBidIcebergColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonBidIcebergColor.BackColor                    = SelectBullishDivergenceColor.Color;
                labelBidIcebergColorName.Text                         = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.BidIcebergColor                 = SelectBullishDivergenceColor.Color;
                jtsData.Data.BidIcebergColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings                     = jtsData.Data;
            }
        }

        private void buttonAskIcebergColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonAskIcebergColor.BackColor = SelectBullishDivergenceColor.Color;
                labelAskIcebergColorName.Text = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.AskIcebergColor = SelectBullishDivergenceColor.Color;
                jtsData.Data.AskIcebergColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings = jtsData.Data;
            }
        }


        /// <summary>
        /// Bid iceberg radios share this handler; the markers "" and "0" and the Custom literal
        /// follow the divergence handlers.
        /// </summary>
        private void radioBidIcebergAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            if (radioBidIcebergDefault.Checked == true)
            {
                jtsData.Data.BidIcebergAlertWav = "";
                Bid_ManageIcebergAudioSettings(false);
            }
            else if (radioBidIcebergSilent.Checked == true)
            {
                jtsData.Data.BidIcebergAlertWav = "0";
                Bid_ManageIcebergAudioSettings(false);
            }
            else
            {
                jtsData.Data.BidIcebergAlertWav = "D:\\\\SummaryTapeAudio\\\\carAlarm.wav";
                Bid_ManageIcebergAudioSettings(true);
            }

            jtSettings.Settings = jtsData.Data;
        }

        private void radioAskIcebergAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            if (radioAskIcebergDefault.Checked == true)
            {
                jtsData.Data.AskIcebergAlertWav = "";
                Ask_ManageIcebergAudioSettings(false);
            }
            else if (radioAskIcebergSilent.Checked == true)
            {
                jtsData.Data.AskIcebergAlertWav = "0";
                Ask_ManageIcebergAudioSettings(false);
            }
            else
            {
                jtsData.Data.AskIcebergAlertWav = "D:\\\\SummaryTapeAudio\\\\carAlarm.wav";
                Ask_ManageIcebergAudioSettings(true);
            }

            jtSettings.Settings = jtsData.Data;
        }


        /// <summary>
        /// On OK, IcebergBidAudio gets the full path and is persisted; the label shows just the
        /// file name or "No Audio Set".
        /// </summary>
        private void buttonBidIcebergAudio_Click(object sender, EventArgs e)
        {
            if (openWaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelBidIcebergAudioFile.Text = GetFilenameFromFullpath(openWaveFileDialog.FileName);
                jtsData.Data.IcebergBidAudio = openWaveFileDialog.FileName;
                jtSettings.Settings = jtsData.Data;
            }

        }

        private void buttonAskIcebergAudio_Click(object sender, EventArgs e)
        {
            if (openWaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelAskIcebergAudioFile.Text = GetFilenameFromFullpath(openWaveFileDialog.FileName);
                jtsData.Data.IcebergAskAudio = openWaveFileDialog.FileName;
                jtSettings.Settings = jtsData.Data;
            }
        }

        // #####################
        // Large Qty tab
        // #####################
        private void checkBoxLargeQtyAlert_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.LargeQtyAlert = checkBoxLargeQtyAlert.Checked;
            jtSettings.Settings = jtsData.Data;
        }

        private void numericLargeQtyMin_ValueChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            // Stored as int; the control's Maximum was widened on load so the cast cannot
            // overflow.
            jtsData.Data.LargeQtyMin = (int)numericLargeQtyMin.Value;
            jtSettings.Settings = jtsData.Data;
        }

        private void checkBoxPlotLargeQty_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            jtsData.Data.PlotLargeQty = checkBoxPlotLargeQty.Checked;
            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// Same color flow for the bid large quantity color, applied only on OK.
        /// </summary>
        private void buttonBidLargeQtyColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonBidLargeQtyColor.BackColor        = SelectBullishDivergenceColor.Color;
                labelBidLargeQtyColorName.Text             = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.BidLargeQtyColor    = SelectBullishDivergenceColor.Color;
                jtsData.Data.BidLargeQtyColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings         = jtsData.Data;
            }
        }

        private void buttonAskLargeQtyColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonAskLargeQtyColor.BackColor        = SelectBullishDivergenceColor.Color;
                labelAskLargeQtyColorName.Text             = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.AskLargeQtyColor    = SelectBullishDivergenceColor.Color;
                jtsData.Data.AskLargeQtyColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings = jtsData.Data;
            }
        }

        /// <summary>
        /// Bid large quantity radios share this handler, using the same "" and "0" markers and the
        /// same Custom literal as the other alert tabs.
        /// </summary>
        private void radioBidLargeQtyAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            if (radioBidLargeQtyDefault.Checked == true)
            {
                jtsData.Data.BidLargeQtyAlertWav = "";
                Bid_ManageLargeQtyAudioSettings(false);
            }
            else if (radioBidLargeQtySilent.Checked == true)
            {
                jtsData.Data.BidLargeQtyAlertWav = "0";
                Bid_ManageLargeQtyAudioSettings(false);
            }
            else
            {
                jtsData.Data.BidLargeQtyAlertWav = "D:\\\\SummaryTapeAudio\\\\carAlarm.wav";
                Bid_ManageLargeQtyAudioSettings(true);
            }

            jtSettings.Settings = jtsData.Data;
        }

        private void radioAskLargeQtyAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (InSettings == true) { return; }

            if (radioAskLargeQtyDefault.Checked == true)
            {
                jtsData.Data.AskLargeQtyAlertWav = "";
                Ask_ManageLargeQtyAudioSettings(false);
            }
            else if (radioAskLargeQtySilent.Checked == true)
            {
                jtsData.Data.AskLargeQtyAlertWav = "0";
                Ask_ManageLargeQtyAudioSettings(false);
            }
            else
            {
                jtsData.Data.AskLargeQtyAlertWav = "D:\\\\SummaryTapeAudio\\\\carAlarm.wav";
                Ask_ManageLargeQtyAudioSettings(true);
            }

            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// Unlike the other Select buttons, the data is assigned to Settings after the if block, so
        /// it is persisted even when the dialog is cancelled, with LargeQtyBidAudio unchanged in
        /// that case.
        /// </summary>
        private void buttonBidLargeQtyAudio_Click(object sender, EventArgs e)
        {
            if (openWaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelBidLargeQtyAudioFile.Text = GetFilenameFromFullpath(openWaveFileDialog.FileName);
                jtsData.Data.LargeQtyBidAudio = openWaveFileDialog.FileName;
            }

            jtSettings.Settings = jtsData.Data;
        }

        /// <summary>
        /// Ask mirror of the handler above: LargeQtyAskAudio is updated only on OK, while Settings
        /// is assigned either way.
        /// </summary>
        private void buttonAskLargeQtyAudio_Click(object sender, EventArgs e)
        {
            if (openWaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                labelAskLargeQtyAudioFile.Text = GetFilenameFromFullpath(openWaveFileDialog.FileName);
                jtsData.Data.LargeQtyAskAudio = openWaveFileDialog.FileName;
            }

            jtSettings.Settings = jtsData.Data;
        }




        // #####################
        // Look tab
        // #####################
        private void buttonFont_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored font, so Cancel leaves that font as it was.
            fontDialog1.Font = jtsData.Data.TextFontJT.GetFont();

            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                string a        = fontDialog1.Font.Name;
                float b         = fontDialog1.Font.Size;
                FontStyle s     = fontDialog1.Font.Style;

                // Shows name, size and style, for example "name, 12, Bold", which carries one more
                // part than the text LoadEverything builds.
                labelFontValue.Text = String.Format("{0}, {1}, {2}", a, b, s);

                // The font is stored into Data first, then the main view is told to apply it.
                jtsData.Data.TextFontJT.StoreFont(fontDialog1.Font);

                mainView.ChangeFont();

                // The main view may change size with its new font, so the form is placed beside it
                // again from the updated bounds.
                ResizWindow();

                jtSettings.Settings = jtsData.Data;
            }
        }




        /// <summary>
        /// Up tick color: the shared dialog, then the swatch, name label, live jtsData color and
        /// Data copy, all only on OK.
        /// </summary>
        private void buttonUpTickColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonUpTickColor.BackColor        = SelectBullishDivergenceColor.Color;
                labelUpTickColorName.Text             = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.UpTickColor         = SelectBullishDivergenceColor.Color;
                jtsData.Data.UpTickColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings         = jtsData.Data;
            }
        }
        /// <summary>
        /// Down tick color, updated the same way on OK.
        /// </summary>
        private void buttonDownTickColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonDownTickColor.BackColor        = SelectBullishDivergenceColor.Color;
                labelDownTickColorName.Text             = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.DownTickColor       = SelectBullishDivergenceColor.Color;
                jtsData.Data.DownTickColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings         = jtsData.Data;
            }
        }
        /// <summary>
        /// Current price color, updated the same way on OK.
        /// </summary>
        private void buttonCurrentColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonCurrentColor.BackColor        = SelectBullishDivergenceColor.Color;
                labelCurrentColorName.Text             = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.CurrentColor        = SelectBullishDivergenceColor.Color;
                jtsData.Data.CurrentColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings         = jtsData.Data;
            }
        }
        /// <summary>
        /// Background color, updated the same way on OK.
        /// </summary>
        private void buttonBackgroundColor_Click(object sender, EventArgs e)
        {
            if (SelectBullishDivergenceColor.ShowDialog() == DialogResult.OK)
            {
                buttonBackgroundColor.BackColor        = SelectBullishDivergenceColor.Color;
                labelBackgroundColorName.Text             = GetColorText(SelectBullishDivergenceColor.Color);
                jtsData.BackgroundColor     = SelectBullishDivergenceColor.Color;
                jtsData.Data.BackgroundColor.SetColor(SelectBullishDivergenceColor.Color);
                jtSettings.Settings         = jtsData.Data;
            }
        }
        // -----------------------------------------------------------------
        // -----------------------------------------------------------------


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Panel panelGeneralValues;
        private System.Windows.Forms.Label labelDepthMult;
        /// <summary>
        /// Designer Minimum 1, so a stored multiplier of 0 is refused when the form loads.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericDepthMult;
        private System.Windows.Forms.Label labelColumnSpacing;
        private System.Windows.Forms.NumericUpDown numericColumnSpacing;
        private System.Windows.Forms.Label labelLeastSignificantDigits;
        private System.Windows.Forms.NumericUpDown numericLeastSignificantDigits;
        private System.Windows.Forms.Label labelNumRows;
        /// <summary>
        /// Designer range 1 to 1000; LoadEverything lifts the upper bound to int.MaxValue before
        /// loading.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericNumRows;
        private System.Windows.Forms.Panel panelGeneralOptions;
        private System.Windows.Forms.CheckBox checkBoxResetDelta;
        private System.Windows.Forms.CheckBox checkBoxShowDepth;
        private System.Windows.Forms.CheckBox checkBoxAlwaysOnTop;
        private System.Windows.Forms.TabPage tabPageAlerts;
        private System.Windows.Forms.TabPage tabPageLook;
        private System.Windows.Forms.GroupBox groupBoxDisplayType;
        private System.Windows.Forms.RadioButton radioDisplayType2;
        /// <summary>
        /// Its Checked state alone decides DType (1 or 2) in the shared display type handler.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDisplayType1;
        private System.Windows.Forms.Panel panelColors;
        private System.Windows.Forms.Panel panelFont;
        private System.Windows.Forms.Label labelFontValue;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.TabControl tabControlAlerts;
        private System.Windows.Forms.TabPage tabPageDivergence;
        private System.Windows.Forms.TabPage tabPageIceberg;
        private System.Windows.Forms.TabPage tabPageLargeQty;
        private System.Windows.Forms.Label labelBackgroundColorName;
        private System.Windows.Forms.Button buttonBackgroundColor;
        private System.Windows.Forms.Label labelBackgroundColor;
        private System.Windows.Forms.Label labelCurrentColorName;
        private System.Windows.Forms.Button buttonCurrentColor;
        private System.Windows.Forms.Label labelCurrentColor;
        private System.Windows.Forms.Label labelDownTickColorName;
        private System.Windows.Forms.Button buttonDownTickColor;
        private System.Windows.Forms.Label labelDownTickColor;
        private System.Windows.Forms.Label labelUpTickColorName;
        private System.Windows.Forms.Button buttonUpTickColor;
        private System.Windows.Forms.Label labelUpTickColor;
        private System.Windows.Forms.Panel panelDivergenceAlert;
        private System.Windows.Forms.CheckBox checkBoxPlotDivergence;
        private System.Windows.Forms.Label labelDivAlertMin;
        private System.Windows.Forms.NumericUpDown numericDivAlertMin;
        private System.Windows.Forms.CheckBox checkBoxDivergenceAlert;
        private System.Windows.Forms.Panel panelDivergenceColors;
        private System.Windows.Forms.Label labelBearishDivColorName;
        private System.Windows.Forms.Button buttonBearishDivColor;
        private System.Windows.Forms.Label labelBearishDivColor;
        private System.Windows.Forms.Label labelBullishDivColorName;
        private System.Windows.Forms.Button buttonBullishDivColor;
        private System.Windows.Forms.Label labelBullishDivColor;
        private System.Windows.Forms.Panel panelDivergenceAudio;
        private System.Windows.Forms.GroupBox groupBoxBullDivAudio;
        private System.Windows.Forms.Label labelBullDivAudioFile;
        private System.Windows.Forms.Button buttonBullDivAudio;
        private System.Windows.Forms.RadioButton radioBullDivCustom;
        private System.Windows.Forms.RadioButton radioBullDivSilent;
        private System.Windows.Forms.RadioButton radioBullDivDefault;
        private System.Windows.Forms.GroupBox groupBoxBearDivAudio;
        private System.Windows.Forms.Label labelBearDivAudioFile;
        private System.Windows.Forms.Button buttonBearDivAudio;
        private System.Windows.Forms.RadioButton radioBearDivCustom;
        private System.Windows.Forms.RadioButton radioBearDivSilent;
        private System.Windows.Forms.RadioButton radioBearDivDefault;
        private System.Windows.Forms.Panel panelIcebergAudio;
        private System.Windows.Forms.GroupBox groupBoxAskIcebergAudio;
        private System.Windows.Forms.Label labelAskIcebergAudioFile;
        private System.Windows.Forms.Button buttonAskIcebergAudio;
        private System.Windows.Forms.RadioButton radioAskIcebergCustom;
        private System.Windows.Forms.RadioButton radioAskIcebergSilent;
        private System.Windows.Forms.RadioButton radioAskIcebergDefault;
        private System.Windows.Forms.GroupBox groupBoxBidIcebergAudio;
        private System.Windows.Forms.Label labelBidIcebergAudioFile;
        private System.Windows.Forms.Button buttonBidIcebergAudio;
        private System.Windows.Forms.RadioButton radioBidIcebergCustom;
        private System.Windows.Forms.RadioButton radioBidIcebergSilent;
        private System.Windows.Forms.RadioButton radioBidIcebergDefault;
        private System.Windows.Forms.Panel panelIcebergColors;
        private System.Windows.Forms.Label labelAskIcebergColorName;
        private System.Windows.Forms.Button buttonAskIcebergColor;
        private System.Windows.Forms.Label labelAskIcebergColor;
        private System.Windows.Forms.Label labelBidIcebergColorName;
        private System.Windows.Forms.Button buttonBidIcebergColor;
        private System.Windows.Forms.Label labelBidIcebergColor;
        private System.Windows.Forms.Panel panelIcebergAlert;
        private System.Windows.Forms.CheckBox checkBoxPlotIceberg;
        private System.Windows.Forms.Label labelIcebergMinQty;
        private System.Windows.Forms.NumericUpDown numericIcebergMinQty;
        private System.Windows.Forms.CheckBox checkBoxIcebergAlert;
        private System.Windows.Forms.Panel panelLargeQtyAudio;
        private System.Windows.Forms.GroupBox groupBoxAskLargeQtyAudio;
        private System.Windows.Forms.Label labelAskLargeQtyAudioFile;
        private System.Windows.Forms.Button buttonAskLargeQtyAudio;
        private System.Windows.Forms.RadioButton radioAskLargeQtyCustom;
        private System.Windows.Forms.RadioButton radioAskLargeQtySilent;
        private System.Windows.Forms.RadioButton radioAskLargeQtyDefault;
        private System.Windows.Forms.GroupBox groupBoxBidLargeQtyAudio;
        private System.Windows.Forms.Label labelBidLargeQtyAudioFile;
        private System.Windows.Forms.Button buttonBidLargeQtyAudio;
        private System.Windows.Forms.RadioButton radioBidLargeQtyCustom;
        private System.Windows.Forms.RadioButton radioBidLargeQtySilent;
        private System.Windows.Forms.RadioButton radioBidLargeQtyDefault;
        private System.Windows.Forms.Panel panelLargeQtyColors;
        private System.Windows.Forms.Label labelAskLargeQtyColorName;
        private System.Windows.Forms.Button buttonAskLargeQtyColor;
        private System.Windows.Forms.Label labelAskLargeQtyColor;
        private System.Windows.Forms.Label labelBidLargeQtyColorName;
        private System.Windows.Forms.Button buttonBidLargeQtyColor;
        private System.Windows.Forms.Label labelBidLargeQtyColor;
        private System.Windows.Forms.Panel panelLargeQtyAlert;
        private System.Windows.Forms.CheckBox checkBoxPlotLargeQty;
        private System.Windows.Forms.Label labelLargeQtyMin;
        private System.Windows.Forms.NumericUpDown numericLargeQtyMin;
        private System.Windows.Forms.CheckBox checkBoxLargeQtyAlert;
        /// <summary>
        /// Font picker; its Font is seeded from the stored font before each showing.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog1;
        /// <summary>
        /// The single color dialog used by every color button on the form, not just the bullish
        /// divergence one, so each showing starts from the last color chosen anywhere.
        /// </summary>
        private System.Windows.Forms.ColorDialog SelectBullishDivergenceColor;
        /// <summary>
        /// Shared by all six audio Select buttons and filtered to .wav files.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openWaveFileDialog;
        private System.Windows.Forms.Label labelMaxPrints;
        /// <summary>
        /// Designer Maximum 10000000 and initial value 20, both replaced when LoadEverything runs.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericMaxPrints;

        /// <summary>
        /// Builds the control tree: a main tab control with General, Alerts and Look pages, where
        /// Alerts nests Divergence, Iceberg and Large Qty tabs, each holding an alert panel, a
        /// colors panel and an audio panel. It sets the designer ranges for the numeric controls,
        /// wires each control's CheckedChanged, ValueChanged or Click handler, hooks Load and
        /// FormClosing, and makes the form TopMost with maximize and minimize disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTSTSettings));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.panelGeneralValues = new System.Windows.Forms.Panel();
            this.labelMaxPrints = new System.Windows.Forms.Label();
            this.numericMaxPrints = new System.Windows.Forms.NumericUpDown();
            this.groupBoxDisplayType = new System.Windows.Forms.GroupBox();
            this.radioDisplayType2 = new System.Windows.Forms.RadioButton();
            this.radioDisplayType1 = new System.Windows.Forms.RadioButton();
            this.labelDepthMult = new System.Windows.Forms.Label();
            this.numericDepthMult = new System.Windows.Forms.NumericUpDown();
            this.labelColumnSpacing = new System.Windows.Forms.Label();
            this.numericColumnSpacing = new System.Windows.Forms.NumericUpDown();
            this.labelLeastSignificantDigits = new System.Windows.Forms.Label();
            this.numericLeastSignificantDigits = new System.Windows.Forms.NumericUpDown();
            this.labelNumRows = new System.Windows.Forms.Label();
            this.numericNumRows = new System.Windows.Forms.NumericUpDown();
            this.panelGeneralOptions = new System.Windows.Forms.Panel();
            this.checkBoxResetDelta = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDepth = new System.Windows.Forms.CheckBox();
            this.checkBoxAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.tabPageAlerts = new System.Windows.Forms.TabPage();
            this.tabControlAlerts = new System.Windows.Forms.TabControl();
            this.tabPageDivergence = new System.Windows.Forms.TabPage();
            this.panelDivergenceAudio = new System.Windows.Forms.Panel();
            this.groupBoxBearDivAudio = new System.Windows.Forms.GroupBox();
            this.labelBearDivAudioFile = new System.Windows.Forms.Label();
            this.buttonBearDivAudio = new System.Windows.Forms.Button();
            this.radioBearDivCustom = new System.Windows.Forms.RadioButton();
            this.radioBearDivSilent = new System.Windows.Forms.RadioButton();
            this.radioBearDivDefault = new System.Windows.Forms.RadioButton();
            this.groupBoxBullDivAudio = new System.Windows.Forms.GroupBox();
            this.labelBullDivAudioFile = new System.Windows.Forms.Label();
            this.buttonBullDivAudio = new System.Windows.Forms.Button();
            this.radioBullDivCustom = new System.Windows.Forms.RadioButton();
            this.radioBullDivSilent = new System.Windows.Forms.RadioButton();
            this.radioBullDivDefault = new System.Windows.Forms.RadioButton();
            this.panelDivergenceColors = new System.Windows.Forms.Panel();
            this.labelBearishDivColorName = new System.Windows.Forms.Label();
            this.buttonBearishDivColor = new System.Windows.Forms.Button();
            this.labelBearishDivColor = new System.Windows.Forms.Label();
            this.labelBullishDivColorName = new System.Windows.Forms.Label();
            this.buttonBullishDivColor = new System.Windows.Forms.Button();
            this.labelBullishDivColor = new System.Windows.Forms.Label();
            this.panelDivergenceAlert = new System.Windows.Forms.Panel();
            this.checkBoxPlotDivergence = new System.Windows.Forms.CheckBox();
            this.labelDivAlertMin = new System.Windows.Forms.Label();
            this.numericDivAlertMin = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDivergenceAlert = new System.Windows.Forms.CheckBox();
            this.tabPageIceberg = new System.Windows.Forms.TabPage();
            this.panelIcebergAudio = new System.Windows.Forms.Panel();
            this.groupBoxAskIcebergAudio = new System.Windows.Forms.GroupBox();
            this.labelAskIcebergAudioFile = new System.Windows.Forms.Label();
            this.buttonAskIcebergAudio = new System.Windows.Forms.Button();
            this.radioAskIcebergCustom = new System.Windows.Forms.RadioButton();
            this.radioAskIcebergSilent = new System.Windows.Forms.RadioButton();
            this.radioAskIcebergDefault = new System.Windows.Forms.RadioButton();
            this.groupBoxBidIcebergAudio = new System.Windows.Forms.GroupBox();
            this.labelBidIcebergAudioFile = new System.Windows.Forms.Label();
            this.buttonBidIcebergAudio = new System.Windows.Forms.Button();
            this.radioBidIcebergCustom = new System.Windows.Forms.RadioButton();
            this.radioBidIcebergSilent = new System.Windows.Forms.RadioButton();
            this.radioBidIcebergDefault = new System.Windows.Forms.RadioButton();
            this.panelIcebergColors = new System.Windows.Forms.Panel();
            this.labelAskIcebergColorName = new System.Windows.Forms.Label();
            this.buttonAskIcebergColor = new System.Windows.Forms.Button();
            this.labelAskIcebergColor = new System.Windows.Forms.Label();
            this.labelBidIcebergColorName = new System.Windows.Forms.Label();
            this.buttonBidIcebergColor = new System.Windows.Forms.Button();
            this.labelBidIcebergColor = new System.Windows.Forms.Label();
            this.panelIcebergAlert = new System.Windows.Forms.Panel();
            this.checkBoxPlotIceberg = new System.Windows.Forms.CheckBox();
            this.labelIcebergMinQty = new System.Windows.Forms.Label();
            this.numericIcebergMinQty = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIcebergAlert = new System.Windows.Forms.CheckBox();
            this.tabPageLargeQty = new System.Windows.Forms.TabPage();
            this.panelLargeQtyAudio = new System.Windows.Forms.Panel();
            this.groupBoxAskLargeQtyAudio = new System.Windows.Forms.GroupBox();
            this.labelAskLargeQtyAudioFile = new System.Windows.Forms.Label();
            this.buttonAskLargeQtyAudio = new System.Windows.Forms.Button();
            this.radioAskLargeQtyCustom = new System.Windows.Forms.RadioButton();
            this.radioAskLargeQtySilent = new System.Windows.Forms.RadioButton();
            this.radioAskLargeQtyDefault = new System.Windows.Forms.RadioButton();
            this.groupBoxBidLargeQtyAudio = new System.Windows.Forms.GroupBox();
            this.labelBidLargeQtyAudioFile = new System.Windows.Forms.Label();
            this.buttonBidLargeQtyAudio = new System.Windows.Forms.Button();
            this.radioBidLargeQtyCustom = new System.Windows.Forms.RadioButton();
            this.radioBidLargeQtySilent = new System.Windows.Forms.RadioButton();
            this.radioBidLargeQtyDefault = new System.Windows.Forms.RadioButton();
            this.panelLargeQtyColors = new System.Windows.Forms.Panel();
            this.labelAskLargeQtyColorName = new System.Windows.Forms.Label();
            this.buttonAskLargeQtyColor = new System.Windows.Forms.Button();
            this.labelAskLargeQtyColor = new System.Windows.Forms.Label();
            this.labelBidLargeQtyColorName = new System.Windows.Forms.Label();
            this.buttonBidLargeQtyColor = new System.Windows.Forms.Button();
            this.labelBidLargeQtyColor = new System.Windows.Forms.Label();
            this.panelLargeQtyAlert = new System.Windows.Forms.Panel();
            this.checkBoxPlotLargeQty = new System.Windows.Forms.CheckBox();
            this.labelLargeQtyMin = new System.Windows.Forms.Label();
            this.numericLargeQtyMin = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLargeQtyAlert = new System.Windows.Forms.CheckBox();
            this.tabPageLook = new System.Windows.Forms.TabPage();
            this.panelColors = new System.Windows.Forms.Panel();
            this.labelBackgroundColorName = new System.Windows.Forms.Label();
            this.buttonBackgroundColor = new System.Windows.Forms.Button();
            this.labelBackgroundColor = new System.Windows.Forms.Label();
            this.labelCurrentColorName = new System.Windows.Forms.Label();
            this.buttonCurrentColor = new System.Windows.Forms.Button();
            this.labelCurrentColor = new System.Windows.Forms.Label();
            this.labelDownTickColorName = new System.Windows.Forms.Label();
            this.buttonDownTickColor = new System.Windows.Forms.Button();
            this.labelDownTickColor = new System.Windows.Forms.Label();
            this.labelUpTickColorName = new System.Windows.Forms.Label();
            this.buttonUpTickColor = new System.Windows.Forms.Button();
            this.labelUpTickColor = new System.Windows.Forms.Label();
            this.panelFont = new System.Windows.Forms.Panel();
            this.labelFontValue = new System.Windows.Forms.Label();
            this.buttonFont = new System.Windows.Forms.Button();
            this.labelFont = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SelectBullishDivergenceColor = new System.Windows.Forms.ColorDialog();
            this.openWaveFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControlMain.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.panelGeneralValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxPrints)).BeginInit();
            this.groupBoxDisplayType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDepthMult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumnSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeastSignificantDigits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumRows)).BeginInit();
            this.panelGeneralOptions.SuspendLayout();
            this.tabPageAlerts.SuspendLayout();
            this.tabControlAlerts.SuspendLayout();
            this.tabPageDivergence.SuspendLayout();
            this.panelDivergenceAudio.SuspendLayout();
            this.groupBoxBearDivAudio.SuspendLayout();
            this.groupBoxBullDivAudio.SuspendLayout();
            this.panelDivergenceColors.SuspendLayout();
            this.panelDivergenceAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDivAlertMin)).BeginInit();
            this.tabPageIceberg.SuspendLayout();
            this.panelIcebergAudio.SuspendLayout();
            this.groupBoxAskIcebergAudio.SuspendLayout();
            this.groupBoxBidIcebergAudio.SuspendLayout();
            this.panelIcebergColors.SuspendLayout();
            this.panelIcebergAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericIcebergMinQty)).BeginInit();
            this.tabPageLargeQty.SuspendLayout();
            this.panelLargeQtyAudio.SuspendLayout();
            this.groupBoxAskLargeQtyAudio.SuspendLayout();
            this.groupBoxBidLargeQtyAudio.SuspendLayout();
            this.panelLargeQtyColors.SuspendLayout();
            this.panelLargeQtyAlert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLargeQtyMin)).BeginInit();
            this.tabPageLook.SuspendLayout();
            this.panelColors.SuspendLayout();
            this.panelFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabPageGeneral);
            this.tabControlMain.Controls.Add(this.tabPageAlerts);
            this.tabControlMain.Controls.Add(this.tabPageLook);
            this.tabControlMain.Location = new System.Drawing.Point(2, 1);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(490, 261);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.panelGeneralValues);
            this.tabPageGeneral.Controls.Add(this.panelGeneralOptions);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(482, 235);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // panelGeneralValues
            // 
            this.panelGeneralValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGeneralValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGeneralValues.Controls.Add(this.labelMaxPrints);
            this.panelGeneralValues.Controls.Add(this.numericMaxPrints);
            this.panelGeneralValues.Controls.Add(this.groupBoxDisplayType);
            this.panelGeneralValues.Controls.Add(this.labelDepthMult);
            this.panelGeneralValues.Controls.Add(this.numericDepthMult);
            this.panelGeneralValues.Controls.Add(this.labelColumnSpacing);
            this.panelGeneralValues.Controls.Add(this.numericColumnSpacing);
            this.panelGeneralValues.Controls.Add(this.labelLeastSignificantDigits);
            this.panelGeneralValues.Controls.Add(this.numericLeastSignificantDigits);
            this.panelGeneralValues.Controls.Add(this.labelNumRows);
            this.panelGeneralValues.Controls.Add(this.numericNumRows);
            this.panelGeneralValues.Location = new System.Drawing.Point(6, 73);
            this.panelGeneralValues.Name = "panelGeneralValues";
            this.panelGeneralValues.Size = new System.Drawing.Size(470, 159);
            this.panelGeneralValues.TabIndex = 1;
            // 
            // labelMaxPrints
            // 
            this.labelMaxPrints.AutoSize = true;
            this.labelMaxPrints.Location = new System.Drawing.Point(315, 105);
            this.labelMaxPrints.Name = "labelMaxPrints";
            this.labelMaxPrints.Size = new System.Drawing.Size(109, 13);
            this.labelMaxPrints.TabIndex = 17;
            this.labelMaxPrints.Text = "Max Prints";
            // 
            // numericMaxPrints
            // 
            this.numericMaxPrints.Location = new System.Drawing.Point(222, 103);
            this.numericMaxPrints.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericMaxPrints.Name = "numericMaxPrints";
            this.numericMaxPrints.Size = new System.Drawing.Size(71, 20);
            this.numericMaxPrints.TabIndex = 16;
            this.numericMaxPrints.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericMaxPrints.ValueChanged += new System.EventHandler(this.numericMaxPrints_ValueChanged);
            // 
            // groupBoxDisplayType
            // 
            this.groupBoxDisplayType.Controls.Add(this.radioDisplayType2);
            this.groupBoxDisplayType.Controls.Add(this.radioDisplayType1);
            this.groupBoxDisplayType.Location = new System.Drawing.Point(14, 87);
            this.groupBoxDisplayType.Name = "groupBoxDisplayType";
            this.groupBoxDisplayType.Size = new System.Drawing.Size(171, 65);
            this.groupBoxDisplayType.TabIndex = 15;
            this.groupBoxDisplayType.TabStop = false;
            this.groupBoxDisplayType.Text = "Display Type";
            // 
            // radioDisplayType2
            // 
            this.radioDisplayType2.AutoSize = true;
            this.radioDisplayType2.Location = new System.Drawing.Point(6, 42);
            this.radioDisplayType2.Name = "radioDisplayType2";
            this.radioDisplayType2.Size = new System.Drawing.Size(100, 17);
            this.radioDisplayType2.TabIndex = 1;
            this.radioDisplayType2.TabStop = true;
            this.radioDisplayType2.Text = "Type 2";
            this.radioDisplayType2.UseVisualStyleBackColor = true;
            this.radioDisplayType2.CheckedChanged += new System.EventHandler(this.radioDisplayType1_CheckedChanged);
            // 
            // radioDisplayType1
            // 
            this.radioDisplayType1.AutoSize = true;
            this.radioDisplayType1.Location = new System.Drawing.Point(6, 19);
            this.radioDisplayType1.Name = "radioDisplayType1";
            this.radioDisplayType1.Size = new System.Drawing.Size(77, 17);
            this.radioDisplayType1.TabIndex = 0;
            this.radioDisplayType1.TabStop = true;
            this.radioDisplayType1.Text = "Type 1";
            this.radioDisplayType1.UseVisualStyleBackColor = true;
            this.radioDisplayType1.CheckedChanged += new System.EventHandler(this.radioDisplayType1_CheckedChanged);
            // 
            // labelDepthMult
            // 
            this.labelDepthMult.AutoSize = true;
            this.labelDepthMult.Location = new System.Drawing.Point(315, 63);
            this.labelDepthMult.Name = "labelDepthMult";
            this.labelDepthMult.Size = new System.Drawing.Size(80, 13);
            this.labelDepthMult.TabIndex = 14;
            this.labelDepthMult.Text = "Depth Multiplier";
            // 
            // numericDepthMult
            // 
            this.numericDepthMult.Location = new System.Drawing.Point(222, 61);
            this.numericDepthMult.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDepthMult.Name = "numericDepthMult";
            this.numericDepthMult.Size = new System.Drawing.Size(71, 20);
            this.numericDepthMult.TabIndex = 13;
            this.numericDepthMult.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDepthMult.ValueChanged += new System.EventHandler(this.numericDepthMult_ValueChanged);
            // 
            // labelColumnSpacing
            // 
            this.labelColumnSpacing.AutoSize = true;
            this.labelColumnSpacing.Location = new System.Drawing.Point(101, 63);
            this.labelColumnSpacing.Name = "labelColumnSpacing";
            this.labelColumnSpacing.Size = new System.Drawing.Size(84, 13);
            this.labelColumnSpacing.TabIndex = 12;
            this.labelColumnSpacing.Text = "Column Spacing";
            // 
            // numericColumnSpacing
            // 
            this.numericColumnSpacing.Location = new System.Drawing.Point(14, 61);
            this.numericColumnSpacing.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericColumnSpacing.Name = "numericColumnSpacing";
            this.numericColumnSpacing.Size = new System.Drawing.Size(71, 20);
            this.numericColumnSpacing.TabIndex = 11;
            this.numericColumnSpacing.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericColumnSpacing.ValueChanged += new System.EventHandler(this.numericColumnSpacing_ValueChanged);
            // 
            // labelLeastSignificantDigits
            // 
            this.labelLeastSignificantDigits.AutoSize = true;
            this.labelLeastSignificantDigits.Location = new System.Drawing.Point(315, 21);
            this.labelLeastSignificantDigits.Name = "labelLeastSignificantDigits";
            this.labelLeastSignificantDigits.Size = new System.Drawing.Size(114, 13);
            this.labelLeastSignificantDigits.TabIndex = 10;
            this.labelLeastSignificantDigits.Text = "Least Significant Digits";
            // 
            // numericLeastSignificantDigits
            // 
            this.numericLeastSignificantDigits.Location = new System.Drawing.Point(222, 19);
            this.numericLeastSignificantDigits.Name = "numericLeastSignificantDigits";
            this.numericLeastSignificantDigits.Size = new System.Drawing.Size(71, 20);
            this.numericLeastSignificantDigits.TabIndex = 9;
            this.numericLeastSignificantDigits.ValueChanged += new System.EventHandler(this.numericLeastSignificantDigits_ValueChanged);
            // 
            // labelNumRows
            // 
            this.labelNumRows.AutoSize = true;
            this.labelNumRows.Location = new System.Drawing.Point(101, 21);
            this.labelNumRows.Name = "labelNumRows";
            this.labelNumRows.Size = new System.Drawing.Size(88, 13);
            this.labelNumRows.TabIndex = 8;
            this.labelNumRows.Text = "Number of Rows";
            // 
            // numericNumRows
            // 
            this.numericNumRows.Location = new System.Drawing.Point(14, 19);
            this.numericNumRows.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericNumRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericNumRows.Name = "numericNumRows";
            this.numericNumRows.Size = new System.Drawing.Size(71, 20);
            this.numericNumRows.TabIndex = 7;
            this.numericNumRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericNumRows.ValueChanged += new System.EventHandler(this.numericNumRows_ValueChanged);
            // 
            // panelGeneralOptions
            // 
            this.panelGeneralOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGeneralOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGeneralOptions.Controls.Add(this.checkBoxResetDelta);
            this.panelGeneralOptions.Controls.Add(this.checkBoxShowDepth);
            this.panelGeneralOptions.Controls.Add(this.checkBoxAlwaysOnTop);
            this.panelGeneralOptions.Location = new System.Drawing.Point(6, 6);
            this.panelGeneralOptions.Name = "panelGeneralOptions";
            this.panelGeneralOptions.Size = new System.Drawing.Size(470, 61);
            this.panelGeneralOptions.TabIndex = 0;
            // 
            // checkBoxResetDelta
            // 
            this.checkBoxResetDelta.AutoSize = true;
            this.checkBoxResetDelta.Location = new System.Drawing.Point(343, 17);
            this.checkBoxResetDelta.Name = "checkBoxResetDelta";
            this.checkBoxResetDelta.Size = new System.Drawing.Size(82, 17);
            this.checkBoxResetDelta.TabIndex = 2;
            this.checkBoxResetDelta.Text = "Reset Delta";
            this.checkBoxResetDelta.UseVisualStyleBackColor = true;
            this.checkBoxResetDelta.CheckedChanged += new System.EventHandler(this.checkBoxResetDelta_CheckedChanged);
            // 
            // checkBoxShowDepth
            // 
            this.checkBoxShowDepth.AutoSize = true;
            this.checkBoxShowDepth.Location = new System.Drawing.Point(178, 17);
            this.checkBoxShowDepth.Name = "checkBoxShowDepth";
            this.checkBoxShowDepth.Size = new System.Drawing.Size(85, 17);
            this.checkBoxShowDepth.TabIndex = 1;
            this.checkBoxShowDepth.Text = "Show Depth";
            this.checkBoxShowDepth.UseVisualStyleBackColor = true;
            this.checkBoxShowDepth.CheckedChanged += new System.EventHandler(this.checkBoxShowDepth_CheckedChanged);
            // 
            // checkBoxAlwaysOnTop
            // 
            this.checkBoxAlwaysOnTop.AutoSize = true;
            this.checkBoxAlwaysOnTop.Location = new System.Drawing.Point(14, 17);
            this.checkBoxAlwaysOnTop.Name = "checkBoxAlwaysOnTop";
            this.checkBoxAlwaysOnTop.Size = new System.Drawing.Size(98, 17);
            this.checkBoxAlwaysOnTop.TabIndex = 0;
            this.checkBoxAlwaysOnTop.Text = "Always On Top";
            this.checkBoxAlwaysOnTop.UseVisualStyleBackColor = true;
            this.checkBoxAlwaysOnTop.CheckedChanged += new System.EventHandler(this.checkBoxAlwaysOnTop_CheckedChanged);
            // 
            // tabPageAlerts
            // 
            this.tabPageAlerts.Controls.Add(this.tabControlAlerts);
            this.tabPageAlerts.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlerts.Name = "tabPageAlerts";
            this.tabPageAlerts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlerts.Size = new System.Drawing.Size(482, 235);
            this.tabPageAlerts.TabIndex = 1;
            this.tabPageAlerts.Text = "Alerts";
            this.tabPageAlerts.UseVisualStyleBackColor = true;
            // 
            // tabControlAlerts
            // 
            this.tabControlAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlAlerts.Controls.Add(this.tabPageDivergence);
            this.tabControlAlerts.Controls.Add(this.tabPageIceberg);
            this.tabControlAlerts.Controls.Add(this.tabPageLargeQty);
            this.tabControlAlerts.Location = new System.Drawing.Point(6, 6);
            this.tabControlAlerts.Name = "tabControlAlerts";
            this.tabControlAlerts.SelectedIndex = 0;
            this.tabControlAlerts.Size = new System.Drawing.Size(470, 223);
            this.tabControlAlerts.TabIndex = 0;
            // 
            // tabPageDivergence
            // 
            this.tabPageDivergence.Controls.Add(this.panelDivergenceAudio);
            this.tabPageDivergence.Controls.Add(this.panelDivergenceColors);
            this.tabPageDivergence.Controls.Add(this.panelDivergenceAlert);
            this.tabPageDivergence.Location = new System.Drawing.Point(4, 22);
            this.tabPageDivergence.Name = "tabPageDivergence";
            this.tabPageDivergence.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDivergence.Size = new System.Drawing.Size(462, 197);
            this.tabPageDivergence.TabIndex = 0;
            this.tabPageDivergence.Text = "Divergence";
            this.tabPageDivergence.UseVisualStyleBackColor = true;
            // 
            // panelDivergenceAudio
            // 
            this.panelDivergenceAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDivergenceAudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDivergenceAudio.Controls.Add(this.groupBoxBearDivAudio);
            this.panelDivergenceAudio.Controls.Add(this.groupBoxBullDivAudio);
            this.panelDivergenceAudio.Location = new System.Drawing.Point(6, 124);
            this.panelDivergenceAudio.Name = "panelDivergenceAudio";
            this.panelDivergenceAudio.Size = new System.Drawing.Size(450, 83);
            this.panelDivergenceAudio.TabIndex = 2;
            // 
            // groupBoxBearDivAudio
            // 
            this.groupBoxBearDivAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxBearDivAudio.Controls.Add(this.labelBearDivAudioFile);
            this.groupBoxBearDivAudio.Controls.Add(this.buttonBearDivAudio);
            this.groupBoxBearDivAudio.Controls.Add(this.radioBearDivCustom);
            this.groupBoxBearDivAudio.Controls.Add(this.radioBearDivSilent);
            this.groupBoxBearDivAudio.Controls.Add(this.radioBearDivDefault);
            this.groupBoxBearDivAudio.Location = new System.Drawing.Point(235, -1);
            this.groupBoxBearDivAudio.Name = "groupBoxBearDivAudio";
            this.groupBoxBearDivAudio.Size = new System.Drawing.Size(214, 70);
            this.groupBoxBearDivAudio.TabIndex = 2;
            this.groupBoxBearDivAudio.TabStop = false;
            this.groupBoxBearDivAudio.Text = "Bearish Audio";
            // 
            // labelBearDivAudioFile
            // 
            this.labelBearDivAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBearDivAudioFile.Location = new System.Drawing.Point(108, 13);
            this.labelBearDivAudioFile.Name = "labelBearDivAudioFile";
            this.labelBearDivAudioFile.Size = new System.Drawing.Size(100, 23);
            this.labelBearDivAudioFile.TabIndex = 19;
            this.labelBearDivAudioFile.Text = "No Audio Set";
            this.labelBearDivAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBearDivAudio
            // 
            this.buttonBearDivAudio.Location = new System.Drawing.Point(108, 42);
            this.buttonBearDivAudio.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBearDivAudio.Name = "buttonBearDivAudio";
            this.buttonBearDivAudio.Size = new System.Drawing.Size(100, 20);
            this.buttonBearDivAudio.TabIndex = 18;
            this.buttonBearDivAudio.Text = "Select";
            this.buttonBearDivAudio.UseVisualStyleBackColor = true;
            this.buttonBearDivAudio.Click += new System.EventHandler(this.buttonBearDivAudio_Click);
            // 
            // radioBearDivCustom
            // 
            this.radioBearDivCustom.AutoSize = true;
            this.radioBearDivCustom.Location = new System.Drawing.Point(5, 53);
            this.radioBearDivCustom.Name = "radioBearDivCustom";
            this.radioBearDivCustom.Size = new System.Drawing.Size(60, 17);
            this.radioBearDivCustom.TabIndex = 2;
            this.radioBearDivCustom.TabStop = true;
            this.radioBearDivCustom.Text = "Custom";
            this.radioBearDivCustom.UseVisualStyleBackColor = true;
            this.radioBearDivCustom.CheckedChanged += new System.EventHandler(this.radioBearDivAudio_CheckedChanged);
            // 
            // radioBearDivSilent
            // 
            this.radioBearDivSilent.AutoSize = true;
            this.radioBearDivSilent.Location = new System.Drawing.Point(6, 35);
            this.radioBearDivSilent.Name = "radioBearDivSilent";
            this.radioBearDivSilent.Size = new System.Drawing.Size(59, 17);
            this.radioBearDivSilent.TabIndex = 1;
            this.radioBearDivSilent.TabStop = true;
            this.radioBearDivSilent.Text = "None";
            this.radioBearDivSilent.UseVisualStyleBackColor = true;
            this.radioBearDivSilent.CheckedChanged += new System.EventHandler(this.radioBearDivAudio_CheckedChanged);
            // 
            // radioBearDivDefault
            // 
            this.radioBearDivDefault.AutoSize = true;
            this.radioBearDivDefault.Location = new System.Drawing.Point(6, 16);
            this.radioBearDivDefault.Name = "radioBearDivDefault";
            this.radioBearDivDefault.Size = new System.Drawing.Size(51, 17);
            this.radioBearDivDefault.TabIndex = 0;
            this.radioBearDivDefault.TabStop = true;
            this.radioBearDivDefault.Text = "Default";
            this.radioBearDivDefault.UseVisualStyleBackColor = true;
            this.radioBearDivDefault.CheckedChanged += new System.EventHandler(this.radioBearDivAudio_CheckedChanged);
            // 
            // groupBoxBullDivAudio
            // 
            this.groupBoxBullDivAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxBullDivAudio.Controls.Add(this.labelBullDivAudioFile);
            this.groupBoxBullDivAudio.Controls.Add(this.buttonBullDivAudio);
            this.groupBoxBullDivAudio.Controls.Add(this.radioBullDivCustom);
            this.groupBoxBullDivAudio.Controls.Add(this.radioBullDivSilent);
            this.groupBoxBullDivAudio.Controls.Add(this.radioBullDivDefault);
            this.groupBoxBullDivAudio.Location = new System.Drawing.Point(3, -1);
            this.groupBoxBullDivAudio.Name = "groupBoxBullDivAudio";
            this.groupBoxBullDivAudio.Size = new System.Drawing.Size(227, 70);
            this.groupBoxBullDivAudio.TabIndex = 1;
            this.groupBoxBullDivAudio.TabStop = false;
            this.groupBoxBullDivAudio.Text = "Bullish Audio";
            // 
            // labelBullDivAudioFile
            // 
            this.labelBullDivAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBullDivAudioFile.Location = new System.Drawing.Point(112, 13);
            this.labelBullDivAudioFile.Name = "labelBullDivAudioFile";
            this.labelBullDivAudioFile.Size = new System.Drawing.Size(100, 23);
            this.labelBullDivAudioFile.TabIndex = 19;
            this.labelBullDivAudioFile.Text = "No Audio Set";
            this.labelBullDivAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBullDivAudio
            // 
            this.buttonBullDivAudio.Location = new System.Drawing.Point(112, 42);
            this.buttonBullDivAudio.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBullDivAudio.Name = "buttonBullDivAudio";
            this.buttonBullDivAudio.Size = new System.Drawing.Size(100, 20);
            this.buttonBullDivAudio.TabIndex = 18;
            this.buttonBullDivAudio.Text = "Select";
            this.buttonBullDivAudio.UseVisualStyleBackColor = true;
            this.buttonBullDivAudio.Click += new System.EventHandler(this.buttonBullDivAudio_Click);
            // 
            // radioBullDivCustom
            // 
            this.radioBullDivCustom.AutoSize = true;
            this.radioBullDivCustom.Location = new System.Drawing.Point(5, 53);
            this.radioBullDivCustom.Name = "radioBullDivCustom";
            this.radioBullDivCustom.Size = new System.Drawing.Size(60, 17);
            this.radioBullDivCustom.TabIndex = 2;
            this.radioBullDivCustom.TabStop = true;
            this.radioBullDivCustom.Text = "Custom";
            this.radioBullDivCustom.UseVisualStyleBackColor = true;
            this.radioBullDivCustom.CheckedChanged += new System.EventHandler(this.radioBullDivAudio_CheckedChanged);
            // 
            // radioBullDivSilent
            // 
            this.radioBullDivSilent.AutoSize = true;
            this.radioBullDivSilent.Location = new System.Drawing.Point(6, 35);
            this.radioBullDivSilent.Name = "radioBullDivSilent";
            this.radioBullDivSilent.Size = new System.Drawing.Size(59, 17);
            this.radioBullDivSilent.TabIndex = 1;
            this.radioBullDivSilent.TabStop = true;
            this.radioBullDivSilent.Text = "None";
            this.radioBullDivSilent.UseVisualStyleBackColor = true;
            this.radioBullDivSilent.CheckedChanged += new System.EventHandler(this.radioBullDivAudio_CheckedChanged);
            // 
            // radioBullDivDefault
            // 
            this.radioBullDivDefault.AutoSize = true;
            this.radioBullDivDefault.Location = new System.Drawing.Point(6, 16);
            this.radioBullDivDefault.Name = "radioBullDivDefault";
            this.radioBullDivDefault.Size = new System.Drawing.Size(51, 17);
            this.radioBullDivDefault.TabIndex = 0;
            this.radioBullDivDefault.TabStop = true;
            this.radioBullDivDefault.Text = "Default";
            this.radioBullDivDefault.UseVisualStyleBackColor = true;
            this.radioBullDivDefault.CheckedChanged += new System.EventHandler(this.radioBullDivAudio_CheckedChanged);
            // 
            // panelDivergenceColors
            // 
            this.panelDivergenceColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDivergenceColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDivergenceColors.Controls.Add(this.labelBearishDivColorName);
            this.panelDivergenceColors.Controls.Add(this.buttonBearishDivColor);
            this.panelDivergenceColors.Controls.Add(this.labelBearishDivColor);
            this.panelDivergenceColors.Controls.Add(this.labelBullishDivColorName);
            this.panelDivergenceColors.Controls.Add(this.buttonBullishDivColor);
            this.panelDivergenceColors.Controls.Add(this.labelBullishDivColor);
            this.panelDivergenceColors.Location = new System.Drawing.Point(6, 55);
            this.panelDivergenceColors.Name = "panelDivergenceColors";
            this.panelDivergenceColors.Size = new System.Drawing.Size(450, 64);
            this.panelDivergenceColors.TabIndex = 1;
            // 
            // labelBearishDivColorName
            // 
            this.labelBearishDivColorName.AutoSize = true;
            this.labelBearishDivColorName.Location = new System.Drawing.Point(245, 36);
            this.labelBearishDivColorName.Name = "labelBearishDivColorName";
            this.labelBearishDivColorName.Size = new System.Drawing.Size(35, 13);
            this.labelBearishDivColorName.TabIndex = 63;
            this.labelBearishDivColorName.Text = "label1";
            // 
            // buttonBearishDivColor
            // 
            this.buttonBearishDivColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBearishDivColor.Location = new System.Drawing.Point(133, 36);
            this.buttonBearishDivColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBearishDivColor.Name = "buttonBearishDivColor";
            this.buttonBearishDivColor.Size = new System.Drawing.Size(89, 13);
            this.buttonBearishDivColor.TabIndex = 62;
            this.buttonBearishDivColor.UseVisualStyleBackColor = true;
            this.buttonBearishDivColor.Click += new System.EventHandler(this.buttonBearishDivColor_Click);
            // 
            // labelBearishDivColor
            // 
            this.labelBearishDivColor.AutoSize = true;
            this.labelBearishDivColor.Location = new System.Drawing.Point(12, 36);
            this.labelBearishDivColor.Name = "labelBearishDivColor";
            this.labelBearishDivColor.Size = new System.Drawing.Size(69, 13);
            this.labelBearishDivColor.TabIndex = 61;
            this.labelBearishDivColor.Text = "Bearish Color";
            // 
            // labelBullishDivColorName
            // 
            this.labelBullishDivColorName.AutoSize = true;
            this.labelBullishDivColorName.Location = new System.Drawing.Point(245, 11);
            this.labelBullishDivColorName.Name = "labelBullishDivColorName";
            this.labelBullishDivColorName.Size = new System.Drawing.Size(35, 13);
            this.labelBullishDivColorName.TabIndex = 60;
            this.labelBullishDivColorName.Text = "label1";
            // 
            // buttonBullishDivColor
            // 
            this.buttonBullishDivColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBullishDivColor.Location = new System.Drawing.Point(133, 11);
            this.buttonBullishDivColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBullishDivColor.Name = "buttonBullishDivColor";
            this.buttonBullishDivColor.Size = new System.Drawing.Size(89, 13);
            this.buttonBullishDivColor.TabIndex = 59;
            this.buttonBullishDivColor.UseVisualStyleBackColor = true;
            this.buttonBullishDivColor.Click += new System.EventHandler(this.buttonBullishDivColor_Click);
            // 
            // labelBullishDivColor
            // 
            this.labelBullishDivColor.AutoSize = true;
            this.labelBullishDivColor.Location = new System.Drawing.Point(11, 11);
            this.labelBullishDivColor.Name = "labelBullishDivColor";
            this.labelBullishDivColor.Size = new System.Drawing.Size(64, 13);
            this.labelBullishDivColor.TabIndex = 58;
            this.labelBullishDivColor.Text = "Bullish Color";
            // 
            // panelDivergenceAlert
            // 
            this.panelDivergenceAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDivergenceAlert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDivergenceAlert.Controls.Add(this.checkBoxPlotDivergence);
            this.panelDivergenceAlert.Controls.Add(this.labelDivAlertMin);
            this.panelDivergenceAlert.Controls.Add(this.numericDivAlertMin);
            this.panelDivergenceAlert.Controls.Add(this.checkBoxDivergenceAlert);
            this.panelDivergenceAlert.Location = new System.Drawing.Point(6, 6);
            this.panelDivergenceAlert.Name = "panelDivergenceAlert";
            this.panelDivergenceAlert.Size = new System.Drawing.Size(450, 43);
            this.panelDivergenceAlert.TabIndex = 0;
            // 
            // checkBoxPlotDivergence
            // 
            this.checkBoxPlotDivergence.AutoSize = true;
            this.checkBoxPlotDivergence.Location = new System.Drawing.Point(325, 12);
            this.checkBoxPlotDivergence.Name = "checkBoxPlotDivergence";
            this.checkBoxPlotDivergence.Size = new System.Drawing.Size(44, 17);
            this.checkBoxPlotDivergence.TabIndex = 10;
            this.checkBoxPlotDivergence.Text = "Plot";
            this.checkBoxPlotDivergence.UseVisualStyleBackColor = true;
            this.checkBoxPlotDivergence.CheckedChanged += new System.EventHandler(this.checkBoxPlotDivergence_CheckedChanged);
            // 
            // labelDivAlertMin
            // 
            this.labelDivAlertMin.AutoSize = true;
            this.labelDivAlertMin.Location = new System.Drawing.Point(210, 11);
            this.labelDivAlertMin.Name = "labelDivAlertMin";
            this.labelDivAlertMin.Size = new System.Drawing.Size(93, 13);
            this.labelDivAlertMin.TabIndex = 9;
            this.labelDivAlertMin.Text = "Minimum Qty";
            // 
            // numericDivAlertMin
            // 
            this.numericDivAlertMin.Location = new System.Drawing.Point(133, 9);
            this.numericDivAlertMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericDivAlertMin.Name = "numericDivAlertMin";
            this.numericDivAlertMin.Size = new System.Drawing.Size(71, 20);
            this.numericDivAlertMin.TabIndex = 8;
            this.numericDivAlertMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericDivAlertMin.ValueChanged += new System.EventHandler(this.numericDivAlertMin_ValueChanged);
            // 
            // checkBoxDivergenceAlert
            // 
            this.checkBoxDivergenceAlert.AutoSize = true;
            this.checkBoxDivergenceAlert.Location = new System.Drawing.Point(14, 12);
            this.checkBoxDivergenceAlert.Name = "checkBoxDivergenceAlert";
            this.checkBoxDivergenceAlert.Size = new System.Drawing.Size(47, 17);
            this.checkBoxDivergenceAlert.TabIndex = 0;
            this.checkBoxDivergenceAlert.Text = "Alert";
            this.checkBoxDivergenceAlert.UseVisualStyleBackColor = true;
            this.checkBoxDivergenceAlert.CheckedChanged += new System.EventHandler(this.checkBoxDivergenceAlert_CheckedChanged);
            // 
            // tabPageIceberg
            // 
            this.tabPageIceberg.Controls.Add(this.panelIcebergAudio);
            this.tabPageIceberg.Controls.Add(this.panelIcebergColors);
            this.tabPageIceberg.Controls.Add(this.panelIcebergAlert);
            this.tabPageIceberg.Location = new System.Drawing.Point(4, 22);
            this.tabPageIceberg.Name = "tabPageIceberg";
            this.tabPageIceberg.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIceberg.Size = new System.Drawing.Size(462, 197);
            this.tabPageIceberg.TabIndex = 1;
            this.tabPageIceberg.Text = "Iceberg";
            this.tabPageIceberg.UseVisualStyleBackColor = true;
            // 
            // panelIcebergAudio
            // 
            this.panelIcebergAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIcebergAudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIcebergAudio.Controls.Add(this.groupBoxAskIcebergAudio);
            this.panelIcebergAudio.Controls.Add(this.groupBoxBidIcebergAudio);
            this.panelIcebergAudio.Location = new System.Drawing.Point(6, 116);
            this.panelIcebergAudio.Name = "panelIcebergAudio";
            this.panelIcebergAudio.Size = new System.Drawing.Size(450, 81);
            this.panelIcebergAudio.TabIndex = 5;
            // 
            // groupBoxAskIcebergAudio
            // 
            this.groupBoxAskIcebergAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxAskIcebergAudio.Controls.Add(this.labelAskIcebergAudioFile);
            this.groupBoxAskIcebergAudio.Controls.Add(this.buttonAskIcebergAudio);
            this.groupBoxAskIcebergAudio.Controls.Add(this.radioAskIcebergCustom);
            this.groupBoxAskIcebergAudio.Controls.Add(this.radioAskIcebergSilent);
            this.groupBoxAskIcebergAudio.Controls.Add(this.radioAskIcebergDefault);
            this.groupBoxAskIcebergAudio.Location = new System.Drawing.Point(235, -1);
            this.groupBoxAskIcebergAudio.Name = "groupBoxAskIcebergAudio";
            this.groupBoxAskIcebergAudio.Size = new System.Drawing.Size(214, 72);
            this.groupBoxAskIcebergAudio.TabIndex = 2;
            this.groupBoxAskIcebergAudio.TabStop = false;
            this.groupBoxAskIcebergAudio.Text = "Ask Audio";
            // 
            // labelAskIcebergAudioFile
            // 
            this.labelAskIcebergAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAskIcebergAudioFile.Location = new System.Drawing.Point(108, 13);
            this.labelAskIcebergAudioFile.Name = "labelAskIcebergAudioFile";
            this.labelAskIcebergAudioFile.Size = new System.Drawing.Size(100, 23);
            this.labelAskIcebergAudioFile.TabIndex = 19;
            this.labelAskIcebergAudioFile.Text = "No Audio Set";
            this.labelAskIcebergAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonAskIcebergAudio
            // 
            this.buttonAskIcebergAudio.Location = new System.Drawing.Point(108, 42);
            this.buttonAskIcebergAudio.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAskIcebergAudio.Name = "buttonAskIcebergAudio";
            this.buttonAskIcebergAudio.Size = new System.Drawing.Size(100, 20);
            this.buttonAskIcebergAudio.TabIndex = 18;
            this.buttonAskIcebergAudio.Text = "Select";
            this.buttonAskIcebergAudio.UseVisualStyleBackColor = true;
            this.buttonAskIcebergAudio.Click += new System.EventHandler(this.buttonAskIcebergAudio_Click);
            // 
            // radioAskIcebergCustom
            // 
            this.radioAskIcebergCustom.AutoSize = true;
            this.radioAskIcebergCustom.Location = new System.Drawing.Point(5, 53);
            this.radioAskIcebergCustom.Name = "radioAskIcebergCustom";
            this.radioAskIcebergCustom.Size = new System.Drawing.Size(60, 17);
            this.radioAskIcebergCustom.TabIndex = 2;
            this.radioAskIcebergCustom.TabStop = true;
            this.radioAskIcebergCustom.Text = "Custom";
            this.radioAskIcebergCustom.UseVisualStyleBackColor = true;
            this.radioAskIcebergCustom.CheckedChanged += new System.EventHandler(this.radioAskIcebergAudio_CheckedChanged);
            // 
            // radioAskIcebergSilent
            // 
            this.radioAskIcebergSilent.AutoSize = true;
            this.radioAskIcebergSilent.Location = new System.Drawing.Point(6, 35);
            this.radioAskIcebergSilent.Name = "radioAskIcebergSilent";
            this.radioAskIcebergSilent.Size = new System.Drawing.Size(59, 17);
            this.radioAskIcebergSilent.TabIndex = 1;
            this.radioAskIcebergSilent.TabStop = true;
            this.radioAskIcebergSilent.Text = "None";
            this.radioAskIcebergSilent.UseVisualStyleBackColor = true;
            this.radioAskIcebergSilent.CheckedChanged += new System.EventHandler(this.radioAskIcebergAudio_CheckedChanged);
            // 
            // radioAskIcebergDefault
            // 
            this.radioAskIcebergDefault.AutoSize = true;
            this.radioAskIcebergDefault.Location = new System.Drawing.Point(6, 16);
            this.radioAskIcebergDefault.Name = "radioAskIcebergDefault";
            this.radioAskIcebergDefault.Size = new System.Drawing.Size(51, 17);
            this.radioAskIcebergDefault.TabIndex = 0;
            this.radioAskIcebergDefault.TabStop = true;
            this.radioAskIcebergDefault.Text = "Default";
            this.radioAskIcebergDefault.UseVisualStyleBackColor = true;
            this.radioAskIcebergDefault.CheckedChanged += new System.EventHandler(this.radioAskIcebergAudio_CheckedChanged);
            // 
            // groupBoxBidIcebergAudio
            // 
            this.groupBoxBidIcebergAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxBidIcebergAudio.Controls.Add(this.labelBidIcebergAudioFile);
            this.groupBoxBidIcebergAudio.Controls.Add(this.buttonBidIcebergAudio);
            this.groupBoxBidIcebergAudio.Controls.Add(this.radioBidIcebergCustom);
            this.groupBoxBidIcebergAudio.Controls.Add(this.radioBidIcebergSilent);
            this.groupBoxBidIcebergAudio.Controls.Add(this.radioBidIcebergDefault);
            this.groupBoxBidIcebergAudio.Location = new System.Drawing.Point(3, -1);
            this.groupBoxBidIcebergAudio.Name = "groupBoxBidIcebergAudio";
            this.groupBoxBidIcebergAudio.Size = new System.Drawing.Size(227, 72);
            this.groupBoxBidIcebergAudio.TabIndex = 1;
            this.groupBoxBidIcebergAudio.TabStop = false;
            this.groupBoxBidIcebergAudio.Text = "Bid Audio";
            // 
            // labelBidIcebergAudioFile
            // 
            this.labelBidIcebergAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBidIcebergAudioFile.Location = new System.Drawing.Point(112, 13);
            this.labelBidIcebergAudioFile.Name = "labelBidIcebergAudioFile";
            this.labelBidIcebergAudioFile.Size = new System.Drawing.Size(100, 23);
            this.labelBidIcebergAudioFile.TabIndex = 19;
            this.labelBidIcebergAudioFile.Text = "No Audio Set";
            this.labelBidIcebergAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBidIcebergAudio
            // 
            this.buttonBidIcebergAudio.Location = new System.Drawing.Point(112, 42);
            this.buttonBidIcebergAudio.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBidIcebergAudio.Name = "buttonBidIcebergAudio";
            this.buttonBidIcebergAudio.Size = new System.Drawing.Size(100, 20);
            this.buttonBidIcebergAudio.TabIndex = 18;
            this.buttonBidIcebergAudio.Text = "Select";
            this.buttonBidIcebergAudio.UseVisualStyleBackColor = true;
            this.buttonBidIcebergAudio.Click += new System.EventHandler(this.buttonBidIcebergAudio_Click);
            // 
            // radioBidIcebergCustom
            // 
            this.radioBidIcebergCustom.AutoSize = true;
            this.radioBidIcebergCustom.Location = new System.Drawing.Point(5, 53);
            this.radioBidIcebergCustom.Name = "radioBidIcebergCustom";
            this.radioBidIcebergCustom.Size = new System.Drawing.Size(60, 17);
            this.radioBidIcebergCustom.TabIndex = 2;
            this.radioBidIcebergCustom.TabStop = true;
            this.radioBidIcebergCustom.Text = "Custom";
            this.radioBidIcebergCustom.UseVisualStyleBackColor = true;
            this.radioBidIcebergCustom.CheckedChanged += new System.EventHandler(this.radioBidIcebergAudio_CheckedChanged);
            // 
            // radioBidIcebergSilent
            // 
            this.radioBidIcebergSilent.AutoSize = true;
            this.radioBidIcebergSilent.Location = new System.Drawing.Point(6, 35);
            this.radioBidIcebergSilent.Name = "radioBidIcebergSilent";
            this.radioBidIcebergSilent.Size = new System.Drawing.Size(59, 17);
            this.radioBidIcebergSilent.TabIndex = 1;
            this.radioBidIcebergSilent.TabStop = true;
            this.radioBidIcebergSilent.Text = "None";
            this.radioBidIcebergSilent.UseVisualStyleBackColor = true;
            this.radioBidIcebergSilent.CheckedChanged += new System.EventHandler(this.radioBidIcebergAudio_CheckedChanged);
            // 
            // radioBidIcebergDefault
            // 
            this.radioBidIcebergDefault.AutoSize = true;
            this.radioBidIcebergDefault.Location = new System.Drawing.Point(6, 16);
            this.radioBidIcebergDefault.Name = "radioBidIcebergDefault";
            this.radioBidIcebergDefault.Size = new System.Drawing.Size(51, 17);
            this.radioBidIcebergDefault.TabIndex = 0;
            this.radioBidIcebergDefault.TabStop = true;
            this.radioBidIcebergDefault.Text = "Default";
            this.radioBidIcebergDefault.UseVisualStyleBackColor = true;
            this.radioBidIcebergDefault.CheckedChanged += new System.EventHandler(this.radioBidIcebergAudio_CheckedChanged);
            // 
            // panelIcebergColors
            // 
            this.panelIcebergColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIcebergColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIcebergColors.Controls.Add(this.labelAskIcebergColorName);
            this.panelIcebergColors.Controls.Add(this.buttonAskIcebergColor);
            this.panelIcebergColors.Controls.Add(this.labelAskIcebergColor);
            this.panelIcebergColors.Controls.Add(this.labelBidIcebergColorName);
            this.panelIcebergColors.Controls.Add(this.buttonBidIcebergColor);
            this.panelIcebergColors.Controls.Add(this.labelBidIcebergColor);
            this.panelIcebergColors.Location = new System.Drawing.Point(6, 47);
            this.panelIcebergColors.Name = "panelIcebergColors";
            this.panelIcebergColors.Size = new System.Drawing.Size(450, 64);
            this.panelIcebergColors.TabIndex = 4;
            // 
            // labelAskIcebergColorName
            // 
            this.labelAskIcebergColorName.AutoSize = true;
            this.labelAskIcebergColorName.Location = new System.Drawing.Point(245, 36);
            this.labelAskIcebergColorName.Name = "labelAskIcebergColorName";
            this.labelAskIcebergColorName.Size = new System.Drawing.Size(35, 13);
            this.labelAskIcebergColorName.TabIndex = 63;
            this.labelAskIcebergColorName.Text = "label1";
            // 
            // buttonAskIcebergColor
            // 
            this.buttonAskIcebergColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAskIcebergColor.Location = new System.Drawing.Point(133, 36);
            this.buttonAskIcebergColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAskIcebergColor.Name = "buttonAskIcebergColor";
            this.buttonAskIcebergColor.Size = new System.Drawing.Size(89, 13);
            this.buttonAskIcebergColor.TabIndex = 62;
            this.buttonAskIcebergColor.UseVisualStyleBackColor = true;
            this.buttonAskIcebergColor.Click += new System.EventHandler(this.buttonAskIcebergColor_Click);
            // 
            // labelAskIcebergColor
            // 
            this.labelAskIcebergColor.AutoSize = true;
            this.labelAskIcebergColor.Location = new System.Drawing.Point(12, 36);
            this.labelAskIcebergColor.Name = "labelAskIcebergColor";
            this.labelAskIcebergColor.Size = new System.Drawing.Size(52, 13);
            this.labelAskIcebergColor.TabIndex = 61;
            this.labelAskIcebergColor.Text = "Ask Color";
            // 
            // labelBidIcebergColorName
            // 
            this.labelBidIcebergColorName.AutoSize = true;
            this.labelBidIcebergColorName.Location = new System.Drawing.Point(245, 11);
            this.labelBidIcebergColorName.Name = "labelBidIcebergColorName";
            this.labelBidIcebergColorName.Size = new System.Drawing.Size(35, 13);
            this.labelBidIcebergColorName.TabIndex = 60;
            this.labelBidIcebergColorName.Text = "label1";
            // 
            // buttonBidIcebergColor
            // 
            this.buttonBidIcebergColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBidIcebergColor.Location = new System.Drawing.Point(133, 11);
            this.buttonBidIcebergColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBidIcebergColor.Name = "buttonBidIcebergColor";
            this.buttonBidIcebergColor.Size = new System.Drawing.Size(89, 13);
            this.buttonBidIcebergColor.TabIndex = 59;
            this.buttonBidIcebergColor.UseVisualStyleBackColor = true;
            this.buttonBidIcebergColor.Click += new System.EventHandler(this.buttonBidIcebergColor_Click);
            // 
            // labelBidIcebergColor
            // 
            this.labelBidIcebergColor.AutoSize = true;
            this.labelBidIcebergColor.Location = new System.Drawing.Point(11, 11);
            this.labelBidIcebergColor.Name = "labelBidIcebergColor";
            this.labelBidIcebergColor.Size = new System.Drawing.Size(49, 13);
            this.labelBidIcebergColor.TabIndex = 58;
            this.labelBidIcebergColor.Text = "Bid Color";
            // 
            // panelIcebergAlert
            // 
            this.panelIcebergAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIcebergAlert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIcebergAlert.Controls.Add(this.checkBoxPlotIceberg);
            this.panelIcebergAlert.Controls.Add(this.labelIcebergMinQty);
            this.panelIcebergAlert.Controls.Add(this.numericIcebergMinQty);
            this.panelIcebergAlert.Controls.Add(this.checkBoxIcebergAlert);
            this.panelIcebergAlert.Location = new System.Drawing.Point(6, 3);
            this.panelIcebergAlert.Name = "panelIcebergAlert";
            this.panelIcebergAlert.Size = new System.Drawing.Size(450, 38);
            this.panelIcebergAlert.TabIndex = 3;
            // 
            // checkBoxPlotIceberg
            // 
            this.checkBoxPlotIceberg.AutoSize = true;
            this.checkBoxPlotIceberg.Location = new System.Drawing.Point(325, 12);
            this.checkBoxPlotIceberg.Name = "checkBoxPlotIceberg";
            this.checkBoxPlotIceberg.Size = new System.Drawing.Size(44, 17);
            this.checkBoxPlotIceberg.TabIndex = 10;
            this.checkBoxPlotIceberg.Text = "Plot";
            this.checkBoxPlotIceberg.UseVisualStyleBackColor = true;
            this.checkBoxPlotIceberg.CheckedChanged += new System.EventHandler(this.checkBoxPlotIceberg_CheckedChanged);
            // 
            // labelIcebergMinQty
            // 
            this.labelIcebergMinQty.AutoSize = true;
            this.labelIcebergMinQty.Location = new System.Drawing.Point(210, 11);
            this.labelIcebergMinQty.Name = "labelIcebergMinQty";
            this.labelIcebergMinQty.Size = new System.Drawing.Size(93, 13);
            this.labelIcebergMinQty.TabIndex = 9;
            this.labelIcebergMinQty.Text = "Minimum Qty";
            // 
            // numericIcebergMinQty
            // 
            this.numericIcebergMinQty.Location = new System.Drawing.Point(133, 9);
            this.numericIcebergMinQty.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericIcebergMinQty.Name = "numericIcebergMinQty";
            this.numericIcebergMinQty.Size = new System.Drawing.Size(71, 20);
            this.numericIcebergMinQty.TabIndex = 8;
            this.numericIcebergMinQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericIcebergMinQty.ValueChanged += new System.EventHandler(this.numericIcebergMinQty_ValueChanged);
            // 
            // checkBoxIcebergAlert
            // 
            this.checkBoxIcebergAlert.AutoSize = true;
            this.checkBoxIcebergAlert.Location = new System.Drawing.Point(14, 12);
            this.checkBoxIcebergAlert.Name = "checkBoxIcebergAlert";
            this.checkBoxIcebergAlert.Size = new System.Drawing.Size(47, 17);
            this.checkBoxIcebergAlert.TabIndex = 0;
            this.checkBoxIcebergAlert.Text = "Alert";
            this.checkBoxIcebergAlert.UseVisualStyleBackColor = true;
            this.checkBoxIcebergAlert.CheckedChanged += new System.EventHandler(this.checkBoxIcebergAlert_CheckedChanged);
            // 
            // tabPageLargeQty
            // 
            this.tabPageLargeQty.Controls.Add(this.panelLargeQtyAudio);
            this.tabPageLargeQty.Controls.Add(this.panelLargeQtyColors);
            this.tabPageLargeQty.Controls.Add(this.panelLargeQtyAlert);
            this.tabPageLargeQty.Location = new System.Drawing.Point(4, 22);
            this.tabPageLargeQty.Name = "tabPageLargeQty";
            this.tabPageLargeQty.Size = new System.Drawing.Size(462, 197);
            this.tabPageLargeQty.TabIndex = 2;
            this.tabPageLargeQty.Text = "Large Qty";
            this.tabPageLargeQty.UseVisualStyleBackColor = true;
            // 
            // panelLargeQtyAudio
            // 
            this.panelLargeQtyAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLargeQtyAudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLargeQtyAudio.Controls.Add(this.groupBoxAskLargeQtyAudio);
            this.panelLargeQtyAudio.Controls.Add(this.groupBoxBidLargeQtyAudio);
            this.panelLargeQtyAudio.Location = new System.Drawing.Point(6, 113);
            this.panelLargeQtyAudio.Name = "panelLargeQtyAudio";
            this.panelLargeQtyAudio.Size = new System.Drawing.Size(450, 81);
            this.panelLargeQtyAudio.TabIndex = 8;
            // 
            // groupBoxAskLargeQtyAudio
            // 
            this.groupBoxAskLargeQtyAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxAskLargeQtyAudio.Controls.Add(this.labelAskLargeQtyAudioFile);
            this.groupBoxAskLargeQtyAudio.Controls.Add(this.buttonAskLargeQtyAudio);
            this.groupBoxAskLargeQtyAudio.Controls.Add(this.radioAskLargeQtyCustom);
            this.groupBoxAskLargeQtyAudio.Controls.Add(this.radioAskLargeQtySilent);
            this.groupBoxAskLargeQtyAudio.Controls.Add(this.radioAskLargeQtyDefault);
            this.groupBoxAskLargeQtyAudio.Location = new System.Drawing.Point(235, -1);
            this.groupBoxAskLargeQtyAudio.Name = "groupBoxAskLargeQtyAudio";
            this.groupBoxAskLargeQtyAudio.Size = new System.Drawing.Size(214, 77);
            this.groupBoxAskLargeQtyAudio.TabIndex = 2;
            this.groupBoxAskLargeQtyAudio.TabStop = false;
            this.groupBoxAskLargeQtyAudio.Text = "Ask Audio";
            // 
            // labelAskLargeQtyAudioFile
            // 
            this.labelAskLargeQtyAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelAskLargeQtyAudioFile.Location = new System.Drawing.Point(108, 13);
            this.labelAskLargeQtyAudioFile.Name = "labelAskLargeQtyAudioFile";
            this.labelAskLargeQtyAudioFile.Size = new System.Drawing.Size(100, 23);
            this.labelAskLargeQtyAudioFile.TabIndex = 19;
            this.labelAskLargeQtyAudioFile.Text = "No Audio Set";
            this.labelAskLargeQtyAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonAskLargeQtyAudio
            // 
            this.buttonAskLargeQtyAudio.Location = new System.Drawing.Point(108, 42);
            this.buttonAskLargeQtyAudio.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAskLargeQtyAudio.Name = "buttonAskLargeQtyAudio";
            this.buttonAskLargeQtyAudio.Size = new System.Drawing.Size(100, 20);
            this.buttonAskLargeQtyAudio.TabIndex = 18;
            this.buttonAskLargeQtyAudio.Text = "Select";
            this.buttonAskLargeQtyAudio.UseVisualStyleBackColor = true;
            this.buttonAskLargeQtyAudio.Click += new System.EventHandler(this.buttonAskLargeQtyAudio_Click);
            // 
            // radioAskLargeQtyCustom
            // 
            this.radioAskLargeQtyCustom.AutoSize = true;
            this.radioAskLargeQtyCustom.Location = new System.Drawing.Point(5, 53);
            this.radioAskLargeQtyCustom.Name = "radioAskLargeQtyCustom";
            this.radioAskLargeQtyCustom.Size = new System.Drawing.Size(60, 17);
            this.radioAskLargeQtyCustom.TabIndex = 2;
            this.radioAskLargeQtyCustom.TabStop = true;
            this.radioAskLargeQtyCustom.Text = "Custom";
            this.radioAskLargeQtyCustom.UseVisualStyleBackColor = true;
            // 
            // radioAskLargeQtySilent
            // 
            this.radioAskLargeQtySilent.AutoSize = true;
            this.radioAskLargeQtySilent.Location = new System.Drawing.Point(6, 35);
            this.radioAskLargeQtySilent.Name = "radioAskLargeQtySilent";
            this.radioAskLargeQtySilent.Size = new System.Drawing.Size(59, 17);
            this.radioAskLargeQtySilent.TabIndex = 1;
            this.radioAskLargeQtySilent.TabStop = true;
            this.radioAskLargeQtySilent.Text = "None";
            this.radioAskLargeQtySilent.UseVisualStyleBackColor = true;
            this.radioAskLargeQtySilent.CheckedChanged += new System.EventHandler(this.radioAskLargeQtyAudio_CheckedChanged);
            // 
            // radioAskLargeQtyDefault
            // 
            this.radioAskLargeQtyDefault.AutoSize = true;
            this.radioAskLargeQtyDefault.Location = new System.Drawing.Point(6, 16);
            this.radioAskLargeQtyDefault.Name = "radioAskLargeQtyDefault";
            this.radioAskLargeQtyDefault.Size = new System.Drawing.Size(51, 17);
            this.radioAskLargeQtyDefault.TabIndex = 0;
            this.radioAskLargeQtyDefault.TabStop = true;
            this.radioAskLargeQtyDefault.Text = "Default";
            this.radioAskLargeQtyDefault.UseVisualStyleBackColor = true;
            this.radioAskLargeQtyDefault.CheckedChanged += new System.EventHandler(this.radioAskLargeQtyAudio_CheckedChanged);
            // 
            // groupBoxBidLargeQtyAudio
            // 
            this.groupBoxBidLargeQtyAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxBidLargeQtyAudio.Controls.Add(this.labelBidLargeQtyAudioFile);
            this.groupBoxBidLargeQtyAudio.Controls.Add(this.buttonBidLargeQtyAudio);
            this.groupBoxBidLargeQtyAudio.Controls.Add(this.radioBidLargeQtyCustom);
            this.groupBoxBidLargeQtyAudio.Controls.Add(this.radioBidLargeQtySilent);
            this.groupBoxBidLargeQtyAudio.Controls.Add(this.radioBidLargeQtyDefault);
            this.groupBoxBidLargeQtyAudio.Location = new System.Drawing.Point(3, -1);
            this.groupBoxBidLargeQtyAudio.Name = "groupBoxBidLargeQtyAudio";
            this.groupBoxBidLargeQtyAudio.Size = new System.Drawing.Size(227, 77);
            this.groupBoxBidLargeQtyAudio.TabIndex = 1;
            this.groupBoxBidLargeQtyAudio.TabStop = false;
            this.groupBoxBidLargeQtyAudio.Text = "Bid Audio";
            // 
            // labelBidLargeQtyAudioFile
            // 
            this.labelBidLargeQtyAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBidLargeQtyAudioFile.Location = new System.Drawing.Point(112, 13);
            this.labelBidLargeQtyAudioFile.Name = "labelBidLargeQtyAudioFile";
            this.labelBidLargeQtyAudioFile.Size = new System.Drawing.Size(100, 23);
            this.labelBidLargeQtyAudioFile.TabIndex = 19;
            this.labelBidLargeQtyAudioFile.Text = "No Audio Set";
            this.labelBidLargeQtyAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonBidLargeQtyAudio
            // 
            this.buttonBidLargeQtyAudio.Location = new System.Drawing.Point(112, 42);
            this.buttonBidLargeQtyAudio.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBidLargeQtyAudio.Name = "buttonBidLargeQtyAudio";
            this.buttonBidLargeQtyAudio.Size = new System.Drawing.Size(100, 20);
            this.buttonBidLargeQtyAudio.TabIndex = 18;
            this.buttonBidLargeQtyAudio.Text = "Select";
            this.buttonBidLargeQtyAudio.UseVisualStyleBackColor = true;
            this.buttonBidLargeQtyAudio.Click += new System.EventHandler(this.buttonBidLargeQtyAudio_Click);
            // 
            // radioBidLargeQtyCustom
            // 
            this.radioBidLargeQtyCustom.AutoSize = true;
            this.radioBidLargeQtyCustom.Location = new System.Drawing.Point(5, 53);
            this.radioBidLargeQtyCustom.Name = "radioBidLargeQtyCustom";
            this.radioBidLargeQtyCustom.Size = new System.Drawing.Size(60, 17);
            this.radioBidLargeQtyCustom.TabIndex = 2;
            this.radioBidLargeQtyCustom.TabStop = true;
            this.radioBidLargeQtyCustom.Text = "Custom";
            this.radioBidLargeQtyCustom.UseVisualStyleBackColor = true;
            this.radioBidLargeQtyCustom.CheckedChanged += new System.EventHandler(this.radioBidLargeQtyAudio_CheckedChanged);
            // 
            // radioBidLargeQtySilent
            // 
            this.radioBidLargeQtySilent.AutoSize = true;
            this.radioBidLargeQtySilent.Location = new System.Drawing.Point(6, 35);
            this.radioBidLargeQtySilent.Name = "radioBidLargeQtySilent";
            this.radioBidLargeQtySilent.Size = new System.Drawing.Size(59, 17);
            this.radioBidLargeQtySilent.TabIndex = 1;
            this.radioBidLargeQtySilent.TabStop = true;
            this.radioBidLargeQtySilent.Text = "None";
            this.radioBidLargeQtySilent.UseVisualStyleBackColor = true;
            this.radioBidLargeQtySilent.CheckedChanged += new System.EventHandler(this.radioBidLargeQtyAudio_CheckedChanged);
            // 
            // radioBidLargeQtyDefault
            // 
            this.radioBidLargeQtyDefault.AutoSize = true;
            this.radioBidLargeQtyDefault.Location = new System.Drawing.Point(6, 16);
            this.radioBidLargeQtyDefault.Name = "radioBidLargeQtyDefault";
            this.radioBidLargeQtyDefault.Size = new System.Drawing.Size(51, 17);
            this.radioBidLargeQtyDefault.TabIndex = 0;
            this.radioBidLargeQtyDefault.TabStop = true;
            this.radioBidLargeQtyDefault.Text = "Default";
            this.radioBidLargeQtyDefault.UseVisualStyleBackColor = true;
            this.radioBidLargeQtyDefault.CheckedChanged += new System.EventHandler(this.radioBidLargeQtyAudio_CheckedChanged);
            // 
            // panelLargeQtyColors
            // 
            this.panelLargeQtyColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLargeQtyColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLargeQtyColors.Controls.Add(this.labelAskLargeQtyColorName);
            this.panelLargeQtyColors.Controls.Add(this.buttonAskLargeQtyColor);
            this.panelLargeQtyColors.Controls.Add(this.labelAskLargeQtyColor);
            this.panelLargeQtyColors.Controls.Add(this.labelBidLargeQtyColorName);
            this.panelLargeQtyColors.Controls.Add(this.buttonBidLargeQtyColor);
            this.panelLargeQtyColors.Controls.Add(this.labelBidLargeQtyColor);
            this.panelLargeQtyColors.Location = new System.Drawing.Point(6, 44);
            this.panelLargeQtyColors.Name = "panelLargeQtyColors";
            this.panelLargeQtyColors.Size = new System.Drawing.Size(450, 64);
            this.panelLargeQtyColors.TabIndex = 7;
            // 
            // labelAskLargeQtyColorName
            // 
            this.labelAskLargeQtyColorName.AutoSize = true;
            this.labelAskLargeQtyColorName.Location = new System.Drawing.Point(245, 36);
            this.labelAskLargeQtyColorName.Name = "labelAskLargeQtyColorName";
            this.labelAskLargeQtyColorName.Size = new System.Drawing.Size(35, 13);
            this.labelAskLargeQtyColorName.TabIndex = 63;
            this.labelAskLargeQtyColorName.Text = "label1";
            // 
            // buttonAskLargeQtyColor
            // 
            this.buttonAskLargeQtyColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAskLargeQtyColor.Location = new System.Drawing.Point(133, 36);
            this.buttonAskLargeQtyColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAskLargeQtyColor.Name = "buttonAskLargeQtyColor";
            this.buttonAskLargeQtyColor.Size = new System.Drawing.Size(89, 13);
            this.buttonAskLargeQtyColor.TabIndex = 62;
            this.buttonAskLargeQtyColor.UseVisualStyleBackColor = true;
            this.buttonAskLargeQtyColor.Click += new System.EventHandler(this.buttonAskLargeQtyColor_Click);
            // 
            // labelAskLargeQtyColor
            // 
            this.labelAskLargeQtyColor.AutoSize = true;
            this.labelAskLargeQtyColor.Location = new System.Drawing.Point(12, 36);
            this.labelAskLargeQtyColor.Name = "labelAskLargeQtyColor";
            this.labelAskLargeQtyColor.Size = new System.Drawing.Size(52, 13);
            this.labelAskLargeQtyColor.TabIndex = 61;
            this.labelAskLargeQtyColor.Text = "Ask Color";
            // 
            // labelBidLargeQtyColorName
            // 
            this.labelBidLargeQtyColorName.AutoSize = true;
            this.labelBidLargeQtyColorName.Location = new System.Drawing.Point(245, 11);
            this.labelBidLargeQtyColorName.Name = "labelBidLargeQtyColorName";
            this.labelBidLargeQtyColorName.Size = new System.Drawing.Size(35, 13);
            this.labelBidLargeQtyColorName.TabIndex = 60;
            this.labelBidLargeQtyColorName.Text = "label1";
            // 
            // buttonBidLargeQtyColor
            // 
            this.buttonBidLargeQtyColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBidLargeQtyColor.Location = new System.Drawing.Point(133, 11);
            this.buttonBidLargeQtyColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBidLargeQtyColor.Name = "buttonBidLargeQtyColor";
            this.buttonBidLargeQtyColor.Size = new System.Drawing.Size(89, 13);
            this.buttonBidLargeQtyColor.TabIndex = 59;
            this.buttonBidLargeQtyColor.UseVisualStyleBackColor = true;
            this.buttonBidLargeQtyColor.Click += new System.EventHandler(this.buttonBidLargeQtyColor_Click);
            // 
            // labelBidLargeQtyColor
            // 
            this.labelBidLargeQtyColor.AutoSize = true;
            this.labelBidLargeQtyColor.Location = new System.Drawing.Point(11, 11);
            this.labelBidLargeQtyColor.Name = "labelBidLargeQtyColor";
            this.labelBidLargeQtyColor.Size = new System.Drawing.Size(49, 13);
            this.labelBidLargeQtyColor.TabIndex = 58;
            this.labelBidLargeQtyColor.Text = "Bid Color";
            // 
            // panelLargeQtyAlert
            // 
            this.panelLargeQtyAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLargeQtyAlert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLargeQtyAlert.Controls.Add(this.checkBoxPlotLargeQty);
            this.panelLargeQtyAlert.Controls.Add(this.labelLargeQtyMin);
            this.panelLargeQtyAlert.Controls.Add(this.numericLargeQtyMin);
            this.panelLargeQtyAlert.Controls.Add(this.checkBoxLargeQtyAlert);
            this.panelLargeQtyAlert.Location = new System.Drawing.Point(6, 3);
            this.panelLargeQtyAlert.Name = "panelLargeQtyAlert";
            this.panelLargeQtyAlert.Size = new System.Drawing.Size(450, 38);
            this.panelLargeQtyAlert.TabIndex = 6;
            // 
            // checkBoxPlotLargeQty
            // 
            this.checkBoxPlotLargeQty.AutoSize = true;
            this.checkBoxPlotLargeQty.Location = new System.Drawing.Point(325, 12);
            this.checkBoxPlotLargeQty.Name = "checkBoxPlotLargeQty";
            this.checkBoxPlotLargeQty.Size = new System.Drawing.Size(44, 17);
            this.checkBoxPlotLargeQty.TabIndex = 10;
            this.checkBoxPlotLargeQty.Text = "Plot";
            this.checkBoxPlotLargeQty.UseVisualStyleBackColor = true;
            this.checkBoxPlotLargeQty.CheckedChanged += new System.EventHandler(this.checkBoxPlotLargeQty_CheckedChanged);
            // 
            // labelLargeQtyMin
            // 
            this.labelLargeQtyMin.AutoSize = true;
            this.labelLargeQtyMin.Location = new System.Drawing.Point(210, 11);
            this.labelLargeQtyMin.Name = "labelLargeQtyMin";
            this.labelLargeQtyMin.Size = new System.Drawing.Size(93, 13);
            this.labelLargeQtyMin.TabIndex = 9;
            this.labelLargeQtyMin.Text = "Minimum Qty";
            // 
            // numericLargeQtyMin
            // 
            this.numericLargeQtyMin.Location = new System.Drawing.Point(133, 9);
            this.numericLargeQtyMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericLargeQtyMin.Name = "numericLargeQtyMin";
            this.numericLargeQtyMin.Size = new System.Drawing.Size(71, 20);
            this.numericLargeQtyMin.TabIndex = 8;
            this.numericLargeQtyMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLargeQtyMin.ValueChanged += new System.EventHandler(this.numericLargeQtyMin_ValueChanged);
            // 
            // checkBoxLargeQtyAlert
            // 
            this.checkBoxLargeQtyAlert.AutoSize = true;
            this.checkBoxLargeQtyAlert.Location = new System.Drawing.Point(14, 12);
            this.checkBoxLargeQtyAlert.Name = "checkBoxLargeQtyAlert";
            this.checkBoxLargeQtyAlert.Size = new System.Drawing.Size(47, 17);
            this.checkBoxLargeQtyAlert.TabIndex = 0;
            this.checkBoxLargeQtyAlert.Text = "Alert";
            this.checkBoxLargeQtyAlert.UseVisualStyleBackColor = true;
            this.checkBoxLargeQtyAlert.CheckedChanged += new System.EventHandler(this.checkBoxLargeQtyAlert_CheckedChanged);
            // 
            // tabPageLook
            // 
            this.tabPageLook.Controls.Add(this.panelColors);
            this.tabPageLook.Controls.Add(this.panelFont);
            this.tabPageLook.Location = new System.Drawing.Point(4, 22);
            this.tabPageLook.Name = "tabPageLook";
            this.tabPageLook.Size = new System.Drawing.Size(482, 235);
            this.tabPageLook.TabIndex = 2;
            this.tabPageLook.Text = "Look";
            this.tabPageLook.UseVisualStyleBackColor = true;
            // 
            // panelColors
            // 
            this.panelColors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColors.Controls.Add(this.labelBackgroundColorName);
            this.panelColors.Controls.Add(this.buttonBackgroundColor);
            this.panelColors.Controls.Add(this.labelBackgroundColor);
            this.panelColors.Controls.Add(this.labelCurrentColorName);
            this.panelColors.Controls.Add(this.buttonCurrentColor);
            this.panelColors.Controls.Add(this.labelCurrentColor);
            this.panelColors.Controls.Add(this.labelDownTickColorName);
            this.panelColors.Controls.Add(this.buttonDownTickColor);
            this.panelColors.Controls.Add(this.labelDownTickColor);
            this.panelColors.Controls.Add(this.labelUpTickColorName);
            this.panelColors.Controls.Add(this.buttonUpTickColor);
            this.panelColors.Controls.Add(this.labelUpTickColor);
            this.panelColors.Location = new System.Drawing.Point(6, 60);
            this.panelColors.Name = "panelColors";
            this.panelColors.Size = new System.Drawing.Size(470, 172);
            this.panelColors.TabIndex = 1;
            // 
            // labelBackgroundColorName
            // 
            this.labelBackgroundColorName.AutoSize = true;
            this.labelBackgroundColorName.Location = new System.Drawing.Point(275, 129);
            this.labelBackgroundColorName.Name = "labelBackgroundColorName";
            this.labelBackgroundColorName.Size = new System.Drawing.Size(35, 13);
            this.labelBackgroundColorName.TabIndex = 99;
            this.labelBackgroundColorName.Text = "label1";
            // 
            // buttonBackgroundColor
            // 
            this.buttonBackgroundColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBackgroundColor.Location = new System.Drawing.Point(158, 132);
            this.buttonBackgroundColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonBackgroundColor.Name = "buttonBackgroundColor";
            this.buttonBackgroundColor.Size = new System.Drawing.Size(89, 13);
            this.buttonBackgroundColor.TabIndex = 98;
            this.buttonBackgroundColor.UseVisualStyleBackColor = true;
            this.buttonBackgroundColor.Click += new System.EventHandler(this.buttonBackgroundColor_Click);
            // 
            // labelBackgroundColor
            // 
            this.labelBackgroundColor.AutoSize = true;
            this.labelBackgroundColor.Location = new System.Drawing.Point(12, 129);
            this.labelBackgroundColor.Name = "labelBackgroundColor";
            this.labelBackgroundColor.Size = new System.Drawing.Size(65, 13);
            this.labelBackgroundColor.TabIndex = 97;
            this.labelBackgroundColor.Text = "Background";
            // 
            // labelCurrentColorName
            // 
            this.labelCurrentColorName.AutoSize = true;
            this.labelCurrentColorName.Location = new System.Drawing.Point(275, 90);
            this.labelCurrentColorName.Name = "labelCurrentColorName";
            this.labelCurrentColorName.Size = new System.Drawing.Size(35, 13);
            this.labelCurrentColorName.TabIndex = 96;
            this.labelCurrentColorName.Text = "label1";
            // 
            // buttonCurrentColor
            // 
            this.buttonCurrentColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCurrentColor.Location = new System.Drawing.Point(158, 93);
            this.buttonCurrentColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCurrentColor.Name = "buttonCurrentColor";
            this.buttonCurrentColor.Size = new System.Drawing.Size(89, 13);
            this.buttonCurrentColor.TabIndex = 95;
            this.buttonCurrentColor.UseVisualStyleBackColor = true;
            this.buttonCurrentColor.Click += new System.EventHandler(this.buttonCurrentColor_Click);
            // 
            // labelCurrentColor
            // 
            this.labelCurrentColor.AutoSize = true;
            this.labelCurrentColor.Location = new System.Drawing.Point(12, 92);
            this.labelCurrentColor.Name = "labelCurrentColor";
            this.labelCurrentColor.Size = new System.Drawing.Size(98, 13);
            this.labelCurrentColor.TabIndex = 94;
            this.labelCurrentColor.Text = "Current Price";
            // 
            // labelDownTickColorName
            // 
            this.labelDownTickColorName.AutoSize = true;
            this.labelDownTickColorName.Location = new System.Drawing.Point(275, 57);
            this.labelDownTickColorName.Name = "labelDownTickColorName";
            this.labelDownTickColorName.Size = new System.Drawing.Size(35, 13);
            this.labelDownTickColorName.TabIndex = 93;
            this.labelDownTickColorName.Text = "label1";
            // 
            // buttonDownTickColor
            // 
            this.buttonDownTickColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownTickColor.Location = new System.Drawing.Point(158, 60);
            this.buttonDownTickColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDownTickColor.Name = "buttonDownTickColor";
            this.buttonDownTickColor.Size = new System.Drawing.Size(89, 13);
            this.buttonDownTickColor.TabIndex = 92;
            this.buttonDownTickColor.UseVisualStyleBackColor = true;
            this.buttonDownTickColor.Click += new System.EventHandler(this.buttonDownTickColor_Click);
            // 
            // labelDownTickColor
            // 
            this.labelDownTickColor.AutoSize = true;
            this.labelDownTickColor.Location = new System.Drawing.Point(12, 57);
            this.labelDownTickColor.Name = "labelDownTickColor";
            this.labelDownTickColor.Size = new System.Drawing.Size(116, 13);
            this.labelDownTickColor.TabIndex = 91;
            this.labelDownTickColor.Text = "Down Tick";
            // 
            // labelUpTickColorName
            // 
            this.labelUpTickColorName.AutoSize = true;
            this.labelUpTickColorName.Location = new System.Drawing.Point(275, 22);
            this.labelUpTickColorName.Name = "labelUpTickColorName";
            this.labelUpTickColorName.Size = new System.Drawing.Size(35, 13);
            this.labelUpTickColorName.TabIndex = 90;
            this.labelUpTickColorName.Text = "label1";
            // 
            // buttonUpTickColor
            // 
            this.buttonUpTickColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpTickColor.Location = new System.Drawing.Point(158, 23);
            this.buttonUpTickColor.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUpTickColor.Name = "buttonUpTickColor";
            this.buttonUpTickColor.Size = new System.Drawing.Size(89, 13);
            this.buttonUpTickColor.TabIndex = 89;
            this.buttonUpTickColor.UseVisualStyleBackColor = true;
            this.buttonUpTickColor.Click += new System.EventHandler(this.buttonUpTickColor_Click);
            // 
            // labelUpTickColor
            // 
            this.labelUpTickColor.AutoSize = true;
            this.labelUpTickColor.Location = new System.Drawing.Point(12, 20);
            this.labelUpTickColor.Name = "labelUpTickColor";
            this.labelUpTickColor.Size = new System.Drawing.Size(102, 13);
            this.labelUpTickColor.TabIndex = 88;
            this.labelUpTickColor.Text = "Up Tick";
            // 
            // panelFont
            // 
            this.panelFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFont.Controls.Add(this.labelFontValue);
            this.panelFont.Controls.Add(this.buttonFont);
            this.panelFont.Controls.Add(this.labelFont);
            this.panelFont.Location = new System.Drawing.Point(6, 3);
            this.panelFont.Name = "panelFont";
            this.panelFont.Size = new System.Drawing.Size(470, 51);
            this.panelFont.TabIndex = 0;
            // 
            // labelFontValue
            // 
            this.labelFontValue.AutoSize = true;
            this.labelFontValue.Location = new System.Drawing.Point(127, 15);
            this.labelFontValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFontValue.Name = "labelFontValue";
            this.labelFontValue.Size = new System.Drawing.Size(84, 13);
            this.labelFontValue.TabIndex = 19;
            this.labelFontValue.Text = "Font Name, Size";
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(56, 11);
            this.buttonFont.Margin = new System.Windows.Forms.Padding(2);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(46, 20);
            this.buttonFont.TabIndex = 18;
            this.buttonFont.Text = "Font";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(12, 15);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(28, 13);
            this.labelFont.TabIndex = 1;
            this.labelFont.Text = "Font";
            // 
            // openWaveFileDialog
            // 
            this.openWaveFileDialog.Filter = "Wave files (*.wav)|*.wav";
            // 
            // JTSTSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 261);
            this.Controls.Add(this.tabControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JTSTSettings";
            this.Text = "Settings";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTSettings_FormClosing);
            this.Load += new System.EventHandler(this.JTSettings_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.panelGeneralValues.ResumeLayout(false);
            this.panelGeneralValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxPrints)).EndInit();
            this.groupBoxDisplayType.ResumeLayout(false);
            this.groupBoxDisplayType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDepthMult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericColumnSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeastSignificantDigits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericNumRows)).EndInit();
            this.panelGeneralOptions.ResumeLayout(false);
            this.panelGeneralOptions.PerformLayout();
            this.tabPageAlerts.ResumeLayout(false);
            this.tabControlAlerts.ResumeLayout(false);
            this.tabPageDivergence.ResumeLayout(false);
            this.panelDivergenceAudio.ResumeLayout(false);
            this.groupBoxBearDivAudio.ResumeLayout(false);
            this.groupBoxBearDivAudio.PerformLayout();
            this.groupBoxBullDivAudio.ResumeLayout(false);
            this.groupBoxBullDivAudio.PerformLayout();
            this.panelDivergenceColors.ResumeLayout(false);
            this.panelDivergenceColors.PerformLayout();
            this.panelDivergenceAlert.ResumeLayout(false);
            this.panelDivergenceAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDivAlertMin)).EndInit();
            this.tabPageIceberg.ResumeLayout(false);
            this.panelIcebergAudio.ResumeLayout(false);
            this.groupBoxAskIcebergAudio.ResumeLayout(false);
            this.groupBoxAskIcebergAudio.PerformLayout();
            this.groupBoxBidIcebergAudio.ResumeLayout(false);
            this.groupBoxBidIcebergAudio.PerformLayout();
            this.panelIcebergColors.ResumeLayout(false);
            this.panelIcebergColors.PerformLayout();
            this.panelIcebergAlert.ResumeLayout(false);
            this.panelIcebergAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericIcebergMinQty)).EndInit();
            this.tabPageLargeQty.ResumeLayout(false);
            this.panelLargeQtyAudio.ResumeLayout(false);
            this.groupBoxAskLargeQtyAudio.ResumeLayout(false);
            this.groupBoxAskLargeQtyAudio.PerformLayout();
            this.groupBoxBidLargeQtyAudio.ResumeLayout(false);
            this.groupBoxBidLargeQtyAudio.PerformLayout();
            this.panelLargeQtyColors.ResumeLayout(false);
            this.panelLargeQtyColors.PerformLayout();
            this.panelLargeQtyAlert.ResumeLayout(false);
            this.panelLargeQtyAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLargeQtyMin)).EndInit();
            this.tabPageLook.ResumeLayout(false);
            this.panelColors.ResumeLayout(false);
            this.panelColors.PerformLayout();
            this.panelFont.ResumeLayout(false);
            this.panelFont.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
