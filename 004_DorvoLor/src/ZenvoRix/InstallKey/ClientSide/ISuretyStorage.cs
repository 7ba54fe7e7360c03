namespace ZenvoRix.InstallKey.ClientSide
{
    /// <summary>
    /// Where the licence of one keyset is kept between runs.
    /// </summary>
    public interface ISuretyStorage
    {
        void Initialize(string keysetName);
        void PersistSurety(string surety);
        string RestoreSurety();
    }
}
