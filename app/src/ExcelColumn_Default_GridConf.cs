// ReSharper disable once CheckNamespace
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using dalmetia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
    /// <summary>
    /// Holds one grid's column configuration as several JArray layers (default, custom, user, shown
    /// and all), together with the page id, user id and configuration type they belong to.
    /// </summary>
    public class ExcelColumn_Default_GridConf : IGridConfBase
    {
        /// <summary>
        /// These two fields are static, so every page and user shares them, unlike the per-instance
        /// configuration arrays below.
        /// </summary>
        private static ExcelColumn_Default_GridConf _instance;
        private static object _syncRoot = new Object();


        private JArray _defaultConf;


        public string PageId { get; set; }

        private JArray _customConf;
        private JArray _userConf;
        private JArray _shownConf;

        public JArray JArrGridConf { get; set; }

        private string _userId;
        private JArray _allConf;
        private Type _confType;

        /// <summary>
        /// Being protected, the constructor cannot be called with new from outside this class or
        /// its subclasses.
        /// </summary>
        protected ExcelColumn_Default_GridConf()
        {

        }
        public static ExcelColumn_Default_GridConf GetRef(Type confType)
        {
            return null;
        }

        public static ExcelColumn_Default_GridConf GetNewInstance(Type confType, string pageId)
        {

            return null;
        }

        private string GetUserConfText()
        {

            return null;
        }

        public JArray ResumeConf()
        {

            return null;
        }

        /// <summary>
        /// 加载指定用户的自定义配置表
        /// </summary>
        public async void LoadCustomConf()
        {
            // The validity check runs first; when it returns false, the custom configuration is
            // written through SaveCustomConfAsync and the method returns early. Because the method
            // is async void, callers cannot await it, so they cannot see when that save finishes.
            if (await CheckConfValid() == false)
            {

                await SaveCustomConfAsync();
                return;
            }
            
        }

        private JArray ConvertConf(JArray conf)
        {

            return null;
        }



        /// <summary>
        /// Returning Task&lt;bool&gt; lets LoadCustomConf await the save before it returns.
        /// </summary>
        public async Task<bool> SaveCustomConfAsync()
        {


            return true;
        }

        public bool UpdateColumnWidthByUser(string field, int width)
        {

            return true;
        }

        /// <summary>
        /// As shown, the method returns default(decimal), which is 0m.
        /// </summary>
        public decimal GetConfVersion()
        {

            return default(decimal);
        }

        /// <summary>
        /// 获取所有应该显示的字段列表
        /// </summary>
        public List<string> GetShownFieldList()
        {


            return null;
        }

        /// <summary>
        /// 返回所有的字段列表
        /// </summary>
        public List<string> GetAllFieldList()
        {
            return null;
        }

        /// <summary>
        /// 返回整个grid中所有字段的名字和标题
        /// </summary>
        public JObject GetAllFieldJson()
        {


            return null;
        }

        private Type GetConfType()
        {
            return null;
        }

        private void SetConfType(Type confType)
        {

           
        }

        /// <summary>
        /// 检查相关配置文件是否有效
        /// </summary>
        public async Task<bool> CheckConfValid()
        {

            // LoadCustomConf saves only when this method returns false, so this starting value of
            // true leaves that save branch untaken.
            bool result = true;



            return result;
        }

        private async Task<bool> InitConfAsync()
        {
            return true;
        }
    }
}
