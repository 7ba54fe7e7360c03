/*
 * Declares what the reconstructed tape needs from its host: instrument and tick data, checks for
 * stored settings, settings objects, alerts and saved window position. It also defines JTRTTrade,
 * a value that carries one displayed trade with its text, colors, time and volume.
 */
using System;
using System.Drawing;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Shares its name with interfaces in the other namespaces, and each namespace makes it a
    /// separate type.
    /// </summary>
    public interface IJTPlatformData
    {
        bool DoesIndicatorHaveStoredData();
    }

    public interface IJTDorvoLor
    {
        double GetPSTickSize();
        double GetTickPrice();
        double GetCloses();
        string GetInstrument();
        bool IsHistorical();

        bool DoesIndicatorHaveDorvoLorSettings();
    }

    public interface IJTDorvoLorData
    {
        /// <summary>
        /// Both builders return the same wrapper type that PSSettings holds.
        /// </summary>
        JTDorvoLorSettingsWrapper ConstructSettingsObject();
        JTDorvoLorSettingsWrapper ComposeSettingsObject();
        JTDorvoLorSettingsWrapper PSSettings { get; set; }

    }

    public interface IJTRTAlert
    {
        void AlertAPI(string alertText, System.Drawing.Color alertForegroundColor,
            System.Drawing.Color alertBackgroundColor, double alertPrice,
            DateTime alertTime, bool alertMarker, string alertDrawType);
    }

    public interface IJTRTData
    {
        double GetTickSize();
        double GetHigh(bool hLSession);
        double GetLow(bool hLSession);
        string GetFormattedPrice(double price);
    }

    public interface IJTRTPersistence
    {
        JTRTData ConstructDataObject();
        JTRTData ComposeDataObject();
        JTRTData Settings { get; set; }
        int[] WindowPosition { get; set; }

    }

    public struct JTRTTrade
    {
        public string TradeText;
        public Color ForColor;
        public Color BackColor;
        public long TradeTime;
        public long Volume;
    }
}
