/*
 * Checks CurrentDayOHL as its bars are added and updated across a session start, and checks a
 * readable Resource key.
 */
using System;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript.Indicators;
using Xunit;

public class NinjaTraderTests
{
    [Fact]
    public void CurrentDayOHLGivesTheSessionHighAndLowAcrossANewSession()
    {
        var bars = new Bars(Instrument.GetInstrument("ES 03-27"));
        var ohl = new CurrentDayOHL { Bars = bars };
        DateTime day = new DateTime(2026, 12, 14, 9, 30, 0);
        bars.Add(day, 100, 101, 99, 100.5, 10, true);
        bars.Add(day.AddMinutes(1), 100.5, 103, 100, 102, 20, false);
        // Update changes the last bar in place, so its 98.25 becomes the session low while the
        // high of 103 is kept.
        bars.Update(98.25, 5);
        Assert.Equal(103, ohl.CurrentHigh[0]);
        Assert.Equal(98.25, ohl.CurrentLow[0]);
        // One bar back, the high is still the first bar's 101.
        Assert.Equal(101, ohl.CurrentHigh[1]);

        // A bar flagged as a session start restarts the high and low from that bar alone.
        bars.Add(day.AddDays(1), 104, 105, 103.5, 104.5, 10, true);
        Assert.Equal(105, ohl.CurrentHigh[0]);
        Assert.Equal(103.5, ohl.CurrentLow[0]);
    }

    [Fact]
    public void ResourceGetterWithAReadableKeyReadsItsTextFromTheEmbeddedResources()
    {
        Assert.Equal("Pips", NinjaTrader.Custom.Resource.HighlightVerticalRangeUnit_Pips);
    }
}
