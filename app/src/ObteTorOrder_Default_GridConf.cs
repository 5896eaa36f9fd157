/*
 * Builds, loads and stores a grid's column layout as JSON arrays keyed by a page identifier. A
 * shared instance from GetRef serves as a template. GetNewInstance gives each caller a separate
 * instance that copies the template's layout array reference, PageId and field string. ResumeConf
 * produces the default layout through GetSingleton. SetupSingleton, run by LoadCustomConf, picks a
 * remote layout or that default and fills _rtn_set_, which the field-list readers depend on.
 * UpdateColumnWidthByUser and CheckConfValid write layouts into the var_columnconfig table,
 * inserting or updating the row for PageId.
 */
using DataCollect.CCL;
using DataCollect.Helper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using ExcelCmpApp.Strategies;

using dalmetia;

namespace app
{
    public class ObteTorOrder_Default_GridConf : IGridConfBase
    {
        #region 模拟单例模式



        /// <summary>
        /// Shared template instance; it stays null until GetRef or GetNewInstance first creates it.
        /// </summary>
        private static ObteTorOrder_Default_GridConf _RulesSingleton;

        /// <summary>
        /// Lock object for creating the template; it is assigned in the static constructor.
        /// </summary>
        private static object itemSingleton;

        /// <summary>
        /// Cache behind JArrGridConf, filled from ResumeConf on first read.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray _DescriptorSingleton;

        /// <summary>
        /// Last remote layout parsed in SetupSingleton.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray registrySingleton;

        /// <summary>
        /// Default layout from ResumeConf, rebuilt each time SetupSingleton runs.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray mockSingleton;

        /// <summary>
        /// Layout that the save methods serialize and that SetupSingleton reads first when set.
        /// Instances from GetNewInstance hold the template's array object itself, so changes made
        /// to its contents are seen by all of them.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray _ParamSingleton;

        /// <summary>
        /// Comma-joined visible field names written by GetShownFieldList; it forms part of PageId
        /// while no explicit PageId is stored.
        /// </summary>
        private string _ClientSingleton;

        /// <summary>
        /// Explicit PageId, held as the first element of a one-element array; null means PageId is
        /// derived from _ClientSingleton.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray m_DatabaseSingleton;

        /// <summary>
        /// Type passed in as confType; its full name prefixes PageId.
        /// </summary>
        private Type issuerSingleton;

        protected ObteTorOrder_Default_GridConf()
        {


        }

        /// <summary>
        /// 由于采用了非SDK的方式访问列操作控件，故必须采用此方法获取实例，否则会出现对列控件属性列表的引用和真实控件的属性不同步的问题。
        /// </summary>
        /// <param name="confType"></param>
        /// <returns></returns>
        public static ObteTorOrder_Default_GridConf GetRef(Type confType)
        {
            // Returns the shared instance as soon as one exists, so later calls ignore the confType
            // argument.
            if (_RulesSingleton != null) return _RulesSingleton;

            lock (itemSingleton)
            {
                // GetNewInstance itself sets _RulesSingleton to a bare instance first, and the
                // assignment here then replaces it with the returned copy that carries confType.
                _RulesSingleton = ObteTorOrder_Default_GridConf.GetNewInstance(confType, null);
            }
            return _RulesSingleton;
        }

        /// <summary>
        /// 业务代码中调用列控件时采用此方法获取全新实例，以确保列控件设置正确获取和在访问时不会干扰，每次获取的实例是独立的。
        /// </summary>
        /// <param name="confType"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        public static ObteTorOrder_Default_GridConf GetNewInstance(Type confType, string pageId)
        {
            ObteTorOrder_Default_GridConf conf = _RulesSingleton;

            // Creates a bare template when none exists, so the copy below always has a source.
            // GetRef then replaces this bare template with the returned copy.
            if (_RulesSingleton == null)
            {
                lock (itemSingleton)
                {
                    _RulesSingleton = new ObteTorOrder_Default_GridConf();
                }
                conf = _RulesSingleton;
            }

            ObteTorOrder_Default_GridConf r = new ObteTorOrder_Default_GridConf();
            r.issuerSingleton = confType;

            // Reading JArrGridConf builds the template's default layout on first use; the array is
            // shared with the template, not copied.
            r._ParamSingleton = conf.JArrGridConf;
            // Stores the template's computed PageId as r's explicit id, so r's own type is
            // prefixed to it. With a bare template (no type, no field string) the template yields
            // "_", and confType Ns.X makes r.PageId "Ns.X__".
            r.PageId = conf.PageId;
            r._ClientSingleton = conf._ClientSingleton;

            return r;
        }

