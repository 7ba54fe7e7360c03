using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using RalraVia.ReconstructedTapeV5;

namespace RalraVia.QualaVia
{
/// <summary>
/// A Form that holds one JTGrid reference, from which it reads meter flags, orientation, counts,
/// colors and font, and to which it writes window geometry and zeroed counts; it must not be used
/// after OnFormClosing or ReleaseResources clears that reference.
/// </summary>
public class JTStrengthMeter : Form
  {
 /// <summary>
 /// Read by every layout, paint and key handler and cleared on close, after which any method that
 /// touches it throws NullReferenceException.
 /// </summary>
 private JTGrid _controllerWindow;

 /// <summary>
 /// True while the constructor and OnFormLoad run; OnFormMove and ResizeWindow return early while
 /// it is set, so geometry applied during setup is not written back to the persisted position.
 /// </summary>
 private bool _init = true;

#region Drawing Fields
 /// <summary>
 /// Outer rectangle of the trade bar; the layout methods set it from the client area, and its
 /// length along the meter axis is the whole that the bid and ask segments share.
 /// </summary>
 private Rectangle _rectDiagF;
 /// <summary>
 /// Second segment of the trade bar; the layout fixes only its cross-axis position and size, and
 /// CalculateTradeStrength sets its length and places it right after the bid segment.
 /// </summary>
 private Rectangle _rectAskDiagF;
 /// <summary>
 /// First segment of the trade bar; the layout gives it the bar's starting corner, so it always
 /// begins at the bar's origin and only its length changes with the counts.
 /// </summary>
 private Rectangle _rectBidDiagF;
 /// <summary>
 /// Outer rectangle of the level bar, laid out by the same methods as the trade bar.
 /// </summary>
 private Rectangle _rectLevelF;
 /// <summary>
 /// First segment of the level bar, starting at the bar's origin; on this bar the ask side comes
 /// first and _rectBidLevelF follows it.
 /// </summary>
 private Rectangle _rectAskLevelF;
 private Rectangle _rectBidLevelF;
 /// <summary>
 /// Outer rectangle of the snapshot bar, laid out by the same methods as the other two.
 /// </summary>
 private Rectangle _rectSnapF;
 /// <summary>
 /// First segment of the snapshot bar, starting at the bar's origin; the bid segment _rectBidSnapF
 /// is placed after it.
 /// </summary>
 private Rectangle _rectAskSnapF;
 private Rectangle _rectBidSnapF;
 /// <summary>
 /// Area beside the buttons that DrawMain sets up and DisplayBoxOutlines fills with the background
 /// when no meter is on.
 /// </summary>
 private Rectangle _rectMainF;
 /// <summary>
 /// Text brushes for the count digits; the constructor fills them from the grid's BidDepthFore and
 /// AskDepthFore, with the volume and level brushes taking the opposite side's color to the
 /// matching trade brush.
 /// </summary>
 private SolidBrush _diagBidTradeFG;
 private SolidBrush _diagAskTradeFG;
 private SolidBrush _diagBidVolumeFG;
 private SolidBrush _diagAskVolumeFG;
 private SolidBrush _diagBidLevelFG;
 private SolidBrush _diagAskLevelFG;
 /// <summary>
 /// The gradient brushes are created, used and disposed inside a single Display*Meter call; each
 /// field keeps only the last, already disposed brush and must not be drawn with again.
 /// </summary>
 private Brush _gradientBidLevelBack;
 private Brush _gradientAskLevelBack;
 private Brush _gradientBidDiagBack;
 private Brush _gradientAskDiagBack;
 private Brush _gradientBidSnapBack;
 private Brush _gradientAskSnapBack;
 /// <summary>
 /// Solid fill in the form's BackColor as it was at construction; used when a bar has no segment to
 /// fill and for the empty main area.
 /// </summary>
 private SolidBrush _brushBack;
 /// <summary>
 /// Outline pen in the grid's GridLineColor, updated in place by ChangeColors; _penBlack draws the
 /// tick marks.
 /// </summary>
 private Pen _penForeground;
 private Pen _penBlack;
 /// <summary>
 /// Cross-axis centre of the trade bar: an X coordinate in vertical orientation, where each digit
 /// is centred on it, and a Y coordinate in horizontal orientation, where the text row is centred
 /// on it; _fCenterLineV and _fCenterSnapLine do the same for the level and snapshot bars.
 /// </summary>
 private float _fCenterLineH;
 private float _fCenterLineV;
 private float _fCenterSnapLine;
 /// <summary>
 /// Band boundaries used only when all three meters are on: CalculateBuffers sets this to a third
 /// of the client length plus 2 and _iTempTotalColumnSize to twice that, and the three-way layouts
 /// read both.
 /// </summary>
 private int _iTotalColumnSize;
 private int _iTempTotalColumnSize;
 /// <summary>
 /// Set by DrawMain and cleared by the paint handler once the main area has been filled, so the
 /// fill happens on one paint after each DrawMain.
 /// </summary>
 private bool _bNeedRedraw = false;
#endregion

 /// <summary>
 /// Key names typed since the last key release, each followed by a separator string;
 /// KeyPressUpEvent matches it against the shortcut table and then empties it.
 /// </summary>
 private string _sAutoCalibrateKeyCombo = "";
 /// <summary>
 /// Last key appended to the combination, so auto-repeated KeyDown events for a held key add its
 /// name only once.
 /// </summary>
 private Keys _currentKeyPressed = Keys.None;
 /// <summary>
 /// True only while KeyPressUpEvent runs a matched command, so KeyDown events raised during that
 /// time are not added to the next combination.
 /// </summary>
 private bool _suppressKeyDown = false;

 /// <summary>
 /// Command-name-to-index map shared by every instance, built on the first matched shortcut in
 /// DataBoxPressedKeys and kept for the life of the process.
 /// </summary>
 private static Dictionary<string, int> _shortcutCommandIndices;

#region Window Show Hide Control Button Declarations
 private System.ComponentModel.IContainer MyComponents;
 /// <summary>
 /// Click toggles orientation; its position also decides where the meters begin, below it when
 /// vertical and left of it when horizontal, so it must be placed before any layout runs.
 /// </summary>
 private System.Windows.Forms.Button HideWindowBtn;
 /// <summary>
 /// Mouse-down runs ResetTradesEvent; the Calculate*Strength methods enable it only when the trade
 /// meter is on.
 /// </summary>
 private System.Windows.Forms.Button Btn1;
 /// <summary>
 /// Click runs CloseProgram.
 /// </summary>
 private System.Windows.Forms.Button Btn2;
#endregion

        /// <summary>
        /// Lays out the trade bar in one of six slots and then splits it by the trade counts: 1 is
        /// the whole area, 2 the first half, 3 the second half, and 4 to 6 the first, middle and
        /// last third; any other code falls back to the whole area. Slots 4 to 6 read the band
        /// fields, so CalculateBuffers must have run first.
        /// </summary>
        private void DrawStrengthMeterUpdates(int OnCode)
        {

            bool isVert = _controllerWindow.Data.StrengthMeterOrientation;
            switch (OnCode)
            {
                // Slot numbers are not meter states: ChangeMeterState passes 1 when this meter is
                // alone, 2 when it shares the window with one other meter, and 4 when all three
                // are on.
                case 1:
                    CalculateFullGridArea(isVert,
                                          ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref  _fCenterLineH);
                    break;
                case 2:
                    CalculateVerticalHeaderFactored(isVert,
                                          ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref _fCenterLineH);
                    break;
                case 3:
                    CalculateVerticalFooterFactored(isVert,
                                            ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref _fCenterLineH);
                    break;
                case 4:
                    CalculateHorizontalCenterBuffered(isVert,
                                        ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref _fCenterLineH);
                    break;
                case 5:
                    CalculateCenterSplitLeft(isVert,
                                                        ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref _fCenterLineH);
                    break;
                case 6:
                    CalculateCenterSplitRight(isVert,
                                          ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref _fCenterLineH);
                    break;
                default:
                    //default layout for full grid area
                    CalculateFullGridArea(isVert,
                                          ref _rectDiagF, ref _rectBidDiagF, ref _rectAskDiagF,
                                          ref _fCenterLineH);
                    break;
            }
            // Must follow the layout, because the split uses the outer rectangle's new length and
            // the first segment's new origin.
            CalculateTradeStrength();
        }

