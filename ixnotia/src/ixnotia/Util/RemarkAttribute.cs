/*
 * Marks a property with a descriptive string given at construction. Callers read it through
 * Remark, and changing it is left to subclasses.
 */
using System;

namespace ixnotia.Util
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RemarkAttribute : Attribute
    {
        private string m_Remark;

        public RemarkAttribute(string info)
        {
            this.m_Remark = info;
        }

        public string Remark
        {
            get
            {
                return m_Remark;
            }
            protected set
            {
                this.m_Remark = value;
            }
        }
    }
}
