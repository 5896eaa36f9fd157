/*
 * Runs setup calls from static constructors. StaticInitializer's static constructor calls
 * Specification.PrintSetter and then Specification.FindSetter through FindItem.
 * CodeDescriptorAdapter's static constructor calls PrintSetter and four empty methods, then stores
 * the result of a chain of OrderAlgo calls in m_Page.
 */
using System.Linq.Expressions;
using System.Data.SqlClient;
using alvonor.Attributes;

internal class StaticInitializer
{
    static StaticInitializer()
    {
        Specification.PrintSetter();
        FindItem();
    }

    internal static void FindItem()
    {
        Specification.FindSetter();
    }
}

namespace alvonor.Adapter
{
    internal class CodeDescriptorAdapter
    {
        internal static object m_Page;
        static CodeDescriptorAdapter()
        {
            Attributes.Specification.PrintSetter();
            CreateEvent();
            ManageItem();
            WriteEvent();
            RevertItem();

            // Three OrderAlgo calls are nested. The innermost takes this type's handle, and each
            // outer call takes the previous result plus a member of its own class. Only the
            // outermost result is kept.
            m_Page = CandidateCreator.OrderAlgo(ExporterCreator.OrderAlgo(DicCreator.OrderAlgo(typeof(CodeDescriptorAdapter).TypeHandle, DicCreator.RemoveAlgo), ExporterCreator.ConcatGetter), CandidateCreator.DisableGetter);
        }

        internal static bool ValidateItem()
        {
            return true;
        }

        internal static CodeDescriptorAdapter AssetItem()
        {
            return null;
        }
        internal static void ManageItem()
        {
        }

        internal static void RevertItem()
        {
        }
        internal static void CreateEvent()
        {
        }

        internal static void WriteEvent()
        {
        }

        internal static void AwakeException(int code)
        {
        }
        private static object ComputeItem;
    }
}
