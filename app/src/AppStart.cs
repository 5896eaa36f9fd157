/*
 * Keeps a process-wide AppStart in the static singleton field. The static constructor sets that
 * field to null after PublishProperty and three empty hooks, and nothing assigns it afterward.
 * GetRef and WriteVal both return this field, so as written they yield null. SetLog, DoStart and
 * DoEnd return true without changing state. StopReg clears the instance's log reference and then
 * calls DoEnd only when DoStart reports true.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;
using File = System.IO.File;

namespace app
{
    public class AppStart
    {
        private log4net.ILog _Model;
        private static AppStart singleton;
        private static object strategy;
        private static AppStart DeleteVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AppStart() 
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AppStart GetRef() 
        {
            // No instance is created here, so callers must handle null; the constructor is
            // protected, so only this class or a subclass can make one.
            return singleton;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetLog(log4net.ILog log)
        {
            // log is not stored; _Model keeps whatever it held before.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoStart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoEnd()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool StopReg()
        {
            // The order is: clear the log, start, and then end only if start succeeded. DoStart
            // returns true, so DoEnd always runs, and the method returns true whatever DoEnd
            // reports.
            _Model = default;
            if (DoStart())
            {
                DoEnd();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OrderReg()
        {
            // Among the private instance checks, OrderReg alone returns false.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateReg()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloneReg()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddReg()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppStart()
        {
            UtilsConfigStrategy.PublishProperty();
            CustomizeVal();
            RestartVal();
            PostVal();
            // The field is set to null explicitly after the hooks run, which is also its default
            // value.
            singleton = null;
            // strategy gets its own object once per app domain and is never replaced.
            strategy = new object();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppStart StartVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ValidateVal(int i_Low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WriteVal()
        {
            return singleton;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CustomizeVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartVal()
        {
        }
    }
}
