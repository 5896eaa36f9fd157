using System.Configuration;

namespace dalmetia.Config
{
    public class DisplaySize
    {
        public int _SelectTextEditWidth;
    }

    /// <summary>Display settings read from the application's appSettings.</summary>
    public class ConfigReader
    {
        /// <summary>
        /// The settings are read once, on first use of the class, so later edits to the config are
        /// not seen.
        /// </summary>
        public static ConfigReader Instance { get; } = new ConfigReader();

        /// <summary>Null unless appSettings holds "SelectTextEditWidth".</summary>
        public DisplaySize DisplaySize { get; }

        private ConfigReader()
        {
            // A missing or non-integer value leaves DisplaySize null, so callers check it before
            // reading the width.
            if (int.TryParse(ConfigurationManager.AppSettings["SelectTextEditWidth"], out int width))
            {
                DisplaySize = new DisplaySize { _SelectTextEditWidth = width };
            }
        }
    }
}
