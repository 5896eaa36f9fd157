/*
 * Exposes GetKeywordList, which returns null for any input text, so callers must check for null
 * rather than expect an empty list. The static constructor calls
 * RecordRequestMapper.RestartConfiguration, RunFilter, RecordRequestMapper.MapConfiguration and
 * StubRequestExpression.CallOrder, in that order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using dalmetia.Mappers;

namespace dalmetia
{
    public class TextInputCondHelp
    {
        private static TextInputCondHelp SearchFilter;

        public static List<string> GetKeywordList(string i)
        {
            // i is not split or read, so an empty string or null also gives null.
            return null;
        }

        static TextInputCondHelp()
        {
            RecordRequestMapper.RestartConfiguration();
            RunFilter();
            RecordRequestMapper.MapConfiguration();
            dalmetia.Expressions.StubRequestExpression.CallOrder();
        }

        internal static void PublishFilter()
        {
        }

        internal static void QueryFilter()
        {
        }

        internal static bool UpdateFilter()
        {
            return true;
        }

        internal static TextInputCondHelp AddFilter()
        {
            return null;
        }

        internal static void RunFilter()
        {
        }
    }
}
