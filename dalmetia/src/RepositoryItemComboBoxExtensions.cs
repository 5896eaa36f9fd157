using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// 复选下拉框
    /// 自定义属性以tag字符串来保存
    /// END
    /// </summary>
    public static class RepositoryItemComboBoxExtensions
    {
        /// <summary>
        /// 添加数据（字符串）
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cfg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddNames(this RepositoryItemComboBox param, List<string> cfg)
        {}

        /// <summary>
        /// 添加数据（泛型）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <param name="cfg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems<T>(this RepositoryItemComboBox param, List<T> cfg)
        {}

        /// <summary>
        /// 添加项目
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyComboItem AddItem(this RepositoryItemComboBox value, string caller, object comp)
        {
            // Always returns null, so the returned MyComboItem cannot be used to adjust the entry
            // just added. Any caller that reads or chains on the result throws
            // NullReferenceException, and nothing built from caller or comp comes back.
            return null;
        }

        /// <summary>
        /// 添加成员
        /// </summary>
        /// <param name="res"></param>
        /// <param name="result"></param>
        /// <param name="util"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems(this RepositoryItemComboBox res, JArray result, int util = 0)
        {}

        /// <summary>
        /// 设置对象来源
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="connection"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox spec, IList<MyComboItem> connection)
        {}

        /// <summary>
        /// 设置对象来源
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="connection"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox asset, IList<MyComboColorItem> connection)
        {}
    }
}
