/*
 * Class-level attribute naming the primary-key property and, through autoIncrement, whether it
 * auto-increments; AttributeHelper reads it for GetPrimary, IsPrimary, IsIncrement and
 * GetPrimaryKeyValue.
 */
using System;

namespace ixnotia.Util
{
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        protected string name_MI;
        /// <summary>
        /// Public field, so it is set as a named attribute argument and otherwise stays false.
        /// </summary>
        public bool autoIncrement;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrimaryKeyAttribute(string Name)
        {
            this.name_MI = Name;
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name_MI; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { }
        }
    }
}
