/*
 * Exposes localized text as read-only static string properties of the partial Resource class, in
 * three groups: drawing tool labels, genetic optimizer labels and indicator descriptions. Each
 * getter passes a fixed integer to StringTable.StringTable.Get to get a resource key. It then
 * hands that key and resourceCulture to ResourceManager.GetString and returns the result
 * unchanged. The getters keep no state of their own and share only ResourceManager and
 * resourceCulture, which are read afresh on every call. No getter calls another, so they can be
 * read in any order and any number of times.
 */
namespace NinjaTrader.Custom {
    public partial class Resource {
        
        /// <summary>
        /// Every getter in this part follows one pattern. It asks StringTable.StringTable.Get for
        /// the resource key at a fixed integer index, then reads that key from ResourceManager in
        /// the culture held by resourceCulture. Nothing is cached, so each read repeats both lookups.
        /// </summary>
        public static string NinjaScriptDrawingToolsGannAngleRatioY {
            // NoInlining stops the JIT from folding this getter into its callers. Every read is a
            // real call, and the getter keeps its own frame in stack traces. The same attribute
            // sits on every getter in this part.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // ResourceManager.GetString returns null when the key is found neither in the
                // requested culture nor in any fallback culture. A caller that shows this label
                // should therefore handle a null result rather than assume there is text.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16108), resourceCulture);
            }
        }
        
