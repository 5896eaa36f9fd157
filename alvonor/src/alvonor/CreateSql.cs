using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using ixnotia.Helper;

namespace alvonor
{
    public partial class CreateSql
    {
        private static CreateSql VerifyFilter;

        static CreateSql()
        {
            ValidateFilter();
            AssetFilter();
        }

        #region 数据访问方法

        public static string _GetPageSelectSql<T>(string key, string where)
        {
            string errText = "";
            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(key, out tableNameKeyField, out errText))
            {
                var field = "a." + tableNameKeyField.keyField;

                PropertyInfo[] propertys = typeof(T).GetProperties();
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);

                    if (flag.IsNotTableField)
                        continue;

                    var name = item.Name;
                    if (name == "orderno")
                    {
                        field = field + ",@i:=@i+1 orderno";
                    }
                    else if (name != key)
                        continue;
                }

                var sqlTemplate = @"select {1} from (select ifnull({0}_str,{0}) {0}_str,{0} from {2} {3}) a where {0} in ({0}_str) {4}";
                var sql = string.Format(sqlTemplate, tableNameKeyField.keyField, field, tableNameKeyField.tableName, where, tableNameKeyField.extand);
                return sql;
            }
            else
            {
                CMessageBox.Show(errText);
                return "";
            }
        }

        public static string GetSelectSql<T>(string keyValues, string where)
        {
            if (keyValues.Contains("delete") || keyValues.Contains("update") || keyValues.Contains("insert"))
                return "非法操作：" + keyValues;

            string errText = "";
            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(keyValues, out tableNameKeyField, out errText))
            {
                var field = "";

                PropertyInfo[] propertys = typeof(T).GetProperties();
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);

                    if (flag.IsNotTableField)
                        continue;

                    if (flag.dataFiled == "orderno")
                    {
                        field += ",@i:=@i+1 orderno";
                        continue;
                    }

                    if (flag.isPrimaryKey || flag.isCanEdit || flag.isVisible)
                        field = field + "," + flag.dataFiled;
                }
                field = field.TrimStart(',');
                var sqlTemplate = @"select {1} from {2} {3}";
                var sql = string.Format(sqlTemplate, tableNameKeyField.tableName, field, tableNameKeyField.tableName, where + tableNameKeyField.extand);
                if (tableNameKeyField.postfield != null)
                    sql = @" select {1},{0} from (" + sql + tableNameKeyField.postfield;
                return sql;
            }
            else
            {
                CMessageBox.Show(errText);
                return "";
            }
        }

        /// <summary>
        /// 获得插入记录的SQL
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="keyValues"></param>
        /// <param name="eRetunType"></param>
        /// <returns></returns>
        public static SqlModel GetInsertSqlModel<T>(T model, string keyValues, ERetunType eRetunType = ERetunType.ReturnNormal)
        {
            string errText = "";
            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(keyValues, out tableNameKeyField, out errText))
            {
                StringBuilder sbFileld = new StringBuilder();
                StringBuilder sbValue = new StringBuilder();

                PropertyInfo[] propertys = typeof(T).GetProperties();
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);

                    if (flag.IsNotTableField || flag.dataFiled == "orderno")
                        continue;

                    if (flag.isPrimaryKey || flag.isCanEdit)
                    {
                        sbFileld.Append(flag.dataFiled + ",");
                        sbValue.Append("@" + flag.dataFiled + ",");
                    }
                }
                if (sbFileld.Length > 0)
                    sbFileld.Length -= 1;
                if (sbValue.Length > 0)
                    sbValue.Length -= 1;
                string insertTemplate = "insert into {0}({1}) values({2}) {3}";
                string sql = string.Format(insertTemplate, tableNameKeyField.tableName, sbFileld.ToString(), sbValue.ToString(), tableNameKeyField.extand);

                //系统自适应
                var os = Login.Last.Logon?.sOS;
                if ("MySql".Equals(SysConfig.Instance.Setting.DbBaseType, StringComparison.CurrentCultureIgnoreCase))
                {
                    if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                        sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                    else
                        sql = sql.Replace("#S?", "/").Replace("#S#", "\\\\");
                }
                else
                {
                    if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                        sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                    else
                        sql = sql.Replace("#S?", "/").Replace("#S#", "\\");
                }

                List<SqlParameter> paramets = new List<SqlParameter>(propertys.Length * 2);
