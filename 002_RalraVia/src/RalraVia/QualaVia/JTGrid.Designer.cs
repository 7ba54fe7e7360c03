using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RalraVia.QualaVia
{
    public partial class JTGrid : Form
    {
        static JTGrid()
        {
            activeSymbol = null;
            syncLock = new object();
            debugLogger = null;
        }

        // Tool strip items that JTGrid.cs has no field for
        private ToolStripSeparator separatorAfterCenter;
        private ToolStripButton clearTotalsAllButton;
        private ToolStripSeparator separatorAfterClearTotalsAll;
        private ToolStripButton clearTotalTradesUpButton;
        private ToolStripSeparator separatorAfterClearTotalTradesUp;
        private ToolStripButton clearTotalTradesDownButton;
        private ToolStripSeparator separatorAfterClearTotalTradesDown;
        private ToolStripButton clearTempTotalsAllButton;
        private ToolStripSeparator separatorAfterClearTempTotalsAll;
        private ToolStripButton clearTempTotalsUpButton;
        private ToolStripSeparator separatorAfterClearTempTotalsUp;
        private ToolStripButton clearTempTotalsDownButton;
        private ToolStripSeparator separatorAfterClearTempTotalsDown;
        private ToolStripButton clearAlertsButton;
        private ToolStripSeparator separatorAfterClearAlerts;
        private ToolStripButton clearVolumeProfileButton;
        private ToolStripSeparator separatorAfterClearVolumeProfile;
        private ToolStripButton tradingWindowButton;
        private ToolStripButton helpButton;

        #region InitializeComponent

        /// <summary>
        /// The arm button starts checked, and CheckOnClick flips it before its Click handler runs,
        /// so the handler sees the new state. Clear buttons act on MouseDown, window buttons on
        /// Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JTGrid));
            toolStrip = new ToolStripEx();
            centerButton = new ToolStripButton();
            separatorAfterCenter = new ToolStripSeparator();
            clearTotalsAllButton = new ToolStripButton();
            separatorAfterClearTotalsAll = new ToolStripSeparator();
            clearTotalTradesUpButton = new ToolStripButton();
            separatorAfterClearTotalTradesUp = new ToolStripSeparator();
            clearTotalTradesDownButton = new ToolStripButton();
            separatorAfterClearTotalTradesDown = new ToolStripSeparator();
            clearTempTotalsAllButton = new ToolStripButton();
            separatorAfterClearTempTotalsAll = new ToolStripSeparator();
            clearTempTotalsUpButton = new ToolStripButton();
            separatorAfterClearTempTotalsUp = new ToolStripSeparator();
            clearTempTotalsDownButton = new ToolStripButton();
            separatorAfterClearTempTotalsDown = new ToolStripSeparator();
            clearAlertsButton = new ToolStripButton();
            separatorAfterClearAlerts = new ToolStripSeparator();
            clearVolumeProfileButton = new ToolStripButton();
            separatorAfterClearVolumeProfile = new ToolStripSeparator();
            strengthMeterButton = new ToolStripButton();
            separatorBeforeSettings = new ToolStripSeparator();
            settingsButton = new ToolStripButton();
            separatorAfterSettings = new ToolStripSeparator();
            tradingWindowButton = new ToolStripButton();
            armButton = new ToolStripButton();
            separatorBeforeHelp = new ToolStripSeparator();
            helpButton = new ToolStripButton();
            toolStrip.SuspendLayout();
            SuspendLayout();

            // Tool strip
            toolStrip.AllowItemReorder = true;
            toolStrip.BackColor = SystemColors.Control;
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                centerButton, separatorAfterCenter, clearTotalsAllButton, separatorAfterClearTotalsAll,
                clearTotalTradesUpButton, separatorAfterClearTotalTradesUp, clearTotalTradesDownButton,
                separatorAfterClearTotalTradesDown, clearTempTotalsAllButton, separatorAfterClearTempTotalsAll,
                clearTempTotalsUpButton, separatorAfterClearTempTotalsUp, clearTempTotalsDownButton,
                separatorAfterClearTempTotalsDown, clearAlertsButton, separatorAfterClearAlerts,
                clearVolumeProfileButton, separatorAfterClearVolumeProfile, strengthMeterButton,
                separatorBeforeSettings, settingsButton, separatorAfterSettings, tradingWindowButton, armButton,
                separatorBeforeHelp, helpButton
            });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = StringTable.StringTable.GetString(90794);
            toolStrip.Size = new Size(542, 31);
            toolStrip.TabIndex = 0;
            toolStrip.KeyDown += HandleKeyDown;
            toolStrip.KeyUp += HandleKeyUp;
            toolStrip.MouseEnter += HandleCursorReset;

            // Auto center
            centerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            centerButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(90816));
            centerButton.ImageScaling = ToolStripItemImageScaling.None;
            centerButton.ImageTransparentColor = Color.Transparent;
            centerButton.Name = StringTable.StringTable.GetString(90856);
            centerButton.Size = new Size(28, 28);
            centerButton.ToolTipText = StringTable.StringTable.GetString(90884);
            centerButton.MouseDown += OnAutoCenterClick;

            separatorAfterCenter.ForeColor = SystemColors.Control;
            separatorAfterCenter.Name = StringTable.StringTable.GetString(90900);
            separatorAfterCenter.Size = new Size(6, 31);

            // Clear all totals
            clearTotalsAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearTotalsAllButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(90942));
            clearTotalsAllButton.ImageScaling = ToolStripItemImageScaling.None;
            clearTotalsAllButton.ImageTransparentColor = Color.Transparent;
            clearTotalsAllButton.Name = StringTable.StringTable.GetString(90986);
            clearTotalsAllButton.Size = new Size(28, 28);
            clearTotalsAllButton.ToolTipText = StringTable.StringTable.GetString(91018);
            clearTotalsAllButton.MouseDown += OnClearTotalsAllClick;

            separatorAfterClearTotalsAll.Name = StringTable.StringTable.GetString(91058);
            separatorAfterClearTotalsAll.Size = new Size(6, 31);

            // Clear total trades up
            clearTotalTradesUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearTotalTradesUpButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91100));
            clearTotalTradesUpButton.ImageScaling = ToolStripItemImageScaling.None;
            clearTotalTradesUpButton.ImageTransparentColor = Color.Transparent;
            clearTotalTradesUpButton.Name = StringTable.StringTable.GetString(91154);
            clearTotalTradesUpButton.Size = new Size(28, 28);
            clearTotalTradesUpButton.Text = StringTable.StringTable.GetString(59948);
            clearTotalTradesUpButton.MouseDown += OnClearTotalTradesUpClick;

            separatorAfterClearTotalTradesUp.Name = StringTable.StringTable.GetString(91196);
            separatorAfterClearTotalTradesUp.Size = new Size(6, 31);

            // Clear total trades down
            clearTotalTradesDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearTotalTradesDownButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91238));
            clearTotalTradesDownButton.ImageScaling = ToolStripItemImageScaling.None;
            clearTotalTradesDownButton.ImageTransparentColor = Color.Transparent;
            clearTotalTradesDownButton.Name = StringTable.StringTable.GetString(91296);
            clearTotalTradesDownButton.Size = new Size(28, 28);
            clearTotalTradesDownButton.Text = StringTable.StringTable.GetString(60064);
            clearTotalTradesDownButton.MouseDown += OnClearTotalTradesDownClick;

            separatorAfterClearTotalTradesDown.Name = StringTable.StringTable.GetString(91342);
            separatorAfterClearTotalTradesDown.Size = new Size(6, 31);

            // Clear all temporary totals
            clearTempTotalsAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearTempTotalsAllButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91386));
            clearTempTotalsAllButton.ImageScaling = ToolStripItemImageScaling.None;
            clearTempTotalsAllButton.ImageTransparentColor = Color.Transparent;
            clearTempTotalsAllButton.Name = StringTable.StringTable.GetString(91424);
            clearTempTotalsAllButton.Size = new Size(28, 28);
            clearTempTotalsAllButton.ToolTipText = StringTable.StringTable.GetString(60188);
            clearTempTotalsAllButton.MouseDown += OnClearTempTotalsAllClick;

            separatorAfterClearTempTotalsAll.Name = StringTable.StringTable.GetString(91450);
            separatorAfterClearTempTotalsAll.Size = new Size(6, 31);

            // Clear temporary totals up
            clearTempTotalsUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearTempTotalsUpButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91492));
            clearTempTotalsUpButton.ImageScaling = ToolStripItemImageScaling.None;
            clearTempTotalsUpButton.ImageTransparentColor = Color.Transparent;
            clearTempTotalsUpButton.Name = StringTable.StringTable.GetString(91534);
            clearTempTotalsUpButton.Size = new Size(28, 28);
            clearTempTotalsUpButton.ToolTipText = StringTable.StringTable.GetString(60300);
            clearTempTotalsUpButton.MouseDown += OnClearTempTotalsUpClick;

            separatorAfterClearTempTotalsUp.Name = StringTable.StringTable.GetString(91564);
            separatorAfterClearTempTotalsUp.Size = new Size(6, 31);

            // Clear temporary totals down
            clearTempTotalsDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearTempTotalsDownButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91606));
            clearTempTotalsDownButton.ImageScaling = ToolStripItemImageScaling.None;
            clearTempTotalsDownButton.ImageTransparentColor = Color.Transparent;
            clearTempTotalsDownButton.Name = StringTable.StringTable.GetString(91652);
            clearTempTotalsDownButton.Size = new Size(28, 28);
            clearTempTotalsDownButton.ToolTipText = StringTable.StringTable.GetString(60424);
            clearTempTotalsDownButton.MouseDown += OnClearTempTotalsDownClick;

            separatorAfterClearTempTotalsDown.Name = StringTable.StringTable.GetString(91686);
            separatorAfterClearTempTotalsDown.Size = new Size(6, 31);

            // Clear alerts
            clearAlertsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearAlertsButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91728));
            clearAlertsButton.ImageScaling = ToolStripItemImageScaling.None;
            clearAlertsButton.ImageTransparentColor = Color.Transparent;
            clearAlertsButton.Name = StringTable.StringTable.GetString(91776);
            clearAlertsButton.Size = new Size(28, 28);
            clearAlertsButton.ToolTipText = StringTable.StringTable.GetString(91812);
            clearAlertsButton.MouseDown += OnClearAlertsClick;

            separatorAfterClearAlerts.Name = StringTable.StringTable.GetString(91838);
            separatorAfterClearAlerts.Size = new Size(6, 31);

            // Clear volume profile
            clearVolumeProfileButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearVolumeProfileButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91880));
            clearVolumeProfileButton.ImageScaling = ToolStripItemImageScaling.None;
            clearVolumeProfileButton.ImageTransparentColor = Color.Magenta;
            clearVolumeProfileButton.Name = StringTable.StringTable.GetString(91934);
            clearVolumeProfileButton.Size = new Size(28, 28);
            clearVolumeProfileButton.ToolTipText = StringTable.StringTable.GetString(61554);
            clearVolumeProfileButton.MouseDown += OnClearVolumeProfileClick;

            separatorAfterClearVolumeProfile.Name = StringTable.StringTable.GetString(91976);
            separatorAfterClearVolumeProfile.Size = new Size(6, 31);

            // Strength meter
            strengthMeterButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            strengthMeterButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(92020));
            strengthMeterButton.ImageScaling = ToolStripItemImageScaling.None;
            strengthMeterButton.ImageTransparentColor = Color.Transparent;
            strengthMeterButton.Name = StringTable.StringTable.GetString(92064);
            strengthMeterButton.Size = new Size(28, 28);
            strengthMeterButton.ToolTipText = StringTable.StringTable.GetString(92096);
            strengthMeterButton.Click += OnStrengthMeterClick;

            separatorBeforeSettings.Name = StringTable.StringTable.GetString(92128);
            separatorBeforeSettings.Size = new Size(6, 31);

            // Settings
            settingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            settingsButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(92170));
            settingsButton.ImageScaling = ToolStripItemImageScaling.None;
            settingsButton.ImageTransparentColor = Color.Transparent;
            settingsButton.Name = StringTable.StringTable.GetString(92214);
            settingsButton.Size = new Size(28, 28);
            settingsButton.ToolTipText = StringTable.StringTable.GetString(92246);
            settingsButton.Click += OnSettingsClick;

            separatorAfterSettings.Name = StringTable.StringTable.GetString(92266);
            separatorAfterSettings.Size = new Size(6, 31);

            // Trading window
            tradingWindowButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tradingWindowButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(92308));
            tradingWindowButton.ImageScaling = ToolStripItemImageScaling.None;
            tradingWindowButton.ImageTransparentColor = Color.Transparent;
            tradingWindowButton.Name = StringTable.StringTable.GetString(92346);
            tradingWindowButton.Size = new Size(28, 28);
            tradingWindowButton.ToolTipText = StringTable.StringTable.GetString(92372);
            tradingWindowButton.Click += OnTradingWindowClick;

            // Arm button
            armButton.Alignment = ToolStripItemAlignment.Right;
            armButton.BackColor = SystemColors.Control;
            armButton.Checked = true;
            armButton.CheckOnClick = true;
            armButton.CheckState = CheckState.Checked;
            armButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            armButton.Font = new Font(StringTable.StringTable.GetString(92408), 9f, FontStyle.Bold);
            armButton.ForeColor = SystemColors.ControlText;
            armButton.ImageScaling = ToolStripItemImageScaling.None;
            armButton.ImageTransparentColor = Color.Transparent;
            armButton.Name = StringTable.StringTable.GetString(57600);
            armButton.Size = new Size(23, 28);
            armButton.ToolTipText = StringTable.StringTable.GetString(92428);
            armButton.Click += HandleArmButtonCheckedChanged;

            separatorBeforeHelp.Name = StringTable.StringTable.GetString(92490);
            separatorBeforeHelp.Size = new Size(6, 31);

            // Help
            helpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            helpButton.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(92534));
            helpButton.ImageScaling = ToolStripItemImageScaling.None;
            helpButton.ImageTransparentColor = Color.Transparent;
            helpButton.Name = StringTable.StringTable.GetString(92580);
            helpButton.Size = new Size(28, 28);
            helpButton.ToolTipText = StringTable.StringTable.GetString(92614);
            helpButton.Click += OnHelpClick;

            // Form
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(542, 581);
            Controls.Add(toolStrip);
            Icon = (Icon)resources.GetObject(StringTable.StringTable.GetString(84218));
            Name = StringTable.StringTable.GetString(92640);
            FormClosing += OnGridClosing;
            Load += OnGridLoad;
            ResizeEnd += HandleRefreshTimerTick;
            Paint += OnGridPaint;
            KeyDown += HandleKeyDown;
            KeyUp += HandleKeyUp;
            MouseClick += HandleMouseClick;
            MouseDown += HandleMouseDown;
            MouseMove += HandleMouseMove;
            MouseUp += HandleMouseUp;
            Move += OnGridMove;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion InitializeComponent

        #region UI thread invokers

        private void InvokeUpdateOnUiThread()
        {
            UpdateOnUiThread();
        }

        private void InvokeRefreshOnUiThread()
        {
            RefreshOnUiThread();
        }

        #endregion UI thread invokers

        #region PaintBox

        // Create a re-useable paint tool (brush creation is expensive, so we want 1 instance of it).
        public class PaintBox : IDisposable
        {
            private readonly Dictionary<Color, SolidBrush> brushes;

            #region Constructor

            public PaintBox()
            {
                // 30 is only the starting capacity; more colors grow the dictionary.
                brushes = new Dictionary<Color, SolidBrush>(30);
            }

            #endregion Constructor

            #region GetBrush(Color)

            public SolidBrush GetBrush(Color color)
            {
                SolidBrush brush;
                // Each color gets one brush, made on first request and returned on every later
                // call, so callers share it and must not dispose it; PaintBox.Dispose releases
                // them all.
                if (!brushes.TryGetValue(color, out brush))
                {
                    brush = new SolidBrush(color);
                    brushes.Add(color, brush);
                }
                return brush;
            }

            #endregion GetBrush(Color)

            #region Dispose()

            // Get rid of the brushes we have.

            public void Dispose()
            {
                foreach (SolidBrush brush in brushes.Values)
                    if (brush != null) brush.Dispose();
            }

            #endregion Dispose()
        }

        #endregion PaintBox

        #region Enum: MouseHitCodes

        // Possible results of calling MouseHit
        protected internal enum MouseHitCodes
        {
            ColumnEdge,
            ColumnCenter,
            OverCell
        }

        #endregion Enum: MouseHitCodes

        // Whether orders at a price are on the side asked for, the other side, or absent
        protected internal enum OrderMatchState
        {
            NoOrder,
            SameSide,
            OppositeSide
        }
    }
}
