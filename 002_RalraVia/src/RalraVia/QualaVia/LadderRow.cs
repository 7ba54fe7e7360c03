/*
 * Holds one row of price, volume and market-maker text as public fields. The constructor sets
 * them, they stay writable afterwards, and nothing here checks the values.
 */
#region usings
using System.Xml.Serialization;
#endregion

namespace RalraVia.QualaVia
{
    public class LadderRow
    {
        #region Variables
        public string MarketMaker;
        public double Price;
        public int Volume;
        #endregion


        #region Properties

        #endregion


        #region Constructor
        public LadderRow(double myPrice, int myVolume, string myMarketMaker)
        {

            MarketMaker = myMarketMaker;
            Price = myPrice;
            Volume = myVolume;

        }
        #endregion

        #region Accessors

        #endregion
    }
}
