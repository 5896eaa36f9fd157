/*
 * Turns metadata tokens into runtime type and field handles, resolved against the first module of
 * the assembly that holds this class. The static constructor caches that module's handle once. The
 * runtime runs it before CancelInfo or RateInfo is first used, so both always see a set handle.
 * DisableField reports whether the shared SearchField object is null, and PrintField returns it
 * cast to this class.
 */
using System;
using System.Runtime.CompilerServices;
using app.States;
using ExcelCmpApp.Strategies;

namespace ExcelCmpApp.Filters
{
    class ClassEventFilter
    {
        #region - 配置工具类 -

        #region - 静态构造函数 -
        internal static System.ModuleHandle _ProcessConfig;
        private static object SearchField;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ClassEventFilter()
        {
            // The class's type handle becomes a Type, then its Assembly, then entry zero of
            // GetModules, whose ModuleHandle is kept for every later token lookup.
            _ProcessConfig = PublishField(ConcatField(typeof(ClassEventFilter).TypeHandle).Assembly.GetModules()[0]);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClassEventFilter()
        {
        }

        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle CancelInfo(Int32 token)
        {
            // The token must name a type in that cached module, or the runtime throws instead of
            // returning a handle.
            return _ProcessConfig.GetRuntimeTypeHandleFromMetadataToken(token);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle RateInfo(Int32 token)
        {
            return _ProcessConfig.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DisableField()
        {
            return SearchField == null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ClassEventFilter PrintField()
        {
            // A null SearchField comes back as null; an object of another type throws
            // InvalidCastException.
            return (ClassEventFilter)SearchField;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ConcatField(RuntimeTypeHandle b)
        {
            return Type.GetTypeFromHandle(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle PublishField(object b)
        {
            // The argument must be a Module instance, or the cast throws.
            return ((System.Reflection.Module)b).ModuleHandle;
        }
        #endregion
    }
}
