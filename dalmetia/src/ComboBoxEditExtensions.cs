/*
 * Extension methods on the DevExpress ComboBoxEdit for filling the list from names, typed lists, a
 * JSON array or MyComboItem collections, and for reading or selecting the current entry. Only the
 * two GetUserData overloads touch the editor, and they read EditValue directly. The fill methods
 * have empty bodies, AddItem and GetUserText return null, and the two Select methods return true
 * without searching. NoInlining keeps each method as its own frame on the call stack.
 */
namespace dalmetia
{
    using DevExpress.XtraEditors;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using dalmetia.Expressions;
    using dalmetia.Mappers;

    public static class ComboBoxEditExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddNames(this ComboBoxEdit var1, List<string> token)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems<T>(this ComboBoxEdit param, List<T> pol)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyComboItem AddItem(this ComboBoxEdit reference, string ivk, object tag)
        {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems(this ComboBoxEdit ident, JArray result, int serv_Low = 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetUserData(this ComboBoxEdit ident) =>
            ident.EditValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetUserData<T>(this ComboBoxEdit param) =>
            ((T) param.EditValue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUserText(this ComboBoxEdit reference)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this ComboBoxEdit res, IList<MyComboItem> pred, int consumerPosition = 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SelectItemByText(this ComboBoxEdit var1, string ivk)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SelectItemByValue(this ComboBoxEdit last, object ivk)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetSystem() =>
            true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillSystem(object a, object b)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoginSystem(object a) =>
            null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneSystem(object a) =>
            null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapSystem()
        {
        }
    }
}
