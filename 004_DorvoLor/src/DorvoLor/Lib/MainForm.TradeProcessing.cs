/*
 * Drains queued trades into price snapshots, turns each snapshot into a MIDI note with pitch,
 * velocity and pan, and keeps the price-ladder grid, volume profile, animation bars and status
 * text current. AggregateTrades dequeues a run of trades into one ChartSettingsEventArgs.
 * ProcessSnapshot reads that shape to pick the side, pitch, volume, alert state and velocity
 * before panning and sending the note. OnWorkerProgressChanged takes a snapshot from a
 * BackgroundWorker's UserState and updates the grid. The volume-mode helpers share lastPitchTicks
 * as a running volume figure, and UpdateVolatility sets lastVolumeLevel for ComputeLevel, so
 * ResolveVolume has to run before ComputeLevel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Media;
using System.Windows.Forms;
using Midi;

namespace DorvoLor.Lib
{
    public partial class MainForm : Form
    {
        #region Methods

        /// <summary>
        /// Dequeues consecutive trades into one snapshot and stops at the first trade that starts a
        /// new run. Volume is the sum of the run. Price, High (the bid), Rank and Created come from
        /// the last trade taken, and Low holds the largest single trade volume. IsClosed reports
        /// whether trades are still queued.
        /// </summary>
        private ChartSettingsEventArgs AggregateTrades()
        {
            // Defaults cover the path where the try block fails early: basePrice as price and
            // high, zero volume and ticks, and the current time.
            var result = new ChartSettingsEventArgs();
            result.SetPrice(this.basePrice);
            result.SetVolume(0);
            result.SetHigh(this.basePrice);
            result.SetTicks(0);
            result.SetIsFalling(false);
            result.SetIsRising(false);
            result.SetLow(0);
            result.SetCreated(System.DateTime.Now);

            try
            {
                // The first trade of the run is the reference for the break test below. Each
                // following trade is compared with it, not with the trade just before it.
                TimeAndSales nextQ = this.timeAndSalesQueue.Peek();

                while (timeAndSalesQueue.Count > 0)
                {
                    TimeAndSales t = timeAndSalesQueue.Dequeue();

                    // Example: three trades at 100.25 with volumes 2, 5 and 1 give Volume 8 and
                    // Low 5, and Price, High and Rank come from the third trade.
                    result.SetVolume(result.GetVolume() + t.Vol);
                    result.SetPrice(t.Price);
                    result.SetHigh(t.Bid);
                    result.SetRank(t.BidOrAsk);
                    result.SetCreated(t.Time);
                    // Low keeps the largest single trade in the run. ProcessSnapshot later uses it
                    // as the note volume when time-based volume is off.
                    result.SetLow(t.Vol > result.GetLow() ? t.Vol : result.GetLow());

                    // Accumulation runs across calls. Once the total reaches aggregateVolumeLimit,
                    // the total is moved into Ticks, IsFalling marks the snapshot as a flush, the
                    // counter resets, and the run ends at that trade.
                    if (accumulateVolume)
                    {
                        this.accumulatedVolume = this.accumulatedVolume + t.Vol;
                        if (this.accumulatedVolume >= this.aggregateVolumeLimit)
                        {
                            result.SetIsFalling(true);
                            result.SetTicks(this.accumulatedVolume);
                            this.accumulatedVolume = 0;
                            break;
                        }
                    }
                    if (timeAndSalesQueue.Count > 0)
                    {
                        TimeAndSales checkNextQ = timeAndSalesQueue.Peek();
                        // The run breaks on a price change from the first trade. With
                        // cooldownSeconds below 10 it also breaks on a bid/ask side change, and
                        // from 10 upward on a bid change larger than 1e-7.
                        if (checkNextQ.Price != nextQ.Price || (this.cooldownSeconds < 10 && checkNextQ.BidOrAsk != nextQ.BidOrAsk) || (this.cooldownSeconds >= 10 && Math.Abs(checkNextQ.Bid - nextQ.Bid) >= 0.0000001))
                        {
                            break;
                        }
                    }
                }
                // True means trades remain queued, because the loop stopped at a break rather than
                // draining the queue.
                result.SetIsClosed(timeAndSalesQueue.Count == 0 ? false : true);
                return result;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return result;
            }
        }
        /// <summary>
        /// Plays one snapshot and reports the velocity through vol. The result is true when a note
        /// was sent or an error was logged, and false when the computed velocity was zero.
        /// </summary>
        private bool ProcessSnapshot(ChartSettingsEventArgs tradeInfo, out int vol)
        {
            double newPrice = tradeInfo.GetPrice();
            long incomingVol = tradeInfo.GetVolume();
            double oldPrice = tradeInfo.GetHigh();
            DateTime time = tradeInfo.GetCreated();
            // vol stays 127 if an exception fires before ComputeLevel assigns it.
            vol = 127;
            try
            {
                bool isBuy = false;
                // With cooldownSeconds of 10 or more, the side is inferred: a trade at the bid
                // (within 1e-7) counts as a buy. Rank is overwritten with 1 or 0 so that later
                // readers such as AddAnimationCell see that inferred side.
                if (this.cooldownSeconds >= 10)
                {
                    isBuy = Math.Abs(newPrice - oldPrice) < 0.0000001;
                    tradeInfo.SetRank(isBuy ? 1 : 0);
                }
                else
                {
                    // Ranks 1 and 4 count as buys; ranks 0, 2 and 3, and any rank not listed,
                    // leave isBuy false.
                    switch (tradeInfo.GetRank())
                    {
                        case 0:
                            isBuy = false;
                            break;
                        case 1:
                            isBuy = true;
                            break;
                        case 2:
                            isBuy = false;
                            break;
                        case 3:
                            isBuy = false;
                            break;
                        case 4:
                            isBuy = true;
                            break;
                    }
                }
                // ComputePitch also changes BasePitch and may request a re-center, so it runs for
                // every snapshot, including ones that end up muted.
                Pitch pitch = ComputePitch(newPrice, isBuy);
                // The default note volume is the largest single trade from AggregateTrades.
                long volume = (long)tradeInfo.GetLow();
                if (this.timeBasedVolume)
                {
                    // In time-based mode, the volume fed to ResolveVolume is the flushed
                    // accumulation (Ticks) when accumulating, otherwise the run's summed volume.
                    // The largest trade size is passed for the TimeAndSales mode.
                    volume = ResolveVolume(newPrice, this.accumulateVolume ? tradeInfo.GetTicks() : incomingVol, (int)tradeInfo.GetLow(), time);
                }
                // True means an alert level was hit or crossed and RegisterAlert allows it to
                // sound. ComputeLevel then forces maximum velocity.
                bool isContraTrade = IsAlertTriggered(newPrice);
                vol = ComputeLevel(volume, isContraTrade, isBuy, time);
                // A zero velocity (below the volume bands, or muted by pan mode) sends neither pan
                // nor note.
                if (vol > 0)
                {
                    UpdatePan(isBuy);
                    SendNote(newPrice, pitch, vol, isContraTrade, isBuy);
                    return true;
                }
                return false;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return true;
            }
        }
        /// <summary>
        /// Runs on the thread that owns the BackgroundWorker, normally the UI thread, with a
        /// snapshot carried in UserState. It finds or builds the ladder row for the price and then
        /// updates that row's animation, volume profile, scroll position and status text.
        /// </summary>
        private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ChartSettingsEventArgs tradeInfo = default(ChartSettingsEventArgs);
            double price = default(double);
            try
            {
                ChartSettingsEventArgs tradeDetails = (ChartSettingsEventArgs)e.UserState;
                tradeInfo = tradeDetails;
                int index = 0;
                double tradePrice = tradeInfo.GetPrice();
                long tradeVolume = (long)tradeInfo.GetVolume();
                price = tradePrice;
                // The ladder may grow here to include the price. A result of -1 means no row
                // matched the price exactly after rebuilding, and the update is skipped.
                index = RebuildPriceLadder(price);

                if (index == -1)
                {
                    return;
                }
                // AnimationPrice is set for every handled snapshot; an animation bar is added only
                // for rising snapshots when the equalizer is enabled.
                this.priceRows[index].Equalizer.AnimationPrice = price;
                if (tradeInfo.GetIsRising() && this.userOptions.EqualizerEnabled)
                {
                    this.AddAnimationCell(tradeInfo, price);
                }
                if (this.userOptions.VolumeProfileEnabled || this.userOptions.VolumeProfileTextEnabled)
                {
                    this.UpdateVolumeProfile(index, tradeVolume);
                }
                // IsScrollPending is set by ResetPitch, so a re-center also brings the current
                // price into view on the next update.
                if (this.IsScrollPending)
                {
                    this.ScrollToPrice(price);
                }
                if (priceGrid.Rows.Count > index)
                {
                    this.UpdateStatusLabel(index, tradeVolume, tradeInfo);
                }
                // Stored after the status update so RebuildPriceLadder can clear this row's
                // highlight when the price moves.
                this.CurrentPriceRow = index;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
            }
        }

        /// <summary>
        /// Shows the price cell text, a volume figure and lastPitchTicks. When called off the UI
        /// thread, it posts the label change with BeginInvoke instead of touching the control
        /// directly.
        /// </summary>
        private void UpdateStatusLabel(int rowNumber, long totalVolumeAccumulated, ChartSettingsEventArgs information)
        {
            if (this.accumulateVolume)
            {
                // When accumulating, the volume shown is the flushed total for a snapshot that hit
                // the limit, otherwise the running unflushed counter. The passed-in volume is
                // ignored in that case.
                totalVolumeAccumulated = information.GetIsFalling() ? information.GetTicks() : this.accumulatedVolume;
            }
            string statusText = string.Format("{0:00000000.00000000} {1:#,###} {2:#,###}", priceGrid.Rows[rowNumber].Cells["ColumnPrice"].EditedFormattedValue, totalVolumeAccumulated, this.lastPitchTicks);
            MethodInvoker methodInvoker = delegate ()
            {
                statusLabel.Text = statusText;
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(methodInvoker);
            }
            else
            {
                statusLabel.Text = statusText;
            }
        }
        /// <summary>
        /// Adds the run's volume to the row's profile and derives the bar length multiplier. With
        /// VPIncrements of zero or less, bars are relative to the largest row; otherwise each bar
        /// is the volume divided by a fixed increment.
        /// </summary>
        private void UpdateVolumeProfile(int rowNumber, long currentTotalVol)
        {
            try
            {
                // Changes go to this local model and are written back to the row at the end.
                var animationModel = this.priceRows[rowNumber].Equalizer;
                animationModel.VolumeProfile += currentTotalVol;
                animationModel.Mode = this.equalizerMode;
                if (this.userOptions.VolumeProfileEnabled)
                {
                    if (this.userOptions.VPIncrements <= 0)
                    {
                        // When this row reaches a new maximum, every row with volume is rescaled.
                        // Example: the maximum goes from 400 to 500 and a row holding 250 drops
                        // from 0.625 to 0.5.
                        if (animationModel.VolumeProfile >= this.maxVolumeProfile)
                        {
                            this.maxVolumeProfile = animationModel.VolumeProfile;
                            foreach (var pData in this.priceRows.Where(p => p.Equalizer.VolumeProfile > 0))
                            {
                                var am = pData.Equalizer;
                                am.VPMultiplier = (float)am.VolumeProfile / (float)this.maxVolumeProfile;
                                pData.Equalizer = am;
                            }
                        }
                        // The guard avoids dividing by zero when no volume has been recorded yet.
                        animationModel.VPMultiplier = this.maxVolumeProfile > 0 ? (float)animationModel.VolumeProfile / (float)this.maxVolumeProfile : 0f;
                    }
                    else
                    {
                        // Example: VPIncrements 100 and volume 250 give 2.5. Volume 80 gives 0.8,
                        // which is shown as no bar.
                        float volAverage = (float)((double)animationModel.VolumeProfile / (double)this.userOptions.VPIncrements);
                        animationModel.VPMultiplier = volAverage < 1 ? 0 : volAverage;
                        // Clearing the maximum means that switching back to relative mode rebuilds
                        // the scale from the next row that reaches it.
                        this.maxVolumeProfile = 0;
                    }
                    animationModel.VPBarColor = this.userOptions.VPBarColor;
                }
                // The text colour is set even when only the profile text is enabled. The bar
                // colour is set only when bars are enabled.
                animationModel.VPTextColor = this.userOptions.VPTextColor;
                this.priceRows[rowNumber].Equalizer = animationModel;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
            }
        }
        /// <summary>
        /// Adds one equalizer bar at the price. The colour depends on the rank: 0 for ask, 1 for
        /// bid, anything else the default. Its opacity scales with the order value.
        /// </summary>
        private void AddAnimationCell(ChartSettingsEventArgs tradeInfo, double price)
        {
            // animationCells is changed under soundLock, so any other code that reads or changes
            // the list under the same lock never sees a half-made change.
            lock (soundLock)
            {
                Color color = new Color();
                switch (tradeInfo.GetRank())
                {
                    case 0:
                        color = this.userOptions.AskBarColor;
                        break;
                    case 1:
                        color = this.userOptions.BidBarColor;
                        break;
                    default:
                        color = this.userOptions.DefaultBarColor;
                        break;
                }
                // Alpha is 255 * order / 127 in integer math. Order 127 is opaque and 64 gives
                // 128. Color.FromArgb throws for alpha outside 0..255, so order must stay within
                // 0..127.
                color = Color.FromArgb(255 * tradeInfo.GetOrder() / 127, color);
                this.animationCells.Add(new AnimationCell()
                {
                    AnimationPrice = price,
                    AnimationBarColor = color,
                    AnimationVolume = tradeInfo.GetOrder()
                });
            }
        }
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Returns the row index for the price. Rows run from the highest price at index 0 down to
        /// the lowest at the end. When the price has no row, rows are added below the bottom or
        /// above the top. The current-price highlight then moves to the row found.
        /// </summary>
        private int RebuildPriceLadder(double price)
        {
            PriceData priceData = null;
            int index = 0;
            try
            {
                if (this.priceRows != null && this.priceRows.Count > 0)
                {
                    // The match uses exact double equality, so prices must line up with the
                    // rounded 8-decimal row values.
                    priceData = this.priceRows.FirstOrDefault(p => p.Price == price);
                    if (priceData == null)
                    {
                        double minPrice = 0;
                        // A price below the lowest row appends rows downward. Any other price
                        // without an exact row, including one inside the range, goes to the upward
                        // branch.
                        if (price < this.priceRows[this.priceRows.Count - 1].Price)
                        {
                            minPrice = this.priceRows[this.priceRows.Count - 1].Price;
                            // The step count is the gap in ticks times 10, truncated. Example:
                            // tickSize 0.25 (inverse 4), lowest row 100 and price 99.5 give 0.5 *
                            // 4 * 10 = 20 rows, from 99.75 down to 95.0.
                            int ticks = (int)((minPrice - price) * this.inverseTickSize * 10);
                            for (int i = 1; i <= ticks; i++)
                            {
                                double insertPrice = Math.Round(minPrice - this.tickSize * i, 8);
                                bool alert = this.AlertsList.FindIndex(numAlert => numAlert == insertPrice) >= 0;
                                this.priceRows.Add(new PriceData(insertPrice, 0, alert));
                            }
                        }
                        else
                        {
                            minPrice = this.priceRows[0].Price;
                            // For a price below the top row the count is negative and nothing is
                            // inserted, so the price stays without a row.
                            int ticks = (int)((price - minPrice) * this.inverseTickSize * 10);
                            for (int i = 1; i <= ticks; i++)
                            {
                                double insertPrice = Math.Round(minPrice + this.tickSize * i, 8);
                                bool alert = this.AlertsList.FindIndex(numAlert => numAlert == insertPrice) >= 0;
                                this.priceRows.Insert(0, new PriceData(insertPrice, 0, alert));
                                // Each row inserted at the top shifts the existing rows down by
                                // one, so CurrentPriceRow moves with them and still points at the
                                // same price.
                                this.CurrentPriceRow++;
                            }
                        }
                        this.ScrollToPrice(price);
                        // A price that matches no row even after extension leaves priceData null,
                        // and IndexOf then gives the -1 that callers skip.
                        priceData = this.priceRows.SingleOrDefault(p => p.Price == price);
                        // alertLimit follows the new row count after the ladder grows.
                        this.alertLimit = priceGrid.RowCount;
                        priceGrid.Refresh();
                    }

                    index = this.priceRows.IndexOf(priceData);
                    // The old current row gets default colours and the new one gets selection
                    // colours, and only when the row has changed.
                    if (index != this.CurrentPriceRow && index != -1 && priceGrid.RowCount > 0)
                    {
                        priceGrid.Rows[this.CurrentPriceRow].Cells["ColumnPrice"].Style.BackColor = priceGrid.DefaultCellStyle.BackColor;
                        priceGrid.Rows[this.CurrentPriceRow].Cells["ColumnPrice"].Style.ForeColor = priceGrid.DefaultCellStyle.ForeColor;
                        priceGrid.Rows[index].Cells["ColumnPrice"].Style.BackColor = priceGrid.DefaultCellStyle.SelectionBackColor;
                        priceGrid.Rows[index].Cells["ColumnPrice"].Style.ForeColor = priceGrid.DefaultCellStyle.SelectionForeColor;
                    }
                }
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
            }
            return index;
        }

        /// <summary>
        /// Gives the note pitch for a trade and may trigger a re-center. In bid/ask mode buys sound
        /// at C4 and sells sound PitchInterval above it. Otherwise BasePitch moves from its last
        /// value by the tick distance from averagePrice.
        /// </summary>
        private Pitch ComputePitch(double price, bool isBuy)
        {
            try
            {
                if (this.bidAskPitchActive)
                {
                    if (isBuy)
                    {
                        this.BasePitch = Pitch.C4;
                    }
                    else
                    {
                        this.BasePitch = (Pitch)((int)Pitch.C4 + (int)this.PitchInterval);
                    }
                }
                else
                {
                    // Convert.ToInt32 rounds to the nearest whole tick, with ties to even.
                    // Example: averagePrice 100, price 100.5 and tickSize 0.25 give t = 2, so
                    // BasePitch rises by 2 * PitchInterval before clamping.
                    int t = Convert.ToInt32((double)(price - this.averagePrice) * this.inverseTickSize);
                    this.BasePitch = (Pitch)((int)this.BasePitch + (t * (int)this.PitchInterval));
                    this.BasePitch = ClampToPitch((int)this.BasePitch);
                }
                // The distance is measured in ticks from highPrice, which ResetPitch sets back to
                // basePrice.
                int change = Convert.ToInt32(((double)price - (double)this.highPrice) * this.inverseTickSize);
                if (Math.Abs(change) >= this.autoCenterLimit)
                {
                    if (this.autoCenterActive && !this.IsPaused)
                    {
                        // pendingUpdates makes sure only one RequestTune is posted until
                        // ResetPitch clears it. Without it, every trade past the limit would queue
                        // another request.
                        if (this.pendingUpdates == 0)
                        {
                            MethodInvoker methodInvoker;
                            methodInvoker = new MethodInvoker(this.RequestTune);

                            this.BeginInvoke(methodInvoker);
                            this.pendingUpdates = 1;
                        }
                    }
                    else
                    {
                        // With auto-center off or paused, the pitch is reset at once on the
                        // calling thread.
                        this.ResetPitch();
                    }
                }
                return this.BasePitch;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return Pitch.C0;
            }
        }
        /// <summary>
        /// Re-centres: sets a pending scroll, puts BasePitch back to C4 outside bid/ask mode, moves
        /// the reference to basePrice, and allows the next auto-center request.
        /// </summary>
        private void ResetPitch()
        {
            try
            {
                this.IsScrollPending = true;
                if (!this.bidAskPitchActive)
                {
                    this.BasePitch = Pitch.C4;
                }
                this.highPrice = this.basePrice;
                this.pendingUpdates = 0;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
            }
        }
        /// <summary>
        /// Maps a volume to a MIDI velocity, where zero means silent. A contra trade always gets
        /// maxMidiValue. When pan follows volume, PanMode 0 mutes buys and LowCount 0 mutes sells.
        /// </summary>
        private int ComputeLevel(long v, bool isContraTrade, bool isBuy, DateTime dateTime)
        {
            int v_res = 0;
            try
            {
                if (!this.timeBasedVolume)
                {
                    v_res = this.maxMidiValue;
                }
                else
                {
                    // VolumeMode values of 4 and above use the level that UpdateVolatility last
                    // stored.
                    if ((int)this.userOptions.VolumeMode >= 4)
                    {
                        v_res = lastVolumeLevel;
                    }
                    else
                    {
                        // With ascending bounds min 10, midLower 50 and max 200: volume 5 gives 0,
                        // 30 gives lowLevel, 120 gives midLevel and 300 gives NoteVelocity.
                        v_res = 0;
                        if (v >= minVolumeLevel)
                        {
                            if (v < midLowerBound) v_res = lowLevel;
                        }
                        if (v >= midLowerBound && v < maxVolumeLevel) v_res = midLevel;
                        if (v >= maxVolumeLevel) v_res = NoteVelocity;
                    }
                }
                // The contra-trade override comes after the band mapping, so an alert sounds even
                // when its volume falls below every band.
                if (isContraTrade)
                    v_res = maxMidiValue;
                else if (panFollowsVolume)
                {
                    if (isBuy && PanMode == 0)
                        v_res = 0;

                    if (!isBuy && LowCount == 0)
                        v_res = 0;
                }
                return v_res;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return 0;
            }
        }
        /// <summary>
        /// Classifies a volume figure against quartiles kept in settingsStore and stores the result
        /// in lastVolumeLevel. AddVolumeInTime passes the windowed volume total as newPrice, so the
        /// value handled here is a volume, not a price.
        /// </summary>
        private void UpdateVolatility(double newPrice, DateTime time)
        {
            RedrawContext rcModel = default(RedrawContext);
            MainFormState cEvent = new MainFormState();
            // threshold holds the incoming value. ThirdValue is its change since the previous
            // call, and FourthValue is the change in that change.
            cEvent.threshold = newPrice;
            cEvent.owner = this;
            try
            {
                rcModel = new RedrawContext();
                rcModel.Context = cEvent;
                int aggKlippyMajor = this.lowLevel / 2;
                rcModel.Timer = new System.Diagnostics.Stopwatch();
                rcModel.Timer.Start();
                // The time of day in milliseconds is kept and later stored in bidLevel.
                rcModel.FirstValue = time.TimeOfDay.TotalMilliseconds;
                rcModel.SecondValue = 0;
                rcModel.ThirdValue = cEvent.threshold - this.askLevel;
                rcModel.FourthValue = rcModel.ThirdValue - this.previousDelta;
                double priceMagnitude = 0.90;
                switch (this.userOptions.VolumeMode)
                {
                    case VolumeControlMode.Auto:
                        // Only Auto mode smooths the value, weighting the old value by 0.9 and the
                        // new one by 0.1. Example: lastSpread 200 and a new value of 400 give 220.
                        // In other modes SecondValue stays 0.
                        rcModel.SecondValue = priceMagnitude * this.lastSpread + (1 - priceMagnitude) * cEvent.threshold;
                        this.lastSpread = rcModel.SecondValue;
                        break;
                }
                // The upper fence is the upper quartile plus Sensitivity times the interquartile
                // range. Example: LQ 100, UQ 300, IQR 200 and Sensitivity 1.5 give a fence of 600.
                // A value of 50 keeps lowLevel / 2, 200 gives lowLevel, 450 gives midLevel and 700
                // gives NoteVelocity.
                rcModel.FifthValue = this.settingsStore.GetUpperQuartile() + this.userOptions.Sensitivity * this.settingsStore.GetInterQuartileRange();
                if (rcModel.SecondValue >= this.settingsStore.GetLowerQuartile() &&
                    rcModel.SecondValue < this.settingsStore.GetUpperQuartile())
                    aggKlippyMajor = this.lowLevel;
                if (rcModel.SecondValue >= this.settingsStore.GetUpperQuartile() && rcModel.SecondValue <= rcModel.FifthValue)
                    aggKlippyMajor = this.midLevel;
                if (rcModel.SecondValue > rcModel.FifthValue)
                    aggKlippyMajor = this.NoteVelocity;

                // The value is added after it is classified, so each value is judged against
                // earlier history only.
                this.settingsStore.AddPrice(rcModel.SecondValue);

                this.askLevel = cEvent.threshold;
                this.previousDelta = rcModel.ThirdValue;
                this.bidLevel = rcModel.FirstValue;
                this.lastMode = aggKlippyMajor;
                rcModel.Timer.Stop();

                // Invoke blocks the calling thread until the UI thread has run both callbacks.
                this.Invoke(new MethodInvoker(rcModel.ReportProgress));
                this.Invoke(new MethodInvoker(rcModel.WriteTimingLog));
                // ComputeLevel reads this stored level in modes 4 and above.
                this.lastVolumeLevel = aggKlippyMajor;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return;
            }
        }
        /// <summary>
        /// Writes three numbers into text boxes, so it has to run on the UI thread.
        /// </summary>
        private void ShowVolumeValues(int itemMarket, int itemMinorSends, int itemMajorSends)
        {
            try
            {
                this.licenseExpiryBox.Text = itemMarket.ToString();
                this.askBox.Text = itemMinorSends.ToString();
                this.bidBox.Text = itemMajorSends.ToString();
            }
            catch (Exception e)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), e);
                return;
            }
        }
        /// <summary>
        /// Chooses how the note volume is measured from VolumeMode. Every branch updates
        /// lastPitchTicks, and that value is returned.
        /// </summary>
        private long ResolveVolume(double newPrice, long clientVol, int tradVol, DateTime time)
        {
            try
            {
                switch (this.userOptions.VolumeMode)
                {
                    // TimeAndSales uses the largest single trade of the run.
                    case VolumeControlMode.TimeAndSales:
                        this.lastPitchTicks = tradVol;
                        break;
                    case VolumeControlMode.VolumeAtPrice:
                        this.AddVolumeAtPrice(newPrice, clientVol);
                        break;
                    case VolumeControlMode.VolumeInTime:
                        this.AddVolumeInTime(newPrice, clientVol, time);
                        break;
                    case VolumeControlMode.SmartVolume:
                        this.AddSmartVolume(newPrice, clientVol);
                        break;
                    case VolumeControlMode.Auto:
                        this.AddVolumeInTime(newPrice, clientVol, time);
                        break;
                    default:
                        // Modes not listed use the volume passed in as it is.
                        this.lastPitchTicks = clientVol;
                        break;
                }
                // An exception returns 0, which falls below any positive minVolumeLevel in
                // ComputeLevel.
                return this.lastPitchTicks;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return 0;
            }
        }

        /// <summary>
        /// Keeps a running total while trades stay at basePrice and restarts it from this trade's
        /// volume when the price differs.
        /// </summary>
        private void AddVolumeAtPrice(double newPrice, long clientVol)
        {
            try
            {
                if (Math.Abs(newPrice - this.basePrice) > 0.0000001)
                {
                    this.lastPitchTicks = 0;
                }
                this.lastPitchTicks = this.lastPitchTicks + clientVol;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return;
            }
        }
        /// <summary>
        /// Keeps a rolling volume total over TimeWindow seconds. Volume is grouped into buckets,
        /// and the history is trimmed each time a new bucket begins.
        /// </summary>
        private void AddVolumeInTime(double newPrice, long clientVol, DateTime time)
        {
            // DateTime ticks are 100 ns, so dividing by 1,000,000 gives 0.1-second buckets.
            long mil = time.Ticks / 1000000;
            try
            {
                if (mil != this.lastTickMillis)
                {
                    // The finished bucket's volume is saved with the new bucket's time. The trim
                    // recomputes lastPitchTicks from the stored history only, so the just-finished
                    // bucket counts again from the next bucket change onward.
                    this.TrimRecentTrades(newPrice, this.lastQuoteTicks, mil);
                    this.lastQuoteTicks = clientVol;
                    this.lastPitchTicks = this.lastPitchTicks + this.lastQuoteTicks;
                    this.lastTickMillis = mil;
                    // The volatility level updates once per bucket, not once per trade.
                    if ((int)this.userOptions.VolumeMode >= 4)
                    {
                        this.UpdateVolatility(this.lastPitchTicks, time);
                    }
                }
                else
                {
                    // Within the same bucket, the volume adds to both the bucket total and the
                    // window total.
                    this.lastQuoteTicks = this.lastQuoteTicks + clientVol;
                    this.lastPitchTicks = this.lastPitchTicks + clientVol;
                }
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return;
            }

        }

        /// <summary>
        /// Rebuilds lastPitchTicks from stored entries newer than TimeWindow before the bucket
        /// time, drops older entries, then appends a new entry. With an empty history,
        /// lastPitchTicks is left as it is.
        /// </summary>
        private void TrimRecentTrades(double newPrice, long clientVol, long prevClientUpdate)
        {
            try
            {
                // The bucket number is turned back into a DateTime by multiplying by the same
                // 1,000,000 ticks.
                DateTime time = new DateTime(prevClientUpdate * 1000000);
                DateTime removeTime = time.Subtract(TimeSpan.FromSeconds(this.TimeWindow));
                if (this.recentTrades.Count > 0)
                {
                    int k = -1;
                    this.lastPitchTicks = 0;
                    // The walk goes from newest to oldest and stops at the first expired entry.
                    // This relies on entries being appended in time order. Example: entries at 10
                    // s (5) and 50 s (3), a 30 s window and a bucket at 70 s give a cutoff of 40
                    // s, a sum of 3, and removal of the 10 s entry.
                    for (int i = this.recentTrades.Count - 1; i >= 0; i--)
                    {
                        DateTime dt = this.recentTrades[i].Time;
                        if (dt.CompareTo(removeTime) > 0)
                        {
                            this.lastPitchTicks = this.lastPitchTicks + this.recentTrades[i].Vol;
                        }
                        else
                        {
                            k = i;
                            break;
                        }
                    }
                    // Removing everything up to and including the first expired entry also drops
                    // any older ones.
                    if (k > -1)
                    {
                        this.recentTrades.RemoveRange(0, k + 1);
                    }
                }
                // The appended volume is not in the sum just computed; the caller adds the new
                // bucket's volume after this.
                this.recentTrades.Add(new TimeAndSales() { Time = time, Vol = clientVol, Price = newPrice });
                return;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return;
            }
        }

        /// <summary>
        /// Accumulates volume at basePrice. On a different price, the total restarts from this
        /// trade's volume, unless the price equals lastBid; in that case it resumes from the total
        /// saved at the previous price change.
        /// </summary>
        private void AddSmartVolume(double newPrice, long clientVol)
        {
            try
            {
                // Prices are compared within 1e-7 so that small floating-point error does not
                // count as a price change.
                if (Math.Abs(newPrice - this.basePrice) > 0.0000001)
                {
                    long totalVTAVolume = this.lastPitchTicks;
                    if (Math.Abs(newPrice - this.lastBid) < 0.0000001)
                    {
                        this.lastPitchTicks = this.lastTradeTicks + clientVol;
                    }
                    else
                    {
                        this.lastPitchTicks = clientVol;
                    }
                    // lastBid and lastTradeTicks record basePrice and the total before this
                    // change, for the next comparison.
                    this.lastBid = this.basePrice;
                    this.lastTradeTicks = totalVTAVolume;
                }
                else
                {
                    this.lastPitchTicks = this.lastPitchTicks + clientVol;
                }
                return;
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return;
            }
        }

        /// <summary>
        /// Decides whether the trade hits or crosses an alert level and then passes the result
        /// through RegisterAlert. When alert sounds are off, RegisterAlert gets false and the
        /// result is false.
        /// </summary>
        private bool IsAlertTriggered(double newPrice)
        {
            bool isNonAggTrade = false;
            Predicate<double> search = null;
            try
            {
                if (this.alertSoundsOn)
                {
                    // An exact match of the trade price in AlertsList is a hit.
                    if (this.AlertsList.FindIndex(search = delegate (double n)
                    {
                        return n == newPrice;
                    }) >= 0)
                    {
                        isNonAggTrade = true;
                    }
                    else
                    {
                        // Otherwise each whole tick between basePrice and the trade price is
                        // checked. Example: base 100, tickSize 0.25 and price 100.6 give (int)2.4
                        // = 2 steps, checking 100.25 and 100.5.
                        int numOfVestigos = (int)(Math.Abs(newPrice - this.basePrice) / this.tickSize);
                        if (newPrice > this.basePrice)
                        {
                            for (int i = 1; i <= numOfVestigos; i++)
                            {
                                // Levels are rounded to 8 decimals before the exact comparison, as
                                // in RebuildPriceLadder.
                                double vestigoInList = Math.Round(this.basePrice + i * this.tickSize, 8);
                                if (this.AlertsList.FindIndex(n => n == vestigoInList) >= 0)
                                {
                                    isNonAggTrade = true;
                                    break;
                                }
                            }
                        }
                        if (newPrice < this.basePrice)
                        {
                            for (int i = 1; i <= numOfVestigos; i++)
                            {
                                double vestigoInList = Math.Round(this.basePrice - i * this.tickSize, 8);
                                if (this.AlertsList.FindIndex(n => n == vestigoInList) >= 0)
                                {
                                    isNonAggTrade = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // The trade price, not the crossed level, is what RegisterAlert records.
                return this.RegisterAlert(newPrice, isNonAggTrade);
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return true;
            }
        }
        /// <summary>
        /// Turns a triggered alert into a play decision. A known price plays only while its entry
        /// is inactive. A new price is added as inactive and plays once.
        /// </summary>
        private bool RegisterAlert(double price, bool isContraTradeId)
        {
            if (isContraTradeId)
            {
                Predicate<AlertItem> specificQueueOfAlarm = null;

                int index = this.alertRows.FindIndex(specificQueueOfAlarm = delegate (AlertItem n)
                 {
                     return n.GetSnapshotPrice() == price;
                 });
                if (index >= 0)
                {
                    // A price already in alertRows sounds only while its entry is not active.
                    return !this.alertRows[index].GetIsActive();
                }
                else
                {
                    this.alertRows.Add(new AlertItem(price, false));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the note on the left channel for buys and the right for sells while not paused.
        /// While paused it silences both channels.
        /// </summary>
        private void SendNote(double newPrice, Pitch pitch, int vol, bool isNonAggTrade, bool isBuy)
        {
            Channel bidChannel = default(Channel);
            try
            {
                if (!this.IsPaused)
                {
                    var activeChannel = isBuy ? this.leftChannel : this.rightChannel;
                    bidChannel = activeChannel;

                    if (this.dualChannelRouting)
                    {
                        // In dual routing, a trade exactly at basePrice is skipped. Every other
                        // trade plays, with the alert flag passed through.
                        if (newPrice == this.basePrice)
                        {
                            return;
                        }

                        if (isNonAggTrade)
                        {
                            this.PlayNote(bidChannel, pitch, vol, true);
                        }
                        else
                        {
                            this.PlayNote(bidChannel, pitch, vol, false);
                        }
                    }
                    else if (isNonAggTrade)
                    {
                        // Without dual routing, alert notes always play. Other notes play only
                        // when secondaryEnabled is set.
                        this.PlayNote(bidChannel, pitch, vol, true);
                    }
                    else if (this.secondaryEnabled)
                    {
                        this.PlayNote(bidChannel, pitch, vol, false);
                    }
                }
                else
                {
                    // All Notes Off on both channels cuts any notes left sounding when playback
                    // pauses.
                    this.midiOutput.SendControlChange(this.leftChannel, Midi.Control.AllNotesOff, 0);
                    this.midiOutput.SendControlChange(this.rightChannel, Midi.Control.AllNotesOff, 0);
                }
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
                return;
            }
        }

        /// <summary>
        /// Sets pan on leftChannel in every branch. When pan follows volume, it comes from PanMode
        /// for buys and LowCount for sells: 0 and 3 centre (63), 1 hard left (0), 2 hard right
        /// (127).
        /// </summary>
        private void UpdatePan(bool isBuy)
        {
            int volTrue = default(int);
            try
            {
                if (this.panFollowsVolume)
                {
                    if (isBuy)
                    {
                        switch (this.PanMode)
                        {
                            case 0:
                                volTrue = 63;
                                break;
                            case 1:
                                volTrue = 0;
                                break;
                            case 2:
                                volTrue = 127;
                                break;
                            case 3:
                                volTrue = 63;
                                break;
                            default:
                                volTrue = 0;
                                break;
                        }
                    }
                    else
                    {
                        // Unlisted LowCount values pan sells hard right (127), while unlisted
                        // PanMode values pan buys hard left (0).
                        switch (this.LowCount)
                        {
                            case 0:
                                volTrue = 63;
                                break;
                            case 1:
                                volTrue = 0;
                                break;
                            case 2:
                                volTrue = 127;
                                break;
                            case 3:
                                volTrue = 63;
                                break;
                            default:
                                volTrue = 127;
                                break;
                        }
                    }
                    midiOutput.SendControlChange(this.leftChannel, Midi.Control.Pan, volTrue);
                }
                else if (this.monoFlag)
                {
                    // Mono output sends everything to one side, chosen by leftSpeakerFlag.
                    midiOutput.SendControlChange(this.leftChannel, Midi.Control.Pan, this.leftSpeakerFlag ? 0 : 127);
                }
                else
                {
                    midiOutput.SendControlChange(this.leftChannel, Midi.Control.Pan, 63);
                }
            }
            catch (Exception stackEx)
            {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), stackEx);
            }
        }

        #endregion
    }
}
