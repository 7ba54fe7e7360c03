#region using
#endregion
namespace Ranges
{
    /// <summary>
    /// Holds a minimum, a maximum and a current value
    /// </summary>
    internal class RangeHolder
    {
	  /// <summary>
	  /// No range check is made between these fields, so min can exceed max and the current value
	  /// can sit outside both.
	  /// </summary>
	  private int minValue;
	  private int maxValue;
	  private int currentValue;


        /// <summary>
        /// All three values start at zero until set.
        /// </summary>
        public RangeHolder()
        {
        }
        /// <summary>
        /// Minimum value
        /// </summary>
        public int GetMinValue()
        {
            return minValue;
        }

        public void SetMinValue(int newValue)
        {
            minValue = newValue;
        }
        /// <summary>
        /// Maximum value
        /// </summary>
        public int GetMaxValue()
        {
            return maxValue;
        }

        public void SetMaxValue(int newValue)
        {
            maxValue = newValue;
        }
        /// <summary>
        /// Current value
        /// </summary>
        public int X
        {
            get { return currentValue; }
            set { currentValue = value; }
        }

    }
}
