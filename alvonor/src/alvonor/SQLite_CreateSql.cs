using alvonor.Attributes;
using alvonor.Common.Model;
using alvonor.Listeners;
using alvonor.Roles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// SQLite创建SQL
    /// </summary>
    public class SQLite_CreateSql
    {
        private static SQLite_CreateSql RateMock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SQLite_CreateSql()
        {
            Specification.PrintSetter();
            AssetMock();
            ComputeMock();
            SetterRefRole.DeleteAdapter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeMock() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ValidateMock() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool VerifyMock() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLite_CreateSql FindMock() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetMock() {
        }

        /// <summary>
        /// 分析获取对应主键查询next版本字段语句
        /// 示例： SELECT _ZoomNode,PathType FROM pic
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cols"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSelectSql<T>(string where, string cols) {
            // type is only assigned here; the select text is built from where, cols and the type.
            Type type = typeof(T);

            return StubRefListener.AwaitCS_SelectWhereSql(where, type, cols);
        }

        /// <summary>
        /// 获取插入Sql
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SQLite_SqlModel GetInsertSqlModel<T>(T model, string cols, ERetunType eRetunType = ERetunType.ReturnNormal) {
            SQLite_SqlModel csSqlModel = new SQLite_SqlModel();
            Type type = typeof(T);
            // Any value other than ReturnReplace, including unknown ones, falls through to the
            // plain insert.
            switch (eRetunType) {
                case ERetunType.ReturnNormal:
                default:
                    // Insert and replace share the same parameter array and differ only in the
                    // statement text.
                    csSqlModel.Setting(StubRefListener.AwaitCS_InsertSQL(type), CommandType.Text, GetFieldParameters(model, model));
                    break;
                case ERetunType.ReturnReplace:
                    csSqlModel.Setting(StubRefListener.AwaitCS_ReplaceSQL(type), CommandType.Text, GetFieldParameters(model, model));
                    break;
            }
            return csSqlModel;
        }

        /// <summary>
        /// 获取更新版本
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SQLite_SqlModel GetUpdateSqlModel<T>(T model, string cols, string where) {
            SQLite_SqlModel csSqlModel = new SQLite_SqlModel();
            Type type = typeof(T);
            PropertyInfo priName = StubRefListener.AwaitCS_PrimaryProperty(type);
            // Non-key, non-ignored properties become parameters, each named "@" plus the
            // property name; the key value goes last, for the WHERE on priName.
            SQLiteParameter[] paras = new List<PropertyInfo>(type.GetProperties())
                .FindAll(prop => (StubRefListener.AwaitCS_IsNotPrimaryProperty(prop) && StubRefListener.AwaitCS_IsNotIgnoreDatabaseProperty(prop)))
                .ConvertAll(p => new SQLiteParameter("@" + p.Name, p.GetValue(model)))
                .Concat(new[] { new SQLiteParameter("@" + priName.Name, priName.GetValue(model)) }).ToArray();
            csSqlModel.Setting(StubRefListener.AwaitCS_UpdateSql<T>(priName, cols, where), CommandType.Text, paras);

            return csSqlModel;
        }

        /// <summary>
        /// 获取更新版本（附加条件参数）
        /// </summary>
        public static SQLite_SqlModel GetUpdateSqlModel<T>(T model, string cols, string where, params SQLiteParameter[] paras) {
            SQLite_SqlModel csSqlModel = GetUpdateSqlModel(model, cols, where);
            csSqlModel.ParameterArray = csSqlModel.ParameterArray.Concat(paras ?? new SQLiteParameter[0]).ToArray();
            return csSqlModel;
        }

        /// <summary>
        /// 删除SQL语句，类名必须与数据库表名一样
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDeleteSql<T>(string where) {
            Type t = typeof(T);
            // The literal "PRIMARYKEY" selects deletion by the primary key column. Any other value
            // is passed through as the delete condition against the table named after T.
            if (where == "PRIMARYKEY")
                return StubRefListener.AwaitCS_DeleteByIDSql(StubRefListener.AwaitCS_PrimaryProperty(t).Name, t.Name);
            else
                return StubRefListener.AwaitCS_DeleteSql(t.Name, where);
        }

        /// <summary>
        /// 获取逻辑删除sql
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SQLite_SqlModel GetLogicDeleteSqlModel<T>(int id, int isDeleted = 1) {
            SQLite_SqlModel csSqlModel = new SQLite_SqlModel();
            Type type = typeof(T);
            PropertyInfo priName = StubRefListener.AwaitCS_PrimaryProperty(type);
            // The key value is always bound as "@D_ID", so the statement built by
            // AwaitCS_LogicDelSql has to use that placeholder. isDeleted defaults to 1.
            csSqlModel.Setting(StubRefListener.AwaitCS_LogicDelSql<T>(priName, isDeleted), CommandType.Text, new SQLiteParameter("@D_ID", id));
            return csSqlModel;
        }

        /// <summary>
        /// 获取Sqlight查询Sql
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRowsSelectSql<T>(string where, string order) {
            // type is not used; the statement is built from T directly.
            Type type = typeof(T);

            return StubRefListener.AwaitCS_SelectRowsSql<T>(where, order);
        }

        /// <summary>
        /// 由于Excel中有可能数据不完整，所以不能直接赋值，读取Excel中有的字段即可。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SQLiteParameter[] GetFieldParameters<T>(object source, T typedEntity) {
            List<PropertyInfo> props = new List<PropertyInfo>(typeof(T).GetProperties());
            // The array has one slot per public property, in the same order as props. Ignored
            // properties still fill their slot with DBNull, so the parameter count always equals
            // the property count.
            SQLiteParameter[] paras = new SQLiteParameter[typeof(T).GetProperties().Length];
            for (int i = 0; i < props.Count; i++) {
                if (StubRefListener.AwaitCS_IsNotIgnoreDatabaseProperty(props[i])) {
                    // Timestamp columns always take the current time string, whatever the source
                    // object holds.
                    if (props[i].Name == "_CreateTime" || props[i].Name == "_UpdateTime") {
                        paras[i] = new SQLiteParameter("@" + props[i].Name, StubRefListener.AwaitCurrentDateTimeNowString());
                        continue;
                    }

                    // Each entity property "X" is read from a public field named "_X" on the
                    // source object. If that field does not exist, GetField returns null and this
                    // line throws. A null field value also throws here through ToString, so an
                    // absent value has to reach this point as an empty string.
                    string fieldText = source.GetType().GetField("_" + props[i].Name).GetValue(source).ToString();


                    // An empty string becomes DBNull for every column type. Because of this check,
                    // the inner IsNullOrEmpty tests for int? and sbyte? never see an empty value.
                    if (!string.IsNullOrEmpty(fieldText)) {
                        if (props[i].PropertyType == typeof(int?)) {
                            if (string.IsNullOrEmpty(fieldText)) {
                                paras[i] = new SQLiteParameter("@" + props[i].Name, DBNull.Value);
                                continue;
                            }
                            // int.Parse throws FormatException on text such as "1.5" or "abc", and
                            // OverflowException past the Int32 range. Nothing here catches either
                            // one.
                            paras[i] = new SQLiteParameter("@" + props[i].Name, int.Parse(fieldText));
                        } else if (props[i].PropertyType == typeof(bool?)) {
                            // Only the exact text "False" maps to 0. Any other non-empty text maps
                            // to 1, including "false" and "0".
                            if (fieldText.Equals("") || fieldText.Equals("False")) {
                                paras[i] = new SQLiteParameter("@" + props[i].Name, 0);
                                continue;
                            }
                            paras[i] = new SQLiteParameter("@" + props[i].Name, 1);
                        } else if (props[i].PropertyType == typeof(SByte?)) {
                            if (string.IsNullOrEmpty(fieldText)) {
                                paras[i] = new SQLiteParameter("@" + props[i].Name, DBNull.Value);
                                continue;
                            }
                            // SByte.Parse accepts only -128 to 127. For example, "200" throws
                            // OverflowException.
                            paras[i] = new SQLiteParameter("@" + props[i].Name, SByte.Parse(fieldText));
                        } else
                            paras[i] = new SQLiteParameter("@" + props[i].Name, fieldText);
                    } else
                        paras[i] = new SQLiteParameter("@" + props[i].Name, DBNull.Value);
                }
                else
                    paras[i] = new SQLiteParameter("@" + props[i].Name, DBNull.Value);
            }
            return paras;
        }
    }

    public class SQLiteMetaHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SQLiteMetaHelper() {
            Specification.PrintSetter();
            UpdateFilter();
            WriteFilter();
            InitFilter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ChangeFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RevertMock() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLiteMetaHelper CreateFilter() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitFilter() {
        }
        internal static SQLiteMetaHelper ManageMock;

        /// <summary>
        /// 获取全部表名,建议添加缓存，如果有动态修改表会出错。现在先作测试用。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetTableList() {
            SQLite_SqlModel csSqlModel = new SQLite_SqlModel();
            // This runs the fixed table-listing query with no parameters, and the first column of
            // each row is taken as a table name.
            csSqlModel.Setting(SQLite_CreateSql_Core.SelectTableSql, CommandType.Text);
            List<string> list = new List<string>();
            // The reader is disposed when the loop ends, even if it throws. The list holds
            // whatever the store holds at the moment of the call.
            using (SQLiteDataReader sqLiteDataReader = SQLiteTool.GetRef().ExecuteReader(csSqlModel.ToMethod())) {
                while (sqLiteDataReader.Read())
                    list.Add(sqLiteDataReader[0].ToString());
            }
            return list;
        }

        /// <summary>
        /// 获取表的字段数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<FieldMetaModel> GetTableFieldMetaList(string tableName) {
            SQLite_SqlModel csSqlModel = new SQLite_SqlModel();
            List<SQLiteParameter> sqLiteParameterList = new List<SQLiteParameter>();
            // The table name is bound as a parameter rather than spliced into the text, so
            // SelectTableFiled has to reference "@TABLE_NAME".
            sqLiteParameterList.Add(new SQLiteParameter("@TABLE_NAME", tableName));
            csSqlModel.Setting(SQLite_CreateSql_Core.SelectTableFiled, CommandType.Text, sqLiteParameterList.ToArray());
            List<FieldMetaModel> list = new List<FieldMetaModel>();
            using (SQLiteDataReader sqLiteDataReader = SQLiteTool.GetRef().ExecuteReader(csSqlModel.ToMethod())) {
                while (sqLiteDataReader.Read())
                    list.Add(new FieldMetaModel() {
                        TABLE_NAME = DBNull.Value.Equals(sqLiteDataReader["TABLE_NAME"]) ? "" : ((string)sqLiteDataReader["TABLE_NAME"]),
                        FieldName = DBNull.Value.Equals(sqLiteDataReader["FieldName"]) ? "" : ((string)sqLiteDataReader["FieldName"]),
                        FieldType = DBNull.Value.Equals(sqLiteDataReader["FieldType"]) ? "" : ((string)sqLiteDataReader["FieldType"]),
                        Deciaml = DBNull.Value.Equals(sqLiteDataReader["Deciaml"]) ? "" : sqLiteDataReader["Deciaml"].ToString(),
                        FieldLength = DBNull.Value.Equals(sqLiteDataReader["FieldLength"]) ? "" : sqLiteDataReader["FieldLength"].ToString(),
                        PRI = DBNull.Value.Equals(sqLiteDataReader["PRI"]) ? "" : (string)sqLiteDataReader["PRI"],
                        IsNullable = DBNull.Value.Equals(sqLiteDataReader["IsNullable"]) ? "" : (string)sqLiteDataReader["IsNullable"],
                        ExtraInfo = DBNull.Value.Equals(sqLiteDataReader["ExtraInfo"]) ? "" : (string)sqLiteDataReader["ExtraInfo"],
                        AllowEmpty = "True"
                    });
            }
            return list;
        }
    }

    public class SQLiteTypeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SQLiteTypeHelper() {
            Specification.PrintSetter();
            CalcFilter();
            ResolveFilter();
            SetterRefRole.DeleteAdapter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint DestroyFilter(object b) {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FillFilter(int ident_High) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NewFilter() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLiteTypeHelper ReflectFilter() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcFilter() {
        }
        private static SQLiteTypeHelper CallFilter;
        /// <summary>
        /// 由数据库类型转化到类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChangeToCSharpType(string dbType) {
            // Matching is exact and case-sensitive, so "INT" or "varchar(50)" reach the default
            // and throw.
            switch (dbType) {
                case "int":
                    return typeof(int).FullName;
                case "sbyte":
                    return typeof(sbyte).FullName;
                case "varchar":
                    return typeof(string).FullName;
                // tinyint and date both map to string, not to a numeric or date type.
                case "tinyint":
                    return typeof(string).FullName;
                case "text":
                    return typeof(string).FullName;
                case "date":
                    return typeof(string).FullName;
                case "datetime":
                    return typeof(DateTime).FullName;
                default:
                    // Any database type not listed here throws instead of falling back to string.
                    throw new AdaptiveHelper.UnSupportSQLite_ConvertToCSharpTypeException();
            }
        }
    }

    public class SQLite_CommandInfo
    {
        public string CommandText;
        public SQLiteParameter[] Paras;
        public bool IsProc;
        private static SQLite_CommandInfo InterruptFilter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLite_CommandInfo() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLite_CommandInfo(string commandText, bool isProc) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLite_CommandInfo(string commandText, bool isProc, SQLiteParameter[] paras) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SQLite_CommandInfo() {
            Specification.PrintSetter();
            Specification.FindSetter();
            SortFilter();
            TestFilter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool VisitFilter() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLite_CommandInfo AwakeFilter() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestFilter() {
        }
    }

#if SQLITE_CREATESQL_COPIES // repeats of SQLite_SqlModel.cs and CSLiteTool.cs, kept out of the build
    public class SQLite_SqlModel
    {
        private string m_Proxy;
        private CommandType _Attr;
        private SQLiteParameter[] _Factory;

        internal static SQLite_SqlModel IncludeFilter;

        public string CommandText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }

        public CommandType CommandType {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }

        public SQLiteParameter[] ParameterArray {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setting(string info, CommandType result, params SQLiteParameter[] vParams) {
        }

        /// <summary>
        /// Because of the Conditional attributes, calls to Print are removed unless TRACE or DEBUG
        /// is defined for the calling build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("TRACE")]
        [System.Diagnostics.Conditional("DEBUG")]
        public void Print() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SQLite_SqlModel() {
            Specification.PrintSetter();
            MoveFilter();
            InvokeFilter();
            SetterRefRole.DeleteAdapter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InsertFilter() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLite_SqlModel PopFilter() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CountFilter(int ident_High) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeFilter() {
        }
    }

    public class CSLiteTool
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PatchFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExcludeFilter() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CSLiteTool GetFilter() {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PrepareFilter(int ident_High) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintFilter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateFilter() {
        }
        static CSLiteTool _Status;
        static object expression;
        LiteDB.LiteDatabase exception;
        private static CSLiteTool PostFilter;



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CSLiteTool()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CSLiteTool GetRef(string info = "default.ldb")
        {
            return null;
        }


        public LiteDB.LiteDatabase Db
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertRecord<T>(T config, string vis = "")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetAllRecordList<T>(string collection = "")
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRecordCount<T>(string init = "")
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemoveAll<T>(string res = "")
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HashSet<string> GetAllIdSet<T>(string key, string counter = "")
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static CSLiteTool()
        {
            Specification.PrintSetter();
            PrintFilter();
            Specification.FillSetter();
            InstantiateFilter();
            PatchFilter();
            // _Status starts null, and expression is created once per type here, before any
            // instance is requested.
            _Status = null;
            expression = new object();
        }
    }
#endif
}
