/*
 * Groups string constants whose values match their own names, so code can reuse them as field
 * names and a misspelled name fails to compile.
 */
namespace app
{
    public class FieldNameSpace
    {
        public const string nIndexA = "nIndexA";
        public const string nIndexB = "nIndexB";
        public const string sColumnTitleA = "sColumnTitleA";
        public const string sColumnTitleB = "sColumnTitleB";
        public const string sColumnShowA = "sColumnShowA";
        public const string sColumnShowB = "sColumnShowB";
        public const string nIsKey = "nIsKey";
        public const string nIsCompare = "nIsCompare";
        public const string sRemark = "sRemark";


    }
}
