using System;
using System.CodeDom;
using System.Runtime.CompilerServices;
using System.Text;

namespace ixnotia.Writers
{
    internal class PageAnnotationWriter
    {
        internal static string CalcCallback(object def, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;
            byte[] bytes = def as byte[];
            string strUTF8 = bytes != null ? encoding.GetString(bytes) : Convert.ToString(def);
            return strUTF8;
        }

        internal static byte[] ReflectCallback(object asset, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;
            return encoding.GetBytes(Convert.ToString(asset));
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
