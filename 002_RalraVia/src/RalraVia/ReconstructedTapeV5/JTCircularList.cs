using System.Collections;

namespace RalraVia.ReconstructedTapeV5
{
    /// <summary>
    /// The JTCircularList stores a list of items in a circular fashion.  In circular fashion,
    /// the JTCircularList works just like queue where objects of the indexer are available in a 
    /// rotating manner.  The JTCircularList will store a number of items based on the number provided.
    /// </summary>
    /// <remarks>
    /// The JTCircularList is an optimized list that acts just as a queue but once the limit is reached,
    /// it will reset the counters back to zero and start overwritting the items that were originally added
    /// first.  The JTCircularList is fully indexable so items can be referenced from 0 to n where n is
    /// the length of the JTCircularList.  Once the limit on n is reach, the first object will be overwritten
    /// and the index will essentially remain the same.
    ///<br/><br/>
    /// The JTCircularList implements the IEnumerable interface so the JTCircularList can be easily looped
    /// through without getting the length property for the JTCircularList.
    /// <br/><br/>
    /// The JTCircularList can be used for anything but it was originally intended to store trades for analysis.
    /// Since the list is optimized to throw away data that is more than n old, we can eliminate our own lists and code
    /// and simply store the trades in the JTCircularList for a period of time (most likely the bucket time).
    /// </remarks>
    public class JTCircularList : IEnumerable
    {
        /// <summary>
        /// pointer2 is the next slot to write; pointer1 is only set by enumeration.
        /// </summary>
        int count;
        int pointer1;
        int pointer2;
        int numRows;
        long printsToRemove = 0; 
        /// <summary>
        /// Storage is always 1000 slots whatever size is given; numRows only caps count.
        /// </summary>
        JTRTTrade[] data;

        long totalBid;
        long totalAsk;

        /// <summary>
        /// Creates a new JTCircularList class with default 100 records
        /// </summary>
        public JTCircularList() : this(100)
        {
        }

        /// <summary>
        /// Creates a new JTCircularList class with the number of records set provided
        /// </summary>
        /// <param name="size">The number of columns or prints to store in the list at any given time</param>
        public JTCircularList(int size)
        {
            // Set the row count
            numRows = size;
            // reset the number of items in the list
            Reset();
            // set the bounds 
            data = new JTRTTrade[1000];
        }

        /// <summary>
        /// Returns the number of prints currently stored in the list up to the maximum
        /// </summary>
        public int Length
        {
            get { return count; }
        }

        /// <summary>
        /// Use this method to set the number of records saved in the list
        /// </summary>
        public int NumRows
        {
            // Existing items are kept unless the list is empty; a smaller limit lowers count on
            // the next Add.
            set 
            { 
                numRows = value; 

                if (count == 0)
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// Returns the number of prints to remove
        /// </summary>
        protected internal long PrintsToRemove
        {
            get { return printsToRemove; }
        }


        /// <summary>
        /// Adds a new column or print to the list
        /// </summary>
        /// <param name="item">The JTRTTrade item that needs to be stored in the array</param>
        public void Add(JTRTTrade item)
        {
            // Store the item in the bounds
            data[pointer2] = item;

            // Move the second counter to the next element
            pointer2--;

            // Check the last end and start over
            if (pointer2 < 0)
            {
                // Writes move downward and wrap, so the item after the one stored at index 0 goes
                // into slot 999.
                pointer2 = 999;
            }

            // Increment or update the counter
            if (count < numRows)
            {
                // Once count reaches numRows it stays there; older items remain in the array but
                // are no longer enumerated.
                ++count;
            }
            else
            {
                // Make sure the end point doesn't get higher than max
                if (count > numRows)
                {
                    // Brings count down when NumRows was lowered below the current count.
                    count = numRows;
                }
            }
        }

        /// <summary>
        /// Stores the time limit in ticks below which prints are considered old
        /// </summary>
        /// <param name="timeLimit">The ticks representing the lower limit to remove old data</param>
        public void RemoveOldPrints(long timeLimit)
        {
            // Only records the limit; nothing here removes items, and callers read it through
            // PrintsToRemove.
            printsToRemove = timeLimit;
        }

        /// <summary>
        /// Returns the print stored at the last row position
        /// </summary>
        /// <returns>The JTRTTrade item at the last row position</returns>
        public JTRTTrade Get()
        {
            return (JTRTTrade)data[(pointer2 + count) % 1000];
        }

        /// <summary>
        /// Resets the number of items currently in the array, setting the limits back to where they need to be
        /// </summary>
        public void Reset()
        {
            count = 0;
            // Stored items are not cleared; count of zero simply hides them from enumeration.
            pointer2 = 999;
        }

        /// <summary>
        /// Returns the Enumeration for the JTCircularList
        /// </summary>
         /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Starts one above pointer2, at the newest item. After three adds from empty, the
            // items sit at 999, 998 and 997 and pointer2 is 996, so the walk yields 997, 998, 999:
            // newest first.
            pointer1 = (pointer2 + 1) % 1000;

            // Index wraps modulo 1000, so stepping past 999 continues at 0.
            for (int i = 0, j = pointer1; i < count; ++i, j = (j + 1) % 1000)
            {
                yield return data[j];
            }
        }

        /// <summary>
        /// Returns the Enumeration for the JTCircularList
        /// </summary>
         /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)GetEnumerator();
        }

        /// <summary>
        /// Returns the Enumeration for the JTCircularList
        /// </summary>
        public IEnumerable OldToNew
        {
            get 
            {
                // We do this because we want the smallest value of new data
                pointer1 = (pointer2 + count) % 1000;

                for (int i = 0, j = pointer1; i < count; ++i, --j)
                {
                    if (j < 0)
                    {
                        j = 999;
                    }

                    yield return data[j];
                }
            }
        }

        /// <summary>
        /// Add and Reset never change TotalBid or TotalAsk; callers keep these totals themselves.
        /// </summary>
        public long TotalBid
        {
            get { return totalBid; }
            set { totalBid = value; }
        }

        public long TotalAsk
        {
            get { return totalAsk; }
            set { totalAsk = value; }
        }
    }
}
