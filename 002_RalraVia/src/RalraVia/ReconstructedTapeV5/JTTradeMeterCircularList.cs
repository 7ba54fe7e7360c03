using System.Collections.Generic;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// Bid and ask volume totals of the trades of the last TimeOutSecond seconds, for the turn-power
    /// meters. Trade times are clockStopwatch milliseconds; RemoveOldItem drops the older ones.
    /// </summary>
    public class JTTradeMeterCircularList
    {
        private Queue<JTRTTrade> items = new Queue<JTRTTrade>();
        private Queue<bool> sides = new Queue<bool>();
        private long totalBid;
        private long totalAsk;

        public JTTradeMeterCircularList(int seconds)
        {
            TimeOutSecond = seconds;
        }

        public int TimeOutSecond { get; set; }

        public long TotalBid
        {
            get { return totalBid; }
        }

        public long TotalAsk
        {
            get { return totalAsk; }
        }

        public void Add(JTRTTrade trade, bool isBid)
        {
            items.Enqueue(trade);
            sides.Enqueue(isBid);
            if (isBid)
                totalBid += trade.Volume;
            else
                totalAsk += trade.Volume;
        }

        /// <summary>
        /// Drops every trade older than cutoff and takes its volume off its side's total.
        /// </summary>
        public void RemoveOldItem(long cutoff)
        {
            while (items.Count > 0 && items.Peek().TradeTime < cutoff)
            {
                JTRTTrade trade = items.Dequeue();
                if (sides.Dequeue())
                    totalBid -= trade.Volume;
                else
                    totalAsk -= trade.Volume;
            }
        }

        public void Reset()
        {
            items.Clear();
            sides.Clear();
            totalBid = totalAsk = 0;
        }
    }
}
