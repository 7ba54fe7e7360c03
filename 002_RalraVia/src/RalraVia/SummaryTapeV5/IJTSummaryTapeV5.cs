/*
 * Declares what the summary tape needs from its host: tick size, high, low and price formatting,
 * alerts with a marker color, settings objects and window position. It also defines JTCTTrade, one
 * displayed row of tick and delta text with its colors.
 */
using System.Drawing;

namespace RalraVia.SummaryTapeV5
{
    public interface IJTCTAlert
    {
        void AlertAPI(string alertText, Color alertForegroundColor, Color alertBackgroundColor, double alertPrice,
            bool alertMarker, string alertDrawType, Color markerColor);
    }

    public interface IJTCTData
    {
        double GetTickSize();
        double GetHigh();
        double GetLow();

        string GetFormattedPrice(double price);
    }

    public interface IJTCTPersistence
    {
        JTCTData ConstructDataObject();
        JTCTData ComposeDataObject();
        JTCTData Settings { get; set; }
        int[] WindowPosition { get; set; }

    }

    public interface IJTPlatformData
    {
        bool DoesIndicatorHaveStoredData();
    }

    public struct JTCTTrade
    {
        /// <summary>
        /// Only the tick text has a size field; the delta text has none.
        /// </summary>
        public string TickText;
        public float TickTextSize;
        public string DeltaText;
        public Color TickForeColor;
        public Color DeltaForeColor;
        public Color BackColor;
    }

}