        #endregion 模拟单例模式


        /// <summary>
        /// 列控件的页面标识符。页面标识符由页面唯一ID+控件的标识符拼接而成。
        /// </summary>
        public string PageId
        {
            // Without a stored id, the suffix is _ClientSingleton, so calling GetShownFieldList
            // changes PageId. A null type or a null suffix formats as empty text.
            get => m_DatabaseSingleton == null ? string.Format("{0}_{1}", issuerSingleton?.FullName, _ClientSingleton) :
                string.Format("{0}_{1}", issuerSingleton?.FullName, (string)m_DatabaseSingleton.First);

            // Null clears the stored id; any other value becomes the single element of a new
            // array.
            set { m_DatabaseSingleton = value == null ? null : new JArray(value); }

        }

        /// <summary>
        /// 列控件的定制属性集合。
        /// </summary>
        public Newtonsoft.Json.Linq.JArray JArrGridConf
        {
            get
            {
                // Builds the default layout once per instance. A value assigned through the setter
                // takes its place, and an assigned null is rebuilt on the next read.
                if (_DescriptorSingleton == null) _DescriptorSingleton = ResumeConf();

                return _DescriptorSingleton;
            }
            set { _DescriptorSingleton = value; }
        }

        /// <summary>
        /// 该方法返回依据表格列标题和全排列动态生成的列集合，这样可以自动显示所有属性列供用户定制自己要显示的字段。
        /// </summary>
        /// <returns></returns>
        public Newtonsoft.Json.Linq.JArray ResumeConf()
        {
            #region 列控件的主列集必须采用此方式定义，以确保前台页面可以根据不同的设置生成不同的列标题，如：主列标题、合计列标题、实际列标题等
            // Default main column set: field_list is empty, all 17 listed fields are marked
            // hidden, and the other settings maps are empty.
            Newtonsoft.Json.Linq.JObject all_column_set = JObject.FromObject(new
            {
                field_list = new List<string>() { 
                }
                ,field_visible_set = new Dictionary<string, bool>() { 
                    { "id", false }, 
                    { "Status", false }, 
                    { "Business", false }, 
                    { "BasisTitle", false }, 
                    { "Params", false }, 
                    { "MaterialCode", false },
                    { "Summations", false },
                    { "Revokings", false },



                    { "DeliveryType", false },
                    { "AcquisitionChannel", false },
                    { "AcquisitionMethod", false },
                    { "BusinessChannel", false },
                    { "Service", false },
                    { "SourceFrom", false },
                    { "DeliveryReason", false },
                    { "BusinessType", false },
                    { "LastDiscardTime", false },
                }
                ,field_readonly_set = new Dictionary<string, bool>() { }
                ,field_width_set = new Dictionary<string, int> { 
                
                }
                ,field_title_set = new Dictionary<string, string>() { }
                ,field_generator_set = new Dictionary<string, string>() 
                {
                }
            });
            #endregion

            #region 这是一个原始的行项目标准定义集合，开发工具会以表格字段顺序的方式来定义列的全排列及赋予顺序以显示不同组合及排列
            // Wraps the column set under the group key 主要字段集 by concatenating its JSON text and
            // parsing the result again.
            Newtonsoft.Json.Linq.JObject var_column = JObject.Parse("{" +
"\"主要字段集\":" + all_column_set.ToString() + 
"}");
            #endregion

            #region 将配置数据进行JSON格式化处理，以便采用统一的方式进行保存
            // Hands the one-group array to GetSingleton, which appends a summary array to that
            // same array and returns it.
            return GetSingleton(new JArray(var_column));
            #endregion
        }

