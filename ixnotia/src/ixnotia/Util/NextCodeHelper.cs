/*
 * Declares state for producing codes, but each method returns null or does nothing, so no field is
 * ever read or changed.
 */
using System.Collections.Generic;

namespace ixnotia.Util
{
    /// <summary>
    /// string 帮助类
    /// </summary>
    public class NextCodeHelper
    {
        string m_Operators = string.Empty;
        /// <summary>
        /// Starts as null, unlike the other fields, so it must be assigned before use.
        /// </summary>
        List<string> m_Positions = null;
        string m_Source = string.Empty;
        string m_Digits = "";
        string m_Result = string.Empty;


        public static string BuildNextCode(string spec)
        {
            return null;
        }


        string GetNextId(string code)
        {
            return null;
        }

        string IncrementCode(string code)
        {
            return null;
        }

        private void IncreaseCode()
        {
        }

        private void ComputeDigits()
        {
        }
    }
}
