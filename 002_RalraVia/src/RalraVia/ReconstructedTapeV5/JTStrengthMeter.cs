/*
 * Draws up to three side-by-side bid/ask meters in a borderless, resizable window: trade counts,
 * short-term level orders and long-term snapshot totals, all read from the shared consolidator.
 * Flags in the consolidator's Data pick which meters show and whether they stack vertically or run
 * horizontally. ChangeMeterState divides the client area among the visible meters, and each
 * Calculate method then splits a meter's rectangle between bid and ask in proportion to its two
 * counters. The Paint handler fills those rectangles, draws tick marks and writes the counts.
 * Size, location and orientation live in Data.StrengthMeterWindowPosition and are pushed to the
 * persistence object after moves, resizes, orientation flips and on close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RalraVia.QualaVia;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Holds no counters of its own: every count and flag is read from and reset on the
    /// consolidator, so other code can change what the next paint shows.
    /// </summary>
    public class JTStrengthMeter : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// The consolidator supplies every counter, color, font and Data flag used here; the main
        /// view supplies DisplayFont, its own location for first placement, and the StrengthMeter
        /// reference that closing clears; the persistence object receives Data as Settings.
        /// </summary>
        private JTRTConsolidator myJTRTConsolidator;
        private JTRTMainView myJTRTTools;
        private IJTRTPersistence myPersistence;

        /// <summary>
        /// True while the constructor and Load handler run, so that Move and ResizeEnd events
        /// raised by setting Location or size do not save a half-built position.
        /// </summary>
        private bool bInitializing = true;

        /// <summary>
        /// Used only by EmptyMeterPosition, for the layout with no meter turned on.
        /// </summary>
        private Rectangle StrengthMeterBoundBox;

        /// <summary>
        /// Each meter has an outer rectangle plus bid and ask parts; the PositionMeter helpers set
        /// the outer box and the shared edges, and the Calculate methods size the bid part and
        /// place the ask part right after it.
        /// </summary>
        private Rectangle RectTradesAt;
        private Rectangle RectTradesAtBid;
        private Rectangle RectTradesAtAsk;

        private Rectangle RectShortTerm;
        private Rectangle RectShortTermBid;
        private Rectangle RectShortTermAsk;

        private Rectangle RectLongTerm;
        private Rectangle RectLongTermBid;
        private Rectangle RectLongTermAsk;

        /// <summary>
        /// Text brushes per meter and side, all created from StrengthMeterTextColor and recolored
        /// together by ChangeColors.
        /// </summary>
        private SolidBrush brsTextTradesAtBidBrush;
        private SolidBrush brsTextShortTermBidBrush;
        private SolidBrush brsTextLongTermBidBrush;

        /// <summary>
        /// Made from the form's BackColor at construction and used to fill a meter whose bid and
        /// ask parts both have zero size.
        /// </summary>
        private SolidBrush brsBackgroundBrush;

        private Pen penBackgroundBorder;
        private Pen penMeterBorder;

        /// <summary>
        /// Set to true by EmptyMeterPosition.
        /// </summary>
        private bool bMomma;
        /// <summary>
        /// Center line for a meter's text: an X coordinate when the meters stack vertically, a Y
        /// coordinate when they run horizontally, as set by the PositionMeter helpers.
        /// </summary>
        private float fShortTermTextPosition;
        private float fTradesAtTextPosition;
        private float fLongTermTextPosition;

        /// <summary>
        /// Set by ChangeMeterProperties to twice D; it marks where the third of three meters
        /// starts.
        /// </summary>
        private int iHeight;

        /// <summary>
        /// Gradient brushes are built fresh for the current rectangles on every paint and disposed
        /// right after use, so these fields only hold them while one fill runs.
        /// </summary>
        private System.Drawing.Brush bBidBoxColor;
        private System.Drawing.Brush bAskBoxColor;
        private System.Drawing.Brush bBidShortTermBoxColor;
        private System.Drawing.Brush bAskShortTermBoxColor;
        private System.Drawing.Brush bBidLongTermBoxColor;
        private System.Drawing.Brush bAskLongTermBoxColor;

        private SolidBrush brsTextBidBrush;
        private SolidBrush brsTextAskBrush;
        private SolidBrush brsTextLongTermAskBrush;
        private SolidBrush brsTextShortTermAskBrush;
        private SolidBrush brsTextTradesAtAskBrush;

        private const int WS_THICKFRAME = 0x40000;
        #endregion

        #region Windows Designer Members
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnMeterOrientation;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Button btnClose;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls, drops the border (the thick-frame style from CreateParams keeps
        /// resizing), stores the collaborators, creates all brushes and pens, restores any saved
        /// position, and only then clears bInitializing so later moves get persisted.
        /// </summary>
        public JTStrengthMeter(JTRTConsolidator c, JTRTMainView v, IJTRTPersistence p)
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;

            myJTRTConsolidator = c;
            myJTRTTools = v;
            myPersistence = p;

            this.brsBackgroundBrush = new System.Drawing.SolidBrush(this.BackColor);
            this.brsTextBidBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextAskBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextShortTermAskBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextShortTermBidBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextLongTermAskBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextLongTermBidBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextTradesAtAskBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);
            this.brsTextTradesAtBidBrush = new System.Drawing.SolidBrush(myJTRTConsolidator.StrengthMeterTextColor);

            this.penMeterBorder = new System.Drawing.Pen(Color.DarkGray, 1);
            this.penBackgroundBorder = new System.Drawing.Pen(Color.Black, 1);

            // Must come after the collaborators are stored, because it reads and may reset
            // Data.StrengthMeterWindowPosition.
            loadWindowPosition();
            this.TopMost = myJTRTConsolidator.Data.AlwaysOnTop;
            bInitializing = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Rectangles are not computed here; they come from the last ChangeMeterState or Calculate
        /// call, so painting with stale data draws stale bars.
        /// </summary>
        void JTStrengthMeter_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;

            if (myJTRTConsolidator.Data.StrengthMeterOn)
                drawTradesAtMeter(g);
            if (myJTRTConsolidator.Data.ShortTermTurnPowerMeterOn)
                drawShortTermMeter(g);
            if (myJTRTConsolidator.Data.LongTermTurnPowerMeterOn)
                drawLongTermMeter(g);
        }

        /// <summary>
        /// Raises bInitializing again while marking the meter as open in Data, so any Move or
        /// ResizeEnd fired meanwhile is ignored.
        /// </summary>
        void JTStrengthMeter_Load(object sender, EventArgs e)
        {
            bInitializing = true;
            myJTRTConsolidator.Data.StrengthMeterState = true;
            bInitializing = false;
        }

        /// <summary>
        /// Order matters: the position is written into Data before Data is handed to persistence,
        /// and the main view's reference is cleared last.
        /// </summary>
        void JTStrengthMeter_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveWindowPosition();
            myJTRTConsolidator.Data.StrengthMeterState = false;
            myPersistence.Settings = myJTRTConsolidator.Data;
            myJTRTTools.StrengthMeter = null;
        }

        /// <summary>
        /// A Y of -1 in slot 3 means no position has been saved yet, so moves are not persisted
        /// until DrawVertical's first-time path or some other save writes a real position.
        /// </summary>
        void JTStrengthMeter_Move(object sender, System.EventArgs e)
        {
            if (bInitializing || myJTRTConsolidator.Data.StrengthMeterWindowPosition[3] == -1)
                return;

            saveWindowPosition();
            myPersistence.Settings = myJTRTConsolidator.Data;
        }

        /// <summary>
        /// Keeps each side at 63 pixels or more, saves the new size, and then rebuilds the layout,
        /// since the Draw methods re-apply the saved size, reposition the buttons and recompute
        /// every visible meter.
        /// </summary>
        void JTStrengthMeter_ResizeEnd(object sender, System.EventArgs e)
        {
            if (bInitializing || myJTRTConsolidator.Data.StrengthMeterWindowPosition[3] == -1)
                return;
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                if (this.Width < 63)
                    this.Width = 63;
                if (this.Height < 63)
                    this.Height = 63;
            }
            else
            {
                if (this.Height < 63)
                    this.Height = 63;
                if (this.Width < 63)
                    this.Width = 63;
            }
            saveWindowPosition();
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                DrawVertical();
            else
                DrawHorizontal();
            myPersistence.Settings = myJTRTConsolidator.Data;
        }

        /// <summary>
        /// Swaps the saved height (slot 0) and width (slot 1) before flipping the orientation flag,
        /// so the Draw method that follows turns the window on its side; for example a saved 67
        /// wide by 508 high becomes 508 wide by 67 high.
        /// </summary>
        void JTStrengthMeter_ButtonClick(object sender, System.EventArgs e)
        {
            int nTemp;
            nTemp = myJTRTConsolidator.Data.StrengthMeterWindowPosition[0];
            myJTRTConsolidator.Data.StrengthMeterWindowPosition[0] = myJTRTConsolidator.Data.StrengthMeterWindowPosition[1];
            myJTRTConsolidator.Data.StrengthMeterWindowPosition[1] = nTemp;
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                myJTRTConsolidator.Data.StrengthMeterOrientation = false;
                DrawHorizontal();
            }
            else
            {
                myJTRTConsolidator.Data.StrengthMeterOrientation = true;
                DrawVertical();
            }
            saveWindowPosition();
            myPersistence.Settings = myJTRTConsolidator.Data;
        }

        /// <summary>
        /// Left button clears only the trade counters of this window; right button calls the two
        /// tracker resets; any exception from either path is swallowed so the click never
        /// propagates an error.
        /// </summary>
        void JTStrengthMeter_btnClickMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    ResetStrength();
                }
                else if (e.Button == MouseButtons.Right)
                {
                    JTViewTracker.ResetAllStrength();
                    JTGridTracker.ResetAllTradeStrength();
                }
            }
            catch (Exception) { }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Lets the base class handle each message first; for message 0x84 a result of 1 is
        /// replaced by 2, and every other message and result passes through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case 0x84:
                    if (m.Result == (IntPtr)(1))
                        m.Result = (IntPtr)(2);
                    break;
            }
        }

        /// <summary>Keeps the borderless window resizable.</summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.Style |= WS_THICKFRAME;
                return parms;
            }
        }
        #endregion

        /// <summary>
        /// Only invalidates; the actual drawing happens in the Paint handler on the next repaint.
        /// </summary>
        private void redraw()
        {
            this.Invalidate();
        }

        #region Public Functions
        /// <summary>
        /// With no saved position (Y slot is -1), places the window at the main view's location at
        /// 67 by 508, saves that so later moves are persisted, and lays out the meters; otherwise
        /// it re-applies the saved size and lays buttons out along the top.
        /// </summary>
        protected internal void DrawVertical()
        {
            if (myJTRTConsolidator.Data.StrengthMeterWindowPosition[3] == -1)
            {
                this.Location = new Point(myJTRTTools.Location.X, myJTRTTools.Location.Y);
                this.Size = new System.Drawing.Size(67, 508);

                saveWindowPosition();
                ChangeMeterState();
            }
            else
            {
                // Hidden while size and buttons change so the intermediate layout is not shown.
                this.Hide();
                this.Size = new System.Drawing.Size(myJTRTConsolidator.Data.StrengthMeterWindowPosition[1], myJTRTConsolidator.Data.StrengthMeterWindowPosition[0]);

                this.btnClose.Location = new System.Drawing.Point(0, 0);
                this.btnColor.Location = new System.Drawing.Point(this.btnClose.Width + 1, 0);
                // With 24-pixel buttons the close button sits at x 0 and the color button at x 25;
                // the orientation button joins the top row at x 50 only if the client width is at
                // least 74, else it drops below to (0, 24).
                if (ClientSize.Width >= this.btnClose.Width + this.btnColor.Width + this.btnMeterOrientation.Width + 2)
                    this.btnMeterOrientation.Location = new System.Drawing.Point(btnClose.Width + this.btnColor.Width + 2, 0);
                else
                    this.btnMeterOrientation.Location = new Point(0, 24);
                // Must follow the button placement, because the vertical meter rectangles start
                // just below the orientation button.
                ChangeMeterState();
                this.Show();
            }
        }

        /// <summary>
        /// Re-applies the saved size and stacks the buttons at the right edge; the meters then fill
        /// the space to the left of the orientation button, so ChangeMeterState has to run after
        /// the buttons move.
        /// </summary>
        protected internal void DrawHorizontal()
        {
            this.Hide();
            this.Size = new System.Drawing.Size(myJTRTConsolidator.Data.StrengthMeterWindowPosition[1], myJTRTConsolidator.Data.StrengthMeterWindowPosition[0]);

            this.btnClose.Location = new System.Drawing.Point(this.ClientRectangle.Width - this.btnClose.Width, 0);
            this.btnColor.Location = new System.Drawing.Point(this.ClientRectangle.Width - this.btnClose.Width, this.btnClose.Height + 1);
            // With 24 by 23 buttons the third button goes below the other two only when the client
            // height is at least 71; otherwise it sits left of the close button on the top row.
            if (this.ClientSize.Height >= this.btnClose.Height + this.btnColor.Height + this.btnMeterOrientation.Height + 2)
                this.btnMeterOrientation.Location = new System.Drawing.Point(this.ClientSize.Width - this.btnMeterOrientation.Width, this.btnClose.Height + this.btnColor.Height + 2);
            else
                this.btnMeterOrientation.Location = new System.Drawing.Point(this.ClientRectangle.Width - (this.btnClose.Width + this.btnMeterOrientation.Width), 0);
            ChangeMeterState();
            this.Show();
        }

        /// <summary>
        /// Splits RectTradesAt between bid and ask by their share of the total. Example, vertical:
        /// 30 at bid, 10 at ask, height 400 gives f1 0.75 and f2 0.25, so the bid part is 300 high
        /// and the ask part 100 high starting at bid Y plus 300. The int casts truncate, so the two
        /// parts can add up to a pixel less than the box.
        /// </summary>
        public void CalculateTradeStrength()
        {
            float f1;
            float f2;

            if (this.myJTRTConsolidator.Data.StrengthMeterOn)
            {
                // Enables the color button whenever the trade meter is on.
                btnColor.Enabled = true;
                double myTotalTrades = myJTRTConsolidator.TotalTradesAtAsk + myJTRTConsolidator.TotalTradesAtBid;

                // A zero total takes the reset path, which zeroes the counters and both part
                // sizes, so the division below never sees a zero divisor.
                if (myTotalTrades == 0)
                {
                    this.ResetTradeStrength();
                }
                else
                {
                    f1 = myJTRTConsolidator.TotalTradesAtBid / (float)myTotalTrades;
                    f2 = myJTRTConsolidator.TotalTradesAtAsk / (float)myTotalTrades;

                    if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                    {
                        float boxHeight = (RectTradesAt.Height) * f1;
                        this.RectTradesAtBid.Height = (int)(Math.Abs(boxHeight));

                        float fNum = (RectTradesAt.Height) * f2;
                        this.RectTradesAtAsk.Height = (int)(Math.Abs(fNum));
                        // The ask part is placed right after the bid part; its other offset and
                        // cross size come from the PositionMeter helpers.
                        this.RectTradesAtAsk.Y = this.RectTradesAtBid.Y + this.RectTradesAtBid.Height;

                    }
                    else
                    {
                        float boxWidth = (RectTradesAt.Width) * f1;
                        this.RectTradesAtBid.Width = (int)(Math.Abs(boxWidth));

                        float fNum = (RectTradesAt.Width) * f2;
                        this.RectTradesAtAsk.Width = (int)(Math.Abs(fNum));
                        this.RectTradesAtAsk.X = this.RectTradesAtBid.X + this.RectTradesAtBid.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Same proportional split as CalculateTradeStrength, but f1 here is the ask share and f2
        /// the bid share, so the bid part still gets its own side's share of the length.
        /// </summary>
        public void CalculateShortTermStrength()
        {
            float f1;
            float f2;

            if (this.myJTRTConsolidator.Data.ShortTermTurnPowerMeterOn)
            {
                double myTotalTrades = myJTRTConsolidator.ShortTermBidLevelOrders + myJTRTConsolidator.ShortTermAskLevelOrders;

                if (myTotalTrades == 0)
                {
                    this.ResetShortTermStrength();
                }
                else
                {
                    f1 = myJTRTConsolidator.ShortTermAskLevelOrders / (float)myTotalTrades;
                    f2 = myJTRTConsolidator.ShortTermBidLevelOrders / (float)myTotalTrades;

                    if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                    {
                        float boxHeight = (RectShortTerm.Height) * f2;
                        this.RectShortTermBid.Height = (int)(Math.Abs(boxHeight));

                        float fNum = (RectShortTerm.Height) * f1;
                        this.RectShortTermAsk.Height = (int)(Math.Abs(fNum));
                        this.RectShortTermAsk.Y = this.RectShortTermBid.Y + this.RectShortTermBid.Height;
                    }
                    else
                    {
                        float boxWidth = (RectShortTerm.Width) * f2;
                        this.RectShortTermBid.Width = (int)(Math.Abs(boxWidth));

                        float fNum = (RectShortTerm.Width) * f1;
                        this.RectShortTermAsk.Width = (int)(Math.Abs(fNum));
                        this.RectShortTermAsk.X = this.RectShortTermBid.X + this.RectShortTermBid.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Same split for the long-term snapshot totals; as in the short-term version, f2 holds the
        /// bid share and f1 the ask share.
        /// </summary>
        public void CalculateLongTermStrength()
        {
            float f1;
            float f2;

            if (this.myJTRTConsolidator.Data.LongTermTurnPowerMeterOn)
            {
                double myTotalTrades = myJTRTConsolidator.LongTermBidSnapshotTotals + myJTRTConsolidator.LongTermAskSnapshotTotals;

                if (myTotalTrades == 0)
                {
                    this.ResetLongTermStrength();
                }
                else
                {
                    f1 = myJTRTConsolidator.LongTermAskSnapshotTotals / (float)myTotalTrades;
                    f2 = myJTRTConsolidator.LongTermBidSnapshotTotals / (float)myTotalTrades;

                    if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                    {
                        float boxHeight = (RectLongTerm.Height) * f2;
                        this.RectLongTermBid.Height = (int)(Math.Abs(boxHeight));

                        float fNum = (RectLongTerm.Height) * f1;
                        this.RectLongTermAsk.Height = (int)(Math.Abs(fNum));
                        this.RectLongTermAsk.Y = this.RectLongTermBid.Y + this.RectLongTermBid.Height;
                    }
                    else
                    {
                        float boxWidth = (RectLongTerm.Width) * f2;
                        this.RectLongTermBid.Width = (int)(Math.Abs(boxWidth));

                        float fNum = (RectLongTerm.Width) * f1;
                        this.RectLongTermAsk.Width = (int)(Math.Abs(fNum));
                        this.RectLongTermAsk.X = this.RectLongTermBid.X + this.RectLongTermBid.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the trade counters and requests a repaint; the short-term and long-term counters
        /// are left unchanged.
        /// </summary>
        public void ResetStrength()
        {
            ResetTradeStrength();
            redraw();
        }

        /// <summary>
        /// Does nothing while the trade meter is off; otherwise it zeroes both consolidator
        /// counters and the bid and ask lengths along the current orientation.
        /// </summary>
        public void ResetTradeStrength()
        {
            if (this.myJTRTConsolidator.Data.StrengthMeterOn)
            {
                myJTRTConsolidator.TotalTradesAtBid = myJTRTConsolidator.TotalTradesAtAsk = 0;
                if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                    this.RectTradesAtAsk.Height = this.RectTradesAtBid.Height = 0;
                else
                    this.RectTradesAtAsk.Width = this.RectTradesAtBid.Width = 0;
            }
        }

        /// <summary>
        /// No on/off check here; its one caller, CalculateShortTermStrength, only reaches it while
        /// the short-term meter is on.
        /// </summary>
        private void ResetShortTermStrength()
        {
            myJTRTConsolidator.ShortTermBidLevelOrders = myJTRTConsolidator.ShortTermAskLevelOrders = 0;
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                this.RectShortTermAsk.Height = this.RectShortTermBid.Height = 0;
            else
                this.RectShortTermAsk.Width = this.RectShortTermBid.Width = 0;
        }

        /// <summary>
        /// Like ResetShortTermStrength, this is reached only from CalculateLongTermStrength while
        /// the long-term meter is on.
        /// </summary>
        private void ResetLongTermStrength()
        {
            myJTRTConsolidator.LongTermBidSnapshotTotals = myJTRTConsolidator.LongTermAskSnapshotTotals = 0;
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
                this.RectLongTermAsk.Height = this.RectLongTermBid.Height = 0;
            else
                this.RectLongTermAsk.Width = this.RectLongTermBid.Width = 0;
        }

        /// <summary>
        /// Copies the consolidator's current text color into all eight text brushes, then repaints;
        /// the bar gradient colors are read from the consolidator at each paint, so they need no
        /// update here.
        /// </summary>
        public void ChangeColors()
        {
            this.brsTextBidBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextAskBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextShortTermAskBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextShortTermBidBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextLongTermAskBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextLongTermBidBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextTradesAtAskBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;
            this.brsTextTradesAtBidBrush.Color = myJTRTConsolidator.StrengthMeterTextColor;

            redraw();
        }
        #endregion

        #region Meter

        #region Variables

        /// <summary>
        /// Set by ChangeMeterProperties from the client size before the three-meter layout uses it.
        /// Example: a client width of 100 in vertical mode gives (100 - 4) / 3 + 2 = 34.
        /// </summary>
        int D = 0;
        #endregion

        #region Meter
        #region drawVertical

        /// <summary>
        /// Tick marks over the short-term box at every eighth of its length: in vertical mode
        /// horizontal lines whose length alternates between 70 and 30 percent of the width with a
        /// full-width line at the middle, in horizontal mode vertical lines with the same pattern
        /// across the height.
        /// </summary>
        private void drawMeterVerticalShortTerm(System.Drawing.Graphics e)
        {
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y, RectShortTerm.X + (RectShortTerm.Width * 0.7f), RectShortTerm.Y);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.125f, RectShortTerm.X + (RectShortTerm.Width * 0.3f), RectShortTerm.Y + RectShortTerm.Height * 0.125f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.25f, RectShortTerm.X + RectShortTerm.Width * 0.7f, RectShortTerm.Y + RectShortTerm.Height * 0.25f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.375f, RectShortTerm.X + RectShortTerm.Width * 0.3f, RectShortTerm.Y + RectShortTerm.Height * 0.375f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.5f, RectShortTerm.X + RectShortTerm.Width, RectShortTerm.Y + RectShortTerm.Height * 0.5f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.625f, RectShortTerm.X + RectShortTerm.Width * 0.3f, RectShortTerm.Y + RectShortTerm.Height * 0.625f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.75f, RectShortTerm.X + RectShortTerm.Width * 0.7f, RectShortTerm.Y + RectShortTerm.Height * 0.75f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height * 0.875f, RectShortTerm.X + RectShortTerm.Width * 0.3f, RectShortTerm.Y + RectShortTerm.Height * 0.875f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + 1, RectShortTerm.Y + RectShortTerm.Height, RectShortTerm.X + RectShortTerm.Width * 0.7f, RectShortTerm.Y + RectShortTerm.Height);
            }
            else
            {
                e.DrawLine(penBackgroundBorder, RectShortTerm.X, RectShortTerm.Y + 1, RectShortTerm.X, RectShortTerm.Y + RectShortTerm.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.125f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * (0.125f), RectShortTerm.Y + RectShortTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.25f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * (0.25f), RectShortTerm.Y + RectShortTerm.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.375f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * (0.375f), RectShortTerm.Y + RectShortTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.5f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * 0.5f, RectShortTerm.Y + RectShortTerm.Height);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.625f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * (0.625f), RectShortTerm.Y + RectShortTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.75f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * (0.75f), RectShortTerm.Y + RectShortTerm.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width * 0.875f, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width * (0.875f), RectShortTerm.Y + RectShortTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectShortTerm.X + RectShortTerm.Width, RectShortTerm.Y + 1, RectShortTerm.X + RectShortTerm.Width, RectShortTerm.Y + RectShortTerm.Height * 0.7f);
            }
        }

        /// <summary>
        /// Same eighth-step tick pattern as drawMeterVerticalShortTerm, drawn over RectTradesAt.
        /// </summary>
        private void drawMeterVertical(System.Drawing.Graphics e)
        {
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y, RectTradesAt.X + (RectTradesAt.Width * 0.7f), RectTradesAt.Y);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.125f, RectTradesAt.X + (RectTradesAt.Width * 0.3f), RectTradesAt.Y + RectTradesAt.Height * 0.125f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.25f, RectTradesAt.X + RectTradesAt.Width * 0.7f, RectTradesAt.Y + RectTradesAt.Height * 0.25f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.375f, RectTradesAt.X + RectTradesAt.Width * 0.3f, RectTradesAt.Y + RectTradesAt.Height * 0.375f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.5f, RectTradesAt.X + RectTradesAt.Width, RectTradesAt.Y + RectTradesAt.Height * 0.5f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.625f, RectTradesAt.X + RectTradesAt.Width * 0.3f, RectTradesAt.Y + RectTradesAt.Height * 0.625f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.75f, RectTradesAt.X + RectTradesAt.Width * 0.7f, RectTradesAt.Y + RectTradesAt.Height * 0.75f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height * 0.875f, RectTradesAt.X + RectTradesAt.Width * 0.3f, RectTradesAt.Y + RectTradesAt.Height * 0.875f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + 1, RectTradesAt.Y + RectTradesAt.Height, RectTradesAt.X + RectTradesAt.Width * 0.7f, RectTradesAt.Y + RectTradesAt.Height);
            }
            else
            {
                e.DrawLine(penBackgroundBorder, RectTradesAt.X, RectTradesAt.Y + 1, RectTradesAt.X, RectTradesAt.Y + RectTradesAt.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.125f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * (0.125f), RectTradesAt.Y + RectTradesAt.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.25f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * (0.25f), RectTradesAt.Y + RectTradesAt.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.375f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * (0.375f), RectTradesAt.Y + RectTradesAt.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.5f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * 0.5f, RectTradesAt.Y + RectTradesAt.Height);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.625f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * (0.625f), RectTradesAt.Y + RectTradesAt.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.75f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * (0.75f), RectTradesAt.Y + RectTradesAt.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width * 0.875f, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width * (0.875f), RectTradesAt.Y + RectTradesAt.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectTradesAt.X + RectTradesAt.Width, RectTradesAt.Y + 1, RectTradesAt.X + RectTradesAt.Width, RectTradesAt.Y + RectTradesAt.Height * 0.7f);
            }
        }

        /// <summary>
        /// Same eighth-step tick pattern, drawn over RectLongTerm.
        /// </summary>
        private void drawMeterVerticalLongTerm(System.Drawing.Graphics e)
        {
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y, RectLongTerm.X + (RectLongTerm.Width * 0.7f), RectLongTerm.Y);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.125f, RectLongTerm.X + (RectLongTerm.Width * 0.3f), RectLongTerm.Y + RectLongTerm.Height * 0.125f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.25f, RectLongTerm.X + RectLongTerm.Width * 0.7f, RectLongTerm.Y + RectLongTerm.Height * 0.25f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.375f, RectLongTerm.X + RectLongTerm.Width * 0.3f, RectLongTerm.Y + RectLongTerm.Height * 0.375f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.5f, RectLongTerm.X + RectLongTerm.Width, RectLongTerm.Y + RectLongTerm.Height * 0.5f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.625f, RectLongTerm.X + RectLongTerm.Width * 0.3f, RectLongTerm.Y + RectLongTerm.Height * 0.625f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.75f, RectLongTerm.X + RectLongTerm.Width * 0.7f, RectLongTerm.Y + RectLongTerm.Height * 0.75f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height * 0.875f, RectLongTerm.X + RectLongTerm.Width * 0.3f, RectLongTerm.Y + RectLongTerm.Height * 0.875f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + 1, RectLongTerm.Y + RectLongTerm.Height, RectLongTerm.X + RectLongTerm.Width * 0.7f, RectLongTerm.Y + RectLongTerm.Height);
            }
            else
            {
                e.DrawLine(penBackgroundBorder, RectLongTerm.X, RectLongTerm.Y + 1, RectLongTerm.X, RectLongTerm.Y + RectLongTerm.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.125f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * (0.125f), RectLongTerm.Y + RectLongTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.25f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * (0.25f), RectLongTerm.Y + RectLongTerm.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.375f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * (0.375f), RectLongTerm.Y + RectLongTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.5f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * 0.5f, RectLongTerm.Y + RectLongTerm.Height);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.625f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * (0.625f), RectLongTerm.Y + RectLongTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.75f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * (0.75f), RectLongTerm.Y + RectLongTerm.Height * 0.7f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width * 0.875f, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width * (0.875f), RectLongTerm.Y + RectLongTerm.Height * 0.3f);
                e.DrawLine(penBackgroundBorder, RectLongTerm.X + RectLongTerm.Width, RectLongTerm.Y + 1, RectLongTerm.X + RectLongTerm.Width, RectLongTerm.Y + RectLongTerm.Height * 0.7f);
            }
        }
        #endregion

        #region Position

        /// <summary>
        /// Layout when no meter is on: in vertical mode the box runs from just below the
        /// orientation button to 2 pixels above the bottom, in horizontal mode from the top-left
        /// corner to 4 pixels left of the orientation button.
        /// </summary>
        private void EmptyMeterPosition()
        {
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                StrengthMeterBoundBox.X = 2;
                StrengthMeterBoundBox.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                StrengthMeterBoundBox.Width = ClientSize.Width - 4;
                StrengthMeterBoundBox.Height = ClientSize.Height - 2 - StrengthMeterBoundBox.Y;
            }
            else
            {
                StrengthMeterBoundBox.X = 2;
                StrengthMeterBoundBox.Y = 2;
                StrengthMeterBoundBox.Width = btnMeterOrientation.Location.X - 4;
                StrengthMeterBoundBox.Height = ClientSize.Height - 4;
            }
            bMomma = true;
            redraw();
        }

        /// <summary>
        /// VisibleWindowNumber encodes the visible meters as trades 1, short-term 2, long-term 4
        /// added together; each case hands every visible meter a slot. With two meters they take
        /// halves (slots 2 and 3); with all three, ChangeMeterProperties must first compute D and
        /// iHeight for thirds (slots 4, 5, 6).
        /// </summary>
        public void ChangeMeterState()
        {
            switch (VisibleWindowNumber())
            {
                case 0:
                    EmptyMeterPosition();
                    break;

                case 1:
                    DrawTradesAtProperties(1);
                    break;

                case 2:
                    DrawShortTermProperties(1);
                    break;

                case 3:
                    DrawTradesAtProperties(2);
                    DrawShortTermProperties(3);
                    break;

                case 4:
                    DrawLongTermProperties(1);
                    break;

                case 5:
                    DrawTradesAtProperties(2);
                    DrawLongTermProperties(3);
                    break;

                case 6:
                    DrawShortTermProperties(2);
                    DrawLongTermProperties(3);
                    break;

                case 7:
                    ChangeMeterProperties();
                    DrawTradesAtProperties(4);
                    DrawShortTermProperties(5);
                    DrawLongTermProperties(6);
                    break;
            }
            redraw();
        }

        /// <summary>
        /// Positions before calculating, because the proportional split reads the outer rectangle
        /// that PositionMeter has just set.
        /// </summary>
        private void DrawTradesAtProperties(int State)
        {
            PositionMeter(State, ref RectTradesAt, ref RectTradesAtBid, ref RectTradesAtAsk, ref fTradesAtTextPosition);
            CalculateTradeStrength();
        }

        private void DrawShortTermProperties(int State)
        {
            PositionMeter(State, ref RectShortTerm, ref RectShortTermBid, ref RectShortTermAsk, ref fShortTermTextPosition);
            CalculateShortTermStrength();
        }

        private void DrawLongTermProperties(int State)
        {
            PositionMeter(State, ref RectLongTerm, ref RectLongTermBid, ref RectLongTermAsk, ref fLongTermTextPosition);
            CalculateLongTermStrength();
        }

        /// <summary>
        /// The fields are passed by ref so one set of layout helpers can fill any meter's
        /// rectangles and text position; states outside 1 to 6 fall back to the full-area layout.
        /// </summary>
        private void PositionMeter(int State, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            bool Orientation = myJTRTConsolidator.Data.StrengthMeterOrientation;
            switch (State)
            {
                case 1:
                    DrawVertical(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
                case 2:
                    OnlyIcebergsDraw(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
                case 3:
                    TradesAtPosistion(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
                case 4:
                    IcebergAndTradesAtPosition(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
                case 5:
                    LongTermPositionWithTrades(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
                case 6:
                    LongTermPositionWithIcebergs(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
                default:
                    DrawVertical(Orientation, ref RectBoundBox, ref RectBid, ref RectAsk, ref TextPosition);
                    break;
            }
        }

        /// <summary>
        /// Example in vertical mode with a client width of 100: D = 96 / 3 + 2 = 34 and iHeight =
        /// 68, so the three meters start at 2, 36 and 70 and are 30, 30 and 28 wide. Horizontal
        /// mode does the same with the client height.
        /// </summary>
        private void ChangeMeterProperties()
        {
            if (myJTRTConsolidator.Data.StrengthMeterOrientation)
            {
                this.D = (ClientSize.Width - 4) / 3 + 2;
                this.iHeight = this.D * 2;
            }
            else
            {
                this.D = (ClientSize.Height - 4) / 3 + 2;
                this.iHeight = this.D * 2;
            }
        }
        #endregion

        #region Visable Windows
        /// <summary>
        /// Checks each of the seven on/off combinations explicitly; all three off matches none of
        /// them and returns 0, which ChangeMeterState sends to EmptyMeterPosition.
        /// </summary>
        private int VisibleWindowNumber()
        {
            int num = 0;
            bool StrengthMeter = myJTRTConsolidator.Data.StrengthMeterOn;
            bool ShortTerm = myJTRTConsolidator.Data.ShortTermTurnPowerMeterOn;
            bool LongTerm = myJTRTConsolidator.Data.LongTermTurnPowerMeterOn;

            //Trades @
            if (StrengthMeter && (!ShortTerm) && (!LongTerm))
                num = 1;

            //Short Term
            else if (((!StrengthMeter) && ShortTerm) && (!LongTerm))
                num = 2;

            //Trades@ and Short Term
            else if (((StrengthMeter) && (ShortTerm)) && (!LongTerm))
                num = 3;

            //Long Term
            else if (((!StrengthMeter) && (!ShortTerm)) && LongTerm)
                num = 4;

            //Trades@ and Long Term
            else if (((StrengthMeter && (!ShortTerm)) && (LongTerm)))
                num = 5;

            //Short Term and Long Term
            else if (((!StrengthMeter) && ShortTerm) && (LongTerm))
                num = 6;

            //all
            else if (((StrengthMeter) && (ShortTerm) && (LongTerm)))
                num = 7;

            return num;
        }


        /// <summary>
        /// Full-area layout used for a single meter, in either orientation despite the name. In
        /// vertical mode only the ask part's Y is left unset, in horizontal mode only its X; the
        /// Calculate methods fill those from the bid part's end.
        /// </summary>
        private void DrawVertical(bool Orientation, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            if (Orientation)
            {
                RectBoundBox.X = RectBid.X = RectAsk.X = 2;
                RectBoundBox.Y = RectBid.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                RectBoundBox.Width = RectBid.Width = RectAsk.Width = ClientSize.Width - 4;
                RectBoundBox.Height = this.ClientSize.Height - 2 - RectBoundBox.Y;
                TextPosition = RectBoundBox.X + (RectBoundBox.Width / 2);
            }
            else
            {
                RectBoundBox.X = RectBid.X = 2;
                RectBoundBox.Y = RectAsk.Y = RectBid.Y = 2;
                RectBoundBox.Width = this.btnMeterOrientation.Location.X - 4;
                RectBoundBox.Height = RectAsk.Height = RectBid.Height = ClientSize.Height - 4;
                TextPosition = RectBoundBox.Y + (RectBoundBox.Height / 2);
            }
        }

        /// <summary>
        /// First half of the area: in vertical mode the left half (example width 100: X 2, width
        /// 46), in horizontal mode the top half.
        /// </summary>
        private void OnlyIcebergsDraw(bool Orientation, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            if (Orientation)
            {
                RectBoundBox.X = RectBid.X = RectAsk.X = 2;
                RectBoundBox.Y = RectBid.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                RectBoundBox.Width = RectBid.Width = RectAsk.Width = (ClientSize.Width / 2) - 4;
                RectBoundBox.Height = this.ClientSize.Height - 2 - RectBoundBox.Y;
                TextPosition = RectBoundBox.X + (RectBoundBox.Width / 2);
            }
            else
            {
                RectBoundBox.X = RectBid.X = 2;
                RectBoundBox.Y = RectAsk.Y = RectBid.Y = 2;
                RectBoundBox.Width = this.btnMeterOrientation.Location.X - 4;
                RectBoundBox.Height = RectAsk.Height = RectBid.Height = (ClientSize.Height / 2) - 4;
                TextPosition = RectBoundBox.Y + (RectBoundBox.Height / 2);
            }
        }


        /// <summary>
        /// Second half of the area: in vertical mode starts at half the client width plus 2
        /// (example width 100: X 52, width 46), in horizontal mode at half the client height plus
        /// 2.
        /// </summary>
        private void TradesAtPosistion(bool Orientation, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            if (Orientation)
            {

                RectBoundBox.X = RectBid.X = RectAsk.X = (ClientSize.Width / 2) + 2;
                RectBoundBox.Y = RectBid.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                RectBoundBox.Width = RectBid.Width = RectAsk.Width = (ClientSize.Width / 2) - 4;
                RectBoundBox.Height = this.ClientSize.Height - 2 - RectBoundBox.Y;
                TextPosition = RectBoundBox.X + (RectBoundBox.Width / 2);

            }
            else
            {
                RectBoundBox.X = RectBid.X = 2;
                RectBoundBox.Y = RectAsk.Y = RectBid.Y = (this.ClientSize.Height / 2) + 2;
                RectBoundBox.Width = this.btnMeterOrientation.Location.X - 4;
                RectBoundBox.Height = RectAsk.Height = RectBid.Height = (this.ClientSize.Height / 2) - 4;
                TextPosition = RectBoundBox.Y + (RectBoundBox.Height / 2);
            }
        }
        /// <summary>
        /// First third: X (or Y) of 2 with a cross size of D - 4, so D must already hold the value
        /// from ChangeMeterProperties.
        /// </summary>
        private void IcebergAndTradesAtPosition(bool Orientation, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            if (Orientation)
            {

                RectBoundBox.X = RectBid.X = RectAsk.X = 2;
                RectBoundBox.Y = RectBid.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                RectBoundBox.Width = RectBid.Width = RectAsk.Width = D - 4;
                RectBoundBox.Height = this.ClientSize.Height - 2 - RectBoundBox.Y;
                TextPosition = RectBoundBox.X + (RectBoundBox.Width / 2);

            }
            else
            {
                RectBoundBox.X = RectBid.X = 2;
                RectBoundBox.Width = this.btnMeterOrientation.Location.X - 4;
                RectBoundBox.Y = RectBid.Y = RectAsk.Y = 2;
                RectBoundBox.Height = RectBid.Height = RectAsk.Height = D - 4;
                TextPosition = RectBoundBox.Y + (RectBoundBox.Height / 2);
            }
        }

        /// <summary>
        /// Middle third: starts at D + 2 with a cross size of iHeight - D - 4, which comes out as D
        /// - 4 since iHeight is 2 * D.
        /// </summary>
        private void LongTermPositionWithTrades(bool Orientation, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            if (Orientation)
            {

                RectBoundBox.X = RectBid.X = RectAsk.X = D + 2;
                RectBoundBox.Y = RectBid.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                RectBoundBox.Width = RectBid.Width = RectAsk.Width = iHeight - D - 4;
                RectBoundBox.Height = this.ClientSize.Height - 2 - RectBoundBox.Y;
                TextPosition = RectBoundBox.X + (RectBoundBox.Width / 2);

            }
            else
            {
                RectBoundBox.X = RectBid.X = 2;
                RectBoundBox.Width = this.btnMeterOrientation.Location.X - 4;
                RectBoundBox.Y = RectBid.Y = RectAsk.Y = D + 2;
                RectBoundBox.Height = RectBid.Height = RectAsk.Height = iHeight - D - 4;
                TextPosition = RectBoundBox.Y + (RectBoundBox.Height / 2);
            }
        }

        /// <summary>
        /// Last third: starts at iHeight + 2 and takes whatever remains of the client rectangle
        /// minus 4, so any remainder of the division by three ends up here.
        /// </summary>
        private void LongTermPositionWithIcebergs(bool Orientation, ref Rectangle RectBoundBox, ref Rectangle RectBid, ref Rectangle RectAsk, ref float TextPosition)
        {
            if (Orientation)
            {

                RectBoundBox.X = RectBid.X = RectAsk.X = iHeight + 2;
                RectBoundBox.Y = RectBid.Y = btnMeterOrientation.Location.Y + btnMeterOrientation.Size.Height + 2;
                RectBoundBox.Width = RectBid.Width = RectAsk.Width = this.ClientRectangle.Width - iHeight - 4;
                RectBoundBox.Height = this.ClientSize.Height - 2 - RectBoundBox.Y;
                TextPosition = RectBoundBox.X + (RectBoundBox.Width / 2);

            }
            else
            {
                RectBoundBox.X = RectBid.X = 2;
                RectBoundBox.Width = this.btnMeterOrientation.Location.X - 4;
                RectBoundBox.Y = RectBid.Y = RectAsk.Y = iHeight + 2;
                RectBoundBox.Height = RectBid.Height = RectAsk.Height = this.ClientRectangle.Height - iHeight - 4;
                TextPosition = RectBoundBox.Y + (RectBoundBox.Height / 2);
            }
        }

        #endregion

        #region Meter Tools
        /// <summary>
        /// Slot layout of StrengthMeterWindowPosition: 0 height, 1 width, 2 X, 3 Y. Writing real
        /// values here also clears the -1 "no position" marker.
        /// </summary>
        private void saveWindowPosition()
        {
            this.myJTRTConsolidator.Data.StrengthMeterWindowPosition[1] = this.Width;
            this.myJTRTConsolidator.Data.StrengthMeterWindowPosition[0] = this.Height;
            this.myJTRTConsolidator.Data.StrengthMeterWindowPosition[2] = this.Location.X;
            this.myJTRTConsolidator.Data.StrengthMeterWindowPosition[3] = this.Location.Y;
        }

        /// <summary>
        /// The saved values are checked against the current screens first; if that check clears
        /// them to -1, the designer size and default start position stay in effect.
        /// </summary>
        private void loadWindowPosition()
        {
            checkWindowPosition();
            if (myJTRTConsolidator.Data.StrengthMeterWindowPosition[0] != -1)
            {
                this.Width = myJTRTConsolidator.Data.StrengthMeterWindowPosition[1];
                this.Height = myJTRTConsolidator.Data.StrengthMeterWindowPosition[0];
                WindowState = FormWindowState.Normal;
                Location = new Point(myJTRTConsolidator.Data.StrengthMeterWindowPosition[2], myJTRTConsolidator.Data.StrengthMeterWindowPosition[3]);
                StartPosition = FormStartPosition.Manual;
            }
        }

        /// <summary>
        /// Rebuilds the saved window rectangle and accepts it if some screen intersecting it also
        /// passes the edge test below; when the OS version reports major 6 and minor 1,
        /// intersection alone is enough. If no screen accepts it, all four slots are set to -1.
        /// </summary>
        private void checkWindowPosition()
        {
            if (myJTRTConsolidator.Data.StrengthMeterWindowPosition[0] == -1)
                return;

            bool OnScreen = false;
            Rectangle CheckRectangle = new Rectangle(myJTRTConsolidator.Data.StrengthMeterWindowPosition[2], myJTRTConsolidator.Data.StrengthMeterWindowPosition[3], myJTRTConsolidator.Data.StrengthMeterWindowPosition[1], myJTRTConsolidator.Data.StrengthMeterWindowPosition[0]);

            foreach (Screen CurrentScreen in Screen.AllScreens)
            {
                if (CurrentScreen.Bounds.IntersectsWith(CheckRectangle))
                {
                    if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                    {
                        OnScreen = true;
                        break;
                    }
                    // On nearly all versions of Windows, form title bar must be on intersecting screen.  
                    OnScreen = checkWindowPosition(CurrentScreen.Bounds, CheckRectangle);
                    if (OnScreen)
                        break;
                }
            }

            if (OnScreen == false)
            {
                myJTRTConsolidator.Data.StrengthMeterWindowPosition[0] = -1;
                myJTRTConsolidator.Data.StrengthMeterWindowPosition[1] = -1;
                myJTRTConsolidator.Data.StrengthMeterWindowPosition[2] = -1;
                myJTRTConsolidator.Data.StrengthMeterWindowPosition[3] = -1;
            }
        }

        /// <summary>
        /// Starts by assuming the window is visible and stops testing at the first failing edge.
        /// Example on a 1920 by 1080 screen at the origin with a 23-pixel caption: Y 1070 fails
        /// because it is below 1080 - 23 = 1057; a window 300 high at Y -305 passes because it is
        /// only 305 above the top, which is within 310.
        /// </summary>
        private bool checkWindowPosition(Rectangle CheckBounds, Rectangle CheckRectangle)
        {
            bool OnScreen = true;

            if (CheckRectangle.Y < CheckBounds.Y)                                                     // Off top?
            {
                int O = Math.Abs(CheckRectangle.Y - CheckBounds.Y);          // Get to what extent
                if (O > CheckRectangle.Height + 10)                                                   // More than the window height?
                    OnScreen = false;
            }

            if (OnScreen)
            {
                if (CheckRectangle.Y > CheckBounds.Y + CheckBounds.Height - SystemInformation.CaptionHeight) // Off bottom?
                    OnScreen = false;
            }

            if (OnScreen)
            {
                if ((CheckRectangle.X + CheckRectangle.Width) < (CheckBounds.X + 10))                       // Off Left?
                    OnScreen = false;
            }

            if (OnScreen)
            {
                if (CheckRectangle.X > CheckBounds.X + CheckBounds.Width - 10)                             // Off Right ?
                    OnScreen = false;
            }

            return OnScreen;
        }
        #endregion
        #endregion
        #endregion

        #region Strenght Meter
        #region Draw only Strenght Meter
        /// <summary>
        /// Paints the trade meter in layers: gradient bid and ask fills (or the plain background if
        /// both have zero length), the border, the tick marks, and then each side's count only when
        /// that count is nonzero.
        /// </summary>
        private void drawTradesAtMeter(System.Drawing.Graphics e)
        {
            bool flag = false;

            // Checks the length along the current orientation only, since the cross size is never
            // zeroed by the reset methods.
            if ((myJTRTConsolidator.Data.StrengthMeterOrientation && RectTradesAtBid.Height != 0) || (!myJTRTConsolidator.Data.StrengthMeterOrientation && RectTradesAtBid.Width != 0))
            {
                // White fades into the bid color at 45 degrees, while the ask fill below runs from
                // the ask color into white, so the two colors meet at the bid/ask boundary.
                bBidBoxColor = new System.Drawing.Drawing2D.LinearGradientBrush(RectTradesAtBid, Color.White, myJTRTConsolidator.TradesAtBidBackColor, 45);
                e.FillRectangle(bBidBoxColor, RectTradesAtBid);
                bBidBoxColor.Dispose();
                flag = true;
            }
            if ((myJTRTConsolidator.Data.StrengthMeterOrientation && RectTradesAtAsk.Height != 0) || (!myJTRTConsolidator.Data.StrengthMeterOrientation && RectTradesAtAsk.Width != 0))
            {
                bAskBoxColor = new System.Drawing.Drawing2D.LinearGradientBrush(RectTradesAtAsk, myJTRTConsolidator.TradesAtAskBackColor, Color.White, 45);
                e.FillRectangle(bAskBoxColor, RectTradesAtAsk);
                bAskBoxColor.Dispose();
                flag = true;
            }
            if (!flag)
            {
                e.FillRectangle(brsBackgroundBrush, RectTradesAt);
            }

            e.DrawRectangle(penMeterBorder, RectTradesAt);

            drawMeterVertical(e);

            if (myJTRTConsolidator.TotalTradesAtBid != 0)
            {
                if (!myJTRTConsolidator.Data.StrengthMeterOrientation)
                    drawMeterHorizontal(true, e);
                else
                    drawMeterVerticalList(true, e);
            }

            if (myJTRTConsolidator.TotalTradesAtAsk != 0)
            {
                if (!myJTRTConsolidator.Data.StrengthMeterOrientation)
                    drawMeterHorizontal(false, e);
                else
                    drawMeterVerticalList(false, e);
            }
        }
        #endregion

        #region Draw only Short term / Price level items
        /// <summary>
        /// Same layering as drawTradesAtMeter for the short-term counters, using the trade bid and
        /// ask colors for its fills.
        /// </summary>
        private void drawShortTermMeter(System.Drawing.Graphics e)
        {
            bool flag = false;

            if ((myJTRTConsolidator.Data.StrengthMeterOrientation && RectShortTermBid.Height != 0) || (!myJTRTConsolidator.Data.StrengthMeterOrientation && RectShortTermBid.Width != 0))
            {
                bBidShortTermBoxColor = new System.Drawing.Drawing2D.LinearGradientBrush(RectShortTermBid, Color.White, myJTRTConsolidator.TradesAtBidBackColor, 45);
                e.FillRectangle(bBidShortTermBoxColor, RectShortTermBid);
                bBidShortTermBoxColor.Dispose();
                flag = true;
            }
            if ((myJTRTConsolidator.Data.StrengthMeterOrientation && RectShortTermAsk.Height != 0) || (!myJTRTConsolidator.Data.StrengthMeterOrientation && RectShortTermAsk.Width != 0))
            {

                bAskShortTermBoxColor = new System.Drawing.Drawing2D.LinearGradientBrush(RectShortTermAsk, myJTRTConsolidator.TradesAtAskBackColor, Color.White, 45);
                e.FillRectangle(bAskShortTermBoxColor, RectShortTermAsk);
                bAskShortTermBoxColor.Dispose();
                flag = true;
            }
            if (!flag)
            {
                e.FillRectangle(this.brsBackgroundBrush, RectShortTerm);
            }

            e.DrawRectangle(penMeterBorder, RectShortTerm);

            drawMeterVerticalShortTerm(e);

            if (myJTRTConsolidator.ShortTermBidLevelOrders != 0)
            {
                if (!myJTRTConsolidator.Data.StrengthMeterOrientation)
                    drawMeterHorizontalShortTerm(true, e);
                else
                    drawMeterVerticalShortTermList(true, e);
            }

            if (myJTRTConsolidator.ShortTermAskLevelOrders != 0)
            {
                if (!myJTRTConsolidator.Data.StrengthMeterOrientation)
                    drawMeterHorizontalShortTerm(false, e);
                else
                    drawMeterVerticalShortTermList(false, e);
            }
        }
        #endregion

        #region Draw only Long  term
        /// <summary>
        /// Same layering for the long-term snapshot totals, again with the trade bid and ask
        /// colors.
        /// </summary>
        private void drawLongTermMeter(System.Drawing.Graphics e)
        {
            bool flag = false;
            if ((myJTRTConsolidator.Data.StrengthMeterOrientation && RectLongTermBid.Height != 0) || (!myJTRTConsolidator.Data.StrengthMeterOrientation && RectLongTermBid.Width != 0))
            {
                bBidLongTermBoxColor = new System.Drawing.Drawing2D.LinearGradientBrush(RectLongTermBid, Color.White, myJTRTConsolidator.TradesAtBidBackColor, 45);
                e.FillRectangle(bBidLongTermBoxColor, RectLongTermBid);
                bBidLongTermBoxColor.Dispose();
                flag = true;
            }
            if ((myJTRTConsolidator.Data.StrengthMeterOrientation && RectLongTermAsk.Height != 0) || (!myJTRTConsolidator.Data.StrengthMeterOrientation && RectLongTermAsk.Width != 0))
            {
                bAskLongTermBoxColor = new System.Drawing.Drawing2D.LinearGradientBrush(RectLongTermAsk, myJTRTConsolidator.TradesAtAskBackColor, Color.White, 45);
                e.FillRectangle(bAskLongTermBoxColor, RectLongTermAsk);
                bAskLongTermBoxColor.Dispose();
                flag = true;
            }
            if (!flag)
            {
                e.FillRectangle(this.brsBackgroundBrush, RectLongTerm);
            }

            e.DrawRectangle(penMeterBorder, RectLongTerm);

            drawMeterVerticalLongTerm(e);

            if (myJTRTConsolidator.LongTermBidSnapshotTotals != 0)
            {
                if (!myJTRTConsolidator.Data.StrengthMeterOrientation)
                    drawMeterHorizontalLongTerm(true, e);
                else
                    drawMeterVerticalLongTermList(true, e);
            }

            if (myJTRTConsolidator.LongTermAskSnapshotTotals != 0)
            {
                if (!myJTRTConsolidator.Data.StrengthMeterOrientation)
                    drawMeterHorizontalLongTerm(false, e);
                else
                    drawMeterVerticalLongTermList(false, e);
            }
        }
        #endregion

        #region Draw items Tools
        /// <summary>
        /// Returns the left X that centers one character on fTradesAtTextPosition; a character 8
        /// wide on a center line of 32 starts at 28. Widths are measured with the main view's
        /// DisplayFont.
        /// </summary>
        private float CalculateTextCenter(char c, System.Drawing.Graphics e)
        {
            SizeF charlength = e.MeasureString(c.ToString(), myJTRTTools.DisplayFont);
            float length = fTradesAtTextPosition - (charlength.Width / 2);
            return length;
        }

        private float CalculateTextCenterShortTerm(char c, System.Drawing.Graphics e)
        {
            SizeF charlength = e.MeasureString(c.ToString(), myJTRTTools.DisplayFont);
            float length = fShortTermTextPosition - (charlength.Width / 2);
            return length;
        }

        private float CalculateTextCenterLongTerm(char c, System.Drawing.Graphics e)
        {
            SizeF charlength = e.MeasureString(c.ToString(), myJTRTTools.DisplayFont);
            float length = fLongTermTextPosition - (charlength.Width / 2);
            return length;
        }
        #endregion

        #region Draw meter text
        /// <summary>
        /// Writes a count one character per line along the vertical bar. Bid digits go from the
        /// last upward, starting two font heights above the bid part's bottom, so 125 puts 5 lowest
        /// and 1 highest and still reads top to bottom; ask digits go downward from one font height
        /// below the ask part's top.
        /// </summary>
        private void drawMeterVerticalList(bool Bid, System.Drawing.Graphics e)
        {
            char[] One;
            float CharCenter, Heightcounter;

            if (Bid)
            {
                Heightcounter = RectTradesAtBid.Y + RectTradesAtBid.Height - myJTRTTools.DisplayFont.Height * 2;
                One = myJTRTConsolidator.TotalTradesAtBid.ToString().ToCharArray();
                for (int i = One.Length - 1; i >= 0; --i)
                {
                    CharCenter = CalculateTextCenter(One[i], e);
                    e.DrawString(One[i].ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextTradesAtBidBrush, CharCenter, Heightcounter);
                    Heightcounter -= myJTRTTools.DisplayFont.Height;
                }
            }
            else
            {
                Heightcounter = RectTradesAtAsk.Y + myJTRTTools.DisplayFont.Height;
                One = myJTRTConsolidator.TotalTradesAtAsk.ToString().ToCharArray();
                foreach (char h in One)
                {
                    CharCenter = CalculateTextCenter(h, e);
                    e.DrawString(h.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextTradesAtAskBrush, CharCenter, Heightcounter);
                    Heightcounter += myJTRTTools.DisplayFont.Height;
                }
            }
        }
        /// <summary>
        /// Same character-per-line layout for the short-term counters, centered on
        /// fShortTermTextPosition.
        /// </summary>
        void drawMeterVerticalShortTermList(bool Bid, System.Drawing.Graphics e)
        {
            char[] One;
            float CharCenter, Heightcounter;

            if (Bid)
            {
                Heightcounter = RectShortTermBid.Y + RectShortTermBid.Height - myJTRTTools.DisplayFont.Height * 2;
                One = myJTRTConsolidator.ShortTermBidLevelOrders.ToString().ToCharArray();
                for (int i = One.Length - 1; i >= 0; --i)
                {
                    CharCenter = CalculateTextCenterShortTerm(One[i], e);
                    e.DrawString(One[i].ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextShortTermBidBrush, CharCenter, Heightcounter);
                    Heightcounter -= myJTRTTools.DisplayFont.Height;
                }
            }
            else
            {
                Heightcounter = RectShortTermAsk.Y + myJTRTTools.DisplayFont.Height;
                One = myJTRTConsolidator.ShortTermAskLevelOrders.ToString().ToCharArray();
                foreach (char h in One)
                {
                    CharCenter = CalculateTextCenterShortTerm(h, e);
                    e.DrawString(h.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextShortTermAskBrush, CharCenter, Heightcounter);
                    Heightcounter += myJTRTTools.DisplayFont.Height;
                }
            }
        }
        /// <summary>
        /// Same character-per-line layout for the long-term totals, centered on
        /// fLongTermTextPosition.
        /// </summary>
        private void drawMeterVerticalLongTermList(bool Bid, System.Drawing.Graphics e)
        {
            char[] One;
            float CharCenter, Heightcounter;

            if (Bid)
            {
                Heightcounter = RectLongTermBid.Y + RectLongTermBid.Height - myJTRTTools.DisplayFont.Height * 2;
                One = myJTRTConsolidator.LongTermBidSnapshotTotals.ToString().ToCharArray();
                for (int i = One.Length - 1; i >= 0; --i)
                {
                    CharCenter = CalculateTextCenterLongTerm(One[i], e);
                    e.DrawString(One[i].ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextLongTermBidBrush, CharCenter, Heightcounter);
                    Heightcounter -= myJTRTTools.DisplayFont.Height;
                }
            }
            else
            {
                Heightcounter = RectLongTermAsk.Y + myJTRTTools.DisplayFont.Height;
                One = myJTRTConsolidator.LongTermAskSnapshotTotals.ToString().ToCharArray();
                foreach (char h in One)
                {
                    CharCenter = CalculateTextCenterLongTerm(h, e);
                    e.DrawString(h.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextLongTermAskBrush, CharCenter, Heightcounter);
                    Heightcounter += myJTRTTools.DisplayFont.Height;
                }

            }
        }
        #endregion

        #region Draw meter Text Horizontal
        /// <summary>
        /// Writes both counts on one row centered on fTradesAtTextPosition: the bid count ends one
        /// " : " width before the bid part's right edge, and the ask count starts one " : " width
        /// after the ask part's left edge, so the two sit either side of the boundary with a gap
        /// between them.
        /// </summary>
        private void drawMeterHorizontal(bool Bid, System.Drawing.Graphics e)
        {
            float tooHigh;
            // DisplayFont.Height is an int, so halving it truncates before the float subtraction.
            float w = this.fTradesAtTextPosition - (this.myJTRTTools.DisplayFont.Height / 2);
            float left;
            if (Bid)
            {
                left = e.MeasureString(myJTRTConsolidator.TotalTradesAtBid.ToString(), myJTRTTools.DisplayFont).Width + e.MeasureString(" : ", myJTRTTools.DisplayFont).Width;
                tooHigh = RectTradesAtBid.X + RectTradesAtBid.Width - left;
                e.DrawString(myJTRTConsolidator.TotalTradesAtBid.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextTradesAtBidBrush, tooHigh, w);
            }
            else
            {
                tooHigh = RectTradesAtAsk.X + e.MeasureString(" : ", myJTRTTools.DisplayFont).Width;
                e.DrawString(myJTRTConsolidator.TotalTradesAtAsk.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextTradesAtAskBrush, tooHigh, w);
            }
        }

        /// <summary>
        /// Horizontal text placement for the short-term counters, same rules as
        /// drawMeterHorizontal.
        /// </summary>
        private void drawMeterHorizontalShortTerm(bool Bid, System.Drawing.Graphics e)
        {
            float tooHigh;
            float w = this.fShortTermTextPosition - (this.myJTRTTools.DisplayFont.Height / 2);
            float left;
            if (Bid)
            {
                left = e.MeasureString(myJTRTConsolidator.ShortTermBidLevelOrders.ToString(), myJTRTTools.DisplayFont).Width + e.MeasureString(" : ", myJTRTTools.DisplayFont).Width;
                tooHigh = RectShortTermBid.X + RectShortTermBid.Width - left;
                e.DrawString(myJTRTConsolidator.ShortTermBidLevelOrders.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextShortTermBidBrush, tooHigh, w);
            }
            else
            {
                tooHigh = RectShortTermAsk.X + e.MeasureString(" : ", myJTRTTools.DisplayFont).Width;
                e.DrawString(myJTRTConsolidator.ShortTermAskLevelOrders.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextShortTermAskBrush, tooHigh, w);
            }
        }

        /// <summary>
        /// Horizontal text placement for the long-term totals, same rules as drawMeterHorizontal.
        /// </summary>
        private void drawMeterHorizontalLongTerm(bool Bid, System.Drawing.Graphics e)
        {
            float tooHigh;
            float w = this.fLongTermTextPosition - (this.myJTRTTools.DisplayFont.Height / 2);
            float left;
            if (Bid)
            {
                left = e.MeasureString(myJTRTConsolidator.LongTermBidSnapshotTotals.ToString(), myJTRTTools.DisplayFont).Width + e.MeasureString(" : ", myJTRTTools.DisplayFont).Width;
                tooHigh = RectLongTermBid.X + RectLongTermBid.Width - left;
                e.DrawString(myJTRTConsolidator.LongTermBidSnapshotTotals.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextLongTermBidBrush, tooHigh, w);
            }
            else
            {
                tooHigh = RectLongTermAsk.X + e.MeasureString(" : ", myJTRTTools.DisplayFont).Width;
                e.DrawString(myJTRTConsolidator.LongTermAskSnapshotTotals.ToString(), myJTRTConsolidator.StrengthMeterTextFont, this.brsTextLongTermAskBrush, tooHigh, w);
            }
        }
        #endregion

        #endregion

        #region Windows Designit
        /// <summary>
        /// Disposes the designer container when disposing, then always lets the base form release
        /// its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
                base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three 24 by 23 buttons and wires them: orientation Click flips the layout,
        /// color MouseDown resets counters, close Click closes the form. It also sets double
        /// buffering for flicker-free repaints and hooks the form's Load, Paint, Move, ResizeEnd
        /// and FormClosing handlers. The border style set here is overridden by the constructor
        /// right after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTStrengthMeter));
            this.btnMeterOrientation = new System.Windows.Forms.Button();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.btnMeterOrientation.AutoSize = true;
            this.btnMeterOrientation.BackColor = System.Drawing.Color.LimeGreen;
            this.btnMeterOrientation.FlatAppearance.BorderSize = 0;
            this.btnMeterOrientation.ForeColor = System.Drawing.Color.White;
            this.btnMeterOrientation.Location = new System.Drawing.Point(0, 24);
            this.btnMeterOrientation.Margin = new System.Windows.Forms.Padding(0);
            this.btnMeterOrientation.Name = "btnMeterOrientation";
            this.btnMeterOrientation.Size = new System.Drawing.Size(24, 23);
            this.btnMeterOrientation.TabIndex = 32;
            this.btnMeterOrientation.Text = "<=>";
            this.btnMeterOrientation.UseVisualStyleBackColor = false;
            this.btnMeterOrientation.Click += new System.EventHandler(this.JTStrengthMeter_ButtonClick);

            this.btnColor.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnColor.FlatAppearance.BorderSize = 0;
            this.btnColor.ForeColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(24, 1);
            this.btnColor.Margin = new System.Windows.Forms.Padding(0);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(24, 23);
            this.btnColor.TabIndex = 33;
            this.btnColor.Text = "C";
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.JTStrengthMeter_btnClickMouseDown);
 
            this.btnClose.AutoSize = true;
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(0, 1);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 23);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(51, 469);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnMeterOrientation);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JTStrengthMeter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JTStrengthMeter_FormClosing);
            this.Load += new System.EventHandler(this.JTStrengthMeter_Load);
            this.ResizeEnd += new System.EventHandler(this.JTStrengthMeter_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.JTStrengthMeter_Paint);
            this.Move += new System.EventHandler(this.JTStrengthMeter_Move);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
