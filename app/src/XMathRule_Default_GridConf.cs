/*
 * Builds, caches and saves a grid column configuration, kept as a JSON array of column entries,
 * and reports which column titles and names are shown or can be selected. Reading JArrGridConf for
 * the first time calls ResumeConf, which loads a local JSON file and then tries CreateConf.
 * CreateConf rebuilds the array from a Business template file, overlaying values fetched from the
 * server. LoadCustomConf then merges field settings stored on the server, and SaveCustomConfAsync
 * writes the named entries back. Both the merge and the rebuild replace _gridConf under a lock on
 * _syncRoot, and XColumnDataModel holds one column's index, title and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dalmetia;
using Newtonsoft.Json.Linq;
using DataCollect.Helper;
using ExcelApp.Forms;
using DataCollect.CCL;
using ExcelCmpApp.Strategies;

namespace app
{
    /// <summary>
    /// GetRef hands out one shared instance, and GetNewInstance hands out separate ones. Each
    /// instance's ConfType and PageId together name its local file, its template and its server
    /// keys.
    /// </summary>
    public class XMathRule_Default_GridConf:IGridConfBase
    {

        /// <summary>
        /// Set back to null by the static constructor after the init calls, so the first GetRef
        /// call creates the shared instance.
        /// </summary>
        static XMathRule_Default_GridConf _instance = null;

        //Singleton

        private static object _syncRoot = null;
        private static XMathRule_Default_GridConf MapClass = null;

        /// <summary>
        /// Runs once before first use. _syncRoot must be created here because LoadCustomConf and
        /// CreateConf lock on it, and lock on a null object throws.
        /// </summary>
        static XMathRule_Default_GridConf()
        {
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            LoginClass();
            InitClass();
            _instance = null;
            _syncRoot = new object();
        }

        protected XMathRule_Default_GridConf()
        {
        }
        /// <summary>
        /// Creates the instance on the first call only, but overwrites ConfType on every call.
        /// Callers passing different types therefore share one object, and its already cached
        /// _gridConf is not reloaded when the type changes.
        /// </summary>
        public static XMathRule_Default_GridConf GetRef(Type confType)
        {
            if (_instance == null)
            {
                _instance = new XMathRule_Default_GridConf();
            }
            _instance.ConfType = confType;
            return _instance;
        }

        /// <summary>
        /// A fresh instance has an empty cache, so its configuration is loaded on the first read of
        /// JArrGridConf.
        /// </summary>
        public static XMathRule_Default_GridConf GetNewInstance(Type confType, string pageId)
        {
           var mathRule = new XMathRule_Default_GridConf();
            mathRule.ConfType = confType;
            mathRule.PageId = pageId;
            return mathRule;
        }

 
        // Getter and Setter
        public string PageId { get; set; } = "";

        /// <summary>
        /// Its Name is used in the file path, the template path and the server key, so it must be
        /// set before any load. Both factory methods set it.
        /// </summary>
        private Type ConfType { get; set; }

        JArray _gridConf;
        /// <summary>
        /// A null cache triggers ResumeConf and then CheckConfValid. CheckConfValid returns a task
        /// that is not awaited here, so it may still be rebuilding after the getter returns.
        /// Setting null forces a reload on the next read.
        /// </summary>
        public JArray JArrGridConf
        {
            get
            {
                if (_gridConf == null)
                {
                    ResumeConf();
                    CheckConfValid();
                }
                return _gridConf;
            }
            set { _gridConf = value; }
        }

        /// <summary>
        /// Example: type Foo, page P1 and client version 3 give the path &lt;app
        /// path&gt;/config/Foo_P1_3.json.
        /// </summary>
        string ConfFilePath
        {
            get
            {
                return System.IO.Path.Combine(XBillManagerUtil.GetAppPath(), "config", (ConfType.Name + "_" + PageId) + "_"
                    + DataCollect.CCL.XLoginCL.GetInstance().ClientVersion + ".json");
            }
        }

        /// <summary>
        /// If the file parses, CreateConf is still tried. On success it has already replaced
        /// _gridConf with the rebuilt template, so custom settings are merged and a further rebuild
        /// runs. If it fails or throws, the file contents stay and custom settings are merged once.
        /// If reading the file throws, only CreateConf is tried, and an empty array is used when
        /// that fails and nothing was loaded.
        /// </summary>
        public JArray ResumeConf()
        {
            try
            {

                _gridConf = JArray.Parse(FileUtil.ReadFile(this.ConfFilePath));
                try {
                    var version = this.GetConfVersion();
                    var t = this.CreateConf();
                    // Blocks the caller until CreateConf finishes.
                    t.Wait();
                    if (t.Result)
                    {
                        this.LoadCustomConf();
                        this.CheckConfValid();
                        Console.WriteLine("------------upgrade new vision grid conf success!");
                        return _gridConf;
                    }
                } catch (Exception ee) {
                    Console.WriteLine("check new version conf error!");
                }

                LoadCustomConf();
            }
            catch (Exception e)
            {
                var t = this.CreateConf();
                t.Wait();
                if (!t.Result && _gridConf == null)
                {
                    _gridConf = new JArray();
                }
            }
            return _gridConf;
        }
        /// <summary>
        /// As an async void method, it cannot be awaited by callers and finishes after they return.
        /// Every exception is caught here, so none reaches the caller.
        /// </summary>
        public async void LoadCustomConf()
        {
            try
            {
                // Reads the page's settings from the same slot 1 that SaveCustomConfAsync writes
                // to.
                var jsonStr = await XLogin33CL.GetInstance().GetFieldPropertyConf(this.PageId, 1);
                if (!string.IsNullOrEmpty(jsonStr))
                {
                    var content = jsonStr;
                    // 数据库表中对应的显示格式
                    if (!string.IsNullOrEmpty(content))
                    {
                        var extConf = SortConf(JArray.Parse(content));

                        // The lock keeps this merge from interleaving with CreateConf swapping in
                        // a new array.
                        lock (_syncRoot)
                        {
                            // With default settings, JArray.Merge appends the custom entries
                            // instead of matching them, so the array is then replaced by
                            // DistinctAuthority's result.
                            _gridConf.Merge(extConf);
                            _gridConf = this._gridConf.DistinctAuthority();
                        }

                    }
                }
            }
            catch (Exception)
            {
                Console.WriteLine("load custom grid conf error!");
            }
        }
        /// <summary>
        /// Each listed title that is found moves its first matching entry to the end of the array
        /// with a negative ord. Counting only the titles found, the i-th gets -(18 - i): the first
        /// found gets -18 and the next -17. Found entries thus keep the list's order and rank below
        /// any ord of 0 or more.
        /// </summary>
        JArray SortConf(JArray info)
        {
            try
            {
                var sortList = new List<string>(new string[] { "示数卡号","序号", "日期", "姓名", "科室", "统计项目", "时间", "结果", "判读", "量程1", "量程2", "单位", "转速", "温度", "湿度", "仪器信息", "创建日期", "图片列表" });
                int i = 0;
                foreach (var sortItem in sortList)
                {
                    // An entry without a title makes ToString throw here. The catch below swallows
                    // it and returns the array as far as it was reordered.
                    var queryRes = info.Where(it => ((JObject)it)["title"].ToString() == sortItem);
                    if (queryRes.Count() == 0)
                    {
                        continue;
                    }
                    
                    var infoItem = queryRes.First();
                    info.Remove(infoItem);
                    ((JObject)infoItem)["ord"] = -1 * (sortList.Count() - i);
                    info.Add(infoItem);
                    i += 1;
                }
            }catch(Exception e)
            {

            }
            return info;
        }

        /// <summary>
        /// Sends only entries that have a name key. Any exception returns false instead of
        /// propagating.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SaveCustomConfAsync() {
            try
            {
                var content = JArray.FromObject(this.JArrGridConf.Where((JToken o) => {
                    JObject jObject = (JObject)o;
                    return jObject["name"] != null;
                }));
                await XClientWS.GetInstance().m_clientnet.m_xconfig.SaveFieldPropertyConfAsync(this.PageId, 1, content);
                return true;
            }
            catch(Exception ee)
            {
                return false;
            }
        }

        /// <summary>
        /// res must be a JSON object whose first property's value is a field name. The call from
        /// CheckConfValid passes RowProperty, so the entry named by its value is the one matched.
        /// Every entry needs a name here, and an orderby value convertible to decimal below.
        /// </summary>
        public bool UpdateColumnWidthByUser(string res, int version) {
            var jarray = this.JArrGridConf;
            var newJArr = new JArray();
            var t = JObject.Parse(res);
          
                foreach (var info in jarray)
                {
                    var property = ((JProperty)t.First);
                    if (property.Value.Value<string>() == info["name"].ToString())
                    {  
                        // Matching entries are given visible_seq_idx 11 and a version one above
                        // the version passed in, so GetConfVersion rises on each call.
                        info["visible_seq_idx"] =11;
                        info["version"] = version+1;
                        
                    }
                newJArr.Add(info);
                }
            // The rebuilt array is ordered by orderby as a decimal. Example: orderby values 3, 1.5
            // and 2 come out as 1.5, 2, 3.
            this.JArrGridConf = new JArray(newJArr.OrderBy(it => Convert.ToDecimal(it["orderby"].ToString())));

            // The save is started without await. Its result is ignored, and this method returns
            // true regardless.
            this.SaveCustomConfAsync();

            return true;
        }


        /// <summary>
        /// Returns the highest version, counting an entry without a version as 1. Example: versions
        /// 2 and none give 2. An empty array makes Max throw.
        /// </summary>
        public decimal GetConfVersion()
        {
            if (this.JArrGridConf == null)
            {
                return 0;
            }
            return this.JArrGridConf.Max(it => it["version"] != null ? Convert.ToDecimal(it["version"] + "") : 1);
        }

        /// <summary>
        /// Returns titles in array order. Entries are skipped if their indexfield is 1 or 2, if
        /// visible_seq_idx is -1 or missing (missing is read as -1), or if they have no title. The
        /// login app object must have a general section.
        /// </summary>
        public List<string> GetShownFieldList()
        {
            var list = new List<string>();
            var appObj = XLoginCL.GetInstance().CurrentLoginAppJObject;
            var otherFlag = ((JObject)appObj)["general"]["flag"] != null ? ((JObject)appObj)["general"]["flag"].ToString() : "";
            foreach (var item in this.JArrGridConf)
            {
                string indexfield = item.ToObject<JObject>().Property("indexfield") != null ? item["indexfield"].ToString() : "";
                if (indexfield == "1" || indexfield == "2")
                {
                    continue;
                }
                var flag = item["visible_seq_idx"] != null ? item["visible_seq_idx"].ToString() : "-1";
                if (flag=="-1")
                {
                    continue;
                }
                if( item.ToObject<JObject>().Property("title") == null )
                {
                    continue;
                }
                list.Add(item["title"] + "");
            }
            return list;
        }

        /// <summary>
        /// Entries that pass the orderby and canSel tests must carry OtherFlag. Such an entry is
        /// kept when its OtherFlag is 0 or 2, or occurs as a substring of general.flag. Example:
        /// with flag 13, OtherFlag 3 is kept, 4 is dropped and 0 is kept.
        /// </summary>
        public List<string> GetAllFieldList()
        {
            // 按设置的字段的顺序列出所有字段
            var list = new List<string>();
            var appObj = XLoginCL.GetInstance().CurrentLoginAppJObject;
            var otherFlag = ((JObject)appObj)["general"]["flag"]!=null? ((JObject)appObj)["general"] ["flag"].ToString():"";
            foreach (var item in this.JArrGridConf)
            {
                if (item.ToObject<JObject>().Property("title") == null)
                {
                    continue;
                }
                if ("111".Equals(item["name"] + ""))
                {
                    continue;
                }
                if ("chequecode".Equals(item["name"] + ""))
                {
                    continue;
                }
                if("制单人账户".Equals(item["title"]+ "")){
                    continue;
                }
                if ((item["orderby"] != null && (decimal)item["orderby"] < 0) ||
                    (item["canSel"] != null && (int)item["canSel"] == 0) ||
                    (otherFlag.IndexOf(item["OtherFlag"].ToString()) == -1 && item["OtherFlag"].ToString() != "0" && item["OtherFlag"].ToString() != "2"))
                {
                    continue;
                }
                //如果下标小于0才不显示!防止有些未设置更新到数据的也显示不出来.
                list.Add(item["title"] + "");
            }
            return list;
        }
        /// <summary>
        /// Applies the same filters as GetAllFieldList but needs a name instead of a title. It maps
        /// each name to its title, so a missing title gives an empty string and a repeated name
        /// keeps the last title.
        /// </summary>
        public JObject GetAllFieldJson()
        {
            // 按设置的字段的顺序列出所有字段
            var list = new JObject();
            var appObj = XLoginCL.GetInstance().CurrentLoginAppJObject;
            var otherFlag = ((JObject)appObj)["general"]["flag"] != null ? ((JObject)appObj)["general"]["flag"].ToString() : "";
            foreach (var item in this.JArrGridConf)
            {
                if (item["name"]!=null&&"111".Equals(item["name"] + ""))
                {
                    continue;
                }
                if (item["name"] != null && "chequecode".Equals(item["name"] + ""))
                {
                    continue;
                }
                if ("制单人账户".Equals(item["title"] + ""))
                {
                    continue;
                }
                if ((item["orderby"] != null && (decimal)item["orderby"] < 0) ||
                    (item["canSel"] != null && (int)item["canSel"] == 0) ||
                    (otherFlag.IndexOf(item["OtherFlag"].ToString()) == -1 && item["OtherFlag"].ToString() != "0" && item["OtherFlag"].ToString() != "2"))
                {
                    continue;
                }
                if (item.ToObject<JObject>().Property("name") == null)
                {
                    continue;
                }
                list[item["name"] + ""] = item["title"] + "";


            }
            return list;
        }
        /// <summary>
        /// These static members have empty bodies or return constants. InitClass and LoginClass are
        /// called from the static constructor and change nothing there.
        /// </summary>
        internal static void InitClass()
        {
        }
        internal static object QueryClass(Int32 i_Low)
        {
            return null;
        }
        internal static bool PushClass()
        {
            return true;
        }

        internal static XMathRule_Default_GridConf EnableClass()
        {
            return null;
        }

        internal static void ReflectClass(Object b, Type reference)
        {
        }

        internal static void UpdateClass(object b, object c)
        {
        }

        internal static void LoginClass()
        {
        }

        /// <summary>
        /// Contains no await, so the whole body runs on the caller's thread before the returned
        /// task completes. Any exception returns false; if it happens before the swap, _gridConf is
        /// left unchanged.
        /// </summary>
        async System.Threading.Tasks.Task<bool> CreateConf()
        {
            bool nativeFlag = false;
            try
            {
                // Only template entries with a title are kept. The title lookups below use First,
                // so a template missing either title fails the whole rebuild.
                var jarr = new JArray(JArray.Parse(FileUtil.ReadFile("Business\\" + ConfType.Name + "Conf.json")).Where(jo => jo["title"] != null));
                if (ConfType == typeof(XMathRule_Default_GridConf) )
                {
                    var indexItem=  jarr.Where(it => it["title"]!=null && it["title"].ToString() == "存货名称").First();
                    indexItem["data_idx"] = 30;
                    indexItem["index"] =30;
                    var invItem = jarr.Where(it => it["title"] != null && it["title"].ToString() == "物资编码").First();
                    var invListStore = "";
                    // The store query is chosen by the login app's cn64 value.
                    if (XLoginCL.GetInstance().CurrentLoginAppJObject != null && XLoginCL.GetInstance().CurrentLoginAppJObject["cn64"].ToString() == "syviza")
                    {
                        invListStore = "select InvListStore as editname,lname as data_str FROM InvListStore where 1 = 2 AND CouldBuy = '是' ORDER BY data_id";
                    }
                    else
                    {
                        invListStore = "select InvListStore as editname,lname as data_str FROM InvListStore where 1 = 2 ORDER BY data_id";
                    }
                    invItem["editor"]["store_sql"] = invListStore;

                    // 现存量查询
                    var xcunliangcx = jarr.Where(it => ((JObject)it).Property("title")!=null&& it["title"].ToString() == "现存量查询").FirstOrDefault();
                    if (XLoginCL.GetInstance().CurrentLoginAppJObject != null && XLoginCL.GetInstance().CurrentLoginAppJObject["cn64"].ToString() == "valsaro")
                    {
                        if (xcunliangcx!=null)
                        {
                            xcunliangcx["visible_seq_idx"] = -1;
                        }
                        // Every entry in jarr passed the title filter, so reading title here does
                        // not meet a missing key.
                        var queryRes = jarr.Where(it => it["title"].ToString() == "日期");
                        if (queryRes.Count() > 0)
                        {
                            queryRes.First()["width"] = 500;  //增加宽度，不然显示不完全
                        }
                        var queryResGLPC = jarr.Where(it => it["title"].ToString() == "管理批次");
                        if (queryResGLPC.Count() > 0)
                        {
                            queryResGLPC.First()["width"] = 240;
                        }
                        var queryResPC = jarr.Where(it => it["title"].ToString() == "批次");
                        if (queryResPC.Count() > 0)
                        {
                            queryResPC.First()["width"] = 140;
                        }
                        var queryResPH = jarr.Where(it => it["title"].ToString() == "批号");
                        if (queryResPH.Count() > 0)
                        {
                            queryResPH.First()["width"] = 240;
                            queryResPH.First()["editor"]["min_width"] = 240;
                        }
                    }
                   
                }
                int idx = 0;
                foreach (var info in JArray.Parse(FileUtil.ReadFile("Business\\" + ConfType.Name + "Conf.json")).Where(jo => jo["editor"] != null))
                {
                    info["index"] = idx;
                    idx += 1;
                }
                // nativeFlag is still false at this point, so the server is always asked, and the
                // call blocks on Result. A null reply falls back to the template itself.
                var jarr1 = nativeFlag == false ? XClientWS.GetInstance().m_clientnet.m_xconfig.GetGridConf(ConfType.Name + "_" + PageId, 1).Result : null;
                if (jarr1 == null || nativeFlag == true)
                {
                    nativeFlag = true;
                    jarr1 = jarr;
                }
                // For each server entry, the template entry with the same name takes the server's
                // visible_seq_idx, index and width, but only where both already have that key.
                // Example: template {name a, width 100, visible_seq_idx 1} and server {name a,
                // width 150} give width 150 and visible_seq_idx 1.
                for (int i = 0; i < jarr1.Count; i++)
                {
                    var jobj = ((JObject)jarr1[i]);
                    var target = jobj["name"] + "";
                    var resList = jarr.Where(it => it != null && ((JObject)it)["name"] + "" == target);
                    if (resList.Count() == 0)
                    {
                        continue;
                    }
                    var resList0 = resList.First();
                    if (resList0.ToObject<JObject>().Property("visible_seq_idx") != null && jobj.ToObject<JObject>().Property("visible_seq_idx") != null)
                    {
                        ((JObject)resList0)["visible_seq_idx"] = jobj["visible_seq_idx"];
                    }
                    if (resList.First().ToObject<JObject>().Property("index") != null && jobj.ToObject<JObject>().Property("index") != null)
                    {
                        ((JObject)resList0)["index"] = jobj["index"];
                    }
                    if (resList.First().ToObject<JObject>().Property("width") != null && jobj.ToObject<JObject>().Property("width") != null)
                    {
                        ((JObject)resList0)["width"] = jobj["width"];
                    }
                }
                lock (_syncRoot)
                {
                    // The adjusted template becomes the configuration, replacing whatever was
                    // loaded from the local file.
                    _gridConf = jarr;
                    this._gridConf = this._gridConf.DistinctAuthority();
                }

                SaveCustomConfAsync();
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the configuration and, on success, starts the custom merge without waiting for
        /// it. It then bumps the RowProperty entry to one above the highest version, truncated to
        /// an integer, so a highest version of 2.5 gives 3. It always returns true.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> CheckConfValid()
        {
            if (await CreateConf())
            {
                LoadCustomConf();
            }
            UpdateColumnWidthByUser("{\"RowProperty\": \"编辑时间\"}", (int)this.GetConfVersion());
            return true;
        }
        
    }
    /// <summary>
    /// Holds one column's index (defaulting to 0), header title and cell values. Its static
    /// constructor calls PublishProperty and then CalcIdentifier.
    /// </summary>
    public class XColumnDataModel
    {
        public int nColumnIndex { get; set; } = 0;
        public string strHeadTitle { get; set; }
        public List<Object> ColumnDataList { get; set; }

        internal static XColumnDataModel RevertClass;

        static XColumnDataModel()
        {
            UtilsConfigStrategy.PublishProperty();
            CalcIdentifier();
        }

        /// <summary>
        /// These static members have empty bodies or return constants.
        /// </summary>
        internal static bool SetupIdentifier()
        {
            return true;
        }
        internal static XColumnDataModel DefineIdentifier()
        {
            return null;

        }
        internal static void NewIdentifier()
        {
        }
        internal static void VerifyIdentifier()
        {

        }
        internal static void CalcIdentifier()
        {
        }

    }
}