#if not_lplus
                var customer = typeof(T).GetField("CustomerDBnull", BindingFlags.NonPublic | BindingFlags.Instance);
                var customerdic = customer?.GetValue(model);
#endif
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);

                    if (flag.IsNotTableField || flag.dataFiled == "orderno")
                        continue;

                    if (flag.isPrimaryKey || flag.isCanEdit)
                    {
#if not_lplus
                        if (customerdic != null && ((Dictionary<string, bool>)customerdic).ContainsKey(item.Name)
                              && ((Dictionary<string, bool>)customerdic)[item.Name])
                        {
                            paramets.Add(new SqlParameter("@" + flag.dataFiled, DBNull.Value));
                            continue;
                        }
#endif
                        switch (item.PropertyType.Name)
                        {
                            case "String":
                            case "Int32":
                            case "Int64":
                                paramets.Add(new SqlParameter("@" + flag.dataFiled, item.GetValue(model, null)));
                                break;
                            case "DateTime":
                                paramets.Add(new SqlParameter("@" + flag.dataFiled, DateTime.Parse(item.GetValue(model, null).ToString())));
                                break;
                            default:
                                paramets.Add(new SqlParameter("@" + flag.dataFiled, item.GetValue(model, null)));
                                break;
                        }
                    }
                }
                return new SqlModel { SqlStr = sql, Parameters = paramets.ToArray() };
            }
            else
            {
                CMessageBox.Show(errText);
                return new SqlModel { SqlStr = "", Parameters = null };
            }
        }

        /// <summary>
        /// 获得修改记录的SQL
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="model"></param>
        /// <param name="keyValues"></param>
        /// <param name="keyFields">不参与修改的字段，以英文逗号分隔</param>
        /// <returns></returns>
        public static SqlModel GetUpdateSqlModel<T>(T model, string keyValues, string keyFields)
        {
            string errText = "";

            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(keyValues, out tableNameKeyField, out errText))
            {
                string tableName = tableNameKeyField.tableName;
                string keyField = tableNameKeyField.keyField;
                string extand = tableNameKeyField.extand;

                StringBuilder sb = new StringBuilder();   //修改的SQL语句
                string priName = "";       //主键
                PropertyInfo[] propertys = typeof(T).GetProperties();           //用反射获取T的属性
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);

                    if (flag.IsNotTableField)
                        continue;

                    if (("," + keyFields + ",").Contains("," + flag.dataFiled + ",") || flag.isPrimaryKey == true)
                    {
                        if (item.Name.ToLower() == keyField || flag.isPrimaryKey == true)
                        {
                            priName = flag.dataFiled;
                        }
                        continue;
                    }

                    if (!flag.isCanEdit)
                        continue;

                    sb.Append(flag.dataFiled + "=@" + flag.dataFiled + ",");
                }

                if (sb.Length > 0)
                    sb.Length -= 1;

                if (string.IsNullOrEmpty(priName))
                {
                    if (model.GetType().Name == "RowData")
                    {
                        var priObj = (model as RowData)[0];
                        if (priObj != null)
                            priName = priObj.ToString();
                    }

                    if (string.IsNullOrEmpty(priName))
                    {
                        CMessageBox.Show("修改记录没有获得主键字段名");
                        return new SqlModel { SqlStr = "" };
                    }
                }


                PropertyInfo priInfo = null;
                if (model.GetType().Name != "RowData")
                    priInfo = typeof(T).GetProperty(priName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

                if (keyField != priName)
                    priName += "=@" + priName + " and " + keyField + "=@" + keyField;
                else
                    priName += "=@" + priName;

                if (priInfo != null)
                {
                    string updateTemplate = "update {0} set {1} where {2} {3}";
                    string sql = string.Format(updateTemplate, tableName, sb.ToString(), priName, extand);


                    //系统自适应
                    var os = Login.Last.Logon?.sOS;
                    if ("MySql".Equals(SysConfig.Instance.Setting.DbBaseType, StringComparison.CurrentCultureIgnoreCase))
                    {
                        if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                            sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                        else
                            sql = sql.Replace("#S?", "/").Replace("#S#", "\\\\");
                    }
                    else
                    {
                        if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                            sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                        else
                            sql = sql.Replace("#S?", "/").Replace("#S#", "\\");
                    }

                    List<SqlParameter> paramets = new List<SqlParameter>(propertys.Length * 2);

#if not_lplus
                    var customer = typeof(T).GetField("CustomerDBnull", BindingFlags.NonPublic | BindingFlags.Instance);
                    var customerdic = customer?.GetValue(model);
#endif
                    foreach (PropertyInfo item in propertys)
                    {
                        //属性标签
                        var flag = GetPropertyFlag(item);

                        if (flag.IsNotTableField)
                            continue;

                        if (("," + keyFields + ",").Contains("," + flag.dataFiled + ",") || flag.isPrimaryKey == true)
                            continue;

                        if (!flag.isCanEdit)
                            continue;
                        else
                            switch (item.PropertyType.Name)
                            {
                                case "String":
                                case "Int32":
                                case "Int64":
                                case "Int16":
#if not_lplus
                                    if (customerdic != null && ((Dictionary<string, bool>)customerdic).ContainsKey(item.Name)
                                        && ((Dictionary<string, bool>)customerdic)[item.Name])
                                        paramets.Add(new SqlParameter("@" + flag.dataFiled, DBNull.Value));
                                    else
#endif
                                    paramets.Add(new SqlParameter("@" + flag.dataFiled, item.GetValue(model, null)));
                                    break;
                                case "DateTime":
#if not_lplus
                                    if (customerdic != null && ((Dictionary<string, bool>)customerdic).ContainsKey(item.Name) && ((Dictionary<string, bool>)customerdic)[item.Name])
                                        paramets.Add(new SqlParameter("@" + flag.dataFiled, DBNull.Value));
                                    else
#endif
                                    paramets.Add(new SqlParameter("@" + flag.dataFiled, DateTime.Parse(item.GetValue(model, null).ToString())));
                                    break;
                                default:
#if not_lplus
                                    if (customerdic != null && ((Dictionary < string, bool >)customerdic).ContainsKey(item.Name)
                                        && ((Dictionary<string, bool>)customerdic)[item.Name])
                                    {
                                        paramets.Add(new SqlParameter("@" + flag.dataFiled, DBNull.Value));
                                        break;
                                    }
#endif
                                    paramets.Add(new SqlParameter("@" + flag.dataFiled, item.GetValue(model, null)));
                                    break;
                            }
                    }

#if not_lplus
                    if (customerdic != null)
                    {
                        var customerdickey = ((Dictionary<string, bool>)customerdic).Where(p => p.Value == true).ToList();
                        if (customerdickey != null)
                        {
                            var cuskey = customerdickey.Select(p => p.Key).ToList();
                            var firstFileds = typeof(T).GetFirstLevelSubClassFields();
                            foreach (var key in cuskey)
                            {
                                if (firstFileds.Contains(key))
                                {
                                    paramets.Add(new SqlParameter("@" + key, DBNull.Value));
                                }
                            }
                        }
                    }
#endif

                    return new SqlModel { SqlStr = sql, Parameters = paramets.ToArray() };
                }
                else
                {
                    CMessageBox.Show("修改记录没有指定主键字段[" + priName + "]");
                    return new SqlModel { SqlStr = "" };
                }
            }
            else
            {
                CMessageBox.Show(errText);
                return new SqlModel { SqlStr = "", Parameters = null };
            }
        }

        /// <summary>
        /// 获得批量删除记录的SQL
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyValues">各字段以英文逗号分隔</param>
        /// <returns></returns>
        public static string GetDeleteSql<T>(string keyValues)
        {
            string errText = "";

            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(keyValues, out tableNameKeyField, out errText))
            {
                bool needKeyField = true;
                string[] fieldValues = tableNameKeyField.fieldValues.Split(';');
                if (fieldValues.Length > 1)
                    needKeyField = false;

                StringBuilder sb = new StringBuilder();
                bool isnum = false;
                foreach (string str in needKeyField ? tableNameKeyField.fieldValues.Split(',') : fieldValues)
                {
                    if (!needKeyField)
                    {
                        sb.Append(string.Format("({0})", str));
                    }
                    else
                    {
                        isnum = Int32.TryParse(str, out int _);
                        if (isnum)
                        {
                            sb.Append(str);
                        }
                        else
                        {
                            sb.Append("'" + str.Replace("'", "''") + "'");
                        }
                    }
                    sb.Append(",");
                }
                if (sb.Length > 0)
                    sb.Length -= 1;

                string sql = "";
                //何处肯用到先支持整合     
                if (tableNameKeyField.extand == "VirtualSql")
                {
                    tableNameKeyField.condition_field = "";
                    tableNameKeyField.keyField = "";
                }
#if !not_lplus
                if ((tableNameKeyField.condition_field ?? "").Length == 0 && (tableNameKeyField.keyField ?? "").Length == 0)
                {
                    tableNameKeyField.keyField = (tableNameKeyField.keyField ?? "").Length == 0 ? "pid" : tableNameKeyField.keyField;
                }
                if (needKeyField)
                    sql = string.IsNullOrEmpty(tableNameKeyField.condition_field) || tableNameKeyField.condition_field == "_" ? string.Format("delete from {0} where {1} in({2}) {3}", tableNameKeyField.tableName, tableNameKeyField.keyField, sb.ToString(), tableNameKeyField.extand) :
                        tableNameKeyField.condition_field == "1" ? string.Format("delete from {0} where 1=1 {3}", tableNameKeyField.tableName, "", "", tableNameKeyField.extand) :
                        string.Format("delete from {0} where {1} in ({2}) {5} {3} in ({4})", tableNameKeyField.tableName, tableNameKeyField.keyField, sb.ToString(), tableNameKeyField.condition_field, tableNameKeyField.extand, tableNameKeyField.extand.Contains("where") ? "and" : "where");
                else
                    sql = tableNameKeyField.condition_field == "1" ? string.Format("delete from {0} where 1=1 {3}", tableNameKeyField.tableName, "", "", tableNameKeyField.extand) :
                        string.Format("delete from {0} where {3} in ({4}) {5} {1}", tableNameKeyField.tableName, tableNameKeyField.keyField, sb.ToString(), tableNameKeyField.condition_field, tableNameKeyField.extand, tableNameKeyField.extand.Contains("where") ? "and" : "where");
#else
                if (needKeyField)
                    sql = string.Format("delete from {0} where {1} in({2}) {3}", tableNameKeyField.tableName, tableNameKeyField.keyField, sb.ToString(), tableNameKeyField.extand);
                else
                    sql = string.Format("delete from {0} where {3} in ({4}) {5} {1}", tableNameKeyField.tableName, tableNameKeyField.keyField, sb.ToString(), tableNameKeyField.condition_field, tableNameKeyField.extand, tableNameKeyField.extand.Contains("where") ? "and" : "where");
#endif
                //系统自适应
                var os = Login.Last.Logon?.sOS;
                if ("MySql".Equals(SysConfig.Instance.Setting.DbBaseType, StringComparison.CurrentCultureIgnoreCase))
                {
                    if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                        sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                    else
                        sql = sql.Replace("#S?", "/").Replace("#S#", "\\\\");
                }
                else
                {
                    if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                        sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                    else
                        sql = sql.Replace("#S?", "/").Replace("#S#", "\\");
                }
                return sql;
            }
            else
            {
                CMessageBox.Show(errText);
                return "";
            }
        }

        public static SqlModel GetLogicDeleteSqlModel<T>(int keyValue, int visitor_min = 1)
        {
            string errText = "";

            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(keyValue, out tableNameKeyField, out errText))
            {
                var fieldValues = tableNameKeyField.fieldValues;
                var cyid = Login.Last.Logon?.nCzyId ?? 0;       //操作员ID
                var os = Login.Last.Logon?.sOS;
                tableNameKeyField.keyField = tableNameKeyField.keyField.Length == 0 ? "pid" : tableNameKeyField.keyField;
                var parameters = new List<SqlParameter> { new SqlParameter("@CyId", cyid) };
                var valueNames = new List<string>();
                var values = (fieldValues ?? "").Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    var name = "@FieldValue" + i;
                    valueNames.Add(name);
                    object value = Int32.TryParse(values[i], out int num) ? (object)num : values[i];
                    parameters.Add(new SqlParameter(name, value));
                }
                var sql = $"update {tableNameKeyField.tableName} set DeleteOpt=1,DeleteTime=NOW(),modifier=@CyId where is_delete=0 and {(keyValue == visitor_min ? "" : tableNameKeyField.condition_field + " and ")}{tableNameKeyField.keyField} in ({string.Join(",", valueNames)})";
                if ("MySql".Equals(SysConfig.Instance.Setting.DbBaseType, StringComparison.CurrentCultureIgnoreCase))
                {
                    if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                        sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                    else
                        sql = sql.Replace("#S?", "/").Replace("#S#", "\\\\");
                }
                else
                {
                    if ("Linux".Equals(os, StringComparison.CurrentCultureIgnoreCase))
                        sql = sql.Replace("#S?", "\\").Replace("#S#", "\\\\");
                    else
                        sql = sql.Replace("#S?", "/").Replace("#S#", "\\");
                }

                return new SqlModel { SqlStr = sql, Parameters = parameters.ToArray() };
            }
            else
                return new SqlModel { SqlStr = "" };
        }

        #endregion

        #region--GetRowsSelectSql---手动批量获取待删数据的SQL
        /// <summary>
        /// 获取用于删除的手动批量获取行数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyValues"></param>
        /// <param name="selection"></param>
        /// <returns></returns>
        public static string GetRowsSelectSql<T>(string keyValues, string selection)
        {
            if (keyValues.Contains("delete") || keyValues.Contains("update") || keyValues.Contains("insert"))
                return "非法操作：" + keyValues;

            string errText = "";
            alvonor.TableStruct.TableNameKeyField tableNameKeyField;
            if (ixnotia.Helper.PublicHelper.GetTablenameKeyfieldInfo<T>(keyValues, out tableNameKeyField, out errText))
            {
                var field = "";

                PropertyInfo[] propertys = typeof(T).GetProperties();
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);

                    if (flag.IsNotTableField)
                        continue;

                    if (flag.dataFiled == "orderno")
                    {
                        field += ",@i:=@i+1 orderno";
                        continue;
                    }
                }

                field = field.TrimStart(',');
                //如果没有配置字段，则以主键来判断
                if (string.IsNullOrEmpty(field))
                    if (!string.IsNullOrEmpty(tableNameKeyField.keyField))
                        field = tableNameKeyField.keyField;
                    else
                        field = "pid";    //如果连主键都没有，则认为其是pid，需要配置将更好

                var sqlTemplate = @"select {0} from {1} {2} {3}";

