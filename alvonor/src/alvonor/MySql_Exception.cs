using System;

namespace alvonor
{
    /// <summary>MySql 操作异常（包装原始异常）。</summary>
    public class MySql_Exception : Exception
    {
        /// <summary>
        /// Uses the inner exception's message as its own, so callers see the original text while
        /// the cause stays attached.
        /// </summary>
        public MySql_Exception(Exception inner) : base(inner.Message, inner) { }
        public MySql_Exception(string message) : base(message) { }
    }
}
