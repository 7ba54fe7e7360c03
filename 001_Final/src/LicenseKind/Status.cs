namespace LicenseKind
{
    /// <summary>
    /// The state of a licence record, which selects the evaluation prompt's message.
    /// </summary>
    internal enum Status
    {
        Installed,
        EvaluationPossible,
        EvaluationNotPossible,
        UpdateNotPossible
    }
}
