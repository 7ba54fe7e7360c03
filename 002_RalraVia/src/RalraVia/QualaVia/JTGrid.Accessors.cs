/*
 * Exposes the grid form's colours, fonts, tick counters, row indexes and state flags through
 * accessors that read or write private fields directly. It also holds the form's lifecycle
 * helpers: a log dump of a string list, a cancel of one resting order picked by scanning the
 * price-keyed order book, a teardown that disposes or drops the resources the form holds, and
 * UI-thread marshalling for Update and Refresh. The teardown leaves services, cells, pens and
 * fonts released or null, so it belongs at the end of the form's life. Every accessor and method
 * here is marked NoInlining, so the JIT keeps each one as a separate call.
 */
namespace RalraVia.QualaVia
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;

    public partial class JTGrid : Form {
        
        /// <summary>
        /// Each colour accessor from here on is a plain pass-through: the getter returns one
        /// private field and the setter stores into that same field with no validation, change
        /// event or invalidation. Assigning a colour does not by itself trigger a redraw. The
        /// backing field is the one named in the getter, and its name often differs from the
        /// property's.
        /// </summary>
        protected internal Color AskDepthFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return strengthTrackColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {strengthTrackColor = value;}}
        protected internal Color AskDepthBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return alertColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {alertColor = value;}}
        protected internal Color AskDepthTotalFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return warningColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {warningColor = value;}}
        protected internal Color AskDepthHighlight {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return infoColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {infoColor = value;}}
        protected internal Color AskSnapshotFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return buyColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {buyColor = value;}}
        protected internal Color AskSnapshotBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return sellColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {sellColor = value;}}
        protected internal Color AskSnapshotInsideBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return volumeBarColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {volumeBarColor = value;}}
        protected internal Color AskTotalFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return volumeBarAltColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {volumeBarAltColor = value;}}
        /// <summary>
        /// Backed by askTotalBackColor; like the others, reading before any assignment returns the
        /// field's default, which for Color is Color.Empty.
        /// </summary>
        protected internal Color AskTotalBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return askTotalBackColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {askTotalBackColor = value;}}
        protected internal Color AskTotalHighlight {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return spreadColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {spreadColor = value;}}
        protected internal Color VolProfileFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return cursorColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {cursorColor = value;}}
        protected internal Color VolProfileBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return focusColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {focusColor = value;}}
        protected internal Color VolProfileHighlight {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return disabledColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {disabledColor = value;}}
        protected internal Color Histogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return openColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {openColor = value;}}
        protected internal Color BidTotalHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return closedColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {closedColor = value;}}
        protected internal Color AskTotalHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return highVolumeColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {highVolumeColor = value;}}
        protected internal Color BidCurrentHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return lowVolumeColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {lowVolumeColor = value;}}
        protected internal Color AskCurrentHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return gridTextColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {gridTextColor = value;}}
        protected internal Color OrderGridLine {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return subtleTextColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {subtleTextColor = value;}}
        protected internal Color OrderDataBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return emptyBackColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {emptyBackColor = value;}}
        protected internal Color OrderDataFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return clearedForeColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {clearedForeColor = value;}}
        protected internal Color OrderDataHighlight {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return highlightBackColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {highlightBackColor = value;}}
        protected internal Color OrderDataBuyBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return bidPositionColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {bidPositionColor = value;}}
        protected internal Color OrderDataBuyFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return buyForeColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {buyForeColor = value;}}
        protected internal Color OrderDataSellBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return askPositionColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {askPositionColor = value;}}
        protected internal Color OrderDataSellFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return cancelledColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {cancelledColor = value;}}
        protected internal Color BuyButtonBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return markerColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {markerColor = value;}}
        protected internal Color SellButtonBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return fillColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {fillColor = value;}}
        protected internal Color FlatButtonBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return ribbonColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {ribbonColor = value;}}
        /// <summary>
        /// The setter writes dividerColor, the same field the getter returns, so the pair stays
        /// consistent.
        /// </summary>
        protected internal Color CancelButtonBack {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return dividerColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {dividerColor  = value;}}
        protected internal Color BuyButtonFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return outlineColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {outlineColor = value;}}
        protected internal Color SellButtonFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return glowColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {glowColor = value;}}
        protected internal Color FlatButtonFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return hatchColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {hatchColor = value;}}
        protected internal Color CancelButtonFore {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return scrollColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {scrollColor = value;}}
        protected internal Color SimBackColor {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return thumbColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {thumbColor = value;}}
        protected internal Color PullOrderHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return separatorColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {separatorColor = value;}}
        protected internal Color AddOrderHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return stopColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {stopColor = value;}}
        /// <summary>
        /// AllowTrading and StaticDOM are read-only views of hasMarketData and isDomMode. With no
        /// setter, they change only when code inside the class writes those fields.
        /// </summary>
        protected internal bool AllowTrading {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return hasMarketData;}}
        protected internal bool StaticDOM {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return isDomMode;}}
        /// <summary>
        /// Returns ColumnCount unchanged, with no clamping or caching.
        /// </summary>
        protected internal int    NumberOfColumns {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return ColumnCount;}}
        /// <summary>
        /// Returns hoverCell, which ReleaseGridResources disposes and sets to null, so after
        /// teardown this property yields null.
        /// </summary>
        protected internal JTCell SwappedPriceCell {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return hoverCell;}}
        /// <summary>
        /// Rectangle is a value type, so the getter hands back a copy of gridBounds. Calling a
        /// mutating method such as Inflate on the result leaves the field unchanged; the new
        /// rectangle must be assigned back through the setter.
        /// </summary>
        protected internal Rectangle UpdateArea {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return gridBounds;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {gridBounds = value;}}
        protected internal Color AskOrderHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return tickColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {tickColor = value;}}
        protected internal Color BidOrderHistogram {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return trackColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {trackColor = value;}}
        /// <summary>
        /// These four long properties read and write lastQuoteTicks, lastTimerTicks,
        /// lastSnapshotTicks and lastBidSnapshotTicks. The setters store any value, including zero
        /// or negatives, without checks.
        /// </summary>
        protected internal long AskLevelOrders {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return lastQuoteTicks;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {lastQuoteTicks = value;}}
        protected internal long BidLevelOrders {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return lastTimerTicks;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {lastTimerTicks = value;}}
        protected internal long AskSnapshotTotals {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return lastSnapshotTicks;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {lastSnapshotTicks = value;}}
        protected internal long BidSnapshotTotals {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return lastBidSnapshotTicks;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {lastBidSnapshotTicks = value;}}
        /// <summary>
        /// Read-only view of isChartVisible.
        /// </summary>
        protected internal bool PlaceOrders {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return isChartVisible;}}
        protected internal Color PointOfControlColor {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return captionColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {captionColor = value;}}
        protected internal Color ValueAreaColor {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return labelColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {labelColor = value;}}
        protected internal Color VWAPColor {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return captionTextColor;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {captionTextColor = value;}}
        /// <summary>
        /// The four row properties are read-only views of visibleCount, scrollStep, maxRows and
        /// maxColumns. Callers cannot move these rows through them.
        /// </summary>
        protected internal int  ValueAreaHighRow {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return visibleCount;}}
        protected internal int  ValueAreaLowRow {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return scrollStep;}}
        protected internal int  PointOfControlRow {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return maxRows;}}
        protected internal int  VWAPRow {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return maxColumns;}}
        /// <summary>
        /// The setter only swaps the reference. It does not dispose the Font it replaces.
        /// ReleaseGridResources disposes whichever font is held at that time.
        /// </summary>
        protected internal Font OrderDataFont {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return orderDataFont;}[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set {orderDataFont = value;}}
        /// <summary>
        /// Both flags are read live from theAppearance on every call rather than cached. They
        /// reflect its current settings and throw NullReferenceException if theAppearance is null.
        /// </summary>
        protected internal bool DrawOrdersVertical {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return theAppearance.DisplayOrdersVertical;}}
        protected internal bool ReduceOrderFont {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return theAppearance.ReduceOrderFont;}}
        /// <summary>
        /// Public read-only views of pendingPositionPrice, isMeterEnabled and meterStep. Outside
        /// callers can observe the position values but cannot set them.
        /// </summary>
        public double PositionPrice {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return pendingPositionPrice;}}
        public bool PositionDirection {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return isMeterEnabled;}}
        public int PositionVolume {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {return meterStep;}}
        /// <summary>
        /// OrderRefresh and PositionRefresh expose isUpdatingOrders and isStarted unchanged.
        /// </summary>
        public bool OrderRefresh {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return isUpdatingOrders;}}
        public bool PositionRefresh {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return isStarted;}}
        /// <summary>
        /// Logs the string-table entry 90678, then the message, then the same entry again, then
        /// each list item in index order, one log call per line. An empty list produces only the
        /// three header lines. A null list gets through the three header lines and then throws at
        /// input.Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void DisplayList(string message, List<string> input){JTLogger.Log(StringTable.Get(90678));JTLogger.Log(message);JTLogger.Log(StringTable.Get(90678));for(int a = 0; a < input.Count;a++){JTLogger.Log(input[a]);}}
        /// <summary>
        /// Walks ordersByPrice in the dictionary's enumeration order and takes the first key of
        /// each inner dictionary, breaking after one key. A later level overwrites the choice, but
        /// an empty level leaves it untouched. For levels {100.5: A, B; 101.0: empty; 101.25: C}
        /// the key is C; for {100.5: A; 101.0: empty} it stays A. The string overload of
        /// CancelOrder is called only when some key was found, so at most one order is cancelled
        /// per call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void CancelOrder(){string b = "";foreach(KeyValuePair<double,SerializableDictionary<string,JTOrderItem>> a in ordersByPrice){SerializableDictionary<string,JTOrderItem> d = ordersByPrice[a.Key];foreach(KeyValuePair<string,JTOrderItem> c in d){b = c.Key;break;}}if(b != ""){CancelOrder(b);}}
        /// <summary>
        /// Tears down the form's resources step by step. Nearly every step sits in its own
        /// try/catch, so a failure in one does not stop the rest. Each caught exception overwrites
        /// lastError, so only the latest one is held when the method ends.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal void ReleaseGridResources()
{
// The renderer is detached before the strip is disposed, so the strip no longer references it
// during disposal.
toolStrip.Renderer = null;
Exception lastError = null;
try{toolStrip.Dispose();}catch(Exception e){lastError = e;}
// ClearReferences runs before Dispose. The JTTradingInterface field itself is set to null only
// further down.
try{this.JTTradingInterface.ClearReferences();}catch(Exception e){lastError = e;}
try{this.JTTradingInterface.Dispose();}catch(Exception e){lastError = e;}
// The timer is stopped before the reference is dropped so it cannot fire again into a form being
// torn down. If clearLevelTimer is already null, the NullReferenceException is caught and
// recorded.
try{clearLevelTimer.Stop();clearLevelTimer = null;}catch(Exception e){lastError = e;}

// Close, ReleaseReferences and Dispose are guarded separately, so a throw from one still lets the
// next run. The field is nulled whatever happened.
if(depthParameters != null){
try{depthParameters.Close();}catch(Exception e){lastError = e;}
try{depthParameters.ReleaseReferences();}catch(Exception e){lastError = e;}
try{depthParameters.Dispose();}catch(Exception e){lastError = e;}
depthParameters = null;}

if(strengthMeter != null){
// Unlike depthParameters, all four steps share one try. If Close or ReleaseResources throws, the
// remaining calls are skipped and strengthMeter keeps its reference.
try{strengthMeter.Close();strengthMeter.ReleaseResources();strengthMeter.Dispose();strengthMeter = null;}catch(Exception e){lastError = e;}
}
gridDataByKey = null;

// Visits every slot of the two-dimensional cells array, bounded by GetLength(0) and GetLength(1),
// and disposes each non-null cell. A null array throws at GetLength, which is caught, and the
// array reference is then dropped.
try{
int i = 0; while(i < cells.GetLength(0)){
int j = 0; while(j < cells.GetLength(1)){
JTCell cell = cells[i,j];
if(cell != null){cell.Dispose();cell = null;}
j++;}
i++;}
}catch(Exception e){lastError = e;}
cells = null;

// Disposes each non-null column buffer and clears its slot. A throw ends the loop early, and the
// caught error is recorded before the whole array is dropped.
try{
int i = 0; while(i < columnBuffer.Length){
if(columnBuffer[i] != null){columnBuffer[i].Dispose();columnBuffer[i] = null;}
i++;}
}catch(Exception e){lastError = e;}
columnBuffer = null;
// ResetReferences runs before Dispose inside one try. If either throws, displayOptions stays set
// and is tried again further down.
if(displayOptions != null){try{displayOptions.ResetReferences();displayOptions.Dispose();displayOptions = null;}catch(Exception e){lastError = e;}}
depthParameters = null;

// The services, persistence and platform objects are only dereferenced here, not disposed. Any
// disposal they need happens outside this method.
dataService = null;
accountService = null;

tradingService = null;

persistence = null;

platformData = null;

indicatorId = null;

this.JTTradingInterface = null;

debugLogger = null;

depthAndSales = null;

// Both pairs of bid and ask row collections are dropped without clearing them, so other holders of
// the same lists still see their contents.
bidRows2 = null;

askRows2 = null;

bidRows = null;

askRows = null;

// Each pen is disposed and then nulled inside its own try. If Dispose throws, the null assignment
// is skipped and the field stays set.
try{GridPen2.Dispose();GridPen2 = null;}catch(Exception e){lastError = e;}
try{askPen.Dispose();askPen = null;}catch(Exception e){lastError = e;}
try{bidPen.Dispose();bidPen = null;}catch(Exception e){lastError = e;}

// Disposes DisplayFont and clears BaseFont in one try. The order-data font follows in a separate
// try, so a failure here does not keep it from being disposed.
try{DisplayFont.Dispose();BaseFont = null;}catch(Exception e){lastError = e;}
try{orderDataFont.Dispose();orderDataFont = null;}catch(Exception e){lastError = e;}
// From here each remaining object is null-checked before disposal, so entries already released or
// never created are skipped without throwing.
if(alertCell != null){try{alertCell.Dispose();alertCell = null;}catch(Exception e){lastError = e;}}

if(volumeHistory != null){try{volumeHistory.Dispose();volumeHistory = null;}catch(Exception e){lastError = e;}}
// displayOptions is still non-null here only if the earlier reset-and-dispose attempt threw before
// nulling it, so this is a second Dispose attempt.
if(displayOptions != null){try{displayOptions.Dispose();displayOptions = null;}catch(Exception e){lastError = e;}}
if(currentCell != null){try{currentCell.Dispose();currentCell = null;}catch(Exception e){lastError = e;}}
// GridPen2 reaches this check non-null only if the first dispose attempt threw before clearing the
// field.
if(GridPen2 != null){try{GridPen2.Dispose();GridPen2 = null;}catch(Exception e){lastError = e;}}
// hoverCell is the cell returned by SwappedPriceCell. After this line that property returns null.
if(hoverCell != null){try{hoverCell.Dispose();hoverCell = null;}catch(Exception e){lastError = e;}}
// orderByPrice is cleared and then dropped. This is a separate field from the ordersByPrice book
// that CancelOrder scans.
if(orderByPrice != null){try{orderByPrice.Clear();orderByPrice = null;}catch(Exception e){lastError = e;}}
// This call has no try/catch, so an exception from it propagates to the caller. It is the final
// step, so nothing else is skipped.
if(JTGridPaintBox != null)JTGridPaintBox.Dispose();
}
/// <summary>
/// From a thread other than the form's UI thread, InvokeRequired is true and the work is posted
/// with BeginInvoke to run InvokeUpdateOnUiThread later. The call returns without waiting. On the
/// UI thread, Update paints any already-invalidated regions immediately.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void UpdateOnUiThread(){
Action a = null;
if(this.InvokeRequired){if(a == null)a = new Action(InvokeUpdateOnUiThread);this.BeginInvoke(a);}else this.Update();}
/// <summary>
/// Same marshalling as UpdateOnUiThread, but the direct path calls Refresh, which invalidates the
/// whole form and its children and repaints them synchronously. The cross-thread path posts
/// InvokeRefreshOnUiThread through BeginInvoke and returns at once.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void RefreshOnUiThread()
{
Action a = null;
if(this.InvokeRequired){if(a == null)a = new Action(InvokeRefreshOnUiThread);this.BeginInvoke(a);}else this.Refresh();}
/// <summary>
/// The designer component container is disposed only on an explicit dispose (disposing true), not
/// from a finalizer. base.Dispose runs in both cases so the Form releases its window handle and
/// children.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]protected override void Dispose(bool disposing){
if(disposing && components != null){components.Dispose();}
base.Dispose(disposing);}
    }
}
