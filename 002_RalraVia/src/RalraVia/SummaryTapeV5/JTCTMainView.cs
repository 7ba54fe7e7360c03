/*
 * Shows a scrolling list of trades as coloured text rows below a toolstrip, and stores and
 * restores the window's placement. Callers hand a JTCircularList to DisplayTrades, which repaints
 * every row, or to DisplayFirstLine, which repaints only the first row band. The paint handler
 * tells the two apart by whether the clip height equals one text row. Saved placement is checked
 * against the connected screens when the form is built, and written back on resize begin and end.
 * Alerts play either a user file or an embedded sound, chosen by id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.IO;
using System.Runtime.InteropServices;
using EmbeddedResources;
using RalraVia.QualaVia;


namespace RalraVia.SummaryTapeV5
{
    public partial class JTCTMainView : Form
    {
        /// <summary>
        /// Font used for every measurement and every row drawn; ChangeFont replaces it from the
        /// summary's font setting.
        /// </summary>
        Font JTCTFont;

        //Setup Drawing defaults
        private bool DoubleBuffering = true;
        /// <summary>
        /// XMARGIN is 0 and never reassigned, so each margin offset in layout and paint currently
        /// adds nothing.
        /// </summary>
        private float XMARGIN = 0;
        private SolidBrush JTCTBruch;
        private SolidBrush JTCTBruchDelta;
        private SolidBrush JTCTBruchBack;
        /// <summary>
        /// Width of the placeholder time string in the current font, exposed through TextWidth.
        /// </summary>
        private float BACKGROUND_TIME_WIDTH;
        /// <summary>
        /// Pixel height of one row, taken from the font; paint also compares the clip height with
        /// it to detect a single-row refresh.
        /// </summary>
        private float TextTotalHeight;
        /// <summary>
        /// Cached character count of the current list's text; width is remeasured only when this
        /// count changes, so most updates skip a Graphics measurement.
        /// </summary>
        private int tradeCharCount = 0;
        /// <summary>
        /// Measured width of the current list's text, exposed as TickTextWidth.
        /// </summary>
        private float tradeMaxSizeChar;
        /// <summary>
        /// Band of the first row, rebuilt and invalidated by DisplayFirstLine.
        /// </summary>
        private Rectangle JTFirstTradeRect;

        /// <summary>
        /// Latest list handed in; paint draws nothing while it is null.
        /// </summary>
        private JTCircularList currentTrades;
        private JTSummary JTS;
        /// <summary>
        /// Persistence object whose WindowPosition holds height, width, X and Y at indices 0 to 3,
        /// with -1 at index 0 meaning no saved placement.
        /// </summary>
        private IJTCTPersistence _JTCTSettingsObj;

        /// <summary>
        /// Settings window, created on first use by ShowSettings and dropped when this form closes.
        /// </summary>
        private JTSTSettings TradesSTMirror;

        /// <summary>
        /// Both placeholders have the same length and differ only in the decimal separator; only
        /// their widths are used.
        /// </summary>
        string BACKGROUND_TIME_VALUE = "88:88:88.888888";
        string BACKGROUND_TIME_EU_VALUE = "88:88:88,888888";
        /// <summary>
        /// Embedded sounds loaded once; each PlaySounds id falls back to one of these players, and
        /// the stream each opens is fixed here.
        /// </summary>
        private System.Media.SoundPlayer sp = new System.Media.SoundPlayer(LocalizedText.OpenFirstStream());
        private System.Media.SoundPlayer sp2 = new System.Media.SoundPlayer(LocalizedText.OpenFourthStream());
        private System.Media.SoundPlayer sp3 = new System.Media.SoundPlayer(LocalizedText.OpenSecondStream());
        private System.Media.SoundPlayer sp4 = new System.Media.SoundPlayer(LocalizedText.OpenFifthStream());
        private System.Media.SoundPlayer sp5 = new System.Media.SoundPlayer(LocalizedText.OpenThirdStream());
        private System.Media.SoundPlayer sp6 = new System.Media.SoundPlayer(LocalizedText.OpenSixthStream());
        /// <summary>
        /// Native PlaySound, used to play a user-chosen audio file by its path.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        static extern bool PlaySoundFromResource(string pszSound, UIntPtr hmod, uint fdwSound);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer JTResizeTimer;
        private ToolStripEx JTCTMainCTStrip;
        private System.Windows.Forms.ToolStripButton JTCTMainTSButtonSetting;
        private System.Windows.Forms.ToolStripSeparator JTCTMainTSSeparator2;
        private System.Windows.Forms.ToolStripButton JTCTMainTSButtonLicence;
        /// <summary>
        /// True while the constructor runs; both resize handlers return early while it is set.
        /// </summary>
        private bool firstResize = true;

        /// <summary>
        /// Order matters: the font must be loaded before any width is measured, and saved placement
        /// is restored before firstResize is cleared.
        /// </summary>
        public JTCTMainView(JTSummary s, IJTCTPersistence p, string text)
        {

            InitializeComponent();

            JTS = s;
            _JTCTSettingsObj = p;
            this.Text = text;
            JTCTFont = JTS.Data.TextFontJT.GetFont();
            TextTotalHeight = JTCTFont.Height;

            getOperatingSystem();


            JTCTBruch = new SolidBrush(Color.Empty);
            JTCTBruchDelta = new SolidBrush(Color.Empty);
            JTCTBruchBack = new SolidBrush(Color.Empty);
            // Starting the count at the placeholder length means the first list remeasures only
            // when its character count differs, e.g. 15 skips and 17 remeasures.
            tradeCharCount = BACKGROUND_TIME_EU_VALUE.Length;
            BACKGROUND_TIME_WIDTH = getStringWidth(BACKGROUND_TIME_VALUE);
            tradeMaxSizeChar = getStringWidth(BACKGROUND_TIME_EU_VALUE);
            // All drawing goes through the Paint handler into a back buffer, and a resize repaints
            // the whole client area.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.TopMost = JTS.Data.AlwaysOnTop;
            SetupWindow();
            JTResizeTimer.Enabled = true;
            JTResizeTimer.Start();
            firstResize = false;
        }


        /// <summary>
        /// Turns the DoubleBuffering flag off when the OS major version is below 6; paint uses the
        /// flag only to pick the text rendering hint.
        /// </summary>
        private void getOperatingSystem()
        {

            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;
            if (vs.Major < 6)
            {
                this.DoubleBuffering = false;
            }
        }
        /// <summary>
        /// Accepts saved placement if any screen intersects it and that screen passes
        /// validateWindows10, or at once on version 6.1. Otherwise all four values reset to -1 so
        /// SetupWindow keeps default placement.
        /// </summary>
        private void ResetLocationIfOutOfBounds()
        {
            if (_JTCTSettingsObj.WindowPosition[0] == -1)
            {
                // we are defaulted, do nothing.
                return;
            }
            // ok, we have saved coordinates from before, so see is they out of bounds:
            bool inBounds = false;
            // Built as X = [2], Y = [3], width = [1], height = [0], matching the layout SaveWindow
            // writes.
            Rectangle previousLocation = new Rectangle(_JTCTSettingsObj.WindowPosition[2], _JTCTSettingsObj.WindowPosition[3], _JTCTSettingsObj.WindowPosition[1], _JTCTSettingsObj.WindowPosition[0]);

            foreach (var screen in Screen.AllScreens)
            {
                if (screen.Bounds.IntersectsWith(previousLocation))
                {
                    // On version 6.1 any intersecting screen is enough, with no edge checks.
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                    {
                        // no cap bar check, goes out ok.
                        inBounds = true;
                        break;
                    }
                    // Other versions keep looping until a screen passes the edge checks.
                    inBounds = validateWindows10(screen.Bounds, previousLocation);
                    if (inBounds)
                    {
                        break;
                    }


                }
            }

            if (!inBounds)
            {
                _JTCTSettingsObj.WindowPosition[0] = -1;
                _JTCTSettingsObj.WindowPosition[1] = -1;
                _JTCTSettingsObj.WindowPosition[2] = -1;
                _JTCTSettingsObj.WindowPosition[3] = -1;
            }
        }

        /// <summary>
        /// SB is a screen's bounds and CB the saved window; checks run in order and the first
        /// failure decides. With a 1920x1080 screen at 0,0 and a 23 pixel caption, Y = -30 fails, Y
        /// = -20 passes, Y = 1060 fails, X + Width &lt; 50 fails and X &gt; 1870 fails.
        /// </summary>
        private bool validateWindows10(Rectangle SB, Rectangle CB)
        {
            bool InBounds = true;
            if (CB.Y < SB.Y)
            {
                // check border topmost does not fall 1 caption bar outside top of connected screen area
                int anam = Math.Abs(CB.Y - SB.Y);
                if (anam > SystemInformation.CaptionHeight)
                {

                    InBounds = false;
                }
            }
            if (InBounds)
            {
                // check border bottommost does not fall 1 caption bar below bottom of connected screen area
                if (CB.Y > (SB.Y + SB.Height - SystemInformation.CaptionHeight))
                {
                    InBounds = false;
                }
            }
            if (InBounds)
            {
                // check border Right side is not less than 50 pixels away from left side of connected screen area
                if ((CB.X + CB.Width) < (SB.X + 50))
                {
                    InBounds = false;
                }
            }

            if (InBounds)
            {
                // check border Left side is not less than 50 pixels away (inside) from right side connected screen area
                if ((CB.X) > (SB.X + SB.Width) - 50)
                {
                    InBounds = false;
                }
            }
            return InBounds;
        }
        /// <summary>
        /// Runs after validation, so only placement still on screen is applied.
        /// </summary>
        private void SetupWindow()
        {
            ResetLocationIfOutOfBounds();
            if (_JTCTSettingsObj.WindowPosition[0] == -1)
            {
                // we have no coordinates, nothing to do.
                return;
            }

            // Height comes from index 0 and width from index 1, the order SaveWindow uses.
            this.Height = _JTCTSettingsObj.WindowPosition[0];
            this.Width = _JTCTSettingsObj.WindowPosition[1];

            this.WindowState = FormWindowState.Normal;
            Point leftCorner = new Point(_JTCTSettingsObj.WindowPosition[2], _JTCTSettingsObj.WindowPosition[3]);
            this.Location = leftCorner;
            // Manual start position makes the form honour the restored Location when it is shown.
            this.StartPosition = FormStartPosition.Manual;



        }
        /// <summary>
        /// Writes only in Normal state, so minimized or maximized bounds are never stored.
        /// </summary>
        private void SaveWindow()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                _JTCTSettingsObj.WindowPosition[1] = this.Width;
                _JTCTSettingsObj.WindowPosition[0] = this.Height;
                _JTCTSettingsObj.WindowPosition[2] = this.Location.X;
                _JTCTSettingsObj.WindowPosition[3] = this.Location.Y;
            }
        }

        /// <summary>
        /// Stores the list, remeasures text width when the character count changed, then
        /// invalidates just the first row band and repaints at once through Update.
        /// </summary>
        public void DisplayFirstLine(JTCircularList trades)
        {
            if (trades == null)
            {
                return;
            }
            try
            {
                currentTrades = trades;
                int tch = currentTrades.GetCharacters();
                // Same test as not-equal: any change in the character count triggers a remeasure.
                if (tch > tradeCharCount || tch < tradeCharCount)
                {
                    tradeCharCount = tch;
                    tradeMaxSizeChar = getStringWidth(currentTrades.Get());
                }

                JTFirstTradeRect.X = (int)XMARGIN;
                // The band starts below the toolstrip, and its height is exactly one row, which is
                // what paint checks for.
                JTFirstTradeRect.Y = this.JTCTMainCTStrip.Size.Height + (int)XMARGIN;
                JTFirstTradeRect.Width = this.ClientRectangle.Width;
                JTFirstTradeRect.Height = (int)TextTotalHeight;
                this.Invalidate(JTFirstTradeRect);
                this.Update();

            }
            catch (Exception ex)
            {
                string anam = ex.ToString();
            }
        }

        /// <summary>
        /// Same caching as DisplayFirstLine, but invalidates the whole form, so every row is
        /// redrawn.
        /// </summary>
        public void DisplayTrades(JTCircularList trades)
        {
            if (trades == null)
            {
                return;
            }



            try
            {
                currentTrades = trades;
                int tch = currentTrades.GetCharacters();
                if (tch > tradeCharCount || tch < tradeCharCount)
                {
                    tradeCharCount = tch;
                    tradeMaxSizeChar = getStringWidth(currentTrades.Get());
                }
                this.Invalidate();
                this.Update();
            }
            catch (Exception ex)
            {
                string anam = ex.ToString();
            }
        }

       /// <summary>
       /// Each id pairs a wav setting and an audio path from JTS.Data with one embedded player: 1
       /// and 2 ask and bid iceberg, 3 and 4 ask and bid large quantity, 5 and 6 bearish and
       /// bullish divergence.
       /// </summary>
       public void PlaySounds(int SoundId)
        {
            switch (SoundId)
            {
                case 1:
                    // The user's audio file is used only when the wav setting is Custom (neither
                    // "" for Default nor "0" for Silent, as JTSTSettings stores it), the path is
                    // not empty, and the file exists. Otherwise the embedded sound plays.
                    // The same rule applies to ids 1 to 6, and any other id plays nothing.
                    if (JTS.Data.AskIcebergAlertWav != "" && JTS.Data.AskIcebergAlertWav != "0" && JTS.Data.IcebergAskAudio != "" && File.Exists(JTS.Data.IcebergAskAudio))
                    {
                        PlaySound(JTS.Data.IcebergAskAudio);
                    }
                    else
                    {
                        sp.Play();
                    }
                    
                    break;
                case 2:
                    if (JTS.Data.BidIcebergAlertWav != "" && JTS.Data.BidIcebergAlertWav != "0" && JTS.Data.IcebergBidAudio != "" && File.Exists(JTS.Data.IcebergBidAudio))
                    {
                        PlaySound(JTS.Data.IcebergBidAudio);
                    }
                    else
                    {
                        sp2.Play();
                    }
                    
                    break;
                case 3:
                    if (JTS.Data.AskLargeQtyAlertWav != "" && JTS.Data.AskLargeQtyAlertWav != "0" && JTS.Data.LargeQtyAskAudio != "" && File.Exists(JTS.Data.LargeQtyAskAudio))
                    {
                        PlaySound(JTS.Data.LargeQtyAskAudio);
                    }
                    else
                    {
                        sp3.Play();
                    }
                    
                    break;
                case 4:
                    if (JTS.Data.BidLargeQtyAlertWav != "" && JTS.Data.BidLargeQtyAlertWav != "0" && JTS.Data.LargeQtyBidAudio != "" && File.Exists(JTS.Data.LargeQtyBidAudio))
                    {
                        PlaySound(JTS.Data.LargeQtyBidAudio);
                    }
                    else
                    {
                        sp4.Play();
                    }
                    
                    break;
                case 5:
                    if (JTS.Data.BearDivAlertWav != "" && JTS.Data.BearDivAlertWav != "0" && JTS.Data.DivergenceBearishAudio != "" && File.Exists(JTS.Data.DivergenceBearishAudio))
                    {
                        PlaySound(JTS.Data.DivergenceBearishAudio);
                    }
                    else
                    {
                        sp5.Play();
                    }

                    break;
                case 6:
                    if (JTS.Data.BullDivAlertWav != "" && JTS.Data.BullDivAlertWav != "0" && JTS.Data.DivergenceBullishAudio != "" && File.Exists(JTS.Data.DivergenceBullishAudio))
                    {
                        PlaySound(JTS.Data.DivergenceBullishAudio);
                    }
                    else
                    {
                        sp6.Play();
                    }
                    break;
            }
        }

        /// <summary>
        /// Passes the file path to native PlaySound with no module handle and a fixed flags value.
        /// </summary>
        private void PlaySound(string soundFileLocation)
        {
            PlaySoundFromResource(soundFileLocation, UIntPtr.Zero, 131073);
        }

        /// <summary>
        /// Keeps a single settings window: the first call creates and shows it, and later calls
        /// bring it forward.
        /// </summary>
        private void ShowSettings()
        {
            if (TradesSTMirror == null)
            {
                TradesSTMirror = new JTSTSettings(JTS, _JTCTSettingsObj, this, "Settings: " + this.Text);
                TradesSTMirror.Show();
            }
            else
            {
                // the form is loaded, so just give it focus
                TradesSTMirror.Activate();
            }

        }

        /// <summary>
        /// Reloads font and row height, remeasures the current list with the new font, and sets
        /// JTS.Reformat; it reads currentTrades, so a list must have been displayed first.
        /// </summary>
        public void ChangeFont()
        {
            this.JTCTFont = JTS.Data.TextFontJT.GetFont();
            this.TextTotalHeight = JTCTFont.Height;
            this.tradeMaxSizeChar = this.getStringWidth(currentTrades.Get());
            this.JTS.Reformat = true;
        }

        /// <summary>
        /// Remeasures the placeholder time width with the current font.
        /// </summary>
        private void checkAndSetStringSize()
        {
            Graphics ag = this.CreateGraphics();
            BACKGROUND_TIME_WIDTH = ag.MeasureString(BACKGROUND_TIME_VALUE, JTCTFont).Width;
        }


        /// <summary>
        /// Width comes from MeasureString with JTCTFont on a Graphics created from this form.
        /// </summary>
        private float getStringWidth(string s)
        {

            Graphics ag = this.CreateGraphics();
            return ag.MeasureString(s, JTCTFont).Width;
        }

        /// <summary>
        /// Reads the default value of a registry command key, lowercases it and removes one exe
        /// name. If the result does not end with the expected exe name, it keeps everything up to
        /// and including the last ".exe", e.g. "c:\tools\app.exe -x" becomes "c:\tools\app.exe".
        /// </summary>
        private string JTCTCTRLLocateInstallPath()
        {
            string exePath = string.Empty;

            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"NinjaTrader\Shell\Open\Command", false);
                exePath = regKey.GetValue(null).ToString().ToLower().Replace("pelnodor.exe", "");
                if (!exePath.EndsWith(@"ninjatrader.exe"))
                {
                    exePath = exePath.Substring(0, exePath.LastIndexOf(".exe") + 4);
                }
            }
            finally
            {
                if (regKey != null)
                    regKey.Close();
            }
            return exePath;
        }

        public void JTHide()
        {
            this.Visible = false;
        }

        public void JTAppear()
        {
            this.Visible = true;
        }

        /* *** EVENT OVERRIDES *** */

        /* *** PAINT OVERRIDE *** */

        private void JTCTMainViewPaint(object sender, PaintEventArgs e)
        {
            // Paint runs before any list arrives too, and then draws nothing.
            if (currentTrades == null)
            {
                return;
            }
            // Marks the first row, which starts just below the toolstrip; later rows step down one
            // row height each.
            bool firstTradePainted = true;
            float JTXCoordinate = XMARGIN;
            float currentYPosition = 0;
#pragma warning disable
            Graphics g = e.Graphics;

            //Some fonts would render OK, some would not, we can not have fine enough control over this
            if (this.DoubleBuffering)
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            }
            else
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            }
            JTCTTrade lastTradeToPaint;

            // A clip exactly one row high comes from DisplayFirstLine, so only the list's last
            // trade is drawn, in the first row position.
            if (e.ClipRectangle.Height == (int)TextTotalHeight)
            {
                lastTradeToPaint = currentTrades.GetLastTrade();
                this.JTCTBruch.Color = lastTradeToPaint.TickForeColor;
                this.JTCTBruchDelta.Color = lastTradeToPaint.DeltaForeColor;
                this.JTCTBruchBack.Color = lastTradeToPaint.BackColor;
                currentYPosition = JTCTMainCTStrip.Size.Height + XMARGIN;
                // Each row fills its background across the full client width, draws the tick text
                // at the left, then the delta text just after the tick text's measured width.
                g.FillRectangle(JTCTBruchBack, JTXCoordinate - XMARGIN, currentYPosition + XMARGIN, this.ClientSize.Width, TextTotalHeight);
                g.DrawString(lastTradeToPaint.TickText, this.JTCTFont, this.JTCTBruch, JTXCoordinate, currentYPosition);
                g.DrawString(lastTradeToPaint.DeltaText, this.JTCTFont, this.JTCTBruchDelta, lastTradeToPaint.TickTextSize + XMARGIN, currentYPosition);
            }
            else
            {

                // Full repaint stacks every trade in list order; with a 25 pixel toolstrip and 16
                // pixel rows, rows start at y = 25, 41, 57 and so on.
                foreach (JTCTTrade trade in currentTrades)
                {
                    this.JTCTBruch.Color = trade.TickForeColor;
                    this.JTCTBruchDelta.Color = trade.DeltaForeColor;
                    this.JTCTBruchBack.Color = trade.BackColor;

                    if (firstTradePainted)
                    {
                        currentYPosition = JTCTMainCTStrip.Size.Height + XMARGIN;
                        firstTradePainted = false;
                    }
                    else
                    {
                        currentYPosition += TextTotalHeight + XMARGIN;
                    }
                    g.FillRectangle(JTCTBruchBack, JTXCoordinate - XMARGIN, currentYPosition + XMARGIN, this.ClientSize.Width, TextTotalHeight);
                    g.DrawString(trade.TickText, this.JTCTFont, this.JTCTBruch, JTXCoordinate, currentYPosition);
                    g.DrawString(trade.DeltaText, this.JTCTFont, this.JTCTBruchDelta, trade.TickTextSize + XMARGIN, currentYPosition);


                }
            }

        }

        /* *** FORM CLOSE REQUEST OVERRIDE *** */
        private void JTCTMainViewFormClosing(object sender, FormClosingEventArgs e)
        {
            // Hides the settings window and drops the reference, so the next ShowSettings builds a
            // new one.
            if (TradesSTMirror != null)
            {
                TradesSTMirror.Hide();
                TradesSTMirror = null;
            }

        }



        /* *** MAIN MENU TOOLSTRIP CONTROLS ONCLICK EVENTS *** */
        private void JTCTMainTSButtonSettingClick(object sender, EventArgs e)
        {
            this.ShowSettings();
        }


        private void JTCTMainTSButtonLicenceClick(object sender, EventArgs e)
        {

            try
            {
                // Starts the path found by JTCTCTRLLocateInstallPath through the shell, with
                // "Bin//" as its argument.
                Process p = new Process();
                p.StartInfo.FileName = this.JTCTCTRLLocateInstallPath(); 
                // Ninja folder added bin folder is where nt8.exe resides.
                p.StartInfo.Arguments = "Bin//";
                p.StartInfo.UseShellExecute = true; // <--important!

                p.Start();
            }
            catch (Exception ex) 
            {
                string asd = ex.ToString();
            }
        }

        private void JTResizeTimerTick(object sender, EventArgs e)
        {
            // On each tick, copies the current summary data into persistence.
            _JTCTSettingsObj.Settings = JTS.Data;
        }

        /* *** FORM RESIZE OVERRIDE *** */
        private void JTCTMainTSResizeBegin(object sender, EventArgs e)
        {
            // Saving at resize begin and at resize end records placement both before and after the
            // user's drag.
            if (firstResize)
            {
                return;
            }
            this.SaveWindow();


        }

        /* *** FORM RESIZE OVERRIDE *** */
        private void JTCTMainTSResizeEnd(object sender, EventArgs e)
        {
            if (firstResize)
            {
                return;
            }
            this.SaveWindow();
        }

        /// <summary>
        /// Lets other forms swap the drawing font directly; row height and widths are updated only
        /// by ChangeFont.
        /// </summary>
        protected internal Font DisplayFont
        {
            get { return JTCTFont; }
            set { JTCTFont = value; }
        }

        /// <summary>
        /// Lets the settings window replace or clear the reference held here.
        /// </summary>
        protected internal JTSTSettings Settings
        {
            set { TradesSTMirror = value; }
        }

        /* *** COMPONENT PROPERTIES PROTECTED INTERNAL / PRIVATE *** */
        protected internal float TickTextWidth
        {
            // Width of the current list's text in the current font, as last measured.
            get { return tradeMaxSizeChar; }
        }

        protected internal float TextWidth
        {
            // Width of the placeholder time string, as last measured.
            get { return BACKGROUND_TIME_WIDTH; }
        }


        /* *** COMPONENT DISPOSE *** */
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
