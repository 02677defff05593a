namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// The page a departure header sits on; its name prefixes the header's automation ids.
    /// </summary>
    public enum DeparturePageType
    {
        DepartureResultPage
    }
}
