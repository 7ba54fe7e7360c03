using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;


namespace RalraVia.SummaryTapeV5
{
	
	/// <summary>
	/// Summary description for JTCircularList.
	/// Keeps a list of objects for display in a summary box.
	/// </summary>
	public class JTCircularList : IEnumerable
	{
		int Count;						// how many items we got
		int front;						// fist element place holder
		int index;						// array index
		int numRows;					// number of rows in the summary box
		int rear;						// last element place holder
		const int SIZE = 1000;			// how many items to store
		long printsToRemove;			// old prints out of view time
        
		// Arrary of items
		JTCTTrade[] arr;
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTCircularList() : this(100)
		{
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTCircularList(int size)
		{
			printsToRemove = 0;

			numRows = size;				// save the size
			Reset();				// reset all index counters
			
			// Storage is always SIZE slots, whatever size is passed; Count is capped at numRows.
			arr = new JTCTTrade[SIZE];
			
		}
		
		public int Length
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Count; }

		}
		
		public int NumRows
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
				numRows = value;
				// The counters are reset only when the list is empty, so a change of size keeps
				// the stored prints.
				if (Count == 0)
					Reset();
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(JTCTTrade item)
		{
			// store item in the array at currentIndex
			arr[(rear)] = item;
			
			// decrement currentIndex
			rear--;
			
			// now increment frontIndex
			front = rear + 1;
			
			// if current index is below 0, reset both indexes
			if (rear < 0)
			{
				// Once the write position runs past index 0 it wraps to the top of the array, and
				// the newest item, just stored at 0, becomes front.
				rear = SIZE-1;
				front = 0;
			}
			
			// always increment count as long as it is less than size
			if (Count < numRows)
				Count++;
			else if (Count > numRows)
				Count = numRows;
				
		}
		
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Append(JTCTTrade item)
		{
			// update the current object
			arr[front] = item;
		}
		
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveOldPrints(long timeLimit)
		{
			// This only records the limit. Nothing is removed here, and callers read it back
			// through PrintsToRemove.
			printsToRemove = timeLimit;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public String Get()
		{
			return arr[front].TickText;
		}
		
		
		/// <summary>
		/// Returns the last JTCTTrade from the list
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JTCTTrade GetLastTrade()
		{
			return arr[front];
		}

		
		/// <summary>
		/// Return the number of characters in the current rows of summary box
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCharacters()
		{
			// With no items there is no text to measure, so the guard returns 0 before touching
			// arr[front].
			if (Count == 0)
				return 0;
			else
				return (arr[front].TickText.Length);
		}
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
		{
			// The array is not cleared, so old references stay in place until they are
			// overwritten.
			Count = 0;
			// Writing starts at the top slot and moves down, so front = rear + 1 always marks the
			// newest item. For example, the first Add stores at 999, leaves rear at 998 and front
			// at 999.
			rear = SIZE-1;
			front = rear;
		}
		
		/// <summary>
		/// allow for iteration through elements with a foreach
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator GetEnumerator()
		{
			// assume front to last
			index = (rear + 1) % SIZE;
			int j;
			
			// This walks upward from the newest slot, modulo SIZE, so items come out newest first
			// and at most Count of them.
			int i = index;
			for (j = 0; j < Count; j++)
			{
				// keep returning the current element
				yield return arr[i];
				
				// go to the next element
				i = (i + 1) % SIZE;
			}
		}
		
		/// <summary>
		/// allow for iteration through elements with a foreach
		/// in an order from old to new
		/// </summary>
        public IEnumerable OldToNew
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
			{
				// The oldest item sits Count slots above rear.
				index = (rear + Count) % SIZE;
				int j;
				// This walks downward from the oldest item and wraps to SIZE - 1.
				int i = index;
				for (j = 0; j < Count; j++)
				{
					// keep returning the current element
					yield return arr[i];
					
					// go to the current element
					i--;
					if (i < 0)
						i = SIZE-1;
				}
			}
		}
		
		protected internal long PrintsToRemove
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return printsToRemove; }
		}
		
	}
}
