namespace dalmetia
{
    public static class DirFileHelper
    {
        /// <summary>Application directory, ending with a separator.</summary>
        public static string AppPath => System.AppDomain.CurrentDomain.BaseDirectory;
    }
}
