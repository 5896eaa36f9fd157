/*
 * Splits keyword text typed by a user into a list of trimmed entries. It picks one separator by
 * checking, in a fixed order, for a space, full-width comma, comma, ideographic comma, semicolon
 * and full-width semicolon.
 */
using System;
using System.Collections.Generic;

namespace ixnotia.Util
{
    public class KeywordInputHelper
    {
        public static List<string> GetKeywordList(string info)
        {
            if (string.IsNullOrEmpty(info))
                return new List<string>();
            List<string> retValue = new List<string>();
            string[] parts = null;
            // Only the first separator found is used, so "a b,c" splits on the space into "a" and
            // "b,c".
            if (info.IndexOf(" ") >= 0)
                parts = info.Split(' ');
            else if (info.IndexOf("，") >= 0)
                parts = info.Split('，');
            else if (info.IndexOf(",") >= 0)
                parts = info.Split(',');
            else if (info.IndexOf("、") >= 0)
                parts = info.Split('、');
            else if (info.IndexOf(";") >= 0)
                parts = info.Split(';');
            else if (info.IndexOf("；") >= 0)
                parts = info.Split('；');

            if (parts != null)
            {
                foreach (string s in parts)
                {
                    // Empty and whitespace-only pieces are dropped, so input made only of spaces
                    // gives an empty list.
                    if (string.IsNullOrEmpty(s))
                        continue;
                    else if (s.Trim() == "")
                        continue;
                    retValue.Add(s.Trim());
                }
            }
            else
            {
                // When no separator is present, the whole input is returned as a single item and
                // is not trimmed.
                retValue.Add(info);
            }
            return retValue;
        }
    }
}
