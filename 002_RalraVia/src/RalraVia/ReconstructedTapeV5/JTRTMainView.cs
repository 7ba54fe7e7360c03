/*
 * Shows the trades that the consolidator hands to DisplayTrades. That call stores the list and
 * queues a repaint, and OnViewPaint then draws from it. The window owns three child windows
 * (settings, strength meter and sound host) and opens the saved ones on load. On close it
 * deregisters from JTViewTracker, saves the sound settings, closes the settings window and
 * disposes the meter. Nothing is drawn until both a trade list and a display font have been set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RalraVia.QualaVia;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// The tape window. It paints the consolidator's prints newest first under a tool strip with
    /// the settings, strength-meter and sound-window buttons. Its size and position are kept in
    /// IJTRTPersistence.WindowPosition as [0]=height, [1]=width, [2]=X, [3]=Y; -1 means none saved.
    /// </summary>
    public class JTRTMainView : Form
    {
        private JTRTConsolidator consolidator;
        private IJTRTPersistence persistence;
        /// <summary>
        /// Stays null until the first DisplayTrades call; until then paint draws nothing.
        /// </summary>
        private JTCircularList currentTrades;
        private Font displayFont;
        private JTRTSettings settings;
        private JTStrengthMeter strengthMeter;
        /// <summary>
        /// Both brushes are reused for every line, with their colour reset per trade, so painting
        /// allocates no brushes.
        /// </summary>
        private SolidBrush foreBrush = new SolidBrush(Color.Empty);
        private SolidBrush backBrush = new SolidBrush(Color.Empty);

        private ToolStripEx mainStrip;
        private ToolStripButton settingsButton;
        private ToolStripButton strengthMeterButton;
        private ToolStripButton soundWindowButton;

        [DllImport("winmm.dll", EntryPoint = "PlaySound", SetLastError = true)]
        static extern bool PlaySoundFromFile(string pszSound, UIntPtr hmod, uint fdwSound);

        public JTRTMainView(JTRTConsolidator c, IJTRTPersistence p, string text)
        {
            InitializeComponent();
            consolidator = c;
            persistence = p;
            this.Text = text;
            this.TopMost = consolidator.Data.AlwaysOnTop;
            // All drawing happens in OnViewPaint, double-buffered. ResizeRedraw repaints the whole
            // client area on every resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            // WindowPosition is read without a null or length check, so it must hold at least four
            // entries. Size takes width first, hence [1] before [0].
            if (persistence.WindowPosition[0] != -1)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Size = new Size(persistence.WindowPosition[1], persistence.WindowPosition[0]);
                this.Location = new Point(persistence.WindowPosition[2], persistence.WindowPosition[3]);
            }
            // Paired with DeRegister in OnViewClosing.
            JTViewTracker.Register(this);
        }

        private void InitializeComponent()
        {
            this.mainStrip = new ToolStripEx();
            this.settingsButton = new ToolStripButton();
            this.strengthMeterButton = new ToolStripButton();
            this.soundWindowButton = new ToolStripButton();
            this.mainStrip.SuspendLayout();
            this.SuspendLayout();
            this.mainStrip.Items.AddRange(new ToolStripItem[] { this.settingsButton, this.strengthMeterButton, this.soundWindowButton });
            this.mainStrip.Name = "mainStrip";
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Text = "Settings";
            this.settingsButton.Click += new EventHandler(this.OnSettingsClick);
            this.strengthMeterButton.Name = "strengthMeterButton";
            this.strengthMeterButton.Text = "Strength Meter";
            this.strengthMeterButton.Click += new EventHandler(this.OnStrengthMeterClick);
            this.soundWindowButton.Name = "soundWindowButton";
            this.soundWindowButton.Text = "Sound";
            this.soundWindowButton.Click += new EventHandler(this.OnSoundWindowClick);
            this.BackColor = Color.Black;
            this.ClientSize = new Size(260, 500);
            this.Controls.Add(this.mainStrip);
            this.Name = "JTRTMainView";
            this.Load += new EventHandler(this.OnViewLoad);
            this.Paint += new PaintEventHandler(this.OnViewPaint);
            this.Move += new EventHandler(this.OnViewMoveOrResize);
            this.ResizeEnd += new EventHandler(this.OnViewMoveOrResize);
            this.FormClosing += new FormClosingEventHandler(this.OnViewClosing);
            this.mainStrip.ResumeLayout(false);
            this.mainStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reopens the strength meter and the sound window that were open when the tape was last
        /// closed.
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            if (consolidator.Data.StrengthMeterState)
            {
                ShowStrengthMeter();
            }
            // Called even when the flag is off; ShowSoundWindow then returns without creating a
            // host.
            ShowSoundWindow();
        }

        /// <summary>
        /// One line per print, newest on top, each on its own back colour. Prints older than the
        /// list's display-duration limit are skipped.
        /// </summary>
        private void OnViewPaint(object sender, PaintEventArgs e)
        {
            if (currentTrades == null || displayFont == null)
            {
                return;
            }
            // Lines start below the tool strip so the strip never covers the newest trade.
            float y = mainStrip.Height;
            foreach (JTRTTrade trade in currentTrades)
            {
                // Stops at the first line that would start below the client area; older trades are
                // not visited.
                if (y > this.ClientSize.Height)
                {
                    break;
                }
                // A DisplayDuration of 0 turns the age filter off. Otherwise trades older than
                // PrintsToRemove are skipped here but stay in the list.
                if (consolidator.Data.DisplayDuration != 0 && trade.TradeTime < currentTrades.PrintsToRemove)
                {
                    continue;
                }
                backBrush.Color = trade.BackColor;
                foreBrush.Color = trade.ForColor;
                // Each line is one font height tall. The background is filled first so the text is
                // drawn on top of it.
                e.Graphics.FillRectangle(backBrush, 0, y, this.ClientSize.Width, displayFont.Height);
                e.Graphics.DrawString(trade.TradeText, displayFont, foreBrush, 0, y);
                y += displayFont.Height;
            }
        }

        private void OnViewMoveOrResize(object sender, EventArgs e)
        {
            // Only normal, visible geometry is kept, so a minimized or maximized size never
            // replaces the saved one. The order matches what the constructor reads.
            if (this.Visible && this.WindowState == FormWindowState.Normal)
            {
                persistence.WindowPosition = new int[] { this.Height, this.Width, this.Location.X, this.Location.Y };
            }
        }

        /// <summary>
        /// The strength meter is disposed rather than closed, so its open state is kept for the
        /// next start.
        /// </summary>
        private void OnViewClosing(object sender, FormClosingEventArgs e)
        {
            JTViewTracker.DeRegister(this);
            // The sound settings are saved before the child windows go.
            consolidator.SaveDorvoLorSettings();
            if (settings != null)
            {
                settings.Close();
            }
            if (strengthMeter != null)
            {
                strengthMeter.Dispose();
                // Clearing the field makes CalculateStrength and ResetStrength treat the meter as
                // closed.
                strengthMeter = null;
            }
        }

        private void OnSettingsClick(object sender, EventArgs e)
        {
            // Only one settings window exists at a time; its FormClosing clears this reference.
            if (settings == null)
            {
                // The title is the tape's own title with a Settings prefix.
                settings = new JTRTSettings(consolidator, persistence, this, "Settings: " + this.Text, consolidator.PlatformID);
                settings.Show();
            }
            else
            {
                settings.Activate();
            }
        }

        private void OnStrengthMeterClick(object sender, EventArgs e)
        {
            if (strengthMeter == null)
            {
                // ShowStrengthMeter always builds a new meter, so it is called only when none
                // exists.
                ShowStrengthMeter();
            }
            else
            {
                strengthMeter.Activate();
            }
        }

        private void ShowStrengthMeter()
        {
            strengthMeter = new JTStrengthMeter(consolidator, this, persistence);
            strengthMeter.Show();
            // A true orientation draws the meter vertically, false horizontally.
            if (consolidator.Data.StrengthMeterOrientation)
                strengthMeter.DrawVertical();
            else
                strengthMeter.DrawHorizontal();
        }

        private void OnSoundWindowClick(object sender, EventArgs e)
        {
            // The flag is flipped and the whole Data object is stored before the window is shown
            // or hidden, so the choice survives a restart.
            consolidator.Data.PSWindowState = !consolidator.Data.PSWindowState;
            persistence.Settings = consolidator.Data;
            ShowSoundWindow();
        }

        /// <summary>
        /// The sound window is created when PSWindowState is first set. It is then started with the
        /// instrument and the stored sound settings, and each settings change it reports is saved.
        /// </summary>
        private void ShowSoundWindow()
        {
            if (consolidator.PSHost == null)
            {
                if (!consolidator.Data.PSWindowState)
                {
                    return;
                }
                // The host is built once. After that, clicks only show or hide it, and the
                // settings handler is never attached twice.
                consolidator.PSHost = new DorvoLor.Wrapper.Host();
                // Sound settings that the window never saved hold no values yet: its own are taken.
                if (consolidator.PSSettings.Options == null)
                {
                    consolidator.SaveDorvoLorSettings();
                }
                consolidator.PSHost.PSSettingsChanged += OnSoundSettingsChanged;
                consolidator.InitializeDorvoLor();
            }
            // Runs on every call, so an existing host follows the current flag.
            if (consolidator.Data.PSWindowState)
                consolidator.PSHost.Show();
            else
                consolidator.PSHost.Hide();
        }

        private void OnSoundSettingsChanged(object sender, DorvoLor.Wrapper.Host.PSSettingsChangedEventArgs e)
        {
            consolidator.SaveDorvoLorSettings();
        }

        public void DisplayTrades(JTCircularList trades)
        {
            // Only the reference is stored. Invalidate queues a repaint that reads the list when
            // it is painted.
            currentTrades = trades;
            this.Invalidate();
        }

        public void CalculateStrength()
        {
            if (strengthMeter != null)
            {
                // The three strengths are worked out in this order, then the meter is repainted
                // once.
                strengthMeter.CalculateTradeStrength();
                strengthMeter.CalculateShortTermStrength();
                strengthMeter.CalculateLongTermStrength();
                strengthMeter.Invalidate();
            }
        }

        /// <summary>
        /// Without an open meter the consolidator's trades-at totals are cleared directly.
        /// </summary>
        public void ResetStrength()
        {
            if (strengthMeter != null)
            {
                strengthMeter.ResetStrength();
            }
            else
            {
                // The chained assignment zeroes both totals.
                consolidator.TotalTradesAtBid = consolidator.TotalTradesAtAsk = 0;
            }
        }

        /// <summary>
        /// 1 is the block buy sound, 2 the block sell sound. The built-in choice plays the system
        /// sound; any other stored choice plays the chosen file.
        /// </summary>
        public void PlaySounds(int soundId)
        {
            // Any soundId other than 1 takes the sell settings.
            string choice = soundId == 1 ? consolidator.Data.BlockBuyAudio : consolidator.Data.BlockSellAudio;
            string file = soundId == 1 ? consolidator.Data.BlockBuyAudioFile : consolidator.Data.BlockSellAudioFile;
            // The file must be named and exist on disk. A missing file falls back to the
            // exclamation sound rather than failing.
            if (choice != StringTable.StringTable.Get(102600) && !string.IsNullOrEmpty(file) && File.Exists(file))
            {
                PlaySoundFromFile(file, UIntPtr.Zero, 131073);
            }
            else
            {
                SystemSounds.Exclamation.Play();
            }
        }

        public void JTHide()
        {
            this.Hide();
            if (strengthMeter != null)
            {
                strengthMeter.Hide();
            }
        }

        public void JTAppear()
        {
            this.Show();
            if (strengthMeter != null)
            {
                strengthMeter.Show();
            }
        }

        public void ChangeFont()
        {
            // The font is rebuilt from the stored font settings each call, and the tape repaints
            // with it.
            displayFont = consolidator.Data.TextFontJT.GetFont();
            this.Invalidate();
        }

        public Font DisplayFont
        {
            get { return displayFont; }
            // Unlike ChangeFont, setting this does not repaint; the new font shows at the next
            // paint.
            set { displayFont = value; }
        }

        public JTStrengthMeter StrengthMeter
        {
            get { return strengthMeter; }
            set { strengthMeter = value; }
        }

        public JTRTSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }
    }
}
