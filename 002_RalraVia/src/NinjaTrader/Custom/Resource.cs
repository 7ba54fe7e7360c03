namespace NinjaTrader.Custom {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resource {
        
        /// <summary>
        ///   Looks up a localized string similar to Pips.
        /// </summary>
        public static string HighlightVerticalRangeUnit_Pips {
            // NoInlining keeps the JIT from folding this getter into its callers, so each lookup
            // stays its own method call. The same attribute sits on every getter below.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key must match the resource name exactly and is separate from the property
                // name, so renaming the property leaves the lookup unchanged. GetString returns
                // null when no resource carries this key. resourceCulture is passed as the culture
                // argument; if it is null, ResourceManager uses the current UI culture.
                return ResourceManager.GetString("HighlightVerticalRangeUnit_Pips", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Price.
        /// </summary>
        public static string HighlightVerticalRangeUnit_Price {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Each lookup searches the requested culture first and then its parent cultures,
                // ending at the neutral resources, so an untranslated key still yields the neutral
                // text.
                return ResourceManager.GetString("HighlightVerticalRangeUnit_Price", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ticks.
        /// </summary>
        public static string HighlightVerticalRangeUnit_Ticks {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Pips, Price and Ticks are three separate keys, so each unit name can be
                // translated on its own.
                return ResourceManager.GetString("HighlightVerticalRangeUnit_Ticks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HLC Calculation Mode.
        /// </summary>
        public static string HLCCalculationMode {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is the short label; the long help text is under its own key,
                // HLCCalculationModeDescription.
                return ResourceManager.GetString("HLCCalculationMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Controls the HLC calculation mode.
        ///	Example: Intermediate HLC Calculation Mode = Open.
        ///	Any values set within the Intermediate bars time range will use the assigned input to calculate the HLC values.
        ///	
        ///	Options are Open, Close, HighLow, or ChronologicalOrder.
        ///	Open and Close use the opening or closing prices to determine HLC.
        ///	HighLow determines HLC purely from high and low prices.
        ///	ChronologicalOrder uses the order written to file to determine HLC.
        ///		Typically, when using free-form input, you will want to use one of the latter two options.
        ///	
        ///	.
        /// </summary>
        public static string HLCCalculationModeDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The stored text spans several lines with tabs and is returned as stored. Its
                // wording lists the options Open, Close, HighLow and ChronologicalOrder, so it has
                // to be edited by hand if those options change.
                return ResourceManager.GetString("HLCCalculationModeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string Import {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data beginning of bars - standard (Open 0830 High 0930).
        /// </summary>
        public static string ImportTypeNinjaTraderBeginningOfBar {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The sample times in parentheses belong to the stored text. The getter returns
                // them unchanged and does no formatting.
                return ResourceManager.GetString("ImportTypeNinjaTraderBeginningOfBar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date and time format error on line_Line. Please check your date and time format specification to verify it matches the format in the file.
        /// </summary>
        public static string ImportTypeNinjaTraderDateTimeFormatError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The token line_Line is part of the stored text. This getter does not replace it,
                // so any line number has to be filled in by whoever uses the string.
                return ResourceManager.GetString("ImportTypeNinjaTraderDateTimeFormatError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data end of bars (Open 0830 High 0930).
        /// </summary>
        public static string ImportTypeNinjaTraderEndOfBar {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The parenthesized example is the same as in the beginning-of-bar text. The two
                // keys differ, so their translations can differ.
                return ResourceManager.GetString("ImportTypeNinjaTraderEndOfBar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field separator must be specified in the file.
        /// </summary>
        public static string ImportTypeNinjaTraderFieldSeparatorNotIdentified {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The getter returns the message only; nothing here checks the separator or
                // throws.
                return ResourceManager.GetString("ImportTypeNinjaTraderFieldSeparatorNotIdentified", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Format error on line_Line. Please check your import settings and data file to verify it matches the format.
        /// </summary>
        public static string ImportTypeNinjaTraderFormatError {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This contains the same line_Line token as the date/time error. Any replacement
                // is left to the caller.
                return ResourceManager.GetString("ImportTypeNinjaTraderFormatError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Instrument not supported on line_Line.
        /// </summary>
        public static string ImportTypeNinjaTraderInstrumentNotSupported {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The line_Line token again stays in the returned text as is.
                return ResourceManager.GetString("ImportTypeNinjaTraderInstrumentNotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to read data from file.
        /// </summary>
        public static string ImportTypeNinjaTraderUnableReadData {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This returns the message text only; reading the file happens elsewhere.
                return ResourceManager.GetString("ImportTypeNinjaTraderUnableReadData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Intermediate.
        /// </summary>
        public static string Intermediate {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is a single shared word. Any UI that reuses the key gets the same
                // translation.
                return ResourceManager.GetString("Intermediate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Interval.
        /// </summary>
        public static string Interval {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string Length {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line 1 Value.
        /// </summary>
        public static string Line1Value {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Line1Value through Line4Value are separate keys that differ only by number.
                // Adding a fifth line needs a new resource entry as well as a new property.
                return ResourceManager.GetString("Line1Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line 2 Value.
        /// </summary>
        public static string Line2Value {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Line2Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line 3 Value.
        /// </summary>
        public static string Line3Value {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Line3Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line 4 Value.
        /// </summary>
        public static string Line4Value {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Line4Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line Color.
        /// </summary>
        public static string LineColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LineColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load.
        /// </summary>
        public static string Load {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line broken.
        /// </summary>
        public static string LowerHigh {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // LowerHigh and LowerLow currently map to the same text, "Line broken". Their keys
                // differ, so a translation can change one without the other.
                return ResourceManager.GetString("LowerHigh", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line broken.
        /// </summary>
        public static string LowerLow {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The text is the same as LowerHigh's. Editing the resource for one key does not
                // affect the other.
                return ResourceManager.GetString("LowerLow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to From mail.
        /// </summary>
        public static string MailServiceMailAddress {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The property name says Address but the key text reads "From mail". The key, not
                // the name, decides what is shown.
                return ResourceManager.GetString("MailServiceMailAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string MailServiceName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MailServiceName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        public static string MailServicePort {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MailServicePort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        public static string MailServiceServer {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The property is named Server but the text reads "Host". Keep the key unchanged
                // when renaming the property.
                return ResourceManager.GetString("MailServiceServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SSL.
        /// </summary>
        public static string MailServiceSSL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MailServiceSSL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mail subject.
        /// </summary>
        public static string MailSubject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is the short label. The matching help text is under MailSubjectDescription.
                return ResourceManager.GetString("MailSubject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The subject email address of mail to send. For multiple mail addresses seperate each address with a ; .
        /// </summary>
        public static string MailSubjectDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The ';' separator appears only in this help text. The getter does no splitting.
                return ResourceManager.GetString("MailSubjectDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to To mail.
        /// </summary>
        public static string MailToAddress {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is the label paired with MailToAddressDescription; the two must be kept
                // consistent by hand.
                return ResourceManager.GetString("MailToAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The email address of mail to send it. For multiple mail addresses seperate each address with a ; .
        /// </summary>
        public static string MailToAddressDescription {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The same ';' rule as the subject description; it is stated here but not applied
                // here.
                return ResourceManager.GetString("MailToAddressDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MA Period.
        /// </summary>
        public static string MAPeriod {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MAPeriod", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MA Type.
        /// </summary>
        public static string MAType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MAType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        public static string NinjaScriptBarsTypeDay {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Bar type names share the NinjaScriptBarsType prefix. The chart style names below
                // use NinjaScriptChartStyle, so the same word, for example Heiken Ashi, exists
                // under two keys.
                return ResourceManager.GetString("NinjaScriptBarsTypeDay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heiken Ashi.
        /// </summary>
        public static string NinjaScriptBarsTypeHeikenAshi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This has the same text as NinjaScriptChartStyleHeikenAshi, but it is a separate
                // key. Translating one does not translate the other.
                return ResourceManager.GetString("NinjaScriptBarsTypeHeikenAshi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kagi.
        /// </summary>
        public static string NinjaScriptBarsTypeKagi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeKagi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reversal amount.
        /// </summary>
        public static string NinjaScriptBarsTypeKagiReversal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is a parameter label for the Kagi bar type. It is not the chart style's
                // color labels.
                return ResourceManager.GetString("NinjaScriptBarsTypeKagiReversal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line break.
        /// </summary>
        public static string NinjaScriptBarsTypeLineBreak {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeLineBreak", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line breaks.
        /// </summary>
        public static string NinjaScriptBarsTypeLineBreakLineBreaks {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The plural "Line breaks" labels the count setting. The singular key above is the
                // bar type's name.
                return ResourceManager.GetString("NinjaScriptBarsTypeLineBreakLineBreaks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minute.
        /// </summary>
        public static string NinjaScriptBarsTypeMinute {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeMinute", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string NinjaScriptBarsTypeMonth {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeMonth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Point and Figure.
        /// </summary>
        public static string NinjaScriptBarsTypePointAndFigure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypePointAndFigure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Box size.
        /// </summary>
        public static string NinjaScriptBarsTypePointAndFigureBoxSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypePointAndFigureBoxSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Point and Figure reversal.
        /// </summary>
        public static string NinjaScriptBarsTypePointAndFigureReversal {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is distinct from NinjaScriptBarsTypeKagiReversal even though both read as a
                // reversal setting.
                return ResourceManager.GetString("NinjaScriptBarsTypePointAndFigureReversal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Range.
        /// </summary>
        public static string NinjaScriptBarsTypeRange {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Renko.
        /// </summary>
        public static string NinjaScriptBarsTypeRenko {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeRenko", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brick size.
        /// </summary>
        public static string NinjaScriptBarsTypeRenkoBrickSize {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeRenkoBrickSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Second.
        /// </summary>
        public static string NinjaScriptBarsTypeSecond {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeSecond", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tick.
        /// </summary>
        public static string NinjaScriptBarsTypeTick {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeTick", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        public static string NinjaScriptBarsTypeVolume {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeVolume", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Week.
        /// </summary>
        public static string NinjaScriptBarsTypeWeek {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptBarsTypeWeek", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bar width.
        /// </summary>
        public static string NinjaScriptChartStyleBarWidth {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleBarWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Box.
        /// </summary>
        public static string NinjaScriptChartStyleBox {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleBox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down bars fill color.
        /// </summary>
        public static string NinjaScriptChartStyleBoxDownBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The Box, Candle, OHLC and Open Close styles each have their own up/down color
                // keys with repeated texts. Changing one style's label leaves the others as they
                // are.
                return ResourceManager.GetString("NinjaScriptChartStyleBoxDownBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down bars outline color.
        /// </summary>
        public static string NinjaScriptChartStyleBoxDownBarsOutline {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleBoxDownBarsOutline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up bars fill color.
        /// </summary>
        public static string NinjaScriptChartStyleBoxUpBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleBoxUpBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up bars outline color.
        /// </summary>
        public static string NinjaScriptChartStyleBoxUpBarsOutline {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleBoxUpBarsOutline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down bars fill color.
        /// </summary>
        public static string NinjaScriptChartStyleCandleDownBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This has the same text as the Box style's down fill key, but is looked up
                // separately.
                return ResourceManager.GetString("NinjaScriptChartStyleCandleDownBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Outline color.
        /// </summary>
        public static string NinjaScriptChartStyleCandleOutline {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleCandleOutline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Candlestick.
        /// </summary>
        public static string NinjaScriptChartStyleCandlestick {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleCandlestick", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up bars fill color.
        /// </summary>
        public static string NinjaScriptChartStyleCandleUpBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleCandleUpBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wick color.
        /// </summary>
        public static string NinjaScriptChartStyleCandleWick {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleCandleWick", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heiken Ashi.
        /// </summary>
        public static string NinjaScriptChartStyleHeikenAshi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleHeikenAshi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kagi.
        /// </summary>
        public static string NinjaScriptChartStyleKagi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleKagi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down Thick color.
        /// </summary>
        public static string NinjaScriptChartStyleKagiThickLine {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key says Thick but does not say Down, while the text reads "Down Thick
                // color". The displayed wording comes only from the resource.
                return ResourceManager.GetString("NinjaScriptChartStyleKagiThickLine", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down Thin color.
        /// </summary>
        public static string NinjaScriptChartStyleKagiThinLine {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Like the thick-line key, the text adds "Down", which is not part of the key
                // name.
                return ResourceManager.GetString("NinjaScriptChartStyleKagiThinLine", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line on close.
        /// </summary>
        public static string NinjaScriptChartStyleLineOnClose {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleLineOnClose", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line color.
        /// </summary>
        public static string NinjaScriptChartStyleLineOnCloseColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleLineOnCloseColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line width.
        /// </summary>
        public static string NinjaScriptChartStyleLineOnCloseWidth {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleLineOnCloseWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mountain.
        /// </summary>
        public static string NinjaScriptChartStyleMountain {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleMountain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fill color.
        /// </summary>
        public static string NinjaScriptChartStyleMountainColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleMountainColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Outline color.
        /// </summary>
        public static string NinjaScriptChartStyleMountainOutline {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleMountainOutline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bar.
        /// </summary>
        public static string NinjaScriptChartStyleOHLC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key says OHLC but the displayed name is "Bar". Code that matches on the text
                // instead of the key would break under translation.
                return ResourceManager.GetString("NinjaScriptChartStyleOHLC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down bars outline color.
        /// </summary>
        public static string NinjaScriptChartStyleOhlcDownBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key ends in Color but the text reads "outline color". The resource text is
                // what users see.
                return ResourceManager.GetString("NinjaScriptChartStyleOhlcDownBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up bars outline color.
        /// </summary>
        public static string NinjaScriptChartStyleOhlcUpBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleOhlcUpBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open Close.
        /// </summary>
        public static string NinjaScriptChartStyleOpenClose {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleOpenClose", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down bars stroke color.
        /// </summary>
        public static string NinjaScriptChartStyleOpenCloseDownBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Open Close keeps separate stroke and outline keys for each direction, so four
                // entries must be kept in step when relabelling.
                return ResourceManager.GetString("NinjaScriptChartStyleOpenCloseDownBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down bars outline color.
        /// </summary>
        public static string NinjaScriptChartStyleOpenCloseDownBarsOutline {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleOpenCloseDownBarsOutline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up bars stroke color.
        /// </summary>
        public static string NinjaScriptChartStyleOpenCloseUpBarsColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleOpenCloseUpBarsColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up bars outline color.
        /// </summary>
        public static string NinjaScriptChartStyleOpenCloseUpBarsOutline {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStyleOpenCloseUpBarsOutline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Point and Figure.
        /// </summary>
        public static string NinjaScriptChartStylePointAndFigure {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This has the same text as the bar type NinjaScriptBarsTypePointAndFigure but is
                // a separate key.
                return ResourceManager.GetString("NinjaScriptChartStylePointAndFigure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Down color.
        /// </summary>
        public static string NinjaScriptChartStylePointAndFigureDownColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStylePointAndFigureDownColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Up color.
        /// </summary>
        public static string NinjaScriptChartStylePointAndFigureUpColor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptChartStylePointAndFigureUpColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Anchor.
        /// </summary>
        public static string NinjaScriptDrawingToolAnchor {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolAnchor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Anchor line.
        /// </summary>
        public static string NinjaScriptDrawingToolFibonacciLevelsBaseAnchorLineStroke {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolFibonacciLevelsBaseAnchorLineStroke", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region highlight X.
        /// </summary>
        public static string NinjaScriptDrawingToolRegionHiglightX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolRegionHiglightX", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region highlight Y.
        /// </summary>
        public static string NinjaScriptDrawingToolRegionHiglightY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolRegionHiglightY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Arrow down.
        /// </summary>
        public static string NinjaScriptDrawingToolsChartArrowDownMarkerName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolsChartArrowDownMarkerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Arrow up.
        /// </summary>
        public static string NinjaScriptDrawingToolsChartArrowUpMarkerName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolsChartArrowUpMarkerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Diamond.
        /// </summary>
        public static string NinjaScriptDrawingToolsChartDiamondMarkerName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolsChartDiamondMarkerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Square.
        /// </summary>
        public static string NinjaScriptDrawingToolsChartSquareMarkerName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolsChartSquareMarkerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Triangle down.
        /// </summary>
        public static string NinjaScriptDrawingToolsChartTriangleDownMarkerName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolsChartTriangleDownMarkerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Triangle up.
        /// </summary>
        public static string NinjaScriptDrawingToolsChartTriangleUpMarkerName {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NinjaScriptDrawingToolsChartTriangleUpMarkerName", resourceCulture);
            }
        }
    }
}
