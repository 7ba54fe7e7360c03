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
        private ToolStripSeparator No5Y17QA6k;
        private ToolStripButton OJpYX2XuaT;
        private ToolStripSeparator QdPYnBsOM5;
        private ToolStripButton GNTAJv82pg;
        private ToolStripSeparator rOoANZuiKS;
        private ToolStripButton lGtAZVP3gs;
        private ToolStripSeparator LnoAuELImn;
        private ToolStripButton COPYhG1Gn9;
        private ToolStripSeparator vkVYwQete3;
        private ToolStripButton ao9Y2HWRvu;
        private ToolStripSeparator SjPYiH3URA;
        private ToolStripButton REKYt7FQn5;
        private ToolStripSeparator oA9Ye9XWaU;
        private ToolStripButton AOHY4wHowo;
        private ToolStripSeparator fLFYaXEsvF;
        private ToolStripButton AUTABcRyxj;
        private ToolStripSeparator BBfALUhO49;
        private ToolStripButton vKcYM6b5nS;
        private ToolStripButton aR2A9ieshp;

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
            No5Y17QA6k = new ToolStripSeparator();
            OJpYX2XuaT = new ToolStripButton();
            QdPYnBsOM5 = new ToolStripSeparator();
            GNTAJv82pg = new ToolStripButton();
            rOoANZuiKS = new ToolStripSeparator();
            lGtAZVP3gs = new ToolStripButton();
            LnoAuELImn = new ToolStripSeparator();
            COPYhG1Gn9 = new ToolStripButton();
            vkVYwQete3 = new ToolStripSeparator();
            ao9Y2HWRvu = new ToolStripButton();
            SjPYiH3URA = new ToolStripSeparator();
            REKYt7FQn5 = new ToolStripButton();
            oA9Ye9XWaU = new ToolStripSeparator();
            AOHY4wHowo = new ToolStripButton();
            fLFYaXEsvF = new ToolStripSeparator();
            AUTABcRyxj = new ToolStripButton();
            BBfALUhO49 = new ToolStripSeparator();
            strengthMeterButton = new ToolStripButton();
            separatorBeforeSettings = new ToolStripSeparator();
            settingsButton = new ToolStripButton();
            separatorAfterSettings = new ToolStripSeparator();
            vKcYM6b5nS = new ToolStripButton();
            armButton = new ToolStripButton();
            separatorBeforeHelp = new ToolStripSeparator();
            aR2A9ieshp = new ToolStripButton();
            toolStrip.SuspendLayout();
            SuspendLayout();

            // Tool strip
            toolStrip.AllowItemReorder = true;
            toolStrip.BackColor = SystemColors.Control;
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                centerButton, No5Y17QA6k, OJpYX2XuaT, QdPYnBsOM5, GNTAJv82pg, rOoANZuiKS, lGtAZVP3gs, LnoAuELImn,
                COPYhG1Gn9, vkVYwQete3, ao9Y2HWRvu, SjPYiH3URA, REKYt7FQn5, oA9Ye9XWaU, AOHY4wHowo, fLFYaXEsvF,
                AUTABcRyxj, BBfALUhO49, strengthMeterButton, separatorBeforeSettings, settingsButton, separatorAfterSettings, vKcYM6b5nS, armButton,
                separatorBeforeHelp, aR2A9ieshp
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

            No5Y17QA6k.ForeColor = SystemColors.Control;
            No5Y17QA6k.Name = StringTable.StringTable.GetString(90900);
            No5Y17QA6k.Size = new Size(6, 31);

            // Clear all totals
            OJpYX2XuaT.DisplayStyle = ToolStripItemDisplayStyle.Image;
            OJpYX2XuaT.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(90942));
            OJpYX2XuaT.ImageScaling = ToolStripItemImageScaling.None;
            OJpYX2XuaT.ImageTransparentColor = Color.Transparent;
            OJpYX2XuaT.Name = StringTable.StringTable.GetString(90986);
            OJpYX2XuaT.Size = new Size(28, 28);
            OJpYX2XuaT.ToolTipText = StringTable.StringTable.GetString(91018);
            OJpYX2XuaT.MouseDown += OnClearTotalsAllClick;

            QdPYnBsOM5.Name = StringTable.StringTable.GetString(91058);
            QdPYnBsOM5.Size = new Size(6, 31);

            // Clear total trades up
            GNTAJv82pg.DisplayStyle = ToolStripItemDisplayStyle.Image;
            GNTAJv82pg.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91100));
            GNTAJv82pg.ImageScaling = ToolStripItemImageScaling.None;
            GNTAJv82pg.ImageTransparentColor = Color.Transparent;
            GNTAJv82pg.Name = StringTable.StringTable.GetString(91154);
            GNTAJv82pg.Size = new Size(28, 28);
            GNTAJv82pg.Text = StringTable.StringTable.GetString(59948);
            GNTAJv82pg.MouseDown += OnClearTotalTradesUpClick;

            rOoANZuiKS.Name = StringTable.StringTable.GetString(91196);
            rOoANZuiKS.Size = new Size(6, 31);

            // Clear total trades down
            lGtAZVP3gs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            lGtAZVP3gs.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91238));
            lGtAZVP3gs.ImageScaling = ToolStripItemImageScaling.None;
            lGtAZVP3gs.ImageTransparentColor = Color.Transparent;
            lGtAZVP3gs.Name = StringTable.StringTable.GetString(91296);
            lGtAZVP3gs.Size = new Size(28, 28);
            lGtAZVP3gs.Text = StringTable.StringTable.GetString(60064);
            lGtAZVP3gs.MouseDown += OnClearTotalTradesDownClick;

            LnoAuELImn.Name = StringTable.StringTable.GetString(91342);
            LnoAuELImn.Size = new Size(6, 31);

            // Clear all temporary totals
            COPYhG1Gn9.DisplayStyle = ToolStripItemDisplayStyle.Image;
            COPYhG1Gn9.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91386));
            COPYhG1Gn9.ImageScaling = ToolStripItemImageScaling.None;
            COPYhG1Gn9.ImageTransparentColor = Color.Transparent;
            COPYhG1Gn9.Name = StringTable.StringTable.GetString(91424);
            COPYhG1Gn9.Size = new Size(28, 28);
            COPYhG1Gn9.ToolTipText = StringTable.StringTable.GetString(60188);
            COPYhG1Gn9.MouseDown += OnClearTempTotalsAllClick;

            vkVYwQete3.Name = StringTable.StringTable.GetString(91450);
            vkVYwQete3.Size = new Size(6, 31);

            // Clear temporary totals up
            ao9Y2HWRvu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ao9Y2HWRvu.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91492));
            ao9Y2HWRvu.ImageScaling = ToolStripItemImageScaling.None;
            ao9Y2HWRvu.ImageTransparentColor = Color.Transparent;
            ao9Y2HWRvu.Name = StringTable.StringTable.GetString(91534);
            ao9Y2HWRvu.Size = new Size(28, 28);
            ao9Y2HWRvu.ToolTipText = StringTable.StringTable.GetString(60300);
            ao9Y2HWRvu.MouseDown += OnClearTempTotalsUpClick;

            SjPYiH3URA.Name = StringTable.StringTable.GetString(91564);
            SjPYiH3URA.Size = new Size(6, 31);

            // Clear temporary totals down
            REKYt7FQn5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            REKYt7FQn5.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91606));
            REKYt7FQn5.ImageScaling = ToolStripItemImageScaling.None;
            REKYt7FQn5.ImageTransparentColor = Color.Transparent;
            REKYt7FQn5.Name = StringTable.StringTable.GetString(91652);
            REKYt7FQn5.Size = new Size(28, 28);
            REKYt7FQn5.ToolTipText = StringTable.StringTable.GetString(60424);
            REKYt7FQn5.MouseDown += OnClearTempTotalsDownClick;

            oA9Ye9XWaU.Name = StringTable.StringTable.GetString(91686);
            oA9Ye9XWaU.Size = new Size(6, 31);

            // Clear alerts
            AOHY4wHowo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            AOHY4wHowo.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91728));
            AOHY4wHowo.ImageScaling = ToolStripItemImageScaling.None;
            AOHY4wHowo.ImageTransparentColor = Color.Transparent;
            AOHY4wHowo.Name = StringTable.StringTable.GetString(91776);
            AOHY4wHowo.Size = new Size(28, 28);
            AOHY4wHowo.ToolTipText = StringTable.StringTable.GetString(91812);
            AOHY4wHowo.MouseDown += OnClearAlertsClick;

            fLFYaXEsvF.Name = StringTable.StringTable.GetString(91838);
            fLFYaXEsvF.Size = new Size(6, 31);

            // Clear volume profile
            AUTABcRyxj.DisplayStyle = ToolStripItemDisplayStyle.Image;
            AUTABcRyxj.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(91880));
            AUTABcRyxj.ImageScaling = ToolStripItemImageScaling.None;
            AUTABcRyxj.ImageTransparentColor = Color.Magenta;
            AUTABcRyxj.Name = StringTable.StringTable.GetString(91934);
            AUTABcRyxj.Size = new Size(28, 28);
            AUTABcRyxj.ToolTipText = StringTable.StringTable.GetString(61554);
            AUTABcRyxj.MouseDown += OnClearVolumeProfileClick;

            BBfALUhO49.Name = StringTable.StringTable.GetString(91976);
            BBfALUhO49.Size = new Size(6, 31);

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
            vKcYM6b5nS.DisplayStyle = ToolStripItemDisplayStyle.Image;
            vKcYM6b5nS.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(92308));
            vKcYM6b5nS.ImageScaling = ToolStripItemImageScaling.None;
            vKcYM6b5nS.ImageTransparentColor = Color.Transparent;
            vKcYM6b5nS.Name = StringTable.StringTable.GetString(92346);
            vKcYM6b5nS.Size = new Size(28, 28);
            vKcYM6b5nS.ToolTipText = StringTable.StringTable.GetString(92372);
            vKcYM6b5nS.Click += OnTradingWindowClick;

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
            aR2A9ieshp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            aR2A9ieshp.Image = (Image)resources.GetObject(StringTable.StringTable.GetString(92534));
            aR2A9ieshp.ImageScaling = ToolStripItemImageScaling.None;
            aR2A9ieshp.ImageTransparentColor = Color.Transparent;
            aR2A9ieshp.Name = StringTable.StringTable.GetString(92580);
            aR2A9ieshp.Size = new Size(28, 28);
            aR2A9ieshp.ToolTipText = StringTable.StringTable.GetString(92614);
            aR2A9ieshp.Click += OnHelpClick;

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