#if !not_lplus
                if ((tableNameKeyField.condition_field ?? "").Length == 0 && (tableNameKeyField.keyField ?? "").Length == 0)
                {
                    tableNameKeyField.keyField = (tableNameKeyField.keyField ?? "").Length == 0 ? "pid" : tableNameKeyField.keyField;
                }

                if (tableNameKeyField.condition_field == null)
                    tableNameKeyField.condition_field = "";
                //fieldValues为空，是指全删
                if ((tableNameKeyField.fieldValues ?? "").Length == 0)
                {
                    tableNameKeyField.condition_field = "";
                    tableNameKeyField.keyField = "";
                }
#endif

                string sql = "";
                switch (selection)
                {
                    case "1undefined":  //其他需求
                        sql = string.Format(sqlTemplate, "1", tableNameKeyField.tableName, tableNameKeyField.preposition ?? "", tableNameKeyField.extand);
                        break;
                    case "2field":  //根据配置字段
                        sql = string.Format(sqlTemplate, tableNameKeyField.keyField, tableNameKeyField.tableName, tableNameKeyField.preposition ?? "", tableNameKeyField.extand);
                        break;
                    case "3notnull":    //宽字段
                        sql = string.Format(sqlTemplate, "*", tableNameKeyField.tableName, tableNameKeyField.preposition ?? "", tableNameKeyField.extand);
                        break;
                    default:
                        if (selection.Length > 1 && selection[0] == '*')
                        {
                            var selectionField = selection.Length > 2 ? selection.Substring(2) : "";
                            sql = string.Format(sqlTemplate, selectionField.Length > 0 ? selectionField : "pid", tableNameKeyField.tableName, tableNameKeyField.preposition ?? "", tableNameKeyField.extand);
                        }
                        else
#if not_lplus
                            sql = string.Format(sqlTemplate, field, tableNameKeyField.tableName, tableNameKeyField.preposition ?? "", tableNameKeyField.extand);
#else
                            sql = string.Format(sqlTemplate, field, tableNameKeyField.tableName, tableNameKeyField.preposition ?? "", tableNameKeyField.extand);
#endif
                        break;
                }
                return sql;
            }
            else
            {
                CMessageBox.Show(errText);
                return "";
            }
        }
        #endregion

        #region 私有方法
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<挂起>")]
        private static SqlParameter[] GetKeyParameters<T>(object key, T typedEntity)
        {
            PropertyInfo[] propertys = typeof(T).GetProperties();   //用反射获取T的属性

            string priName = "";

            //indentity object;try to get prikey field
            if (key.GetType().Name != "RowData")
            {
                propertys.ToList().ForEach(p =>
                {
                    //属性标签
                    var flag = GetPropertyFlag(p);
                    if (flag.isPrimaryKey == true)
                        priName = flag.dataFiled;
                });
                if (string.IsNullOrEmpty(priName))
                    priName = propertys[0].Name;

                var pro = typeof(T).GetProperty(priName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

                return new[] { new SqlParameter("@" + priName, pro.GetValue(key, null)) };
            }


            if (key.GetType().BaseType != null && key.GetType().BaseType.BaseType != null && key.GetType().BaseType.BaseType.Name == "DictionaryBase")
            {
                return ((RowData)key).ToParameters();
            }
            else
            {
                //基于关键字段的删除
                foreach (PropertyInfo item in propertys)
                {
                    //属性标签
                    var flag = GetPropertyFlag(item);
                    if (flag.isPrimaryKey == true)
                    {
                        priName = flag.dataFiled;
                        break;
                    }

                }
                return new[] { new SqlParameter("@" + priName, key) };
            }
        }
        #endregion

        internal static void ValidateFilter()
        {
        }

        internal static bool FindFilter()
        {
            return true;
        }

        internal static CreateSql ComputeFilter()
        {
            return null;
        }

        internal static void AssetFilter()
        {
        }
    }
}
