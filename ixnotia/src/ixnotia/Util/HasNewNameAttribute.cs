/*
 * Marks a property with a boolean fixed at construction. Callers read it through HasNewName, and
 * only subclasses can change it.
 */
using System;

namespace ixnotia.Util
{
    [AttributeUsage(AttributeTargets.Property)]
    public class HasNewNameAttribute : Attribute
    {
        private bool _HasNewName;

        public HasNewNameAttribute(bool isinit)
        {
            this._HasNewName = isinit;
        }
        public bool HasNewName
        {
            get { return _HasNewName; }
            protected set { this._HasNewName = value; }
        }
    }
}
