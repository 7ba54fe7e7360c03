/*
 * Supplies a fixed set of read-only static string properties, each returning one localized text
 * fetched through the class's ResourceManager. Every getter takes the same path: it calls
 * StringTable.uEfjyDnp8I with a constant integer, then passes that result as the lookup key to
 * ResourceManager.GetString, together with the shared resourceCulture field, and returns the
 * answer as it comes back. Nothing is cached or written, so the only state involved is
 * ResourceManager and resourceCulture, both read afresh on each access. The properties do not
 * depend on one another and need no call order; any may be read first, repeatedly, or not at all.
 */
namespace NinjaTrader.Custom {
    public partial class Resource {

        /// <summary>
        /// Traced for Period: a read calls StringTable.uEfjyDnp8I(51178), hands that result and the
        /// current resourceCulture to ResourceManager.GetString, and returns the string GetString
        /// gives back without changing it.
        /// </summary>
        public static string Period {
            // NoInlining keeps this getter a real call, so the lookup runs inside this class on
            // every read. A change of ResourceManager or resourceCulture between reads is picked up on
            // the next access.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // C# evaluates the receiver ResourceManager first, then the StringTable.uEfjyDnp8I
                // call, then resourceCulture, left to right, so the culture used is the one held
                // at the moment this expression runs.
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51178), resourceCulture);
            }
        }
        
        /// <summary>
        /// PeriodD, PeriodK and PeriodQ each pass their own constant (51194, 51212, 51230), all
        /// different from the 51178 used by Period, so the four texts are fetched by four
        /// independent lookups.
        /// </summary>
        public static string PeriodD {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The constants in this class are all different and rise strictly from 51178 at
                // Period to 54376 at Width, in the same order as the property names sorted without
                // regard to case.
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51194), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getters take no arguments, so a caller cannot choose a culture for a single read;
        /// the only culture input is resourceCulture, which has to hold the wanted culture before
        /// the property is read.
        /// </summary>
        public static string PeriodK {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51212), resourceCulture);
            }
        }
        
        public static string PeriodQ {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51230), resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned value is not checked here; whatever GetString yields, including null if the
        /// lookup yields null, reaches the caller unchanged, and any handling of an empty or null
        /// result is left to the caller.
        /// </summary>
        public static string PivotRange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51248), resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the result is not kept, two reads of PlotCurrentValue may differ if
        /// resourceCulture changes between them; copying the value to a local once gives text that
        /// stays the same for the rest of the caller's work.
        /// </summary>
        public static string PlotCurrentValue {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51272), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Horizontal and Vertical texts use separate constants, 51308 and 51382, and separate
        /// calls; reading one does not fetch or prepare the other.
        /// </summary>
        public static string RegionHighlightDirection_Horizontal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51308), resourceCulture);
            }
        }
        
        public static string RegionHighlightDirection_Vertical {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51382), resourceCulture);
            }
        }
        
        /// <summary>
        /// Likewise, the two RegressionChannelType texts are fetched independently with 51452 and
        /// 51514.
        /// </summary>
        public static string RegressionChannelType_Segment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51452), resourceCulture);
            }
        }
        
        public static string RegressionChannelType_StandardDeviation {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51514), resourceCulture);
            }
        }
        
        /// <summary>
        /// ROCPeriod shows the ordering: ignoring case, "roc" sorts after "regressionchannel", so
        /// it follows RegressionChannelType_StandardDeviation, and its constant, 51596, is above
        /// that property's 51514.
        /// </summary>
        public static string ROCPeriod {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51596), resourceCulture);
            }
        }
        
        /// <summary>
        /// The three SampleAddOn getters (constants 51618, 51666 and 51706) are separate reads; a
        /// caller showing all three makes three lookups, each under the culture current at its own
        /// moment.
        /// </summary>
        public static string SampleAddOnDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51618), resourceCulture);
            }
        }
        
        public static string SampleAddOnHiThere {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51666), resourceCulture);
            }
        }
        
        public static string SampleAddOnName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51706), resourceCulture);
            }
        }
        
        /// <summary>
        /// Each name text and its Description partner, such as SampleCumProfit (51740) and
        /// SampleCumProfitDescription (51774), are linked only by their names; the code shares no
        /// key or call between them.
        /// </summary>
        public static string SampleCumProfit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51740), resourceCulture);
            }
        }
        
        public static string SampleCumProfitDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51774), resourceCulture);
            }
        }
        
        /// <summary>
        /// SelectPattern (51830) and SelectPatternDescription (51860) are paired by name alone in
        /// the same way.
        /// </summary>
        public static string SelectPattern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51830), resourceCulture);
            }
        }
        
        public static string SelectPatternDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51860), resourceCulture);
            }
        }
        
        /// <summary>
        /// SendAlerts and SendAlertsDescription read 51912 and 51936; as with every getter here,
        /// the text is returned as GetString gives it, with no trimming or formatting applied.
        /// </summary>
        public static string SendAlerts {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51912), resourceCulture);
            }
        }
        
        public static string SendAlertsDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51936), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Share error getters from here down to ShareTooManyRequests take no input, so any
        /// status code, exception message or service detail shown beside these texts has to be
        /// joined in by the caller.
        /// </summary>
        public static string ShareBadGatewayError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(51982), resourceCulture);
            }
        }
        
        public static string ShareBadRequestError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52026), resourceCulture);
            }
        }
        
        /// <summary>
        /// ShareException's text depends only on its constant and resourceCulture; the getter
        /// receives no exception, so no detail of a particular failure is part of what it returns.
        /// </summary>
        public static string ShareException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52070), resourceCulture);
            }
        }
        
        /// <summary>
        /// The ShareFacebook group uses six constants, 52102 through 52406, one per getter from
        /// ShareFacebookCouldNotRetrieveUser to ShareFacebookSentSuccessfully, and each is looked
        /// up on its own.
        /// </summary>
        public static string ShareFacebookCouldNotRetrieveUser {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52102), resourceCulture);
            }
        }
        
        public static string ShareFacebookCouldNotVerifyToken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52172), resourceCulture);
            }
        }
        
        public static string ShareFacebookNoResult {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52240), resourceCulture);
            }
        }
        
        public static string ShareFacebookPermissionDenied {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52286), resourceCulture);
            }
        }
        
        public static string ShareFacebookScopesNotFound {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52348), resourceCulture);
            }
        }
        
        public static string ShareFacebookSentSuccessfully {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52406), resourceCulture);
            }
        }
        
        /// <summary>
        /// ShareForbidden, ShareGatewayTimeoutError, ShareImageNoLongerExists and
        /// ShareInternalServerError use 52468, 52500, 52552 and 52604, with one lookup per read.
        /// </summary>
        public static string ShareForbidden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52468), resourceCulture);
            }
        }
        
        public static string ShareGatewayTimeoutError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52500), resourceCulture);
            }
        }
        
        public static string ShareImageNoLongerExists {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52552), resourceCulture);
            }
        }
        
        public static string ShareInternalServerError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52604), resourceCulture);
            }
        }
        
        /// <summary>
        /// ShareMailException, ShareMailSendError and ShareMailSentSuccessfully (52656, 52696,
        /// 52736) are three separate texts; which one is shown is decided by the caller, not by any
        /// branch in this class.
        /// </summary>
        public static string ShareMailException {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52656), resourceCulture);
            }
        }
        
        public static string ShareMailSendError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52696), resourceCulture);
            }
        }
        
        public static string ShareMailSentSuccessfully {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52736), resourceCulture);
            }
        }
        
        /// <summary>
        /// If the stored text for ShareNonSuccessCode holds format placeholders, filling them is
        /// left to the caller, since this getter applies no string formatting.
        /// </summary>
        public static string ShareNonSuccessCode {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52790), resourceCulture);
            }
        }
        
        public static string ShareNotAuthorized {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52832), resourceCulture);
            }
        }
        
        public static string ShareServiceParameters {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52872), resourceCulture);
            }
        }
        
        /// <summary>
        /// ShareServicePassword returns only the text found for constant 52920, as the other
        /// getters do; it reads and stores no password value itself.
        /// </summary>
        public static string ShareServicePassword {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52920), resourceCulture);
            }
        }
        
        public static string ShareServiceSignature {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(52964), resourceCulture);
            }
        }
        
        public static string ShareServiceUserName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53010), resourceCulture);
            }
        }
        
        /// <summary>
        /// The two StockTwits sharing texts (53054 and 53106) are read one by one, like the Share
        /// messages above.
        /// </summary>
        public static string ShareStockTwitsNoAccount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53054), resourceCulture);
            }
        }
        
        public static string ShareStockTwitsSentSuccessfully {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53106), resourceCulture);
            }
        }
        
        public static string ShareTooManyRequests {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53172), resourceCulture);
            }
        }
        
        public static string ShareTwitterSentSuccessfully {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53216), resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowClose, ShowHigh, ShowLow and ShowOpen use 53276, 53298, 53318 and 53336; their order
        /// here follows the name sort, not open-high-low-close.
        /// </summary>
        public static string ShowClose {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53276), resourceCulture);
            }
        }
        
        public static string ShowHigh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53298), resourceCulture);
            }
        }
        
        public static string ShowLow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53318), resourceCulture);
            }
        }
        
        public static string ShowOpen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53336), resourceCulture);
            }
        }
        
        /// <summary>
        /// ShowPatternCount (53356) and its Description partner (53392) are fetched separately, so
        /// if the culture changes between the two reads they can come from different cultures.
        /// </summary>
        public static string ShowPatternCount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53356), resourceCulture);
            }
        }
        
        public static string ShowPatternCountDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53392), resourceCulture);
            }
        }
        
        public static string ShowPercent {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53450), resourceCulture);
            }
        }
        
        /// <summary>
        /// SignalPeriod (53476) has no link in code to the Period getters above apart from its
        /// name; its constant sits where the case-insensitive sort places it.
        /// </summary>
        public static string SignalPeriod {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53476), resourceCulture);
            }
        }
        
        /// <summary>
        /// Slow and SlowLimit share only a prefix; their constants, 53504 and 53516, and their
        /// lookups are distinct.
        /// </summary>
        public static string Slow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53504), resourceCulture);
            }
        }
        
        public static string SlowLimit {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53516), resourceCulture);
            }
        }
        
        public static string SmallAreaColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53538), resourceCulture);
            }
        }
        
        /// <summary>
        /// Smooth (53570) and Smoothing (53586) are likewise distinct keys with distinct reads.
        /// </summary>
        public static string Smooth {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53570), resourceCulture);
            }
        }
        
        public static string Smoothing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53586), resourceCulture);
            }
        }
        
        /// <summary>
        /// StockTwitsSentiment, StockTwitsSentimentDescription and StockTwitsServiceName read
        /// 53608, 53650 and 53714, each through its own GetString call.
        /// </summary>
        public static string StockTwitsSentiment {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53608), resourceCulture);
            }
        }
        
        public static string StockTwitsSentimentDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53650), resourceCulture);
            }
        }
        
        public static string StockTwitsServiceName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53714), resourceCulture);
            }
        }
        
        /// <summary>
        /// The signature texts are read per culture like every other entry. Text added to a shared
        /// post follows resourceCulture at the moment of sharing.
        /// </summary>
        public static string StockTwitsSignature {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53760), resourceCulture);
            }
        }
        
        /// <summary>
        /// Strength (53802) and TrendStrength (53880) are separate keys; the shared word links
        /// nothing in the code.
        /// </summary>
        public static string Strength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53802), resourceCulture);
            }
        }
        
        /// <summary>
        /// TCount passes 53822 and sits between Strength and TextColor because "tc" sorts before
        /// "te" once case is ignored.
        /// </summary>
        public static string TCount {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53822), resourceCulture);
            }
        }
        
        public static string TextColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53838), resourceCulture);
            }
        }
        
        public static string TextFont {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53860), resourceCulture);
            }
        }
        
        /// <summary>
        /// TrendStrength (53880) and TrendStrengthDescription (53910) are one more
        /// name-and-description pair, tied only by their names.
        /// </summary>
        public static string TrendStrength {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53880), resourceCulture);
            }
        }
        
        public static string TrendStrengthDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53910), resourceCulture);
            }
        }
        
        /// <summary>
        /// TwitterServiceName (53962) and TwitterSignature (54002) are two reads; text built from
        /// both takes each part from the culture current at its own read.
        /// </summary>
        public static string TwitterServiceName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(53962), resourceCulture);
            }
        }
        
        public static string TwitterSignature {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54002), resourceCulture);
            }
        }
        
        /// <summary>
        /// UpBarColor returns a string, not a color value; every Color-named getter in this class,
        /// such as TextColor, SmallAreaColor and the Volume colors, returns a string in the same
        /// way.
        /// </summary>
        public static string UpBarColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54038), resourceCulture);
            }
        }
        
        /// <summary>
        /// UseHighLow comes before UserDefinedClose because "useh" sorts before "user", and its
        /// constant 54062 is correspondingly lower than 54086.
        /// </summary>
        public static string UseHighLow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54062), resourceCulture);
            }
        }
        
        /// <summary>
        /// The three UserDefined texts (54086, 54122, 54156) are fetched independently; none is
        /// derived from another.
        /// </summary>
        public static string UserDefinedClose {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54086), resourceCulture);
            }
        }
        
        public static string UserDefinedHigh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54122), resourceCulture);
            }
        }
        
        public static string UserDefinedLow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54156), resourceCulture);
            }
        }
        
        /// <summary>
        /// VFactor passes 54188 and follows the same lookup path as every other getter; its only
        /// number is that constant.
        /// </summary>
        public static string VFactor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54188), resourceCulture);
            }
        }
        
        /// <summary>
        /// VolatilityPeriod (54206) is another Period-named text with its own key; none of the
        /// Period-named getters share a lookup.
        /// </summary>
        public static string VolatilityPeriod {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54206), resourceCulture);
            }
        }
        
        /// <summary>
        /// VolumeDivisor returns text only; the getter performs no division and holds no numeric
        /// setting.
        /// </summary>
        public static string VolumeDivisor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54242), resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Volume color texts use 54272, 54306 and 54346, with one lookup per property
        /// access.
        /// </summary>
        public static string VolumeDownColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54272), resourceCulture);
            }
        }
        
        public static string VolumeNeutralColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54306), resourceCulture);
            }
        }
        
        public static string VolumeUpColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54346), resourceCulture);
            }
        }
        
        /// <summary>
        /// Width comes last in name order and passes the highest constant in the class, 54376.
        /// </summary>
        public static string Width {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.uEfjyDnp8I(54376), resourceCulture);
            }
        }
    }
}
