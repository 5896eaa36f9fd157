namespace dalmetia
{
    public static class Program
    {
        /// <summary>Field names of the grid's fixed leading columns.</summary>
        public static class UIProjectState
        {
            public static string infoColName = "info";
            public static string fullIndexColName = "fullIndex";
            public static string primaryKeyColName = "primaryKey";
        }
    }
}
