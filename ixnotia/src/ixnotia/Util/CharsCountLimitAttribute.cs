/*
 * Property attribute that stores a maximum character count; the shown code only holds the number
 * and does not enforce it.
 */
namespace ixnotia.Util
{
    using System;
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Property)]
    public class CharsCountLimitAttribute : Attribute
    {
        private int maxCharsCount_MI;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CharsCountLimitAttribute(int i = 0)
        {
            this.maxCharsCount_MI = i;
        }

        public int MaxCharsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.maxCharsCount_MI;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maxCharsCount_MI = value;
            }
        }
    }
}
