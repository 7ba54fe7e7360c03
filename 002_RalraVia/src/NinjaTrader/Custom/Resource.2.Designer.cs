namespace NinjaTrader.Custom {
    using System.Runtime.CompilerServices;


    public partial class Resource {
        
        public static string NinjaScriptIndicatorNameDM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29366), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameDMI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29422), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameDMIndex {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29480), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameDonchianChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29546), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameDoubleStochastics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29628), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameEaseOfMovement {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29714), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29794), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameFisherTransform {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29852), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameFOSC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29934), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameHMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(29994), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameKAMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30052), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameKelterChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30112), SpUsbDELk);
            }
        }

        public static string NinjaScriptIndicatorNameKeyReversalDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30190), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameKeyReversalUp {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30272), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameLinReg {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30350), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameLinRegIntercept {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30414), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameLinRegSlope {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30496), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMACD {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30570), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMAEnvelopes {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30630), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMAMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30704), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMAX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30764), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMFI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30822), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMIN {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30880), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameMomentum {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(30938), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameNBarsDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31006), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameNBarsUp {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31076), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameOBV {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31142), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameParabolicSAR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31200), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNamePFE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31276), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNamePivots {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31334), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNamePPO {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31398), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNamePriceOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31456), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNamePriorDayOHLC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31538), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31614), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRangeCounter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31676), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRegressionChannel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31752), SpUsbDELk);
            }
        }

        public static string NinjaScriptIndicatorNameRIND {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31838), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameROC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31898), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRSI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(31956), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRSquared {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32014), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRSS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32082), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameRVI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32140), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameSMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32198), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameStdDev {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32256), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameStdError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32320), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameStochastics {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32388), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameStochasticsFast {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32462), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameStochRSI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32544), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameSUM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32612), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameSwing {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32670), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameT3 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32732), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameTEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32788), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameTickCounter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32848), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameTMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32922), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameTRIX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(32980), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameTSF {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33040), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameTSI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33098), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameUltimateOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33156), SpUsbDELk);
            }
        }

        public static string NinjaScriptIndicatorNameVMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33244), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVOL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33302), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVOLMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33360), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeCounter {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33422), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeOscillator {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33500), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeProfile {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33584), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumesZones {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33662), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVolumeUpDown {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33738), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVROC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33814), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameVWMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33874), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameWilliamsR {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(33934), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameWMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34004), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameZigZag {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34062), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptIndicatorNameZLEMA {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34126), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptLines {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34188), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptLoadingData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34224), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionAskPrice {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34272), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionAskSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34376), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionAverageDailyVolume {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34478), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBeta {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34602), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBidAskSpread {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34698), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBidPrice {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34810), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionBidSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(34914), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionCalendarYearHigh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(35016), SpUsbDELk);
            }
        }
        
        public static string NinjaScriptMarketAnalyzerColumnDescriptionCalendarYearHighDate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(StringTable.Get(35136), SpUsbDELk);
            }
        }
    }
}
