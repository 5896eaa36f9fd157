/*
 * Property attribute giving the column name that AttributeHelper.GetColName returns in place of
 * the property name.
 */
using System;
using System.Runtime.CompilerServices;


namespace ixnotia.Util
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        string colName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnAttribute(string colName)
        {
            this.colName = colName;
        }
        public string ColName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return colName; }
            // The setter discards its value, so ColName only ever reflects the constructor
            // argument.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { }
        }
    }

}