        /// <summary>
        /// The text returned depends only on the integer passed to StringTable.StringTable.Get, not
        /// on the property name. Renaming this property leaves its text unchanged, but it breaks
        /// every caller that binds to the old name.
        /// </summary>
        public static string NinjaScriptDrawingToolsGannAngles {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString matches keys case-sensitively unless IgnoreCase is set on the
                // ResourceManager. The key produced for this index must match the stored resource
                // name exactly, including letter case.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16188), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Prompt label and the base label above it are two independent lookups with nothing
        /// tying them together. A culture that translates one key but not the other shows the pair
        /// in two languages.
        /// </summary>
        public static string NinjaScriptDrawingToolsGannAnglesPrompt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Fallback walks up the culture tree. Say resourceCulture is fr-CA and the key
                // exists only in the fr resources and the neutral ones: GetString returns the fr
                // text. If the key exists only in the neutral resources, the neutral text is
                // returned instead.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16258), resourceCulture);
            }
        }
        
        /// <summary>
        /// The property has only a get accessor, so callers can read the label but never assign it.
        /// Changing what it shows means changing the resources or the index passed to Get, not the
        /// callers.
        /// </summary>
        public static string NinjaScriptDrawingToolShapesAreaBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // When resourceCulture is null, ResourceManager falls back to the current UI culture of
                // the calling thread. Text can then differ from thread to thread.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16340), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolShapesOutlineBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If the value stored under the key is not a string, GetString throws
                // InvalidOperationException instead of returning it. The resource behind this
                // index must be a string entry for the getter to succeed.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16418), resourceCulture);
            }
        }
        
        /// <summary>
        /// The PriceLevel labels from here on are read one at a time. Nothing here checks that they
        /// come from the same culture, except the shared resourceCulture value read at each call.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevelIsVisible {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // resourceCulture is read anew on every access. If it changes between two reads, two
                // labels shown on one screen can come from different cultures.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16502), resourceCulture);
            }
        }
        
        /// <summary>
        /// Changing the integer passed to Get changes the key, and so the text. The compiler does
        /// not check that an index yields a key present in the resources, so a wrong index shows up
        /// only at run time, as null or as the wrong text.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevelLineStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16590), resourceCulture);
            }
        }
        
        /// <summary>
        /// PriceLevels and PriceLevelsPrompt differ only in their index. Reading both costs two
        /// full lookup pairs, one Get and one GetString per property, even though the names are
        /// related.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevels {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16680), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolsPriceLevelsPrompt {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16752), resourceCulture);
            }
        }
        
        /// <summary>
        /// PriceLevelUnset is read like any other label. The getter makes no checks of its own and
        /// returns whatever GetString yields for the current resourceCulture, including null.
        /// </summary>
        public static string NinjaScriptDrawingToolsPriceLevelUnset {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16836), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolsPriceLevelValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Sometimes no resource set can be found for either the requested culture or the
                // neutral resources. GetString then throws MissingManifestResourceException
                // instead of returning null. That exception passes straight out of this getter,
                // which has no try block.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16916), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Stroke and the Text labels below carry no tool name in their property names. The
                // getter cannot tell which tool is asking, so every caller gets the same text for
                // the same culture.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(16996), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolText {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // If StringTable.StringTable.Get returned null for this index, GetString would
                // throw ArgumentNullException before any culture lookup. A non-null key that
                // matches nothing yields null instead.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17056), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextAlignment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter returns the stored string untouched, with no trimming, formatting or
                // culture-specific casing. Any format placeholders the text may hold are left for
                // the caller to fill.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17112), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextBackBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17186), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextBrush {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17260), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextFixed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // TextFixed and TextFixedTextPosition are separate keys behind separate indices.
                // Reading one does nothing for the other, and each triggers its own Get and
                // GetString call.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17326), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextFixedTextPosition {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17392), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextFont {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Reading a label on every render or refresh repeats both lookups each time. A
                // caller that needs the same label many times in one pass can hold it in a local.
                // That also pins the label to the culture in effect when it was read.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17482), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextOutlineStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17546), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTextOutlineVisible {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17628), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The TrendChannel getters from here to TrendStroke each use their own index, and
                // none reads another. Adding, removing or reordering them in the source changes no
                // returned text.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17712), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17784), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelEnd1AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Start1, Start2, End1 and End2 are four separate lookups for the anchor labels. A
                // caller that lists all four anchors makes eight calls in total: one to Get and
                // one to GetString per label.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17878), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelEnd2AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(17992), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelParallelStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18106), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelStart1AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18206), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelStart2AnchorDisplayName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18324), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTrendChannelTrendStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18442), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolTriangle {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18536), resourceCulture);
            }
        }
        
        public static string NinjaScriptDrawingToolVerticalLine {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18600), resourceCulture);
            }
        }
        
        /// <summary>
        /// NinjaScriptGeneral sits between the drawing tool and optimizer groups but is read the
        /// same way. Member order in a class does not affect lookups, so its position has no effect
        /// on its text.
        /// </summary>
        public static string NinjaScriptGeneral {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The global:: prefix resolves StringTable and System from the root namespace. A
                // type named StringTable or System declared inside this namespace therefore cannot
                // capture these references.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18672), resourceCulture);
            }
        }
        
        /// <summary>
        /// The GeneticOptimizer getters return display text only. Nothing here reads, checks or
        /// formats any optimizer setting, so no range or unit suggested by a name such as Percent
        /// is enforced by these properties.
        /// </summary>
        public static string NinjaScriptGeneticOptimizerAveragePerformanceOffsetPercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18712), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerConvergenceThreshold {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18832), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerCrossoverIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(18930), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerCrossoverRatePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // CrossoverRatePercent and MutationRatePercent are unrelated lookups, even though
                // their names pair up. A missing translation for one does not affect the other.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19016), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerFastGenerations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19114), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerGenerations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Generations, FastGenerations and SlowGenerations each read a different key. No
                // label is derived from another, so editing one text changes only that label.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19202), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerGenerationSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Each optimizer label is fetched only when its property is read. Nothing here
                // loads the whole group at once, so a label that is never read never reaches
                // ResourceManager.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19282), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerMinimumPerformance {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19368), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerMutationRatePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19462), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerMutationStrengthPercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19558), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerResetSizePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19662), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerSlowGenerations {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19752), resourceCulture);
            }
        }
        
        public static string NinjaScriptGeneticOptimizerStabilitySizePercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // StabilitySizePercent closes the optimizer group. The group's getters have no
                // cross-checks, so a new label needs only a new property with its own index and
                // leaves the existing ones untouched.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19840), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // NinjaScriptIndicator returns a label under its own key. The Description getters
                // that follow use different keys but go through the same two calls.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19938), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionADL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Each description resolves through the same ResourceManager and resourceCulture as the
                // drawing tool labels, so a culture change affects both groups together.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(19982), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionADX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The ADX and ADXR descriptions use distinct indices, and no text is shared
                // between them. Each needs its own entry in every translated culture, or it falls
                // back on its own.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20054), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionADXR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20126), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionAPZ {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20200), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionAroon {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20272), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionAroonOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The description returned is whatever string the resources hold. This getter does
                // not shorten or wrap it, so any limit on displayed length belongs to the code
                // that shows it.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20348), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionATR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20444), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBarTimer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20516), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBollinger {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20598), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBOP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Resource is partial, so these getters compile into the same class as
                // ResourceManager and resourceCulture. That is why they can use those members
                // without qualification.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20682), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBuySellPressure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Two reads of this getter return equal strings as long as resourceCulture, the
                // resources and what Get returns for the index all stay the same. Only a change in
                // one of those changes the result.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20754), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionBuySellVolume {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20850), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCandlestickPattern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(20942), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCCI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21044), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionChaikinMoneyFlow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The Chaikin descriptions are three separate getters with three indices. Reading
                // all three makes six calls, two per description.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21116), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionChaikinOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21214), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionChaikinVolatility {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21314), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCMO {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21414), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionConstantLines {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21486), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCurrentDayOHL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21578), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionCustomPlotSample {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // CustomPlotSample is read the same way as the other descriptions. Nothing in the
                // getter treats it differently from its neighbours.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21670), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDarvas {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21768), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21846), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21920), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDMI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // DM, DMI and DMIndex map to three different indices. In calling code, the
                // property name is the only thing that separates them, so a caller must choose the
                // property by its exact name.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(21990), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDMIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22062), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDonchianChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter takes no arguments, so it cannot return a description in any culture
                // other than resourceCulture. Getting another culture means calling
                // ResourceManager.GetString directly with that culture.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22142), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionDoubleStochastics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22238), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionEaseOfMovement {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22338), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22432), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionFisherTransform {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22504), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionFOSC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter is static and keeps no instance, so it can be read before any
                // indicator exists. It needs only ResourceManager and resourceCulture to be
                // usable.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22600), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionHMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22674), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionKAMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22746), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorDescriptionKeltnerChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22820), resourceCulture);
            }
        }
        
        /// <summary>
        /// KeyReversalDown ends this part. Any further description property should follow the same
        /// pattern, a fixed index plus resourceCulture, to stay consistent.
        /// </summary>
        public static string NinjaScriptIndicatorDescriptionKeyReversalDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Only the integer appears here, so searching this class for a resource name finds
                // nothing. To trace which entry a property reads, follow what
                // StringTable.StringTable.Get returns for its index.
                return ResourceManager.GetString(global::StringTable.StringTable.Get(22914), resourceCulture);
            }
        }
    }
}
