/*
 * Sets up MerchantAnnotation's static state. The static constructor runs a fixed sequence of calls
 * into the Mappers classes and this class's own helpers, then builds m_AnnotationAnnotation
 * through three nested ManageWatcher calls. The other helpers return constants and keep no state.
 */
using System.Runtime.CompilerServices;

namespace ixnotia.States
{
    internal class MerchantAnnotation
    {
        internal static object m_AnnotationAnnotation;
        internal static object SortBridge;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInvocation(int typemdt)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MerchantAnnotation()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MerchantAnnotation()
        {
            // These calls run in this order the first time the type is used. InvokeBridge,
            // TestBridge and AssetBridge have empty bodies, so only the two Mappers calls can have
            // effects.
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            InvokeBridge();
            TestBridge();
            ixnotia.Mappers.ReponseTestMapper.ExcludeItem();
            AssetBridge();
            // The innermost call gets this type's handle and BroadcasterListener.ComputeWatcher.
            // Its result goes to FacadeModel.ManageWatcher with InvokeComposer, and that result
            // goes to ManagerModel.ManageWatcher with RestartComposer.
            m_AnnotationAnnotation = ManagerModel.ManageWatcher(
                FacadeModel.ManageWatcher(
                    BroadcasterListener.ManageWatcher(typeof(MerchantAnnotation).TypeHandle, BroadcasterListener.ComputeWatcher),
                    FacadeModel.InvokeComposer),
                ManagerModel.RestartComposer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReflectBridge()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MerchantAnnotation PrepareBridge()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestBridge()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetBridge()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeBridge()
        {
        }
    }
}
