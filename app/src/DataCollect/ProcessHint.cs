using System;

namespace DataCollect.Helper
{
    public static class 处理提示Helper
    {
        // Text shown to the user for an exception caught in a screen's handler.
        public static string 处理提示(Exception ex)
        {
            return ex.Message;
        }
    }
}
