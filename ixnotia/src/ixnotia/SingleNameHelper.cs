/*
 * Defines a model with one string property and a helper that takes a list of strings and returns a
 * list of models. The property getter returns null and the setter discards its value. GetModelList
 * returns null for any list, including null or empty ones.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

namespace ixnotia
{
    public class SingleNameModel
    {
        private string _Printer;
        public string sName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
    public class SingleNameHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SingleNameModel> GetModelList(List<string> res)
        {
            return null;
        }
    }
}
