namespace dalmetia.Mappers
{
    internal static class RecordRequestMapper
    {
        internal static void RestartConfiguration() { }

        internal static void MapConfiguration() { }

        internal static void CompareConfiguration() { }

        internal static string PostConfiguration(int id) => id.ToString();
    }
}
