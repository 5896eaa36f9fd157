using System;

namespace app
{
    public static class AppDirectoryDefinition
    {
        // The application folder, where the protocol and release-note files are kept.
        public static readonly string APP_WIN_PATH = AppDomain.CurrentDomain.BaseDirectory;
    }

    public static class LogVersion
    {
        // Label of the running version, as the release notes name it.
        public static readonly string VERLABEL = typeof(LogVersion).Assembly.GetName().Version.ToString();
    }
}
