/*
 * Holds a price with its volume and an optional row number as a mutable object; the two
 * constructors differ only in whether the row is set.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Xml.Serialization;

namespace RalraVia.QualaVia
{
    public class JTDepthRow
    {
        private double price;
        private int volume;
        private int row;
      
        /// <summary>
        /// The row is not set here, so it stays at its default of 0.
        /// </summary>
        public JTDepthRow(double pri, long vol) 
        {
            this.price = pri;
            // The long volume is narrowed to int; unless overflow checking is enabled, values
            // outside int range wrap instead of throwing.
            this.volume = (int)vol;
        }

        public JTDepthRow(double pri, long vol, int rw)
        {
            this.price = pri;
            this.volume = (int)vol;
            this.row = rw;
        }

        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        public int Volume
        {
            get { return volume; }
            set { volume = value; }
        }

        public int Row
        {
            get { return row; }
            set { row = value; }
        }
    }
}
