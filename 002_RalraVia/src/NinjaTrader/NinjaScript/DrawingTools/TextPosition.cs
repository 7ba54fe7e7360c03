using System.ComponentModel;

namespace NinjaTrader.NinjaScript.DrawingTools
{
    /// <summary>
    /// Defines position of the text.
    /// </summary>
    [TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
    public enum TextPosition
    {
        BottomLeft,
        BottomRight,
        Center,
        TopLeft,
        TopRight
    }
}
