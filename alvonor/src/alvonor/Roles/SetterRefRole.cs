using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using alvonor.Attributes;
using alvonor.Common;

namespace alvonor.Roles
{
    internal partial class SetterRefRole
    {
        /// <summary>
        /// Resource names that the resolver answers for. Starts empty, so the resolver returns null
        /// for every name until CountSetter fills it.
        /// </summary>
        private static object m_FactorySetter;
        /// <summary>
        /// The assembly handed back for matching resource names. Its resource names are merged in
        /// StartSetter.
        /// </summary>
        private static object statusSetter;
        /// <summary>
        /// Guards lazy loading. CountSetter runs only while this is false.
        /// </summary>
        private static bool m_ExpressionSetter;
        /// <summary>
        /// Once set, the resolver is registered once per AppDomain, no matter how many start-up
        /// paths call DeleteAdapter.
        /// </summary>
        private static bool m_ExceptionSetter;

	[MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] StartSetter(object info)
        {
            // Only requests for the assembly that owns the resolved type get the merged list.
            // Every other assembly returns its own resource names unchanged.
            if ((Assembly)info == Type.GetTypeFromHandle(SingletonSetter.TestException(33554557)).Assembly)
            {
                if (!m_ExpressionSetter)
                {
                    CountSetter();
                }
                List<string> list = new List<string>();
                list.AddRange(((Assembly)info).GetManifestResourceNames());
                // Requires statusSetter to be non-null after CountSetter. Otherwise the cast
                // succeeds as null and this call throws NullReferenceException.
                list.AddRange(((Assembly)statusSetter).GetManifestResourceNames());
                // Duplicates are kept: a name in both assemblies appears twice.
                return list.ToArray();
            }
            return ((Assembly)info).GetManifestResourceNames();
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Assembly AssetSetter(object spec, object selection)
        {
            if (!m_ExpressionSetter)
            {
                CountSetter();
            }
            string name = ((ResolveEventArgs)selection).Name;
            // Linear scan with ordinal string equality. The list is small and is read only after
            // the lazy load.
            for (int i = 0; i < ((Array)m_FactorySetter).Length; i++)
            {
                if ((string)((object[])m_FactorySetter)[i] == name)
                {
                    return (Assembly)statusSetter;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetterRefRole()
        {
            // Each instance adds another handler, so construction must stay behind the
            // DeleteAdapter guard to avoid answering the same request twice.
            AppDomain.CurrentDomain.ResourceResolve += AssetSetter;
        }
            
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteAdapter()
        {
            // This check-then-set has no lock, so two threads starting at once could both register
            // the handler.
            if(!m_ExceptionSetter)
            {
                m_ExceptionSetter = true;
                new SetterRefRole();
            }
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SetterRefRole()
        {
            // An empty array rather than null, so the Length loop in AssetSetter is valid before
            // loading.
            m_FactorySetter = new string[0];
            statusSetter = null;
            m_ExpressionSetter = false;
            m_ExceptionSetter = false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ChangeAlgo(RuntimeTypeHandle b)
        {
            return Type.GetTypeFromHandle(b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UpdateAlgo(object b, object c)
        {
            // Returns null when the name is not found, or when the resource is not visible to the
            // caller.
            return ((Assembly)b).GetManifestResourceStream((string)c);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InitAlgo(object b)
        {
            return ((Specification.DescriptorSetter)b).nnCRaRityw();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallAlgo(object b, long c)
        {
            ((Stream)b).Position = c;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long NewAlgo(object b)
        {
            return ((Stream)b).Length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReflectAlgo(object b, int value_X)
        {
            return ((Specification.DescriptorSetter)b).ValidateSetter(value_X);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DestroyAlgo(object b)
        {
            return ParameterSetter.ViewSetter(b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillAlgo(object b, object c)
        {
            ((Stream)b).CopyTo((Stream)c);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveAlgo(object b)
        {
            ((IDisposable)b).Dispose();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MapAlgo(object b)
        {
            // ToArray copies the whole buffer regardless of Position.
            return ((MemoryStream)b).ToArray();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcAlgo(object b)
        {
            ((Stream)b).Dispose();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InterruptAlgo(object b, uint sum_connection)
        {
            return ParameterSetter.DestroySetter(b, sum_connection);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object VisitAlgo(object b)
        {
            return ((Assembly)b).GetManifestResourceNames();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CreateAlgo()
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WriteAlgo()
        {
            return null;
        }
        
        /// <summary>
        /// Helper routines reached through SetterRefRole. As shown, each returns a fixed value:
        /// zero, true, null, or nothing.
        /// </summary>
        internal class ParameterSetter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static unsafe uint DefineSetter(void* reference, uint map_start)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static unsafe bool LoginSetter(void* key, void* reg, uint rolePtr)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static unsafe void UpdateSetter(void* instance, byte counterend, uint rule_min)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static unsafe void ResolveSetter(void* param, void* pol, uint dir_ID)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static unsafe void OrderSetter(byte* def, byte* selection, uint max_state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static uint CallSetter(object ident, uint indexOf_reg, FacadeRefListener dic)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static uint RestartSetter(object instance, uint b_Low)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static uint ChangeSetter(object config, uint bhigh, object rule)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ViewSetter(object item)
            {
                return null;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] DestroySetter(object param, uint sum_connection)
            {
                return null;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ParameterSetter()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisableEvent(object b, RuntimeFieldHandle c)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Type CheckEvent(RuntimeTypeHandle b)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FlushEvent(object b, object c, object i)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint CompareEvent(object b, uint b_Low)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint ResetEvent(object b, uint bhigh, object c)
            {
                return 0;
            }

            /// <summary>
            /// Runs PrintSetter before any member of this nested type is first used.
            /// </summary>
            static ParameterSetter()
            {
                Specification.PrintSetter();
            }
        }
    }
}
