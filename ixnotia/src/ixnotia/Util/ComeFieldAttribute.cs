/*
 * Marks a property with a string supplied at construction. Callers read it through ComeField, and
 * only subclasses can change it.
 */
using System;

namespace ixnotia.Util
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ComeFieldAttribute : Attribute
    {
        private string _ComeField;

        public ComeFieldAttribute(string reference)
        {
            this._ComeField = reference;
        }

        public string ComeField
        {
            get { return _ComeField; }
            protected set { this._ComeField = value; }
        }
    }
}
