namespace CommonClass
{
    /// <summary>The kind of a log line written by T11.AddToLog.</summary>
    public enum INFO_TYPE
    {
        _information = 0,
        _warning = 1,
        _error = 2
    }
}
