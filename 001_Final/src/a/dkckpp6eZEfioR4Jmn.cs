namespace a
{
    /// <summary>
    /// The choice made in the evaluation prompt; Exit until a button sets another.
    /// </summary>
    internal enum dkckpp6eZEfioR4Jmn
    {
        Exit,
        Install,
        ContinueEvaluation
    }
}
