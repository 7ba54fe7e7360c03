namespace NinjaTrader.Custom {
    using System.Runtime.CompilerServices;


    public partial class Resource {
        
        public static string NinjaScriptIndicatorNameDM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29366), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameDMI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29422), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameDMIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29480), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameDonchianChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29546), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameDoubleStochastics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29628), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameEaseOfMovement {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29714), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29794), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameFisherTransform {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29852), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameFOSC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29934), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameHMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29994), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameKAMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30052), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameKelterChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30112), resourceCulture);
            }
        }

        public static string NinjaScriptIndicatorNameKeyReversalDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30190), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameKeyReversalUp {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30272), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameLinReg {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30350), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameLinRegIntercept {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30414), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameLinRegSlope {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30496), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMACD {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30570), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMAEnvelopes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30630), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMAMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30704), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMAX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30764), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMFI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30822), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMIN {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30880), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameMomentum {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30938), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameNBarsDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31006), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameNBarsUp {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31076), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameOBV {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31142), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameParabolicSAR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31200), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNamePFE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31276), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNamePivots {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31334), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNamePPO {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31398), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNamePriceOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31456), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNamePriorDayOHLC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31538), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31614), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRangeCounter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31676), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRegressionChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31752), resourceCulture);
            }
        }

        public static string NinjaScriptIndicatorNameRIND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31838), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameROC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31898), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRSI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31956), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRSquared {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32014), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRSS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32082), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameRVI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32140), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameSMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32198), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameStdDev {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32256), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameStdError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32320), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameStochastics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32388), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameStochasticsFast {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32462), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameStochRSI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32544), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameSUM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32612), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameSwing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32670), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameT3 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32732), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameTEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32788), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameTickCounter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32848), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameTMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32922), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameTRIX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32980), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameTSF {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33040), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameTSI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33098), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameUltimateOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33156), resourceCulture);
            }
        }

        public static string NinjaScriptIndicatorNameVMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33244), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVOL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33302), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVOLMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33360), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeCounter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33422), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33500), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33584), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumesZones {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33662), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeUpDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33738), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVROC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33814), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameVWMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33874), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameWilliamsR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33934), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameWMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34004), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameZigZag {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34062), resourceCulture);
            }
        }
        
        public static string NinjaScriptIndicatorNameZLEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34126), resourceCulture);
            }
        }
        
        public static string NinjaScriptLines {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34188), resourceCulture);
            }
        }
        
        public static string NinjaScriptLoadingData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34224), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionAskPrice {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34272), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionAskSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34376), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionAverageDailyVolume {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34478), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBeta {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34602), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBidAskSpread {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34698), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBidPrice {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34810), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBidSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34914), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionCalendarYearHigh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(35016), resourceCulture);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionCalendarYearHighDate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(35136), resourceCulture);
            }
        }
    }
}