        /// <summary>
        /// 客户端目前采用同步模式进行查库操作，如果采用全异步的方式，需要将此方法改为异步方法后再进行异常处理。
        /// </summary>
        public async void LoadCustomConf()
        {
            // Because the method is async void, the caller gets no task to await. _rtn_set_ is
            // therefore filled only once SetupSingleton finishes, and any exception it raises is
            // discarded here.
            try
            {
                await SetupSingleton();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends a summary array to columnSets and returns that same array. For each group
        /// property it pairs the field_list names and the six settings keys with their values,
        /// wrapping each key in literal quotes. The default input therefore becomes [ {"主要字段集":
        /// {...}}, [ {"\"所有字段集\"": "..."} ] ].
        /// </summary>
        private Newtonsoft.Json.Linq.JArray GetSingleton(Newtonsoft.Json.Linq.JArray columnSets)
        {
            //获取在模块中定义的所有字段（在资料库中到底已经定义了多少个字段）
            List<JObject> JObjectCollection = columnSets.Children<JObject>().ToList();
            // Holds one list of per-field objects for each group property; only the first list
            // feeds the summary.
            List<List<JObject>> FieldConforms = new List<List<JObject>>();
            foreach (JObject SingleFieldGroup in JObjectCollection)
            {
                foreach (KeyValuePair<string, JToken> single in SingleFieldGroup)
                {

                    //只取字段列表中的字段名称
                    List<string> fields = ((JArray)SingleFieldGroup[single.Key]["field_list"]).Select(json => json.ToString()).ToList();

                    // The six settings keys are appended after the field names so their values are
                    // copied as well; the filter below leaves them out of the "{a,b}" name text.
                    fields.Add("field_list");
                    fields.Add("field_visible_set");
                    fields.Add("field_readonly_set");
                    fields.Add("field_width_set");
                    fields.Add("field_title_set");
                    fields.Add("field_generator_set");

                    List<JObject> fieldInfo = new List<JObject>();

                    //遍历数组中的每一个名称，通过名称和原数值取出字段的标准名称及自动生成的值，然后拼接出一个可以使用JObject(字段,值)
                    foreach (string field in fields)
                    {
                        //仅仅是为了后续处理方便，将标题修饰成和字段内容一样的格式
                        string New_Key = string.Format("\"{0}\"", field);

                        //自动获取对应的值
                        JObject node = new JObject(new JProperty(New_Key, ((JObject)SingleFieldGroup[single.Key])[field]));

                        fieldInfo.Add(node);
                    }

                    //附加一组数据，就是{"所有字段集"：{xxx}}
                    fieldInfo.Add(new JObject(new JProperty("\"所有字段集\"", "{" + string.Join(",", fields.Where(fd => fd != "field_list" && fd != "field_visible_set" && fd != "field_readonly_set" && fd != "field_width_set" && fd != "field_title_set" && fd != "field_generator_set").ToList()) + "}")));

                    FieldConforms.Add(fieldInfo);
                }
            }

            // Clears only the local list, so the array built from it starts empty while columnSets
            // keeps its group objects.
            JObjectCollection.Clear();

            JArray arrays = new JArray(JObjectCollection);
            // Joins the first group's per-field objects as JSON text. First throws
            // InvalidOperationException when columnSets has no group property, a case ResumeConf
            // never produces.
            arrays.Add(new JObject(new JProperty("\"所有字段集\"", string.Join(",", FieldConforms.First().Where(json => json.SelectTokens("所有字段集") != null).ToList()))));
            columnSets.Add(arrays);

            return columnSets;
        }

        /// <summary>
        /// 保存用户定制的列配置。
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SaveCustomConfAsync()
        {
            // When no row exists, CheckConfValid may first insert the remote layout. The next call
            // then finds that row and overwrites its ConfigValue with _ParamSingleton, and this
            // method always returns true.
            await CheckConfValid();

            return UpdateColumnWidthByUser(null, 0);
        }

        /// <summary>
        /// 根据已加载的字段类型，动态创建列集控件实例。
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SetupSingleton()
        {
            // When no saved layout exists locally or remotely the default is used; otherwise the
            // remote layout is fetched again and, when present, kept in both fields.
            if (await CheckConfValid() == false)
            {
                mockSingleton = ResumeConf();
            }
            else
            {
                string remoteConf = await new CCL.Configer().GetProjectFromKeyAsync("column", PageId);
                if (string.IsNullOrEmpty(remoteConf)) mockSingleton = ResumeConf();
                else _ParamSingleton = registrySingleton = JArray.Parse(remoteConf);
            }

            #region 选择各个字段的显示以及导出标题
            // Takes the first element of the chosen layout, preferring _ParamSingleton (possibly
            // shared from the template) over the default. For the default that element is the
            // {"主要字段集": {...}} object, and its first property value becomes _rtn_set_. A remote
            // layout needs the same shape, or the casts throw.
            var_column = (JObject)(_ParamSingleton ?? mockSingleton).First;
            _rtn_set_ = (JObject)var_column.Properties().First().Value;

            // Rebuilds the default so mockSingleton holds a fresh copy, and falls back to it when
            // no remote layout was kept.
            mockSingleton = ResumeConf();
            if (_ParamSingleton == null) _ParamSingleton = mockSingleton;

            return true;
            #endregion

        }


        #region 公共接口

        /// <summary>
        /// 该方法为公共方法，业务代码中使用列控件时需要自己定制进行扩展，以使得显示正常。
        /// </summary>
        /// <param name="field">列控件的字段标识符</param>
        /// <param name="width">修改的列宽值</param>
        /// <returns></returns>
        public bool UpdateColumnWidthByUser(string field, int width)
        {
            try
            {
                bool IsNewRecord = false;
                // A zero row count for PageId selects the insert, which writes ConfigVersion -1
                // and ConfigKey column; otherwise only ConfigValue is updated. EscapeSql doubles
                // the single quotes in both PageId and the JSON text.
                if (alvonor.CtrlSaveData.QueryRecordCount(string.Format("var_columnconfig where PageId = '{0}'", EscapeSql(PageId))) == 0) IsNewRecord = true;
                string insertSql = string.Format("INSERT INTO var_columnconfig (PageId,ConfigVersion,ConfigKey,ConfigValue) VALUES ('{0}','-1','column','{1}')", EscapeSql(PageId), EscapeSql(_ParamSingleton.ToString(Newtonsoft.Json.Formatting.None)));

                alvonor.CtrlSaveData.ManuallyExecuteSql(IsNewRecord ? insertSql : String.Format("UPDATE var_columnconfig SET ConfigValue = '{0}' WHERE PageId = '{1}'", EscapeSql(_ParamSingleton.ToString(Newtonsoft.Json.Formatting.None)), EscapeSql(PageId)), "SQL");
            }
            catch (Exception e)
            {
                // Failures, including a null _ParamSingleton, are only shown in a message box, and
                // the method still returns true.
                bstlib.CtrlMessage.ShowError(e.Message, "错误信息");
            }

            return true;
        }

        public decimal GetConfVersion()
        {
            try
            {
                // Any exception from the query or from the conversion yields -1, the same version
                // value that inserts in this class store.
                string var_GetVersion = String.Format("SELECT ConfigVersion FROM var_columnconfig WHERE PageId = '{0}'", EscapeSql(PageId));
                return Convert.ToDecimal(alvonor.CtrlSaveData.ManuallyExecuteSql(var_GetVersion, "ExecuteScalar"));
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 返回可展示字段集合
        /// </summary>
        /// <returns></returns>
        public List<string> GetShownFieldList()
        {
            // Rebuilds _ClientSingleton, which also changes PageId on instances without an
            // explicit id. SetupSingleton must have filled _rtn_set_ first, because the initial
            // empty object has no field_visible_set.
            _ClientSingleton = String.Empty;

            foreach (JToken item in _rtn_set_["field_visible_set"].ToArray())
            {

                // Collects names whose visibility value is false into a leading-comma list,
                // stripping literal quotes from each key; fields marked true or left unlisted stay
                // visible.
                if (Convert.ToBoolean(((JProperty)item).Value.ToString()) == false)
                {
                    Trace.WriteLine(((JProperty)item).Name + "[>>]" + Convert.ToBoolean(((JProperty)item).Value.ToString()) + "[>>]");
                    _ClientSingleton = _ClientSingleton + "," + ((JProperty)item).Name.Trim("\"".ToCharArray());
                }
            }

            List<string> var_CurentField = _rtn_set_["field_list"].Select(json => json.ToString()).ToList<string>();

            // Removes hidden names from a copy of field_list. Remove drops only one occurrence per
            // name, so a name listed twice stays once. Example: field_list [a,b,c] with b hidden
            // returns [a,c] and sets _ClientSingleton to "a,c".
            foreach (string field_name in _ClientSingleton.TrimEnd(',').TrimStart(',').Split(','))
            {
                if (var_CurentField.Contains(field_name)) var_CurentField.Remove(field_name);
            }
            _ClientSingleton = string.Join(",", var_CurentField);

            // An empty result, as with the default layout's empty field_list, is replaced by a
            // fixed placeholder so that a derived PageId has a non-empty suffix.
            if (_ClientSingleton.Trim() == "") _ClientSingleton = "dddd";

            return var_CurentField;

        }

        /// <summary>
        /// 返回所有字段集合
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllFieldList()
        {
            // Returns a new list on each call, so changing the list does not touch _rtn_set_.
            return _rtn_set_["field_list"].Select(json => json.ToString()).ToList<string>();
        }

        /// <summary>
        /// 返回所有字段集合及生成器类型值对构成的JSON对象
        /// </summary>
        /// <returns></returns>
        public JObject GetAllFieldJson()
        {
            // Returns the settings object held inside _rtn_set_ rather than a copy, so edits made
            // through it change the loaded layout; the result is null when the key is absent.
            return (JObject)_rtn_set_["field_generator_set"];
        }
        #endregion

        /// <summary>
        /// Private accessors for the confType that prefixes PageId.
        /// </summary>
        private Type VisitSingleton()
        {
            return issuerSingleton;
        }

        private void AwakeSingleton(Type type)
        {
            issuerSingleton = type;
        }

        /// <summary>
        /// 检查列集控件是否已经配置过，如果没有配置过，必须采用新的方式进行处理才能使用。
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CheckConfValid()
        {
            string Columnconfigs;

            bool IsNewRecord = false;
            // An existing row for PageId counts as configured immediately, without contacting the
            // remote source.
            if (alvonor.CtrlSaveData.QueryRecordCount(string.Format("var_columnconfig where PageId = '{0}'", EscapeSql(PageId))) == 0) IsNewRecord = true;
            if (IsNewRecord == false)
            {
                try
                {
                    //仅仅检查本地是否已经修改过，如果已经修改过，则无需重复检验。
                    return true;
                }
                catch (Exception)
                {
                }
            }

            // Reached only when no row exists; a failed remote fetch is treated like an empty
            // result.
            try
            {
                Columnconfigs = await new CCL.Configer().GetProjectFromKeyAsync("column", PageId);
            }
            catch (Exception)
            {
                Columnconfigs = "";
            }

            if (Columnconfigs != null && Columnconfigs != "")
            {
                // Writes the fetched text as a new row, since no row existed at this point; a
                // failed write is ignored and true is still returned.
                if (mockSingleton == null || mockSingleton.Equals(Columnconfigs) == false)
                {
                    string insertSql = string.Format("INSERT INTO var_columnconfig (PageId,ConfigVersion,ConfigKey,ConfigValue) VALUES ('{0}','-1','column','{1}')", EscapeSql(PageId), EscapeSql(Columnconfigs));

                    try
                    {
                        alvonor.CtrlSaveData.ManuallyExecuteSql(IsNewRecord ? insertSql : String.Format("UPDATE var_columnconfig SET ConfigValue = '{0}' WHERE PageId = '{1}'", EscapeSql(Columnconfigs), EscapeSql(PageId)), "SQL");
                    }
                    catch (Exception)
                    {
                    }
                }

                return true;
            }
            else
            {
                // False means neither the table nor the remote source has a layout, and
                // SetupSingleton then uses the default.
                return false;
            }

        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote for use inside the quoted SQL literals, so a'b becomes
            // a''b. Null stays null, which string.Format inserts as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        static ObteTorOrder_Default_GridConf(){
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            UtilsConfigStrategy.PrintProperty();

            _RulesSingleton = null;
            // lock throws on a null object, so the lock object must exist before GetRef or
            // GetNewInstance locks on it; the static constructor runs before either static method.
            itemSingleton = new object();
        }

        #region 应用程序定制字段
        /// <summary>
        /// 定义列
        /// </summary>
        JObject var_column;

        /// <summary>
        /// 采用JSON定义的一个可以显示列字段集合
        /// </summary>
        JObject _rtn_set_ = new JObject();
        #endregion
    }
}
