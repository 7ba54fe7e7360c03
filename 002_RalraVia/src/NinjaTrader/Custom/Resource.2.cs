namespace NinjaTrader.Custom {
    public partial class Resource {
        
        /// <summary>
        /// Every getter in this part follows one pattern. It asks StringTable.StringTable.Get for
        /// the resource key at a fixed integer index, then reads that key from ResourceManager in
        /// the culture held by SpUsbDELk. Nothing is cached, so each read repeats both lookups.
        /// </summary>
        public static string NinjaScriptDrawingToolsGannAngleRatioY {
            // NoInlining keeps this getter as its own method, so the JIT never folds the lookup
            // into the caller. The same attribute is on every getter here, and a new getter should
            // carry it too.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The integer is an index into StringTable, not the text itself. A property is
                // tied to its text only through this index, so copying a getter without changing
                // the number returns the copied property's text.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16108), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// A group of drawing tool labels starts here. The key indices rise in the order the
        /// properties are declared, and the gap between neighbours varies, so a new index cannot be
        /// worked out from the one before it.
        /// </summary>
        public static string NinjaScriptDrawingToolsGannAngles {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // ResourceManager.GetString returns null when no resource set on the culture
                // fallback chain holds the key. A missing entry therefore shows up as a null
                // label, not as an exception.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16188), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The Prompt properties are separate resources from the plain names above them. The name
        /// and its prompt can change independently.
        /// </summary>
        public static string NinjaScriptDrawingToolsGannAnglesPrompt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The prompt has its own index. It shares nothing with the GannAngles name except
                // the culture argument.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16258), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The ShapesAreaBrush and ShapesOutlineBrush labels serve the shape tools as a set, so a
        /// change to one usually belongs in both.
        /// </summary>
        public static string NinjaScriptDrawingToolShapesAreaBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // When SpUsbDELk is null, ResourceManager falls back to the current UI culture of
                // the calling thread. Text can then differ from thread to thread.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16340), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolShapesOutlineBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16418), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The PriceLevel labels from here on are read one at a time. Nothing here checks that they
        /// come from the same culture, except the shared SpUsbDELk value read at each call.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevelIsVisible {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // SpUsbDELk is read anew on every access. If it changes between two reads, two
                // labels shown on one screen can come from different cultures.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16502), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolsPriceLevelLineStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16590), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// PriceLevels and PriceLevelsPrompt are a name and prompt pair, like GannAngles above.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevels {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16680), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolsPriceLevelsPrompt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16752), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The Unset label is a separate resource from Value. The two are looked up independently.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevelUnset {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16836), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolsPriceLevelValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16916), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// Stroke and Text are general drawing tool labels rather than members of a single tool's
        /// group.
        /// </summary>
        public static string NinjaScriptDrawingToolStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16996), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolText {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17056), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The Text labels from here to TextOutlineVisible describe properties of the text tool.
        /// Each one still resolves to its own key.
        /// </summary>
        public static string NinjaScriptDrawingToolTextAlignment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17112), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTextBackBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17186), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTextBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17260), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// TextFixed and TextFixedTextPosition are separate entries. The second is not built by
        /// combining the first with another string.
        /// </summary>
        public static string NinjaScriptDrawingToolTextFixed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17326), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTextFixedTextPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17392), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTextFont {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17482), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTextOutlineStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17546), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTextOutlineVisible {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17628), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// A group of TrendChannel labels starts here: the tool name, its description, four anchor
        /// display names and two strokes.
        /// </summary>
        public static string NinjaScriptDrawingToolTrendChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17712), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The description is a longer text stored as its own resource, read in the same way as the
        /// short labels.
        /// </summary>
        public static string NinjaScriptDrawingToolTrendChannelDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17784), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The End1, End2, Start1 and Start2 anchor names each have their own index. They are not
        /// produced by formatting one template with a number.
        /// </summary>
        public static string NinjaScriptDrawingToolTrendChannelEnd1AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17878), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// This anchor index is exactly 114 above End1's (17992 - 17878). Only these two neighbours
        /// show that spacing, so spacing is not a reliable rule.
        /// </summary>
        public static string NinjaScriptDrawingToolTrendChannelEnd2AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17992), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelParallelStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18106), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// Start1 follows ParallelStroke in declaration order, so the indices follow declaration
        /// order, not the anchor order start then end.
        /// </summary>
        public static string NinjaScriptDrawingToolTrendChannelStart1AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18206), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelStart2AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18324), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelTrendStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18442), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// Triangle and VerticalLine are single tool names with no prompt or description in this
        /// part.
        /// </summary>
        public static string NinjaScriptDrawingToolTriangle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18536), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptDrawingToolVerticalLine {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18600), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// NinjaScriptGeneral is a single general heading and belongs to none of the tool or
        /// indicator groups.
        /// </summary>
        public static string NinjaScriptGeneral {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18672), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// A group of genetic optimizer setting labels starts here. Property names ending in
        /// Percent say nothing about the text's format, and no percent value is applied here.
        /// </summary>
        public static string NinjaScriptGeneticOptimizerAveragePerformanceOffsetPercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Only the label text is returned. The optimizer values these labels describe are
                // not read or checked in this type.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18712), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerConvergenceThreshold {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18832), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerCrossoverIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18930), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerCrossoverRatePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19016), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// FastGenerations, Generations and SlowGenerations are three separate resources. None is
        /// derived from another.
        /// </summary>
        public static string NinjaScriptGeneticOptimizerFastGenerations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19114), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerGenerations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19202), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// GenerationSize and Generations have distinct keys even though the names differ only in
        /// their endings. Look up by exact property name when changing one.
        /// </summary>
        public static string NinjaScriptGeneticOptimizerGenerationSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19282), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerMinimumPerformance {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19368), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerMutationRatePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19462), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerMutationStrengthPercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19558), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerResetSizePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19662), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerSlowGenerations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19752), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerStabilitySizePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19840), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// NinjaScriptIndicator is a single heading read before the indicator description group
        /// that follows.
        /// </summary>
        public static string NinjaScriptIndicator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19938), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// A group of indicator descriptions starts here, one property per indicator, named with
        /// the short form as it stands.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionADL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Each description resolves through the same ResourceManager and SpUsbDELk as the
                // drawing tool labels, so a culture change affects both groups together.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19982), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// ADX and ADXR are different properties with different indices, one character apart in
        /// name. Callers must use the exact property.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionADX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20054), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionADXR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20126), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionAPZ {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20200), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionAroon {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20272), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// AroonOscillator has its own entry, separate from Aroon. The two texts are not linked.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionAroonOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20348), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionATR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20444), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBarTimer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20516), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBollinger {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20598), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBOP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20682), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// BuySellPressure and BuySellVolume are separate descriptions, each with its own index.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionBuySellPressure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20754), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBuySellVolume {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20850), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCandlestickPattern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20942), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCCI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21044), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// The three Chaikin descriptions each have a separate key, 98, 100 and 100 indices apart
        /// (21116, 21214, 21314).
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionChaikinMoneyFlow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21116), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionChaikinOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21214), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionChaikinVolatility {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21314), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCMO {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21414), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionConstantLines {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21486), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCurrentDayOHL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21578), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCustomPlotSample {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21670), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDarvas {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21768), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21846), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// DM, DMI and DMIndex are three different properties. A shared prefix does not mean a
        /// shared resource.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionDM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21920), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDMI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21990), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDMIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22062), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDonchianChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22142), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDoubleStochastics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22238), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionEaseOfMovement {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22338), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22432), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionFisherTransform {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22504), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionFOSC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22600), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionHMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22674), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionKAMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22746), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionKeltnerChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22820), SpUsbDELk);
            }
        }
        
        /// <summary>
        /// KeyReversalDown ends this part. Any further description property should follow the same
        /// pattern, a fixed index plus SpUsbDELk, to stay consistent.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionKeyReversalDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22914), SpUsbDELk);
            }
        }
    }
}
