/*
 * Holds application-wide static settings: licensing, payment display, login state, VIP end, SQLite
 * database name and password, and a product configuration dictionary. The static constructor runs
 * once before first use, in a fixed order: two UtilsConfigStrategy calls, the InstantiateRole and
 * ResetRole hooks, and then field setup. The boolean properties read true, the string properties
 * read null, and every setter ignores its value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using log4net;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ExcelCmpApp.Strategies;

namespace app
{
    public class settings
    {
        /// <summary>
        /// Public, static and mutable, so every part of the program shares one dictionary;
        /// Dictionary is not safe for writes from more than one thread at a time.
        /// </summary>
        public static Dictionary<string, object> PRODUCT_CONF;
        /// <summary>
        /// Static field initializers run before the static constructor body, so _Resolver and
        /// _Filter are already false when the hooks in the constructor run.
        /// </summary>
        private static bool _Resolver = false;
        private static bool interceptor;
        private static string _Proxy;
        private static string _Printer;
        private static bool _Filter = false;
        private static string m_Value;
        private static string _Attribute;
        private static string _Callback;
        internal static settings FlushRole;
        /// <summary>
        /// Reads always give true, even after false is assigned.
        /// </summary>
        public static bool bAutoLic
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }
        public static bool SHOW_PAY
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }

        /// <summary>
        /// Reads always give null, so any price shown to the user must handle a null string.
        /// </summary>
        public static string SOFT_PRICE
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }
        public static string License
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }
        /// <summary>
        /// Reads always give true, whatever value was assigned.
        /// </summary>
        public static bool LoginStatus
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }
        public static string EndVip
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }

        public static string SQLITE_DB_NAME
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }

        /// <summary>
        /// Reads always give null, the same as SQLITE_DB_NAME.
        /// </summary>
        public static string SQLITE_DB_PWD
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set { }

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public settings()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static settings()
        {
            // PublishProperty runs first, then ResetProperty, then the two hooks; changing this
            // order changes what those calls find already set.
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            InstantiateRole();
            ResetRole();
            // Created only after the hooks have run, so any code in them that reads PRODUCT_CONF
            // would find null.
            PRODUCT_CONF = new Dictionary<string, object>();
            interceptor = true;
            // CallRole returns null for any index, and casting null to string does not throw, so
            // _Attribute ends up null.
            _Attribute = ((string)(CallRole(4732)));
            // _Callback holds whatever UtilsConfigStrategy.PushProperty returns for this argument.
            _Callback = UtilsConfigStrategy.PushProperty(4752);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void InstantiateRole()
        {
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool ForgotRole()
        {

            return (true);
        }

        /// <summary>
        /// Returns null on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static settings LogoutRole()
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ResetRole()
        {
        }

        /// <summary>
        /// The index is not read; every value gives null, which is why the cast in the static
        /// constructor yields null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object CallRole(int index)
        {

            return (null);
        }
    }
}
