/*
 * Class-level attribute giving the table name that AttributeHelper.GetTableName returns in place
 * of the type name; the setter discards values, so Name stays the constructor argument.
 */
using System;

namespace ixnotia.Util
{
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        private string tableName_MI;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableAttribute(string Name)
        {
            this.tableName_MI = Name;
        }
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return tableName_MI; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { }
        }
    }
}