        /// <summary>
        /// Same slot scheme for the level bar; its first segment is the ask side, so the ask
        /// rectangle receives the origin from the layout and the bid rectangle is placed after it
        /// by CalculateLevelStrength.
        /// </summary>
        private void DrawBidAskMeterUpdates(int OnCode)
        {

            bool isVert = _controllerWindow.Data.StrengthMeterOrientation;
            switch (OnCode)
            {
                // ChangeMeterState passes 1 when this meter is alone, 2 when it shares only with
                // the snapshot meter, 3 when it shares with the trade meter, and 5 when all three
                // are on.
                case 1:
                    CalculateFullGridArea(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
                case 2:
                    CalculateVerticalHeaderFactored(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
                case 3:
                    CalculateVerticalFooterFactored(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
                case 4:
                    CalculateHorizontalCenterBuffered(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
                case 5:
                    CalculateCenterSplitLeft(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
                case 6:
                    CalculateCenterSplitRight(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
                default:
                    CalculateFullGridArea(isVert, ref _rectLevelF, ref _rectAskLevelF, ref _rectBidLevelF, ref _fCenterLineV);
                    break;
            }
            CalculateLevelStrength();
        }

        /// <summary>
        /// Same slot scheme for the snapshot bar, ask segment first; the split is done by
        /// CalculateSnapshotStrength after the layout.
        /// </summary>
        private void DrawSnapshotMeterUpdates(int OnCode)
        {

            bool isVert = _controllerWindow.Data.StrengthMeterOrientation;
            switch (OnCode)
            {
                // ChangeMeterState passes 1 when this meter is alone, 3 when it shares with either
                // other meter, and 6 when all three are on, so it always takes the second half or
                // the last third.
                case 1:
                    CalculateFullGridArea(isVert, ref _rectSnapF, ref _rectAskSnapF, ref _rectBidSnapF, ref _fCenterSnapLine);
                    break;
                case 2:
                    CalculateVerticalHeaderFactored(isVert, ref _rectSnapF, ref _rectAskSnapF, ref _rectBidSnapF, ref _fCenterSnapLine);
                    break;
                case 3:
                    CalculateVerticalFooterFactored(isVert, ref _rectSnapF, ref _rectAskSnapF, ref _rectBidSnapF, ref _fCenterSnapLine);
                    break;
                case 4:
                    CalculateHorizontalCenterBuffered(isVert, ref _rectSnapF, ref _rectAskSnapF, ref _rectBidSnapF, ref _fCenterSnapLine);
                    break;
                case 5:
                    CalculateCenterSplitLeft(isVert, ref _rectSnapF, ref _rectAskSnapF,ref _rectBidSnapF,ref _fCenterSnapLine);
                    break;
                case 6:
                    CalculateCenterSplitRight(isVert, ref _rectSnapF, ref _rectAskSnapF, ref _rectBidSnapF, ref _fCenterSnapLine);
                    break;
                default:
                    CalculateFullGridArea(isVert, ref _rectSnapF, ref _rectAskSnapF,ref _rectBidSnapF,ref _fCenterSnapLine);
                    break;
            }
            CalculateSnapshotStrength();
        }

#region Window State and Display Methods
        /// <summary>
        /// Used when all three meters are off: computes the area beside the buttons and flags it so
        /// the next paint covers it with the background. Vertically it starts 2 px below
        /// HideWindowBtn and keeps a 2 px margin on each side; horizontally it runs from the left
        /// edge to 2 px before HideWindowBtn's X.
        /// </summary>
        private void DrawMain()
        {
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                _rectMainF.X = 2;
                _rectMainF.Y = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                _rectMainF.Width = ClientSize.Width - 4;
                _rectMainF.Height = ClientSize.Height - 2 - _rectMainF.Y;
            }
            else
            {
                _rectMainF.X = 2;
                _rectMainF.Y = 2;
                _rectMainF.Width = HideWindowBtn.Location.X - 4;
                _rectMainF.Height = ClientSize.Height - 4;
            }
            _bNeedRedraw = true;
            MyRefresh();
        }

        /// <summary>
        /// Stores the current size and location in the grid's position array in the order height,
        /// width, X, Y, then assigns the grid data to the persistence object. Example: a 67 × 508
        /// window at (100, 40) is stored as {508, 67, 100, 40}.
        /// </summary>
        private void SaveWindowPosition()
        {
            _controllerWindow.Data.StrengthMeterWindowPosition[1] = this.Width;
            _controllerWindow.Data.StrengthMeterWindowPosition[0] = this.Height;
            _controllerWindow.Data.StrengthMeterWindowPosition[2] = Location.X;
            _controllerWindow.Data.StrengthMeterWindowPosition[3] = Location.Y;

            _controllerWindow.JtPersistence.CurrentAppearance = _controllerWindow.Data;
        }

        /// <summary>
        /// Restores the saved geometry, if there is one, before the form is shown.
        /// ValidateWindowPosition runs first because it may replace an off-screen position with -1
        /// in every slot; a -1 height slot means nothing is saved, and the designer size and
        /// default start position are left alone. StartPosition is set to Manual so the assigned
        /// Location is the one used.
        /// </summary>
        private void InitWindow()
        {
            ValidateWindowPosition(); 
            if (_controllerWindow.Data.StrengthMeterWindowPosition[0] != -1)
            {
                Width = _controllerWindow.Data.StrengthMeterWindowPosition[1];
                Height = _controllerWindow.Data.StrengthMeterWindowPosition[0];
                WindowState = FormWindowState.Normal;
                Location = new Point(_controllerWindow.Data.StrengthMeterWindowPosition[2], _controllerWindow.Data.StrengthMeterWindowPosition[3]);
                StartPosition = FormStartPosition.Manual;
            }
        }

        /// <summary>
        /// Keeps the saved rectangle if any screen in Screen.AllScreens accepts it; otherwise every
        /// slot becomes -1, which InitWindow, DrawVertical, OnFormMove and ResizeWindow all treat
        /// as no saved position. When the height slot is already -1 nothing is checked.
        /// </summary>
        private void ValidateWindowPosition()
        {
            if (_controllerWindow.Data.StrengthMeterWindowPosition[0] == -1)
            {
                return;
            }
            bool validPosition = false;
            // The rectangle is built as X, Y, width, height from slots 2, 3, 1 and 0, because the
            // array keeps height before width.
            Rectangle windowInfo = new Rectangle(_controllerWindow.Data.StrengthMeterWindowPosition[2],
                                                 _controllerWindow.Data.StrengthMeterWindowPosition[3],
                                                 _controllerWindow.Data.StrengthMeterWindowPosition[1],
                                                 _controllerWindow.Data.StrengthMeterWindowPosition[0]);
            foreach (Screen screen in Screen.AllScreens)
            {
                // When the OS reports version 6.1, any saved position is accepted without a bounds
                // test; with no screens at all the loop never runs and the position is cleared.
                if (Environment.OSVersion.Version.Major == 6 &&
                    Environment.OSVersion.Version.Minor == 1)
                {
                    validPosition = true;
                    break;
                }
                validPosition = IsWindowOnScreen(screen.Bounds, windowInfo);
                if (validPosition)
                {
                    break;
                }
            }
            if (!validPosition)
            {
                _controllerWindow.Data.StrengthMeterWindowPosition[0] = -1;
                _controllerWindow.Data.StrengthMeterWindowPosition[1] = -1;
                _controllerWindow.Data.StrengthMeterWindowPosition[2] = -1;
                _controllerWindow.Data.StrengthMeterWindowPosition[3] = -1;
            }

        }

        /// <summary>
        /// Accepts a window unless one edge lies too far outside the screen, testing in turn: more
        /// than its own height plus 10 px above the screen's top, a top edge lower than one caption
        /// height above the screen's bottom, a right edge less than 10 px past the screen's left
        /// edge, or a left edge within 10 px of the screen's right edge or beyond. Example on a
        /// 1920 × 1080 screen at the origin: a window at X 1915 fails because 1915 &gt; 1910; a
        /// 30-high window at Y -45 fails because 45 &gt; 40, while one at Y -35 passes.
        /// </summary>
        private bool IsWindowOnScreen(Rectangle screenBounds, Rectangle windowBounds)
        {
            bool valid = true;
 			if (windowBounds.Y < screenBounds.Y)
 			{
     			int distanceFromTop = System.Math.Abs(windowBounds.Y - screenBounds.Y);
     			if (distanceFromTop > (windowBounds.Height + 10))
     			{
         			valid = false;
     			}
 			}
 			// Each later test runs only if the earlier ones passed, so the first failing edge
 			// decides the result.
 			if (valid)
 			{
     			if (windowBounds.Y > (screenBounds.Y + screenBounds.Height - SystemInformation.CaptionHeight))
     			{
         			valid = false;
     			}
 			}
 			if (valid)
 			{
     			if ((windowBounds.X + windowBounds.Width) < (screenBounds.X + 10))
     			{
         			valid = false;
     			}
 			}
 			if (valid)
 			{
     			if (windowBounds.X > (screenBounds.X + screenBounds.Width - 10))
     			{
         			valid = false;
     			}
 			}
 			return valid;
        }

        /// <summary>
        /// Draws tick marks across the trade bar at every eighth of its length, starting at the
        /// bar's start: odd eighths get short ticks of 30 % of the cross size, quarter marks long
        /// ticks of 70 %, and the midpoint a full line, so the split point can be read in 12.5 %
        /// steps. Vertical orientation draws horizontal ticks down the bar; horizontal orientation
        /// draws vertical ticks along it.
        /// </summary>
        private void CalculateVerticalGridLines_1(Graphics g)
        {
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {

                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y, (float)(_rectDiagF.Width*.7), _rectDiagF.Y);

                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.125)), (float)(_rectDiagF.Width * .3), _rectDiagF.Y + (float)(_rectDiagF.Height * (.125)));
                
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.25)), (float)(_rectDiagF.Width * .7), _rectDiagF.Y + (float)(_rectDiagF.Height * (.25)));
                
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.375)), (float)(_rectDiagF.Width * .3), _rectDiagF.Y + (float)(_rectDiagF.Height * (.375)));
               
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.5)), (float)(_rectDiagF.Width), _rectDiagF.Y + (float)(_rectDiagF.Height * (.5)));
                
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.625)), (float)(_rectDiagF.Width * .3), _rectDiagF.Y + (float)(_rectDiagF.Height * (.625)));
                
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.75)), (float)(_rectDiagF.Width * .7), _rectDiagF.Y + (float)(_rectDiagF.Height * (.75)));
                
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)(_rectDiagF.Height * (.875)), (float)(_rectDiagF.Width * (.3)), _rectDiagF.Y + (float)(_rectDiagF.Height * (.875)));
                
                g.DrawLine(_penBlack, _rectDiagF.X + 1, _rectDiagF.Y + (float)_rectDiagF.Height, (float)(_rectDiagF.Width * (.7)), _rectDiagF.Y + (float)_rectDiagF.Height);

            }
            else
            {
                g.DrawLine(_penBlack, (float)_rectDiagF.X, _rectDiagF.Y + 1, (float)_rectDiagF.X, (float)(_rectDiagF.Height*(.7)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.125)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.125)), _rectDiagF.Y + (float)(_rectDiagF.Height*(.3)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.25)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.25)), _rectDiagF.Y + (float)(_rectDiagF.Height*(.7)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.375)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.375)), _rectDiagF.Y + (float)(_rectDiagF.Height*(.3)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.5)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.5)), _rectDiagF.Y + (float)(_rectDiagF.Height));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.625)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.625)), _rectDiagF.Y + (float)(_rectDiagF.Height*(.3)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.75)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.75)), _rectDiagF.Y + (float)(_rectDiagF.Height*(.7)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)(_rectDiagF.Width*(.875)), _rectDiagF.Y + 1, _rectDiagF.X + (float)(_rectDiagF.Width*(.875)), _rectDiagF.Y + (float)(_rectDiagF.Height*(.3)));

                g.DrawLine(_penBlack, _rectDiagF.X + (float)_rectDiagF.Width, _rectDiagF.Y + 1, _rectDiagF.X + (float)_rectDiagF.Width, _rectDiagF.Y + (float)(_rectDiagF.Height*(.7)));

            }
        }

        /// <summary>
        /// Same tick pattern as CalculateVerticalGridLines_1, drawn over _rectLevelF.
        /// </summary>
        private void CalculateVerticalGridLines_2(Graphics g)
        {
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y, (float)(_rectLevelF.X + _rectLevelF.Width * .7), _rectLevelF.Y);
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.125)), (float)(_rectLevelF.X + _rectLevelF.Width * (.3)), _rectLevelF.Y + (float)(_rectLevelF.Height * (.125)));
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.25)), (float)(_rectLevelF.X + _rectLevelF.Width * (.7)), _rectLevelF.Y + (float)(_rectLevelF.Height * (.25)));
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.375)), (float)(_rectLevelF.X + _rectLevelF.Width * (.3)), _rectLevelF.Y + (float)(_rectLevelF.Height * (.375)));
               
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.5)), (float)(_rectLevelF.X + _rectLevelF.Width), _rectLevelF.Y + (float)(_rectLevelF.Height * (.5)));
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.625)), (float)(_rectLevelF.X + _rectLevelF.Width * (.3)), _rectLevelF.Y + (float)(_rectLevelF.Height * (.625)));
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.75)), (float)(_rectLevelF.X + _rectLevelF.Width * (.7)), _rectLevelF.Y + (float)(_rectLevelF.Height * (.75)));
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, _rectLevelF.Y + (float)(_rectLevelF.Height * (.875)), (float)(_rectLevelF.X + _rectLevelF.Width * (.3)), _rectLevelF.Y + (float)(_rectLevelF.Height * (.875)));
                
                g.DrawLine(_penBlack, _rectLevelF.X + 1, (float)_rectLevelF.Y + (float)_rectLevelF.Height, (float)(_rectLevelF.X + _rectLevelF.Width * .7), (float)_rectLevelF.Y + (float)_rectLevelF.Height);

            }
            else
            {
                g.DrawLine(_penBlack, (float)_rectLevelF.X, _rectLevelF.Y + 1, (float)_rectLevelF.X, (float)(_rectLevelF.Height * .7));

                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.125)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.125)), _rectLevelF.Y + (float)(_rectLevelF.Height * .3));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.25)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.25)), _rectLevelF.Y + (float)(_rectLevelF.Height * .7));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.375)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.375)), _rectLevelF.Y + (float)(_rectLevelF.Height * .3));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.5)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.5)), _rectLevelF.Y + (float)(_rectLevelF.Height));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.625)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.625)), _rectLevelF.Y + (float)(_rectLevelF.Height * .3));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.75)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.75)), _rectLevelF.Y + (float)(_rectLevelF.Height * .7));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)(_rectLevelF.Width * (.875)), _rectLevelF.Y + 1, _rectLevelF.X + (float)(_rectLevelF.Width * (.875)), _rectLevelF.Y + (float)(_rectLevelF.Height * .3));
                
                g.DrawLine(_penBlack, _rectLevelF.X + (float)_rectLevelF.Width, _rectLevelF.Y + 1, _rectLevelF.X + (float)_rectLevelF.Width, _rectLevelF.Y + (float)(_rectLevelF.Height * .7));

            }



        }

        /// <summary>
        /// Same tick pattern again, drawn over _rectSnapF.
        /// </summary>
        private void CalculateVerticalGridLines_3(Graphics g)
        {
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y, (float)(_rectSnapF.X + _rectSnapF.Width * .7), _rectSnapF.Y);

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.125)), (float)(_rectSnapF.X + _rectSnapF.Width * (.3)), _rectSnapF.Y + (float)(_rectSnapF.Height * (.125)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.25)), (float)(_rectSnapF.X + _rectSnapF.Width * (.7)), _rectSnapF.Y + (float)(_rectSnapF.Height * (.25)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.375)), (float)(_rectSnapF.X + _rectSnapF.Width * (.3)), _rectSnapF.Y + (float)(_rectSnapF.Height * (.375)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.5)), (float)(_rectSnapF.X + _rectSnapF.Width), _rectSnapF.Y + (float)(_rectSnapF.Height * (.5)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.625)), (float)(_rectSnapF.X + _rectSnapF.Width * .3), _rectSnapF.Y + (float)(_rectSnapF.Height * (.625)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.75)), (float)(_rectSnapF.X + _rectSnapF.Width * .7), _rectSnapF.Y + (float)(_rectSnapF.Height * (.75)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, _rectSnapF.Y + (float)(_rectSnapF.Height * (.875)), (float)(_rectSnapF.X + _rectSnapF.Width * .3), _rectSnapF.Y + (float)(_rectSnapF.Height * (.875)));

                g.DrawLine(_penBlack, _rectSnapF.X + 1, (float)_rectSnapF.Y + _rectSnapF.Height, (float)(_rectSnapF.X + _rectSnapF.Width * .7), (float)_rectSnapF.Y + (float)(_rectSnapF.Height));

            }
            else
            {
                g.DrawLine(_penBlack, (float)_rectSnapF.X, _rectSnapF.Y + 1, (float)_rectSnapF.X, (float)(_rectSnapF.Height * .7));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.125)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.125)), _rectSnapF.Y + (float)(_rectSnapF.Height * .3));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.25)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.25)), _rectSnapF.Y + (float)(_rectSnapF.Height * .7));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.375)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.375)), _rectSnapF.Y + (float)(_rectSnapF.Height * .3));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.5)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.5)), _rectSnapF.Y + (float)(_rectSnapF.Height));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.625)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.625)), _rectSnapF.Y + (float)(_rectSnapF.Height * .3));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.75)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.75)), _rectSnapF.Y + (float)(_rectSnapF.Height * .7));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)(_rectSnapF.Width * (.875)), _rectSnapF.Y + 1, _rectSnapF.X + (float)(_rectSnapF.Width * (.875)), _rectSnapF.Y + (float)(_rectSnapF.Height * .3));

                g.DrawLine(_penBlack, _rectSnapF.X + (float)_rectSnapF.Width, _rectSnapF.Y + 1, _rectSnapF.X + (float)_rectSnapF.Width, _rectSnapF.Y + (float)(_rectSnapF.Height * .7));

            }
        }


        /// <summary>
        /// Returns the X at which one character is drawn so that it is centred on the trade bar's
        /// centre line. Example: a centre line at 33 and a measured character width of 9 give 28.5.
        /// MeasureString includes some padding, so centring is approximate.
        /// </summary>
        private float CenterDepthBuffers(char cPrintChar, Graphics g)
        {
            SizeF charSize = g.MeasureString(cPrintChar.ToString(), _controllerWindow.DisplayFont);
            float fDisplayCenter = _fCenterLineH - (float)(charSize.Width / 2);
            return fDisplayCenter;
        }
        /// <summary>
        /// Same centring against the level bar's centre line.
        /// </summary>
        private float CenterLevelBuffers(char cPrintChar, Graphics g)
        {
            SizeF charSize = g.MeasureString(cPrintChar.ToString(), _controllerWindow.DisplayFont);
            float fDisplayCenter = _fCenterLineV - (float)(charSize.Width / 2);
            return fDisplayCenter;
        }
        /// <summary>
        /// Same centring against the snapshot bar's centre line.
        /// </summary>
        private float CenterVolumeBuffers(char cPrintChar, Graphics g)
        {
            SizeF charSize = g.MeasureString(cPrintChar.ToString(), _controllerWindow.DisplayFont);
            float fDisplayCenter = _fCenterSnapLine - (float)(charSize.Width / 2);
            return fDisplayCenter;
        }

        /// <summary>
        /// Writes a count as a column of single digits centred on the bar, on both sides of the
        /// split between the bid segment, which comes first, and the ask segment. Bid digits are
        /// drawn upward from two font heights before the bid segment's end, last digit lowest, so
        /// the number still reads top to bottom; ask digits start one font height into the ask
        /// segment and go down. Example: bid 123, font height 10, bid segment at Y 50 and 200 high:
        /// '3' at 230, '2' at 220, '1' at 210.
        /// </summary>
        private void DisplayVerticalDepthTotals(bool isBacking, Graphics g)
        {
            float fYCoord;
            float fXPos;
            if (isBacking)
            {
                fYCoord = _rectBidDiagF.Y + _rectBidDiagF.Height - (_controllerWindow.DisplayFont.Height*2);
                char[] chars = _controllerWindow.TotalTradesAtBid.ToString().ToCharArray();
                for (int a = chars.Length - 1; a >= 0; a--)
                {
                    fXPos = CenterDepthBuffers(chars[a], g);
                    g.DrawString(chars[a].ToString(), _controllerWindow.DisplayFont, _diagBidTradeFG, fXPos, fYCoord);
                    fYCoord -= (_controllerWindow.DisplayFont.Height);
                }
            }
            else
            {
                fYCoord = _rectAskDiagF.Y + (_controllerWindow.DisplayFont.Height);
                char[] chars = _controllerWindow.TotalTradesAtAsk.ToString().ToCharArray();
                foreach (char b in chars)
                {
                    fXPos = CenterDepthBuffers(b, g);
                    g.DrawString(b.ToString(), _controllerWindow.DisplayFont, _diagAskTradeFG, fXPos, fYCoord);
                    fYCoord += (_controllerWindow.DisplayFont.Height);
                }
            }

        }
        /// <summary>
        /// Writes the count on one text row centred on the bar's centre line, again flanking the
        /// split: the bid count is right-aligned so that it ends one gap width before the bid
        /// segment's end, and the ask count starts one gap width after the ask segment's start,
        /// where the gap is the measured width of a string-table text.
        /// </summary>
        private void DisplayHorizontalDepthTotals(bool isBacking, Graphics g)
        {
            // DisplayFont.Height is an int, so the half height is rounded down before it is
            // subtracted.
            float fCenterY = _fCenterLineH - (_controllerWindow.DisplayFont.Height / 2);
            float fXPos;
            if (isBacking)
            {
                float widthNumber = g.MeasureString(_controllerWindow.TotalTradesAtBid.ToString(), _controllerWindow.DisplayFont).Width +
                                    g.MeasureString(StringTable.StringTable.Get(84322), _controllerWindow.DisplayFont).Width;
                fXPos = _rectBidDiagF.X + _rectBidDiagF.Width - widthNumber;
                g.DrawString(_controllerWindow.TotalTradesAtBid.ToString(), _controllerWindow.DisplayFont, _diagBidTradeFG, fXPos, fCenterY);
            }
            else
            {
                fXPos = _rectAskDiagF.X + g.MeasureString(StringTable.StringTable.Get(84322), _controllerWindow.DisplayFont).Width;
                g.DrawString(_controllerWindow.TotalTradesAtAsk.ToString(), _controllerWindow.DisplayFont, _diagAskTradeFG, fXPos, fCenterY);
            }
        }

        /// <summary>
        /// Like DisplayVerticalDepthTotals with the sides swapped, since on this bar the ask
        /// segment comes first: the ask count is stacked upward from near the end of the ask
        /// segment and the bid count downward from the start of the bid segment. A true isBacking
        /// still means the bid side, as the caller passes it.
        /// </summary>
        private void DisplayVerticalLevelTotals(bool isBacking, Graphics g)
        {
            float fYCoord;
            float fXPos;
            if (!isBacking)
            {
                fYCoord = _rectAskLevelF.Y + _rectAskLevelF.Height - (_controllerWindow.DisplayFont.Height * 2);
                char[] chars = _controllerWindow.AskLevelOrders.ToString().ToCharArray();
                for (int a = chars.Length - 1; a >= 0; a--)
                {
                    fXPos = CenterLevelBuffers(chars[a], g);
                    g.DrawString(chars[a].ToString(), _controllerWindow.DisplayFont, _diagAskLevelFG, fXPos, fYCoord);
                    fYCoord -= (_controllerWindow.DisplayFont.Height);
                }
            }
            else
            {
                fYCoord = _rectBidLevelF.Y + (_controllerWindow.DisplayFont.Height);
                char[] chars = _controllerWindow.BidLevelOrders.ToString().ToCharArray();
                foreach (char b in chars)
                {
                    fXPos = CenterLevelBuffers(b, g);
                    g.DrawString(b.ToString(), _controllerWindow.DisplayFont, _diagBidLevelFG, fXPos, fYCoord);
                    fYCoord += (_controllerWindow.DisplayFont.Height);
                }
            }

        }
        /// <summary>
        /// Horizontal level text: the ask count is right-aligned before the end of the ask segment
        /// and the bid count starts after the gap at the bid segment's start, so both sit next to
        /// the split.
        /// </summary>
        private void DisplayHorizontalLevelTotals(bool isBacking, Graphics g)
        {
            float fCenterY = _fCenterLineV - (_controllerWindow.DisplayFont.Height / 2);
            float fXPos;
            if (!isBacking)
            {
                float widthNumber = g.MeasureString(_controllerWindow.AskLevelOrders.ToString(), _controllerWindow.DisplayFont).Width +
                                     g.MeasureString(StringTable.StringTable.Get(84322), _controllerWindow.DisplayFont).Width;
                fXPos = _rectAskLevelF.X + _rectAskLevelF.Width - widthNumber;
                g.DrawString(_controllerWindow.AskLevelOrders.ToString(), _controllerWindow.DisplayFont, _diagAskLevelFG, fXPos, fCenterY);
            }
            else
            {
                fXPos = _rectBidLevelF.X + g.MeasureString(StringTable.StringTable.Get(84322), _controllerWindow.DisplayFont).Width;
                g.DrawString(_controllerWindow.BidLevelOrders.ToString(), _controllerWindow.DisplayFont, _diagBidLevelFG, fXPos, fCenterY);
            }
        }

        /// <summary>
        /// Vertical snapshot text, laid out exactly as the level version but with the snapshot
        /// totals, the snapshot segments and the volume brushes.
        /// </summary>
        private void DisplayVerticalVolumeTotals(bool isBacking, Graphics g)
        {
            float fYCoord;
            float fXPos;
            if (!isBacking)
            {
                fYCoord = _rectAskSnapF.Y + _rectAskSnapF.Height - (_controllerWindow.DisplayFont.Height * 2);
                char[] chars = _controllerWindow.AskSnapshotTotals.ToString().ToCharArray();
                for (int a = chars.Length - 1; a >= 0; a--)
                {
                    fXPos = CenterVolumeBuffers(chars[a], g);
                    g.DrawString(chars[a].ToString(), _controllerWindow.DisplayFont, _diagAskVolumeFG, fXPos, fYCoord);
                    fYCoord -= (_controllerWindow.DisplayFont.Height);
                }
            }
            else
            {
                fYCoord = _rectBidSnapF.Y + (_controllerWindow.DisplayFont.Height);
                char[] chars = _controllerWindow.BidSnapshotTotals.ToString().ToCharArray();
                foreach (char b in chars)
                {
                    fXPos = CenterVolumeBuffers(b, g);
                    g.DrawString(b.ToString(), _controllerWindow.DisplayFont, _diagBidVolumeFG, fXPos, fYCoord);
                    fYCoord += (_controllerWindow.DisplayFont.Height);
                }
            }

        }
        /// <summary>
        /// Horizontal snapshot text, laid out as the level version, with the ask total before the
        /// split and the bid total after it.
        /// </summary>
        private void DisplayHorizontalVolumeTotals(bool isBacking, Graphics g)
        {
            float fCenterY = _fCenterSnapLine - (_controllerWindow.DisplayFont.Height / 2);
            float fXPos;
            if (!isBacking)
            {
                float widthNumber = g.MeasureString(_controllerWindow.AskSnapshotTotals.ToString(), _controllerWindow.DisplayFont).Width +
                                    g.MeasureString(StringTable.StringTable.Get(84322), _controllerWindow.DisplayFont).Width;
                fXPos = _rectAskSnapF.X + _rectAskSnapF.Width - widthNumber;
                g.DrawString(_controllerWindow.AskSnapshotTotals.ToString(), _controllerWindow.DisplayFont, _diagAskVolumeFG, fXPos, fCenterY);
            }
            else
            {
                fXPos = _rectBidSnapF.X + g.MeasureString(StringTable.StringTable.Get(84322), _controllerWindow.DisplayFont).Width;
                g.DrawString(_controllerWindow.BidSnapshotTotals.ToString(), _controllerWindow.DisplayFont, _diagBidVolumeFG, fXPos, fCenterY);
            }
        }

        /// <summary>
        /// Paints the trade bar in layers: a gradient for each segment that has length, or the
        /// plain background over the whole bar if neither has, then the outline, the tick marks and
        /// finally each non-zero count, so the text ends up on top. Only the length along the meter
        /// axis is tested, because that is the only dimension CalculateTradeStrength and
        /// ResetTradeStrength change.
        /// </summary>
        private void DisplayDepthMeter(Graphics g)
        {
            bool gradientIsDrawn = false;
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                if (_rectBidDiagF.Height != 0)
                {
                    // The brush is built on every paint from the grid's current background colors
                    // at a 45° angle and disposed right after the fill, so background color
                    // changes on the grid show on the next paint without a call to ChangeColors.
                    _gradientBidDiagBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectBidDiagF, Color.White, _controllerWindow.AskDepthBack, 45);
                    g.FillRectangle(_gradientBidDiagBack, _rectBidDiagF);
                    _gradientBidDiagBack.Dispose();
                    gradientIsDrawn = true;
                }
                if (_rectAskDiagF.Height != 0)
                {
                    _gradientAskDiagBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectAskDiagF, _controllerWindow.BidDepthBack, Color.White, 45);
                    g.FillRectangle(_gradientAskDiagBack, _rectAskDiagF);
                    _gradientAskDiagBack.Dispose();
                    gradientIsDrawn = true;
                }
            }
            else
            {
                if (_rectBidDiagF.Width != 0)
                {
                    _gradientBidDiagBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectBidDiagF, Color.White, _controllerWindow.AskDepthBack, 45);
                    g.FillRectangle(_gradientBidDiagBack, _rectBidDiagF);
                    _gradientBidDiagBack.Dispose();
                    gradientIsDrawn = true;
                }
                if (_rectAskDiagF.Width != 0)
                {
                    _gradientAskDiagBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectAskDiagF, _controllerWindow.BidDepthBack, Color.White, 45);
                    g.FillRectangle(_gradientAskDiagBack, _rectAskDiagF);
                    _gradientAskDiagBack.Dispose();
                    gradientIsDrawn = true;
                }
            }

            // Only when neither segment has length, as after a reset, is the whole bar filled with
            // the plain background.
            if (!gradientIsDrawn)
            {
                g.FillRectangle(_brushBack, _rectDiagF);
            }
            g.DrawRectangle(_penForeground, _rectDiagF);
            CalculateVerticalGridLines_1(g);
            
            // A zero count draws no text, so an empty side shows only its fill.
            if (_controllerWindow.TotalTradesAtBid != 0)
            {
                if (!_controllerWindow.Data.StrengthMeterOrientation)
                {
                    DisplayHorizontalDepthTotals(true, g);
                }
                else
                {
                    DisplayVerticalDepthTotals(true, g);
                }
            }
            if (_controllerWindow.TotalTradesAtAsk != 0)
            {
                if (!_controllerWindow.Data.StrengthMeterOrientation)
                {
                    DisplayHorizontalDepthTotals(false, g);
                }
                else
                {
                    DisplayVerticalDepthTotals(false, g);
                }
            }

        }
        /// <summary>
        /// Paints the level bar with the same layering as DisplayDepthMeter. The ask segment fades
        /// from a translucent grey to the grid's ask background, and the bid segment fades from the
        /// bid background to that grey.
        /// </summary>
        private void DisplayLevelMeter(Graphics g)
        {
            bool gradientIsDrawn = false;
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                if (_rectAskLevelF.Height != 0)
                {
                    _gradientAskLevelBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectAskLevelF, Color.FromArgb(220, 127, 127, 127), _controllerWindow.AskDepthBack, 45);
                    g.FillRectangle(_gradientAskLevelBack, _rectAskLevelF);
                    _gradientAskLevelBack.Dispose();
                    gradientIsDrawn = true;
                }
                if (_rectBidLevelF.Height != 0)
                {
                    _gradientBidLevelBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectBidLevelF, _controllerWindow.BidDepthBack, Color.FromArgb(220, 127, 127, 127), 45);
                    g.FillRectangle(_gradientBidLevelBack, _rectBidLevelF);
                    _gradientBidLevelBack.Dispose();
                    gradientIsDrawn = true;
                }
            }
            else
            {
                if (_rectAskLevelF.Width != 0)
                {
                    _gradientAskLevelBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectAskLevelF, Color.FromArgb(220, 127, 127, 127), _controllerWindow.AskDepthBack, 45);
                    g.FillRectangle(_gradientAskLevelBack, _rectAskLevelF);
                    _gradientAskLevelBack.Dispose();
                    gradientIsDrawn = true;
                }
                if (_rectBidLevelF.Width != 0)
                {
                    _gradientBidLevelBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectBidLevelF, _controllerWindow.BidDepthBack, Color.FromArgb(220, 127, 127, 127), 45);
                    g.FillRectangle(_gradientBidLevelBack, _rectBidLevelF);
                    _gradientBidLevelBack.Dispose();
                    gradientIsDrawn = true;
                }
            }

            if (!gradientIsDrawn)
            {
                g.FillRectangle(_brushBack, _rectLevelF);
            }
            g.DrawRectangle(_penForeground, _rectLevelF);
            CalculateVerticalGridLines_2(g);
            
            // Bid level text is drawn before ask level text; both go through the orientation's own
            // text layout.
            if (_controllerWindow.BidLevelOrders != 0)
            {
                if (!_controllerWindow.Data.StrengthMeterOrientation)
                {
                    DisplayHorizontalLevelTotals(true, g);
                }
                else
                {
                    DisplayVerticalLevelTotals(true, g);
                }
            }
            if (_controllerWindow.AskLevelOrders != 0)
            {
                if (!_controllerWindow.Data.StrengthMeterOrientation)
                {
                    DisplayHorizontalLevelTotals(false, g);
                }
                else
                {
                    DisplayVerticalLevelTotals(false, g);
                }
            }
        }
        /// <summary>
        /// Paints the snapshot bar with the same layering, using a darker, less transparent grey in
        /// its gradients.
        /// </summary>
        private void DisplaySnapshotMeter(Graphics g)
        {
            bool gradientIsDrawn = false;
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                if (_rectAskSnapF.Height != 0)
                {
                    _gradientAskSnapBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectAskSnapF, Color.FromArgb(240, 50, 50, 50), _controllerWindow.AskDepthBack, 45);
                    g.FillRectangle(_gradientAskSnapBack, _rectAskSnapF);
                    _gradientAskSnapBack.Dispose();
                    gradientIsDrawn = true;
                }
                if (_rectBidSnapF.Height != 0)
                {
                    _gradientBidSnapBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectBidSnapF, _controllerWindow.BidDepthBack, Color.FromArgb(240, 50, 50, 50), 45);
                    g.FillRectangle(_gradientBidSnapBack, _rectBidSnapF);
                    _gradientBidSnapBack.Dispose();
                    gradientIsDrawn = true;
                }
            }
            else
            {
                if (_rectAskSnapF.Width != 0)
                {
                    _gradientAskSnapBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectAskSnapF, Color.FromArgb(240, 50, 50, 50), _controllerWindow.AskDepthBack, 45);
                    g.FillRectangle(_gradientAskSnapBack, _rectAskSnapF);
                    _gradientAskSnapBack.Dispose();
                    gradientIsDrawn = true;
                }
                if (_rectBidSnapF.Width != 0)
                {
                    _gradientBidSnapBack = new System.Drawing.Drawing2D.LinearGradientBrush(_rectBidSnapF, _controllerWindow.BidDepthBack, Color.FromArgb(240, 50, 50, 50), 45);
                    g.FillRectangle(_gradientBidSnapBack, _rectBidSnapF);
                    _gradientBidSnapBack.Dispose();
                    gradientIsDrawn = true;
                }
            }

            if (!gradientIsDrawn)
            {
                g.FillRectangle(_brushBack, _rectSnapF);
            }
            g.DrawRectangle(_penForeground, _rectSnapF);
            CalculateVerticalGridLines_3(g);
            if (_controllerWindow.BidSnapshotTotals != 0)
            {
                if (!_controllerWindow.Data.StrengthMeterOrientation)
                {
                    DisplayHorizontalVolumeTotals(true, g);
                }
                else
                {
                    DisplayVerticalVolumeTotals(true, g);
                }
            }
            if (_controllerWindow.AskSnapshotTotals != 0)
            {

                if (!_controllerWindow.Data.StrengthMeterOrientation)
                {
                    DisplayHorizontalVolumeTotals(false, g);
                }
                else
                {
                    DisplayVerticalVolumeTotals(false, g);
                }
            } 
        }

        /// <summary>
        /// Fills the whole main area with the background; the paint handler calls it only while
        /// _bNeedRedraw is set, which after DrawMain happens on exactly one paint.
        /// </summary>
        private void DisplayBoxOutlines(Graphics g)
        {
            g.FillRectangle(_brushBack, _rectMainF);

        }

        /// <summary>
        /// Encodes the three flags as 1 for the trade meter plus 2 for the bid-ask meter plus 4 for
        /// the snapshot meter, so trade and snapshot on gives 5 and all on gives 7; 0 means all are
        /// off and sends ChangeMeterState to DrawMain.
        /// </summary>
        private int DetectStrengthMeterState()
        {
            int stateNumber = 0;
            bool isStrengthOn = _controllerWindow.Data.StrengthMeterOn;
            bool isBidAskOn = _controllerWindow.Data.BidAskMeterOn;
            bool isSnapshotOn = _controllerWindow.Data.SnapshotMeterOn;
            if (isStrengthOn && !isBidAskOn && !isSnapshotOn)
            {
                stateNumber = 1;
            }
            else if (!isStrengthOn && isBidAskOn && !isSnapshotOn)
            {
                stateNumber = 2;
            }
            else if (isStrengthOn && isBidAskOn && !isSnapshotOn)
            {
                stateNumber = 3;
            }
            else if (!isStrengthOn && !isBidAskOn && isSnapshotOn)
            {
                stateNumber = 4;
            }
            else if (isStrengthOn && !isBidAskOn && isSnapshotOn)
            {
                stateNumber = 5;
            }
            else if (!isStrengthOn && isBidAskOn && isSnapshotOn)
            {
                stateNumber = 6;
            }
            else if (isStrengthOn && isBidAskOn && isSnapshotOn)
            {
                stateNumber = 7;
            }
            return stateNumber;
        }

        /// <summary>
        /// Splits the client length along the meter axis into thirds for the all-meters layout.
        /// Example with a 200-wide client in vertical orientation: (200 - 4) / 3 + 2 = 67 and 134,
        /// giving bands that start at X 2, 69 and 136 with widths 63, 63 and 62.
        /// </summary>
        private void CalculateBuffers()
        {
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                _iTotalColumnSize = (ClientSize.Width - 4) / 3 + 2;
                _iTempTotalColumnSize = _iTotalColumnSize * 2;
            }
            else
            {
                _iTotalColumnSize = (ClientSize.Height - 4) / 3 + 2;
                _iTempTotalColumnSize = _iTotalColumnSize * 2;
            }

        }

        /// <summary>
        /// Called when the level counts sum to zero: zeroes the grid's level counts and the
        /// segments' length along the meter axis, then queues a repaint, so the bar shows the plain
        /// background.
        /// </summary>
        private void ReinitLevelOrders()
        {
            _controllerWindow.BidLevelOrders = _controllerWindow.AskLevelOrders = 0;
            int temp;
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                _rectBidLevelF.Height = _rectAskLevelF.Height = temp = 0;
            }
            else
            {
                _rectBidLevelF.Width = _rectAskLevelF.Width = temp = 0;
            }
            MyRefresh();
        }
        /// <summary>
        /// Same reset for the snapshot totals and segments.
        /// </summary>
        private void ReinitSnapshotOrders()
        {
            _controllerWindow.BidSnapshotTotals = _controllerWindow.AskSnapshotTotals = 0;
            int temp;
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                _rectBidSnapF.Height = _rectAskSnapF.Height = temp = 0;
            }
            else
            {
                _rectBidSnapF.Width = _rectAskSnapF.Width = temp = 0;
            }
            MyRefresh();
        }

        /// <summary>
        /// Sets the outer rectangle to the whole meter area and fixes the cross-axis part of both
        /// segments; the start of the second segment along the axis and both segment lengths are
        /// left to the Calculate*Strength methods. Vertical: the area starts 2 px below
        /// HideWindowBtn with a 2 px side margin; horizontal: it starts at (2, 2) and stops 2 px
        /// before HideWindowBtn. Offset gets the cross-axis centre: X 2 and width 63 give 2 + 31 =
        /// 33.
        /// </summary>
        private void CalculateFullGridArea(bool isVert, ref Rectangle indicatorRect, ref Rectangle tradesRect, ref Rectangle bidAskRect, ref float Offset)
        {
            int temp;
            if (isVert)
            {
                indicatorRect.X = tradesRect.X = bidAskRect.X = temp = 2;
                indicatorRect.Y = tradesRect.Y = temp = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                indicatorRect.Width = tradesRect.Width = bidAskRect.Width = temp = ClientSize.Width - 4;
                indicatorRect.Height = ClientSize.Height - 2 - indicatorRect.Y;
                Offset = indicatorRect.X + (indicatorRect.Width)/2;
            }
            else
            {
                indicatorRect.X = tradesRect.X = temp = 2;
                indicatorRect.Y = tradesRect.Y = bidAskRect.Y = temp = 2;
                indicatorRect.Width = HideWindowBtn.Location.X - 4;
                indicatorRect.Height = tradesRect.Height = bidAskRect.Height = temp = ClientSize.Height - 4;
                Offset = indicatorRect.Y + (indicatorRect.Height)/2;
            }
        }
        /// <summary>
        /// Same as CalculateFullGridArea but confined to the first half of the client length, for
        /// two meters sharing the window: width ClientSize.Width / 2 - 4 from X 2 when vertical,
        /// height ClientSize.Height / 2 - 4 from Y 2 when horizontal. Example: a 130-wide client
        /// gives width 61 and centre 2 + 30 = 32.
        /// </summary>
        private void CalculateVerticalHeaderFactored(bool isVert, ref Rectangle indicatorRect, ref Rectangle tradesRect, ref Rectangle bidAskRect, ref float Offset)
        {
            int temp;
            if (isVert)
            {
                indicatorRect.X = tradesRect.X = bidAskRect.X = temp = 2;
                indicatorRect.Y = tradesRect.Y = temp = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                indicatorRect.Width = tradesRect.Width = bidAskRect.Width = temp = ClientSize.Width/2 - 4;
                indicatorRect.Height = ClientSize.Height - 2 - indicatorRect.Y;
                Offset = indicatorRect.X + (indicatorRect.Width)/2;
            }
            else
            {
                indicatorRect.X = tradesRect.X = temp = 2;
                indicatorRect.Y = tradesRect.Y = bidAskRect.Y = temp = 2;
                indicatorRect.Width = HideWindowBtn.Location.X - 4;
                indicatorRect.Height = tradesRect.Height = bidAskRect.Height = temp = ClientSize.Height/2 - 4;
                Offset = indicatorRect.Y + (indicatorRect.Height)/2;
            }
        }
        /// <summary>
        /// Second half of the client length, starting 2 px past the midpoint. Example: a 130-wide
        /// client gives X 67, width 61 and centre 97.
        /// </summary>
        private void CalculateVerticalFooterFactored(bool isVert, ref Rectangle indicatorRect, ref Rectangle tradesRect, ref Rectangle bidAskRect, ref float Offset)
        {
            int temp;
            if (isVert)
            {
                indicatorRect.X = tradesRect.X = bidAskRect.X = temp = ClientSize.Width/2 + 2;
                indicatorRect.Y = tradesRect.Y = temp = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                indicatorRect.Width = tradesRect.Width = bidAskRect.Width = temp = ClientSize.Width/2 - 4;
                indicatorRect.Height = ClientSize.Height - 2 - indicatorRect.Y;
                Offset = indicatorRect.X + (indicatorRect.Width)/2;
            }
            else
            {
                indicatorRect.X = tradesRect.X = temp = 2;
                indicatorRect.Y = tradesRect.Y = bidAskRect.Y = temp = ClientSize.Height/2 + 2;
                indicatorRect.Width = HideWindowBtn.Location.X - 4;
                indicatorRect.Height = tradesRect.Height = bidAskRect.Height = temp = ClientSize.Height/2 - 4;
                Offset = indicatorRect.Y + (indicatorRect.Height)/2;
            }
        }
        /// <summary>
        /// First third for the all-meters layout, with length _iTotalColumnSize - 4; this needs
        /// CalculateBuffers to have run for the current client size.
        /// </summary>
        private void CalculateHorizontalCenterBuffered(bool isVert, ref Rectangle indicatorRect, ref Rectangle tradesRect, ref Rectangle bidAskRect, ref float Offset)
        {
            int temp;
            if (isVert)
            {
                indicatorRect.X = tradesRect.X = bidAskRect.X = temp = 2;
                indicatorRect.Y = tradesRect.Y = temp = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                indicatorRect.Width = tradesRect.Width = bidAskRect.Width = temp = _iTotalColumnSize - 4;
                indicatorRect.Height = ClientSize.Height - 2 - indicatorRect.Y;
                Offset = indicatorRect.X + (indicatorRect.Width)/2;
            }
            else
            {
                indicatorRect.X = tradesRect.X = temp = 2;
                indicatorRect.Width = HideWindowBtn.Location.X - 4;
                indicatorRect.Y = tradesRect.Y = bidAskRect.Y = temp = 2;
                indicatorRect.Height = tradesRect.Height = bidAskRect.Height = temp = _iTotalColumnSize - 4;
                Offset = indicatorRect.Y + (indicatorRect.Height)/2;
            }
        }
        /// <summary>
        /// Middle third: starts at _iTotalColumnSize + 2 and has length _iTempTotalColumnSize -
        /// _iTotalColumnSize - 4, which equals _iTotalColumnSize - 4 because the second field is
        /// twice the first.
        /// </summary>
        private void CalculateCenterSplitLeft(bool isVert, ref Rectangle indicatorRect, ref Rectangle tradesRect, ref Rectangle bidAskRect, ref float Offset)
        {
            int temp;
            if (isVert)
            {
                indicatorRect.X = tradesRect.X = bidAskRect.X = temp = _iTotalColumnSize + 2;
                indicatorRect.Y = tradesRect.Y = temp = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                indicatorRect.Width = tradesRect.Width = bidAskRect.Width = temp = _iTempTotalColumnSize - _iTotalColumnSize - 4;
                indicatorRect.Height = ClientSize.Height - 2 - indicatorRect.Y;
                Offset = indicatorRect.X + (indicatorRect.Width)/2;
            }
            else
            {
                indicatorRect.X = tradesRect.X = temp = 2;
                indicatorRect.Width = HideWindowBtn.Location.X - 4;
                indicatorRect.Height = tradesRect.Height = bidAskRect.Height = temp = _iTempTotalColumnSize - _iTotalColumnSize - 4;
                indicatorRect.Y = tradesRect.Y = bidAskRect.Y = temp = _iTotalColumnSize + 2;
                Offset = indicatorRect.Y + (indicatorRect.Height)/2;
            }
        }
        /// <summary>
        /// Last third: starts at _iTempTotalColumnSize + 2 and runs to 2 px before the client edge,
        /// so it takes whatever length the integer division left over.
        /// </summary>
        private void CalculateCenterSplitRight(bool isVert, ref Rectangle indicatorRect, ref Rectangle tradesRect, ref Rectangle bidAskRect, ref float Offset)
        {
            int temp;
            if (isVert)
            {
                indicatorRect.X = tradesRect.X = bidAskRect.X = temp = _iTempTotalColumnSize + 2;
                indicatorRect.Y = tradesRect.Y = temp = HideWindowBtn.Location.Y + HideWindowBtn.Size.Height + 2;
                indicatorRect.Width = tradesRect.Width = bidAskRect.Width = temp = ClientRectangle.Width - _iTempTotalColumnSize - 4;
                indicatorRect.Height = ClientSize.Height - 2 - indicatorRect.Y;
                Offset = indicatorRect.X + (indicatorRect.Width)/2;
            }
            else
            {
                indicatorRect.X = tradesRect.X = temp = 2;
                indicatorRect.Width = HideWindowBtn.Location.X - 4;
                indicatorRect.Height = tradesRect.Height = bidAskRect.Height = temp = ClientRectangle.Height - _iTempTotalColumnSize - 4;
                indicatorRect.Y = tradesRect.Y = bidAskRect.Y = temp = _iTempTotalColumnSize + 2;
                Offset = indicatorRect.Y + (indicatorRect.Height)/2;
            }
        }

        /// <summary>
        /// Turns one key code into the text used in shortcut combinations: named keys and the digit
        /// keys come from the string table, and any other key falls back to its Keys enum name, for
        /// example Keys.F5 gives "F5". The result must match how the grid's ShortcutDictionary
        /// spells keys, because DataBoxPressedKeys compares whole strings. Alt, Control and Shift
        /// accept both the modifier flag and the key-code form.
        /// </summary>
        private string internalDetectPressedKeys(Keys key)
        {
            string retVal = "";
            if (key == Keys.Alt || key == Keys.Menu)
            {
                retVal = StringTable.StringTable.Get(59308);
            }
            else if (key == Keys.Control || key == Keys.ControlKey)
            {
                retVal = StringTable.StringTable.Get(59318);
            }
            else if (key == Keys.Shift || key == Keys.ShiftKey)
            {
                retVal = StringTable.StringTable.Get(59332);
            }
            else if (key == Keys.Capital || key == Keys.Capital)
            {
                retVal = StringTable.StringTable.Get(59346);
            }
            else if (key == Keys.Tab)
            {
                retVal = StringTable.StringTable.Get(59358);
            }
            else if (key == Keys.Escape)
            {
                retVal = StringTable.StringTable.Get(59368);
            }
            else if (key == Keys.Home)
            {
                retVal = StringTable.StringTable.Get(59378);
            }
            else if (key == Keys.End)
            {
                retVal = StringTable.StringTable.Get(59390);
            }
            else if (key == Keys.Delete)
            {
                retVal = StringTable.StringTable.Get(59400);
            }
            else if (key == Keys.Prior)
            {
                retVal = StringTable.StringTable.Get(59410);
            }
            else if (key == Keys.Next || key == Keys.Next )
            {
                retVal = StringTable.StringTable.Get(59422);
            }
            else if (key == Keys.Insert )
            {
                retVal = StringTable.StringTable.Get(59434);
            }
            else if (key == Keys.Return || key == Keys.Return )
            {
                retVal = StringTable.StringTable.Get(59444);
            }
            else if (key == Keys.NumLock)
            {
                retVal = StringTable.StringTable.Get(59458);
            }
            else if (key == Keys.Scroll)
            {
                retVal = StringTable.StringTable.Get(59468);
            }
            else if (key == Keys.Add)
            {
                retVal = StringTable.StringTable.Get(59484);
            }
            else if (key == Keys.Subtract)
            {
                retVal = StringTable.StringTable.Get(59490);
            }
            else if (key == Keys.Pause)
            {
                retVal = StringTable.StringTable.Get(59496);
            }
            else if (key == Keys.Space)
            {
                retVal = StringTable.StringTable.Get(59510);
            }
            else if (key == Keys.Oemtilde)
            {
                retVal = StringTable.StringTable.Get(59524);
            }
            else if (key == Keys.Multiply)
            {
                retVal = StringTable.StringTable.Get(59538);
            }
            else if (key == Keys.Left)
            {
                retVal = StringTable.StringTable.Get(59544);
            }
            else if (key == Keys.Right)
            {
                retVal = StringTable.StringTable.Get(59556);
            }
            else if (key == Keys.Up)
            {
                retVal = StringTable.StringTable.Get(59570);
            }
            else if (key == Keys.Down)
            {
                retVal = StringTable.StringTable.Get(59578);
            }
            else if (key == Keys.Decimal)
            {
                retVal = StringTable.StringTable.Get(59590);
            }
            else if (key == Keys.NumPad0)
            {
                retVal = StringTable.StringTable.Get(59596);
            }
            else if (key == Keys.NumPad1)
            {
                retVal = StringTable.StringTable.Get(59608);
            }
            else if (key == Keys.NumPad2)
            {
                retVal = StringTable.StringTable.Get(59620);
            }
            else if (key == Keys.NumPad3)
            {
                retVal = StringTable.StringTable.Get(59632);
            }
            else if (key == Keys.NumPad4)
            {
                retVal = StringTable.StringTable.Get(59644);
            }
            else if (key == Keys.NumPad5)
            {
                retVal = StringTable.StringTable.Get(59656);
            }
            else if (key == Keys.NumPad6)
            {
                retVal = StringTable.StringTable.Get(59668);
            }
            else if (key == Keys.NumPad7)
            {
                retVal = StringTable.StringTable.Get(59680);
            }
            else if (key == Keys.NumPad8)
            {
                retVal = StringTable.StringTable.Get(59692);
            }
            else if (key == Keys.NumPad9)
            {
                retVal = StringTable.StringTable.Get(59704);
            }
            else if (key == Keys.Back)
            {
                retVal = StringTable.StringTable.Get(59716);
            }
            else if (key == Keys.D0)
            {
                retVal = StringTable.StringTable.Get(55750);
            }
            else if (key == Keys.D1)
            {
                retVal = StringTable.StringTable.Get(57292);
            }
            else if (key == Keys.D2)
            {
                retVal = StringTable.StringTable.Get(59728);
            }
            else if (key == Keys.D3)
            {
                retVal = StringTable.StringTable.Get(59734);
            }
            else if (key == Keys.D4)
            {
                retVal = StringTable.StringTable.Get(59740);
            }
            else if (key == Keys.D5)
            {
                retVal = StringTable.StringTable.Get(59746);
            }
            else if (key == Keys.D6)
            {
                retVal = StringTable.StringTable.Get(59752);
            }
            else if (key == Keys.D7)
            {
                retVal = StringTable.StringTable.Get(59758);
            }
            else if (key == Keys.D8)
            {
                retVal = StringTable.StringTable.Get(59764);
            }
            else if (key == Keys.D9)
            {
                retVal = StringTable.StringTable.Get(59770);
            }
            else
            {
                retVal = key.ToString();
            }
            return retVal;
        }
        /// <summary>
        /// Runs the command bound to a finished key combination: finds the ShortcutDictionary entry
        /// whose value equals keyStr exactly, maps that entry's key, a command name, to an index
        /// through the shared table, and dispatches on the index. Nothing happens when no entry
        /// matches or when the command name is not in the table.
        /// </summary>
        private void DataBoxPressedKeys(string keyStr)
        {
            string matchingCommand = "";
            // Reverse lookup by value; if two commands have the same combination, the first one
            // the dictionary enumerates wins.
            foreach (System.Collections.Generic.KeyValuePair<string, string> pair in _controllerWindow.Data.ShortcutDictionary)
            {
                if (pair.Value == keyStr)
                {
                    matchingCommand = pair.Key;
                    break;
                }
            }
            if (matchingCommand != "")
            {
                // Built once for all instances from 43 string-table names whose positions must
                // match the case numbers below. Dictionary.Add throws on a repeated name, which
                // would leave the field null and pass the exception to the key-up handler.
                if (_shortcutCommandIndices == null)
                {
                    Dictionary<string, int> indices = new Dictionary<string, int>(43);
                    indices.Add(StringTable.StringTable.Get(59776), 0);
                    indices.Add(StringTable.StringTable.Get(59802), 1);
                    indices.Add(StringTable.StringTable.Get(59852), 2);
                    indices.Add(StringTable.StringTable.Get(59888), 3);
                    indices.Add(StringTable.StringTable.Get(59948), 4);
                    indices.Add(StringTable.StringTable.Get(59994), 5);
                    indices.Add(StringTable.StringTable.Get(60064), 6);
                    indices.Add(StringTable.StringTable.Get(60114), 7);
                    indices.Add(StringTable.StringTable.Get(60188), 8);
                    indices.Add(StringTable.StringTable.Get(60232), 9);
                    indices.Add(StringTable.StringTable.Get(60300), 10);
                    indices.Add(StringTable.StringTable.Get(60350), 11);
                    indices.Add(StringTable.StringTable.Get(60424), 12);
                    indices.Add(StringTable.StringTable.Get(60478), 13);
                    indices.Add(StringTable.StringTable.Get(60556), 14);
                    indices.Add(StringTable.StringTable.Get(60584), 15);
                    indices.Add(StringTable.StringTable.Get(60636), 16);
                    indices.Add(StringTable.StringTable.Get(60682), 17);
                    indices.Add(StringTable.StringTable.Get(60728), 18);
                    indices.Add(StringTable.StringTable.Get(60774), 19);
                    indices.Add(StringTable.StringTable.Get(60830), 20);
                    indices.Add(StringTable.StringTable.Get(60876), 21);
                    indices.Add(StringTable.StringTable.Get(60932), 22);
                    indices.Add(StringTable.StringTable.Get(60976), 23);
                    indices.Add(StringTable.StringTable.Get(61014), 24);
                    indices.Add(StringTable.StringTable.Get(61052), 25);
                    indices.Add(StringTable.StringTable.Get(61090), 26);
                    indices.Add(StringTable.StringTable.Get(61128), 27);
                    indices.Add(StringTable.StringTable.Get(61166), 28);
                    indices.Add(StringTable.StringTable.Get(61190), 29);
                    indices.Add(StringTable.StringTable.Get(61214), 30);
                    indices.Add(StringTable.StringTable.Get(61238), 31);
                    indices.Add(StringTable.StringTable.Get(61276), 32);
                    indices.Add(StringTable.StringTable.Get(61316), 33);
                    indices.Add(StringTable.StringTable.Get(61354), 34);
                    indices.Add(StringTable.StringTable.Get(61386), 35);
                    indices.Add(StringTable.StringTable.Get(61420), 36);
                    indices.Add(StringTable.StringTable.Get(61458), 37);
                    indices.Add(StringTable.StringTable.Get(61484), 38);
                    indices.Add(StringTable.StringTable.Get(61514), 39);
                    indices.Add(StringTable.StringTable.Get(61532), 40);
                    indices.Add(StringTable.StringTable.Get(61554), 41);
                    indices.Add(StringTable.StringTable.Get(61598), 42);
                    _shortcutCommandIndices = indices;
                }
                int commandIndex;
                // A command name that is in ShortcutDictionary but not in this table is ignored.
                if (_shortcutCommandIndices.TryGetValue(matchingCommand, out commandIndex))
                {
                    // From 0 to 15 each even index acts on this grid and the odd index after it
                    // calls the matching JTGridTracker method for all grids; 41 and 42 pair the
                    // same way. Indices 16 to 40 reach the grid's trades switch, its windows, this
                    // meter, the trading interface and paging.
                    switch (commandIndex)
                    {
                        // Current Controller Commands
                        case 0:            // CENTER (ICON)
                            _controllerWindow.AutoCenter();
                            break;
                        case 1:            // TRACKER CENTER
                            JTGridTracker.AutoCenterAll();
                            break;
                        case 2:            // CLEAR (ICON)       
                            _controllerWindow.ClearTotalColumns(false);

                            break;
                        case 3:            // TRACKER CLEAR
                            JTGridTracker.ClearAll();
                            break;
                        case 4:          // CLEAR ASK TOTALS
                            _controllerWindow.ClearTotalTradesUpDown(true);
                            break;
                        case 5:            // TRACKER CLEAR ASK TOTALS
                            JTGridTracker.ClearTotalTradesUp();
                            break;
                        case 6:          // CLEAR BID TOTALS
                            _controllerWindow.ClearTotalTradesUpDown(false);

                            break;
                        case 7:            // TRACKER CLEAR BID TOTALS
                            JTGridTracker.ClearTotalTradesDown();
                            break;
                        case 8:            // CLEAR NET TOTAL (ICON)
                            _controllerWindow.ClearTotalColumns(true);
                            break;
                        case 9:            // TRACKER CLEAR NET
                            JTGridTracker.ClearAllAll();
                            break;
                        case 10:          // MAIN CLEAR TEMP ASK
                            _controllerWindow.ClearTempTotals(true);
                            break;
                        case 11:            // TRACKER CLEAR TEMP ASK
                            JTGridTracker.ClearUpAll();
                            break;
                        case 12:          // MAIN CLEAR TEMP BID
                            _controllerWindow.ClearTempTotals(false);

                            break;
                        case 13:            // TRACKER CLEAR TEMP BID
                            JTGridTracker.ClearDownAll();
                            break;
                        case 14:            // CLEAR ALERT
                            _controllerWindow.ClearAlerts();
                            break;
                        case 15:            // TRACKER CLEAR ALERTS
                            JTGridTracker.ClearAllAlerts();
                            break;
                        case 16:              // ENABLE DISABLE TRADES
                            _controllerWindow.EnableDisableTrades();
                            break;
                        case 17:           // SETTINGS
                            _controllerWindow.LaunchSettingsWindow();
                            break;
                        case 18:           // TRADING WINDOW
                            _controllerWindow.LaunchTradingWindow();
                            break;
                        case 19:           // TRADING INTERFACE TOGGLE
                            _controllerWindow.JTTradingInterface.ToggleButton();
                            break;
                        case 20:           //  DIAG
                            _controllerWindow.LaunchStrengthMeter();
                            break;
                        case 21:           //  DIAG ORIENTATION
                            // The grid's StrengthMeter reference is checked because it may be
                            // null; OnFormClosing sets it to null.
                            if (_controllerWindow.StrengthMeter != null)
                            {
                                _controllerWindow.StrengthMeter.ToggleButton();
                            }
                            break;
                        case 22:           //  DIAG RESET
                            if (_controllerWindow.StrengthMeter != null)
                            {
                                // The reset only happens when the trade meter is on, matching the
                                // check inside ResetTradeStrength.
                                if (_controllerWindow.Data.StrengthMeterOn)
                                {
                                    _controllerWindow.StrengthMeter.ResetTradeStrength();
                                }
                            }
                            break;
                        case 23:           // QTY 1
                            _controllerWindow.JTTradingInterface.QuantityOneButton();
                            break;
                        case 24:           // QTY 2    
                            _controllerWindow.JTTradingInterface.QuantityTwoButton();
                            break;
                        case 25:           // QTY 3    
                            _controllerWindow.JTTradingInterface.QuantityThreeButton();
                            break;
                        case 26:           // QTY 4
                            _controllerWindow.JTTradingInterface.QuantityFourButton();
                            break;
                        case 27:           // QTY 5
                            _controllerWindow.JTTradingInterface.QuantityFiveButton();
                            break;
                        case 28:           // SELL 2P             
                            _controllerWindow.JTTradingInterface.S2pButton(false);
                            break;
                        case 29:           // BUY 2P                
                            _controllerWindow.JTTradingInterface.L2pButton(false);
                            break;
                        case 30:           // OCO
                            _controllerWindow.JTTradingInterface.OcoButton();
                            break;
                        case 31:           // BUY MARKET
                            _controllerWindow.JTTradingInterface.BuyMarketButton();
                            break;
                        case 32:           // SELL MARKET
                            _controllerWindow.JTTradingInterface.SellMarketButton();
                            break;
                        case 33:           // LIFT OFFER
                            _controllerWindow.JTTradingInterface.LiftOfferButton();
                            break;
                        case 34:           // HIT BID
                            _controllerWindow.JTTradingInterface.HitBidButton();
                            break;
                        case 35:           // JOIN BID
                            _controllerWindow.JTTradingInterface.JoinBidButton();
                            break;
                        case 36:           // JOIN ASK
                            _controllerWindow.JTTradingInterface.JoinOfferButton();
                            break;
                        case 37:           // FLATTEN BUTTON
                            _controllerWindow.JTTradingInterface.FlattenButton();
                            break;
                        case 38:           // CANCEL ALL BUTTON
                            _controllerWindow.JTTradingInterface.CancelAllButton();
                            break;
                        case 39:            // PAGE UP
                            _controllerWindow.PageUp();
                            break;                                                    
                        case 40:          // PAGE DOWN
                            _controllerWindow.PageDown();
                            break;
                        case 41:          // CLEAR VOLUME PROFILE
                            _controllerWindow.ClearVolumeProfile();
                            break;
                        case 42:              // TRACKER CLEAR VOLUME PROFILES
                            JTGridTracker.ClearAllVolumeProfiles();
                            break;
                    }
                }
            }

        }
