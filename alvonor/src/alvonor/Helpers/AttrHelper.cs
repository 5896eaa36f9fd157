namespace alvonor.Helpers
{
    /// <summary>Imported with "using static" by the SQLite layer; no member of it is called.</summary>
    public static class AttrHelper { }
}
