/*
 * Provides two public logging entry points whose bodies are empty, so calling them records
 * nothing. The static constructor runs once and calls RecordRequestMapper.RestartConfiguration,
 * then ForgotParams, CustomizeParams and PrintParams, in that sequence.
 */
using DevExpress.Utils;
using dalmetia.Mappers;

namespace dalmetia
{
    public class LogFactory
    {
        internal static LogFactory CreateParams;

        public static void AddLog数据请求中2()
        {
        }

        public static void AddLog数据加载完成()
        {
        }

        static LogFactory()
        {
            RecordRequestMapper.RestartConfiguration();
            ForgotParams();
            CustomizeParams();
            PrintParams();
        }

        /// <summary>
        /// info_ID is not read, and the method returns null for any value.
        /// </summary>
        internal static object ManageParams(int info_ID)
        {
            return null;
        }

        internal static bool PostParams()
        {
            return true;
        }

        internal static LogFactory ExcludeParams()
        {
            return null;
        }

        internal static void ForgotParams()
        {
        }

        internal static void CustomizeParams()
        {
        }

        internal static void PrintParams()
        {
        }
    }
}
