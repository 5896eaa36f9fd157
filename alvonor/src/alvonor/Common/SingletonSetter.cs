using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using alvonor.Roles;

namespace alvonor.Common
{
#pragma warning disable CS1591
    /// <summary>
    /// Holds the module handle used to turn metadata tokens into runtime type and field handles.
    /// </summary>
    internal class SingletonSetter
    {
        /// <summary>
        /// Set once in the static constructor. The token lookups below depend on it, so they must
        /// not run before the type is initialised.
        /// </summary>
        internal static ModuleHandle _ProxySetter;
        internal static object OrderEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle TestException(int token)
        {
            // Throws if the token does not name a type in this module.
            return _ProxySetter.GetRuntimeTypeHandleFromMetadataToken(token);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle IncludeException(int token)
        {
            return _ProxySetter.GetRuntimeFieldHandleFromMetadataToken(token);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingletonSetter()
        {
        }

        /// <summary>
        /// The resolver is registered before the module handle is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SingletonSetter()
        {
            EnableEvent();
            // Only the first module the assembly reports is used. Tokens are resolved against that
            // module alone.
            _ProxySetter = QueryEvent(((Module[])ConnectEvent(typeof(SingletonSetter).Assembly))[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LogoutEvent()
        {
            // True until OrderEvent is assigned. Nothing shown here ever assigns it.
            return OrderEvent == null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SingletonSetter SetEvent()
        {
            return (SingletonSetter)OrderEvent;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableEvent()
        {
            SetterRefRole.DeleteAdapter();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConnectEvent(object b)
        {
            // Returns Module[] as object. The caller casts it back before indexing.
            return ((Assembly)b).GetModules();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle QueryEvent(object b)
        {
            return ((Module)b).ModuleHandle;
        }
    }
    #pragma warning restore CS1591
}
