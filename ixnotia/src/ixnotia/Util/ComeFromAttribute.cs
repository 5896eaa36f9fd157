/*
 * Property attribute that keeps one string given at construction and exposes it read-only through
 * ComeFrom.
 */
using System;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ComeFromAttribute : Attribute
    {
        private string comeFrom_MI;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComeFromAttribute(string From)
        {
            this.comeFrom_MI = From;
        }

        public string ComeFrom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return comeFrom_MI; }
            // Assignments are discarded; the constructor value always stands.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { }
        }
    }
}