#endregion

        /// <summary>
        /// Constructor that accepts the grid window needed for other data elements
        /// </summary>
        /// <param name="g"></param>
        public JTStrengthMeter(JTGrid g)
        {
            // Fields are set to known values before the designer controls are created, and the
            // controls exist before anything reads button positions or BackColor.
            _rectDiagF = new Rectangle();
            _rectLevelF = new Rectangle();
            _rectSnapF = new Rectangle();
            _rectMainF = new Rectangle();
            _rectAskDiagF = new Rectangle();
            _rectBidLevelF = new Rectangle();
            _rectBidSnapF = new Rectangle();
            _rectBidDiagF = new Rectangle();
            _rectAskLevelF = new Rectangle();
            _rectAskSnapF = new Rectangle();
            _fCenterLineH = 0;
            _fCenterLineV = 0;
            _fCenterSnapLine = 0;
            _bNeedRedraw = false;
            _sAutoCalibrateKeyCombo = "";
            _currentKeyPressed = Keys.None;
            _suppressKeyDown = false;
            MyComponents = null;
            _init = true;
            InitializeComponent();
            // Replaces the designer's SizableToolWindow style; the sizing frame comes back through
            // CreateParams and dragging through WndProc.
            FormBorderStyle = FormBorderStyle.None;
            // Access to the Main Controller Window (contains various methods to be called)
            _controllerWindow = g;
            // BackColor is captured once here, so _brushBack does not follow later BackColor
            // changes.
            _brushBack = new SolidBrush(BackColor);
            _diagBidTradeFG = new SolidBrush(_controllerWindow.BidDepthFore);
            _diagAskTradeFG = new SolidBrush(_controllerWindow.AskDepthFore);
            // The volume and level brushes take the opposite side's foreground color to the trade
            // brushes; ChangeColors keeps that pairing for the trade and level brushes.
            _diagBidVolumeFG = new SolidBrush(_controllerWindow.AskDepthFore);
            _diagAskVolumeFG = new SolidBrush(_controllerWindow.BidDepthFore);
            _diagBidLevelFG = new SolidBrush(_controllerWindow.AskDepthFore);
            _diagAskLevelFG = new SolidBrush(_controllerWindow.BidDepthFore);
            _penForeground = new Pen(_controllerWindow.GridLineColor, 1);
            _penBlack = new Pen(Color.Black, 1);
            // Applies any saved geometry while _init is still true, so any Move event raised by
            // setting Location returns early instead of saving.
            InitWindow();
            TopMost = _controllerWindow.Data.AlwaysOnTop;
            // From here on, moves and finished resizes are written to the grid's data.
            _init = false;

        }
        /// <summary>
        /// Paint event handler for graphics drawing
        /// </summary>
        /// <param name="sender">Paint sender object</param>
        /// <param name="e">Graphics arguments</param>
        private void DrawWindowBoxes(Object sender, PaintEventArgs e)
        {
            // Draws each enabled meter in its own try block, so an exception in one does not stop
            // the others, then fills the main area if DrawMain asked for it. Exceptions are
            // swallowed, so a failed paint leaves a blank or partial meter with no report.
            try
            {
                Graphics g = e.Graphics;

                if (_controllerWindow.Data.StrengthMeterOn)
                {
                    try
                    { DisplayDepthMeter(g); }
                    catch{}
                }

                if (_controllerWindow.Data.BidAskMeterOn)
                {
                    try
                    { DisplayLevelMeter(g); }
                    catch{}
                }
                if (_controllerWindow.Data.SnapshotMeterOn)
                {
                    try
                    { DisplaySnapshotMeter(g); }
                    catch{}
                }
                // Runs after the meters; in state 0 none of them is drawn, so this fill is what
                // covers the main area.
                if (_bNeedRedraw)
                {
                    try
                    {
                        DisplayBoxOutlines(g);
                        _bNeedRedraw = false;
                    }
                    catch{}
                }
            }
            catch{}
        }

        /// <summary>
        /// Marks the meter as open in the grid's data; CloseProgram sets the flag back to false.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            _init = true;
            _controllerWindow.Data.StrengthMeterState = true;
            _init = false;
        }

        /// <summary>
        /// Runs on every close path, including CloseProgram, which has already saved and cleared
        /// StrengthMeterState. It saves the geometry and drops both links between meter and grid;
        /// after this, any handler that reads _controllerWindow throws, so nothing may call into
        /// this form once it is closing.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            SaveWindowPosition();
            _controllerWindow.JtPersistence.CurrentAppearance = _controllerWindow.Data;
            _controllerWindow.StrengthMeter = null;
            _controllerWindow = null;
        }

        /// <summary>
        /// Persists each move, except during setup and while no position is saved yet (Y slot -1);
        /// in that case DrawVertical later places the window and writes the first position.
        /// </summary>
        void OnFormMove(object sender, System.EventArgs e)
        {
            if (_init||_controllerWindow.Data.StrengthMeterWindowPosition[3]==-1)
            {
                return;
            }
            SaveWindowPosition();
            _controllerWindow.JtPersistence.CurrentAppearance = _controllerWindow.Data;
        }

        /// <summary>
        /// Runs on ResizeEnd, once the user finishes resizing. It enforces a 63 px minimum on the
        /// cross-axis size, saves the new size, and then rebuilds the layout. The save must come
        /// first, because DrawVertical and DrawHorizontal size the window from the saved slots and
        /// would otherwise snap it back to the old size.
        /// </summary>
        void ResizeWindow(Object sender, EventArgs e)
        {
            if (_init || _controllerWindow.Data.StrengthMeterWindowPosition[3] == -1)
            {
                return;
            }

            if (_controllerWindow.Data.StrengthMeterOrientation)
            {

                if (this.Width < 63)
                {
                    this.Width = 63;
                }
            }
            else
            {
                if (this.Height < 63)
                {
                    this.Height = 63;
                }
            }

            SaveWindowPosition();
            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                DrawVertical();
            }
            else
            {
                DrawHorizontal();
            }
            _controllerWindow.JtPersistence.CurrentAppearance = _controllerWindow.Data;
        }
         
        /// <summary>
        /// The orientation flip swaps the saved width and height; saving afterwards records the
        /// size the flip actually produced.
        /// </summary>
        private void EventButtonClick(object sender, System.EventArgs e)
        {
            ToggleButton();
            SaveWindowPosition();
            _controllerWindow.JtPersistence.CurrentAppearance = _controllerWindow.Data;
        }

        /// <summary>
        /// Left button resets this meter's trade counts; right button resets strength on every grid
        /// and view through the trackers. Exceptions are caught and go no further.
        /// </summary>
        private void ResetTradesEvent(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                try
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        ResetTradeStrength();
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        JTGridTracker.ResetAllTradeStrength();
                        JTViewTracker.ResetAllStrength();
                    }
                }
                catch (Exception ex)
                {
                    string errorMsg = ex.ToString();
                }
            }

        /// <summary>
        /// Saves the geometry, marks the meter closed in the grid data and closes the form, which
        /// also runs OnFormClosing.
        /// </summary>
        private void CloseProgram(object sender, System.EventArgs e)
        {
            SaveWindowPosition();
            _controllerWindow.Data.StrengthMeterState = false;
            _controllerWindow.JtPersistence.CurrentAppearance = _controllerWindow.Data;
            Close();
        }
        /// <summary>
        /// Lets the window be dragged by its client area
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // base.WndProc runs first so m.Result already holds the default answer, which the
            // check below then rewrites; every other message passes through untouched.
            base.WndProc(ref m);
            if (m.Msg == 0x0084)
            {
                if (m.Result == new IntPtr(1))
                {
                    m.Result = new IntPtr(2);
                }
            }
        }

        /// <summary>
        /// Adds a sizing border to the window style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // OR-ing keeps every style bit the base class sets and adds one more.
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x00040000;
                return cp;
            }
        }

        /// <summary>
        /// Ends a combination on the first key release: trailing white space is trimmed, the text
        /// goes to DataBoxPressedKeys, and the buffer and last-key tracking are cleared. Example:
        /// holding Control, pressing A and releasing A runs the command stored for that pair;
        /// releasing Control afterwards finds an empty buffer and does nothing, and a second key
        /// pressed while Control is still held is matched on its own.
        /// </summary>
        private void KeyPressUpEvent(object sender,KeyEventArgs e)
        {
            _suppressKeyDown = true;
            if (_sAutoCalibrateKeyCombo != "")
            {
                _sAutoCalibrateKeyCombo = _sAutoCalibrateKeyCombo.TrimEnd();
                DataBoxPressedKeys(_sAutoCalibrateKeyCombo);
            }
            _sAutoCalibrateKeyCombo = "";
            _currentKeyPressed = Keys.None;
            _suppressKeyDown = false;
            if (e.KeyCode == Keys.Space)
            {
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Page Up and Page Down page the grid on every press, auto-repeat included, and never
        /// become part of a combination. Escape cancels order and drag moves and is still added to
        /// the combination. Any other key is appended, followed by the separator, unless it repeats
        /// the last key added.
        /// </summary>
        private void KeyPressDownEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Prior)            // PAGEUP
            {
                _controllerWindow.PageUp();
            }
            else if (e.KeyCode == Keys.Next)        // PAGEDOWN
            {
                _controllerWindow.PageDown();
            }
            else
            {
                if (e.KeyCode == Keys.Escape)        // ESCAPE
                {
                    _controllerWindow.CancelOrderMoving();
                    _controllerWindow.CancelDragMoving();
                }
            
                // This check comes after the Escape handling, so Escape's cancel still runs while
                // a key-up command is executing.
                if (_suppressKeyDown)
                {
                    return;
                }
                Keys newKey = e.KeyCode;
                if (newKey != _currentKeyPressed)
                {
                    // Each name is followed by the separator, so the buffer always ends with one;
                    // KeyPressUpEvent trims only trailing white space before the lookup.
                    _sAutoCalibrateKeyCombo += internalDetectPressedKeys(newKey) + StringTable.StringTable.Get(56240);
                    _currentKeyPressed = newKey;
                }
            }
        }
        /// <summary>
        /// Swaps the stored window size, flips the orientation and redraws the window
        /// </summary>
        protected internal void ToggleButton()
        {
            // Swaps the saved height and width so the window is turned sideways: a 67 × 508
            // vertical window becomes 508 × 67. The orientation flag is flipped before drawing
            // because every layout method reads it.
            int temp = _controllerWindow.Data.StrengthMeterWindowPosition[0];
            _controllerWindow.Data.StrengthMeterWindowPosition[0] = _controllerWindow.Data.StrengthMeterWindowPosition[1];
            _controllerWindow.Data.StrengthMeterWindowPosition[1] = temp;

            if (_controllerWindow.Data.StrengthMeterOrientation)
            {
                _controllerWindow.Data.StrengthMeterOrientation = false;
                DrawHorizontal();
            }
            else
            {
                _controllerWindow.Data.StrengthMeterOrientation = true;
                DrawVertical();
            }
        }

        /// <summary>
        /// Draws Vertical configuration and updates the size of the window
        /// </summary>
        protected internal void DrawVertical()
        {
            // With no saved position, the window is placed at the grid's location with a default
            // 67 × 508 size, and that geometry is saved so later moves and resizes are persisted.
            // Otherwise the window is hidden, sized from the saved slots, and the buttons are set
            // in a row along the top, with HideWindowBtn moving to a second row when all three do
            // not fit across. The meter layout comes last because it starts below HideWindowBtn.
            if (_controllerWindow.Data.StrengthMeterWindowPosition[3] == -1)
            {
                Location = new Point(_controllerWindow.Location.X, _controllerWindow.Location.Y);
                Size = new Size(67, 508);
                SaveWindowPosition();
                ChangeMeterState();
            }
            else
            {
                this.Hide();
                Size = new Size(_controllerWindow.Data.StrengthMeterWindowPosition[1], _controllerWindow.Data.StrengthMeterWindowPosition[0]);
                Btn2.Location = new Point(0, 0);
                Btn1.Location = new Point(Btn2.Width + 1, 0);
                if (ClientSize.Width >= Btn2.Width + Btn1.Width + HideWindowBtn.Width + 2)
                {
                    HideWindowBtn.Location = new Point(Btn2.Width + Btn1.Width + 2, 0);
                }
                else
                {
                    HideWindowBtn.Location = new Point(0, 24);
                }
                ChangeMeterState();
                Show();
            }
        }
        /// <summary>
        /// Draws Horizontal configuration and updates the size of the window
        /// </summary>
        protected internal void DrawHorizontal()
        {
            // Horizontal counterpart with no first-run branch: Btn2 and Btn1 are stacked at the
            // right edge, and HideWindowBtn goes below them when the height allows, otherwise left
            // of Btn2 on the top row. The meters end 2 px before HideWindowBtn's X, so this
            // placement sets their length.
            this.Hide();
            Size = new Size(_controllerWindow.Data.StrengthMeterWindowPosition[1], _controllerWindow.Data.StrengthMeterWindowPosition[0]);
            Btn2.Location = new Point(ClientRectangle.Width - Btn2.Width, 0);
            Btn1.Location = new Point(ClientRectangle.Width - Btn2.Width, Btn2.Height + 1);

            if (ClientSize.Height >= Btn2.Height + Btn1.Height + HideWindowBtn.Height + 2)
            {
                HideWindowBtn.Location = new Point(ClientSize.Width - HideWindowBtn.Width, Btn2.Height + Btn1.Height + 2);
            }
            else
            {
                HideWindowBtn.Location = new Point(ClientRectangle.Width - (Btn2.Width + HideWindowBtn.Width), 0);
            }
            ChangeMeterState();
            Show();
        }
        /// <summary>
        /// Calculates the percentage for lifted/hit bids and Calls for redrawing of the window
        /// </summary>
        public void CalculateTradeStrength()
        {
            // Splits the trade bar by the grid's ask and bid trade totals, bid segment first, and
            // does nothing while the trade meter is off. Example: a bar 400 high with 30 at ask
            // and 10 at bid gives a bid segment of 100 and an ask segment of 300 starting 100
            // below it. The int cast truncates, so a 401-high bar still gives 100 and 300. A zero
            // sum resets the counts and segments instead.
            if (_controllerWindow.Data.StrengthMeterOn)
            {
                Btn1.Enabled = true;
                long totalTrades = _controllerWindow.TotalTradesAtAsk + _controllerWindow.TotalTradesAtBid;
                if (totalTrades != 0)
                {
                    float fPercentageAsk = (float)(_controllerWindow.TotalTradesAtAsk) / totalTrades;
                    float fPercentageBid = (float)(_controllerWindow.TotalTradesAtBid) / totalTrades;
                    if (_controllerWindow.Data.StrengthMeterOrientation)
                    {
                        float temp = (_rectDiagF.Height * fPercentageBid);
                        // Math.Abs keeps the length non-negative if a total is negative.
                        _rectBidDiagF.Height = (int)Math.Abs(temp);
                        float temp2 = (_rectDiagF.Height * fPercentageAsk);
                        _rectAskDiagF.Height = (int)Math.Abs(temp2);
                        // The second segment is moved on every call, so it always starts where the
                        // first segment currently ends.
                        _rectAskDiagF.Y = _rectBidDiagF.Y + _rectBidDiagF.Height;
                    }
                    else
                    {
                        float temp = (_rectDiagF.Width * fPercentageBid);
                        _rectBidDiagF.Width = (int)Math.Abs(temp);
                        float temp2 = (_rectDiagF.Width * fPercentageAsk);
                        _rectAskDiagF.Width = (int)Math.Abs(temp2);
                        _rectAskDiagF.X = _rectBidDiagF.X + _rectBidDiagF.Width;
                    }
                }
                else
                {
                    ResetTradeStrength();
                }
            }
        }
        /// <summary>
        /// Calculates the percentage for bid/ask orders and Calls for redrawing of the window
        /// </summary>
        public void CalculateLevelStrength()
        {
            // Same proportional split for the level bar, ask segment first. fPercentageBid holds
            // the ask share and sizes the ask segment, and fPercentageAsk holds the bid share.
            // Example: 20 bid and 60 ask orders on a bar 200 long give an ask segment of 150
            // followed by a bid segment of 50. Btn1 is disabled while the trade meter is off.
            if (_controllerWindow.Data.BidAskMeterOn)
            {
                if (!_controllerWindow.Data.StrengthMeterOn)
                {
                    Btn1.Enabled = false;
                }
                else
                {
                    Btn1.Enabled = true;
                }
                long totalTrades = _controllerWindow.BidLevelOrders + _controllerWindow.AskLevelOrders;
                if (totalTrades != 0)
                {
                    float fPercentageAsk = (float)(_controllerWindow.BidLevelOrders) / totalTrades;
                    float fPercentageBid = (float)(_controllerWindow.AskLevelOrders) / totalTrades;
                    if (_controllerWindow.Data.StrengthMeterOrientation)
                    {

                        float temp = (_rectLevelF.Height * fPercentageBid);
                        _rectAskLevelF.Height = (int)Math.Abs(temp);

                        float temp2 = (_rectLevelF.Height * fPercentageAsk);
                        _rectBidLevelF.Height = (int)Math.Abs(temp2);
                        _rectBidLevelF.Y = _rectAskLevelF.Y + _rectAskLevelF.Height;
                    }
                    else
                    {
                        float temp = (_rectLevelF.Width * fPercentageBid);
                        _rectAskLevelF.Width = (int)Math.Abs(temp);

                        float temp2 = (_rectLevelF.Width * fPercentageAsk);
                        _rectBidLevelF.Width = (int)Math.Abs(temp2);
                        _rectBidLevelF.X = _rectAskLevelF.X + _rectAskLevelF.Width;
                    }
                }
                else
                {
                    ReinitLevelOrders();
                }
            }
        }
        /// <summary>
        /// Calculates the percentage for bid/ask snapshot totals and Calls for redrawing of the window
        /// </summary>
        public void CalculateSnapshotStrength()
        {
            // Same split for the snapshot bar, ask segment first, with the shares computed the
            // same way as in CalculateLevelStrength. Example: 45 bid and 15 ask on a bar 120 long
            // give an ask segment of 30 followed by a bid segment of 90.
            if (_controllerWindow.Data.SnapshotMeterOn)
            {
                if (!_controllerWindow.Data.StrengthMeterOn)
                {
                    Btn1.Enabled = false;
                }
                else
                {
                    Btn1.Enabled = true;
                }
                long totalTrades = _controllerWindow.BidSnapshotTotals + _controllerWindow.AskSnapshotTotals;
                if (totalTrades != 0)
                {
                    float fPercentageAsk = (float)(_controllerWindow.BidSnapshotTotals) / totalTrades;
                    float fPercentageBid = (float)(_controllerWindow.AskSnapshotTotals) / totalTrades;
                    if (_controllerWindow.Data.StrengthMeterOrientation)
                    {
                        float temp = (_rectSnapF.Height * fPercentageBid);
                        _rectAskSnapF.Height = (int)Math.Abs(temp);
                        float temp2 = (_rectSnapF.Height * fPercentageAsk);
                        _rectBidSnapF.Height = (int)Math.Abs(temp2);
                        _rectBidSnapF.Y = _rectAskSnapF.Y + _rectAskSnapF.Height;
                    }
                    else
                    {
                        float temp = (_rectSnapF.Width * fPercentageBid);
                        _rectAskSnapF.Width = (int)Math.Abs(temp);
                        float temp2 = (_rectSnapF.Width * fPercentageAsk);
                        _rectBidSnapF.Width = (int)Math.Abs(temp2);
                        _rectBidSnapF.X = _rectAskSnapF.X + _rectAskSnapF.Width;

                    }
                }
                else
                {
                    ReinitSnapshotOrders();
                }

            }
        }
        /// <summary>
        /// Decides from the state of the three meters which drawing model function to launch
        /// </summary>
        public void ChangeMeterState()
        {
            // Rebuilds the layout of every visible meter for the current flags, orientation,
            // client size and button positions; call it after any of these change. Two meters
            // share the area in halves in the order trade, bid-ask, snapshot, and three take
            // thirds, for which CalculateBuffers runs first. A meter that is off keeps its old
            // rectangles but is not painted. Apart from DrawMain and the reset paths nothing here
            // invalidates the form; DrawVertical and DrawHorizontal get their repaint from Show.
            int state = DetectStrengthMeterState();

            switch (state)
            {
                case 0:
                    DrawMain();
                    break;
                case 1:
                    DrawStrengthMeterUpdates(1);
                    break;
                case 2:
                    DrawBidAskMeterUpdates(1);
                    break;
                case 3:
                    DrawStrengthMeterUpdates(2);
                    DrawBidAskMeterUpdates(3);
                    break;
                case 4:
                    DrawSnapshotMeterUpdates(1);
                    break;
                case 5:
                    DrawStrengthMeterUpdates(2);
                    DrawSnapshotMeterUpdates(3);
                    break;
                case 6:
                    DrawBidAskMeterUpdates(2);
                    DrawSnapshotMeterUpdates(3);
                    break;
                case 7:
                    CalculateBuffers();
                    DrawStrengthMeterUpdates(4);
                    DrawBidAskMeterUpdates(5);
                    DrawSnapshotMeterUpdates(6);
                    break;
            }
        }
        /// <summary>
        /// Resets back to zero the rectangle values for trades totals and refreshes the window
        /// </summary>
        public void ResetTradeStrength()
        {
            // Zeroes the grid's trade totals themselves, so every reader of TotalTradesAtAsk and
            // TotalTradesAtBid sees zero. Only each segment's length along the meter axis is
            // cleared, which makes DisplayDepthMeter fall back to the plain background. Nothing
            // happens while the trade meter is off.
            if (_controllerWindow.Data.StrengthMeterOn)
            {
                _controllerWindow.TotalTradesAtAsk = _controllerWindow.TotalTradesAtBid = 0;
                int temp;
                if (_controllerWindow.Data.StrengthMeterOrientation)
                {
                    _rectAskDiagF.Height = _rectBidDiagF.Height = temp = 0;
                }
                else
                {
                    _rectAskDiagF.Width = _rectBidDiagF.Width = temp = 0;
                }
                MyRefresh();
            }
        }

        /// <summary>
        /// Changes the fore colors of the trade division
        /// </summary>
        public void ChangeColors()
        {
            // Applies the grid's current foreground and grid-line colors to the existing trade and
            // level brushes and the outline pen in place; the snapshot brushes keep their
            // constructor colors. The background gradients need no update, since each paint
            // rebuilds them from the grid.
            _diagAskTradeFG.Color = _diagBidLevelFG.Color = _controllerWindow.AskDepthFore;
            _diagBidTradeFG.Color = _diagAskLevelFG.Color = _controllerWindow.BidDepthFore;
            _penForeground.Color = _controllerWindow.GridLineColor;
            MyRefresh();
        }

        internal void PlaceholderHook()
        {
        }
        /// <summary>
        /// Drops the link to the grid, so the meter holds no reference to it once closed.
        /// </summary>
        internal void ReleaseResources()
        {
            // Unlike OnFormClosing, this saves nothing and leaves the grid's StrengthMeter
            // reference set; any later method that reads _controllerWindow throws.
            _controllerWindow = null;
        }
        /// <summary>
        /// Calls for redrawing
        /// </summary>
        public void MyRefresh()
        {
            // Invalidate only queues a paint; the drawing itself happens later in DrawWindowBoxes.
            Invalidate();
        }
        #region Windows Button Show Hide Methods
        /// <summary>
        /// Releases the resources used by the Form.
        /// </summary>
        /// <param name="disposing">True if resources should be released; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (MyComponents != null))
            {
                MyComponents.Dispose();
            }
            // base.Dispose releases the form and its child buttons.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for holding all of the graphical controls for the class. Always keep at bottom of the document
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JTStrengthMeter));
            this.HideWindowBtn = new System.Windows.Forms.Button();
            this.Btn1 = new System.Windows.Forms.Button();
            this.Btn2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HideWindowBtn
            // 
            this.HideWindowBtn.AutoSize = true;
            this.HideWindowBtn.BackColor = System.Drawing.Color.LimeGreen;
            this.HideWindowBtn.FlatAppearance.BorderSize = 0;
            this.HideWindowBtn.ForeColor = System.Drawing.Color.White;
            this.HideWindowBtn.Location = new System.Drawing.Point(0, 24);
            this.HideWindowBtn.Margin = new System.Windows.Forms.Padding(0);
            this.HideWindowBtn.Name = StringTable.StringTable.Get(98644);
            this.HideWindowBtn.Size = new System.Drawing.Size(24, 23);
            this.HideWindowBtn.TabIndex = 32;
            this.HideWindowBtn.Text = StringTable.StringTable.Get(98672);
            this.HideWindowBtn.UseVisualStyleBackColor = false;
            this.HideWindowBtn.Click += new System.EventHandler(this.EventButtonClick);
            this.HideWindowBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyPressDownEvent);
            this.HideWindowBtn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyPressUpEvent);
            // 
            // Btn1
            // 
            this.Btn1.BackColor = System.Drawing.Color.RoyalBlue;
            this.Btn1.FlatAppearance.BorderSize = 0;
            this.Btn1.ForeColor = System.Drawing.Color.White;
            this.Btn1.Location = new System.Drawing.Point(24, 1);
            this.Btn1.Margin = new System.Windows.Forms.Padding(0);
            this.Btn1.Name = StringTable.StringTable.Get(98678);
            this.Btn1.Size = new System.Drawing.Size(24, 23);
            this.Btn1.TabIndex = 33;
            this.Btn1.Text = StringTable.StringTable.Get(56536);
            this.Btn1.UseVisualStyleBackColor = false;
            this.Btn1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyPressDownEvent);
            this.Btn1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyPressUpEvent);
            this.Btn1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ResetTradesEvent);
            // 
            // Btn2
            // 
            this.Btn2.AutoSize = true;
            this.Btn2.BackColor = System.Drawing.Color.Red;
            this.Btn2.FlatAppearance.BorderSize = 0;
            this.Btn2.ForeColor = System.Drawing.Color.White;
            this.Btn2.Location = new System.Drawing.Point(0, 1);
            this.Btn2.Margin = new System.Windows.Forms.Padding(0);
            this.Btn2.Name = StringTable.StringTable.Get(98704);
            this.Btn2.Size = new System.Drawing.Size(24, 23);
            this.Btn2.TabIndex = 34;
            this.Btn2.Text = StringTable.StringTable.Get(57396);
            this.Btn2.UseVisualStyleBackColor = false;
            this.Btn2.Click += new System.EventHandler(this.CloseProgram);
            this.Btn2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyPressDownEvent);
            this.Btn2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyPressUpEvent);
            // 
            // StrengthMeter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(51, 469);
            this.Controls.Add(this.Btn2);
            this.Controls.Add(this.Btn1);
            this.Controls.Add(this.HideWindowBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.Get(84218))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.Get(98730);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResizeEnd += new System.EventHandler(this.ResizeWindow);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawWindowBoxes);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyPressDownEvent);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyPressUpEvent);
            this.Move += new System.EventHandler(this.OnFormMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
  }
}
