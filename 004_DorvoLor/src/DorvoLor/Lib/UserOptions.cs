/*
 * Holds the display, equalizer, volume-profile and volume-control settings, with attributes that
 * group, label and describe them in a property grid and that steer XML serialization. The XML
 * serializer cannot round-trip a Color directly, so each Color property is excluded from the XML
 * and paired with a hidden string property that converts it through ColorTranslator's HTML form.
 * Several setters clamp their input. The XML serializer loads through these same public setters,
 * so the clamped ranges also hold for values read from a saved file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace DorvoLor.Lib
{
    /// <summary>
    /// Serializable is for runtime serialization; XML saving instead uses the public read/write
    /// properties.
    /// </summary>
    [Serializable]
    public class UserOptions
    {
        /// <summary>
        /// Initial values here are what a new instance keeps and what any element missing from a
        /// loaded file stays at.
        /// </summary>
        int _acknowledgeTimeout = 300; //default to 5min acknowledgement timeout
        /// <summary>
        /// _vPIncrements has no initializer, so it starts at 0.
        /// </summary>
        int _textSize = 12, _vPIncrements;
        private int _rowHeight = 17;
        private int _priceDigits = 8;

        private bool _isPro;
        private bool _enableEqualizer = true;
        private bool _volumeIntensity, _enableVolumeProfile, _enableVolumeProfileText;

        Color _bidBarColor = Color.Red;
        Color _askBarColor = Color.LimeGreen;
        Color _volumeProfileBarColor = Color.Navy;
        Color _defaultBarColor = Color.White;
        /// <summary>
        /// Not a named color, so it is saved as "#2D2F37".
        /// </summary>
        Color _backgroundColor = Color.FromArgb(45, 47, 55);
        Color _priceColor = Color.White;
        Color _priceTradedTextColor = Color.Black;
        Color _priceTradedBackColor = Color.White;
        Color _volumeProfileTextColor = Color.White;

        /// <summary>
        /// Starts as Auto; the grid shows VolumeMode read-only, so only code changes it.
        /// </summary>
        private MainForm.VolumeControlMode _volumeMode = MainForm.VolumeControlMode.Auto;
        private int _volumeAnalysisLookback = 10;

        /// <summary>
        /// Lies inside the 0..1 range that the Sensitivity setter enforces.
        /// </summary>
        private double _volumeAnalysisSensitivity = .90;

        #region Member DataSources

        /// <summary>
        /// Kept out of both the saved file and the grid, so code has to set it on each run.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool IsPro
        {
            get { return _isPro; }
            set { _isPro = value; }
        }

        [DisplayName("Acknowledge Timeout"),
        Description("Time in seconds that alert is acknowledged for."),
        ReadOnly(false), Category("User Control Settings")]
        public int AcknowledgeTimeout
        {
            get { return _acknowledgeTimeout; }
            // Stored as given, with no check; zero or a negative value is kept.
            set { _acknowledgeTimeout = value; }
        }

        [Category("Display Settings"),
        Description("Size for all text displayed. Minimum = 5."),
            ReadOnly(false),
        DisplayName("Text Size")]
        public int TextSize
        {
            get { return _textSize; }
            // Raises small input to the minimum: 3 becomes 5, while 12 is kept.
            set { _textSize = Math.Max(5, value); }
        }

        [Category("Display Settings"),
        DisplayName("Row Height"),
        Description("Height for all rows. Minimum = 8."),
        ReadOnly(false)]
        public int RowHeight
        {
            get { return _rowHeight; }
            // Same rule with a minimum of 8: 4 becomes 8.
            set { _rowHeight = Math.Max(8, value); }
        }

        [Category("Display Settings"),
        ReadOnly(false),
        Description("Displayed number of digits for prices (right hande side). Minimum = 2. Default = 5."),
        DisplayName("Price Digits")]
        public int PriceDigits
        {
            get { return _priceDigits; }
            // Zero or a negative count becomes 2.
            set { _priceDigits = Math.Max(2, value); }
        }

        //CONFIGURABLE EQUALIZER OPTIONS
        [Category("Equalizer Settings"),
            Description("Enable disable the equalizer effect (may improve performance)"),
            ReadOnly(false),
            DisplayName("Enable Equalizer")]
        public bool EqualizerEnabled
        {
            get { return _enableEqualizer; }
            set { _enableEqualizer = value; }
        }

        //CONFIGURABLE VOLUME PROFILE OPTIONS
        [Category("Volume Profile Settings (Pro Version)"),
        Description("Enable disable the resettable volume profile"),
        ReadOnly(false),
        DisplayName("Enable VP")]
        public bool VolumeProfileEnabled
        {
            get { return _enableVolumeProfile; }
            set { _enableVolumeProfile = value; }
        }

        [Category("Volume Profile Settings (Pro Version)"),
        Description("Enable disable the resettable volume profile text"),
        ReadOnly(false),
        DisplayName("Enable VP Text")]
        public bool VolumeProfileTextEnabled
        {
            get { return _enableVolumeProfileText; }
            set { _enableVolumeProfileText = value; }
        }

        [Category("Volume Profile Settings (Pro Version)"),
        Description("Set the increments for volume profile bar (X units traded)"),
        ReadOnly(false),
        DisplayName("VP Increments")]
        public int VPIncrements
        {
            get { return _vPIncrements; }
            // No minimum is applied; zero or a negative increment is kept.
            set { _vPIncrements = value; }
        }

        [Category("Equalizer Settings"),
        Description("Map audio volume to bar color intensity."),
        ReadOnly(false),
        DisplayName("Volume Intensity")]
        public bool VolumeIntensity
        {
            get { return _volumeIntensity; }
            set { _volumeIntensity = value; }
        }
        
        /// <summary>
        /// XmlIgnore here and on each Color property below means only its string twin reaches the
        /// file.
        /// </summary>
        [Category("Display Settings"),
        Description("Sets the overall background color."),
        ReadOnly(false),
        DisplayName("Background Color"),
        XmlIgnore]
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        [XmlElement("BackgroundColorSerializable"), Browsable(false)]
        public string BackgroundColorSerializable
        {
            // ToHtml gives a named color's name and otherwise "#RRGGBB". It writes no alpha, so a
            // translucent color loads back opaque.
            get { return (ColorTranslator.ToHtml(_backgroundColor)); }
            // Goes through BackgroundColor rather than the field, so loading and grid edits take
            // the same path; a string FromHtml cannot parse throws during load.
            set { BackgroundColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Display Settings"),
        Description("Sets the color for the Price column text."),
        ReadOnly(false),
        DisplayName("Price Default"),
        XmlIgnore]
        public Color PriceColor
        {
            get { return _priceColor; }
            set { _priceColor = value; }
        }

        [XmlElement("PriceColorSerializable"), Browsable(false)]
        public string PriceColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_priceColor)); }
            // Same round trip as the background color; the default White is saved as "White".
            set { PriceColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Display Settings"),
        Description("Sets the color for the last price traded text."),
        ReadOnly(false),
        DisplayName("Trade Text"), XmlIgnore]
        public Color PriceTradedTextColor
        {
            get { return _priceTradedTextColor; }
            set { _priceTradedTextColor = value; }
        }

        [XmlElement("PriceTradedTextColorSerializable"), Browsable(false)]
        public string PriceTradedTextColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_priceTradedTextColor)); }
            set { PriceTradedTextColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Display Settings"),
        Description("Sets the color for the last price traded background."),
        DisplayName("Trade Background"),
        ReadOnly(false), XmlIgnore]
        public Color PriceTradedBackgroundColor
        {
            get { return _priceTradedBackColor; }
            set { _priceTradedBackColor = value; }
        }

        [XmlElement("PriceTradedBackgroundColorSerializable"), Browsable(false)]
        public string PriceTradedBackgroundColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_priceTradedBackColor)); }
            // The default White is saved as "White" and read back as the named color.
            set { PriceTradedBackgroundColor = ColorTranslator.FromHtml(value); }
        }


        [Category("Equalizer Settings"),
        Description("Default bar color for trades that occur inside or outside bir or ask price."),
        ReadOnly(false),
        DisplayName("Default Bar Color"), XmlIgnore]
        public Color DefaultBarColor
        {
            get { return _defaultBarColor; }
            set { _defaultBarColor = value; }
        }

        [XmlElement("DefaultBarColorSerializable"), Browsable(false)]
        public string DefaultBarColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_defaultBarColor)); }
            set { DefaultBarColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Equalizer Settings"),
        Description("Bar color for trades that occur at bid price."),
        ReadOnly(false),
        DisplayName("Bid Bar Color"), XmlIgnore]
        public Color BidBarColor
        {
            get { return _bidBarColor; }
            set { _bidBarColor = value; }
        }

        [XmlElement("BidBarColorSerializable"), Browsable(false)]
        public string BidBarColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_bidBarColor)); }
            // The default Color.Red is saved as "Red".
            set { BidBarColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Equalizer Settings"),
        Description("Bar color for trades that occur at ask price."),
        ReadOnly(false),
        DisplayName("Ask Bar Color"), XmlIgnore]
        public Color AskBarColor
        {
            get { return _askBarColor; }
            set { _askBarColor = value; }
        }

        [XmlElement("AskBarColorSerializable"), Browsable(false)]
        public string AskBarColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_askBarColor)); }
            // The default Color.LimeGreen is saved as "LimeGreen".
            set { AskBarColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Volume Profile Settings (Pro Version)"),
        Description("Resettable volume profile bar color."),
        ReadOnly(false),
        DisplayName("VP Bar Color"), XmlIgnore]
        public Color VPBarColor
        {
            get { return _volumeProfileBarColor; }
            set { _volumeProfileBarColor = value; }
        }

        [XmlElement("VPBarColorSerializable"), Browsable(false)]
        public string VPBarColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_volumeProfileBarColor)); }
            // The default Navy is saved as "Navy".
            set { VPBarColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Volume Profile Settings (Pro Version)"),
        Description("Resettable volume profile text color."),
        ReadOnly(false),
        DisplayName("VP Text Color"), XmlIgnore]
        public Color VPTextColor
        {
            get { return _volumeProfileTextColor; }
            set { _volumeProfileTextColor = value; }
        }

        [XmlElement("VPTextColorSerializable"), Browsable(false)]
        public string VPTextColorSerializable
        {
            get { return (ColorTranslator.ToHtml(_volumeProfileTextColor)); }
            set { VPTextColor = ColorTranslator.FromHtml(value); }
        }

        [Category("Volume Control (Pro Version)"),
        DisplayName("Analysis Lookback"),
        ReadOnly(false),
        Description("Analysis occurs over this lookback period (in minutes) for auto volume control.")]
        public int VolumeAnalysisLookback
        {
            get { return _volumeAnalysisLookback; }
            // Stored without a check; zero or a negative lookback is kept.
            set { _volumeAnalysisLookback = value; }
        }

        [Category("Volume Control (Pro Version)"),
        DisplayName("Sensitivity Factor"),
        ReadOnly(false),
        Description("Sensitivity factor for detecting increased volume (0 - Minimum, 1.0 Maximum)")]
        public double Sensitivity
        {
            get { return _volumeAnalysisSensitivity; }
            // Pins the value into 0..1: 1.5 becomes 1, -0.2 becomes 0, and 0.9 is unchanged.
            set { _volumeAnalysisSensitivity = Math.Max(0, Math.Min(1, value)); }
        }

        /// <summary>
        /// ReadOnly(true) only blocks editing in the grid; without XmlIgnore and with a public
        /// setter, the value is still saved and loaded.
        /// </summary>
        [Category("Volume Control (Pro Version)"),
            DisplayName("Volume Mode"),
            ReadOnly(true),
            Description("Select mode for sound volume control.")]
        public MainForm.VolumeControlMode VolumeMode
        {
            get { return _volumeMode; }
            set { _volumeMode = value; }
        }

        #endregion
    }
}
