namespace DorvoLor.Lib
{
    /// <summary>
    /// The price that a volatility update works on and the form that owns it.
    /// </summary>
    public class MainFormState
    {
        public double threshold;
        public MainForm owner;
    }
}
