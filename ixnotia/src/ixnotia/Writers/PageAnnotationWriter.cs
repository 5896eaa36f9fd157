using System;
using System.CodeDom;
using System.Runtime.CompilerServices;
using System.Text;

namespace ixnotia.Writers
{
    internal class PageAnnotationWriter
    {
        internal static string CalcCallback(object value, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;
            byte[] bytes = value as byte[];
            return bytes != null ? encoding.GetString(bytes) : Convert.ToString(value);
        }

        internal static byte[] ReflectCallback(object value, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;
            return encoding.GetBytes(Convert.ToString(value));
        }


        #region 存根 : static methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FlushStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PageAnnotationWriter DisableStub()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertStub()
        {
        }

        #endregion

        // Fields
        internal static object InstantiateStub;
    }
}
