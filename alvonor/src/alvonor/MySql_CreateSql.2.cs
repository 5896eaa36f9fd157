/*
 * Builds MySQL statement text for model types that carry a CustomerAttribute, which supplies the
 * table name, primary key name and SQL type. Every public builder looks that attribute up first
 * and throws ArgumentNullException when the type has none. The insert and update builders reflect
 * all public properties of the entity into @Name parameters with GetPropertyParameters. They then
 * keep only those whose names appear in AttributeManage.GetCustomerProperties and wrap the text
 * and parameters in a MySql_SqlModel via Setting. The select and delete builders return plain
 * strings in which the caller's where and order text is inserted verbatim.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using alvonor.Attributes;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace alvonor
{
    #region  MySql类型： MySql_CreateSql

    /// <summary>
    /// SQL语句生成类。
    /// 返回值：ERetunType.ReturnSQLText or ERetunType.ReturnSQLParas。
    /// </summary>
    public class MySql_CreateSql
    {
        private static MySql_CreateSql GetMock;

        #region SQL查询 of 取得SQL语句

        /// <summary>
        /// 查询：取得SQL语句
        /// </summary>
        public static string GetSelectSql<T>(string where, string order)
        {
            CustomerAttribute custAttr = AttributeManage.CustomerAttribute(typeof(T));
            if (custAttr == null)
            {
                throw new ArgumentNullException(typeof(T).FullName + " -> CustomerAttribute is Null");
            }

            List<PropertyInfo> lstProperty = AttributeManage.GetCustomerProperties(typeof(T));
            // Each custom property is turned into its select-list expression, and the expressions
            // are joined with commas. Aggregate without a seed throws InvalidOperationException
            // when the type has no custom properties.
            string fieldsStr = lstProperty.Select(p => SQLAttribute.PropertyToQuerySql(p)).Aggregate((current, next) => current + "," + next);

            if (!string.IsNullOrEmpty(where))
            {
                where = "WHERE (" + where + ")";
            }

            if (!string.IsNullOrEmpty(order))
            {
                order = " ORDER BY " + order;
            }

            // For example, where a=1 and order id give SELECT f1,f2 FROM `tbl` WHERE (a=1)  ORDER
            // BY id. Empty parts collapse to extra spaces only.
            return string.Format("SELECT {0} FROM `{1}` {2} {3}", fieldsStr, custAttr.TableName, where, order);
        }

        #endregion

        #region SQL增加 of 取得SQL模块

        /// <summary>
        /// SQL增加：取得SQL模块
        /// </summary>
        public static MySql_SqlModel GetInsertSqlModel<T>(T model, string cols, ERetunType eRetunType = ERetunType.ReturnNormal)
        {
            CustomerAttribute custAttr = AttributeManage.CustomerAttribute(typeof(T));
            if (custAttr == null)
            {
                throw new ArgumentNullException(typeof(T).FullName + " -> CustomerAttribute is Null");
            }

            List<PropertyInfo> lstProperty = AttributeManage.GetCustomerProperties(typeof(T));

            // A null model makes GetPropertyParameters return null, which ends in the exception
            // below.
            MySqlParameter[] entityParas = GetPropertyParameters(model, model);

            if (lstProperty == null || entityParas == null)
            {
                throw new Exception("没有设置表格与属性字段！");
            }

            StringBuilder s1 = new StringBuilder();
            StringBuilder s2 = new StringBuilder();
            List<MySqlParameter> lstParas = new List<MySqlParameter>();

            // Parameters are walked in reflection order and one is kept per custom property. The
            // column name written is the property name itself, not a mapped column name.
            foreach (MySqlParameter ps1 in entityParas)
            {
                string priName = ps1.ParameterName.Replace("@", "");

                if (lstProperty.Any(p => p.Name == priName) == false)
                {
                    continue;
                }

                s1.Append(",`" + priName + "`");
                s2.Append(",@" + priName);
                lstParas.Add(ps1);
            }

            // Substring(1) drops the leading comma from both lists, so at least one property must
            // match or Substring throws ArgumentOutOfRangeException. For example, Id and Name give
            // INSERT INTO `t` (`Id`,`Name`) VALUES (@Id,@Name).
            string sqlText = string.Format("INSERT INTO `{0}` ({1}) VALUES ({2})", custAttr.TableName, s1.ToString().Substring(1), s2.ToString().Substring(1));

            // ReturnSQLText returns the text only and ReturnSQLParas adds the collected
            // parameters. ReturnNormal returns null, and any other value throws
            // NotSupportedException.
            if (eRetunType == ERetunType.ReturnSQLText)
            {
                MySql_SqlModel textModel = new MySql_SqlModel();
                textModel.Setting(sqlText, CommandType.Text);

                return textModel;
            }
            if (eRetunType == ERetunType.ReturnSQLParas)
            {
                MySql_SqlModel parasModel = new MySql_SqlModel();
                parasModel.Setting(sqlText, CommandType.Text, lstParas.ToArray());

                return parasModel;
            }

            if (eRetunType == ERetunType.ReturnNormal)
            {
                return null;
            }

            throw new NotSupportedException("GetInsertSqlModel传入未知的方法参数" + eRetunType.ToString());
        }

        #endregion

        #region SQL修改 of 取得SQL模块

        /// <summary>
        /// SQL修改：取得SQL模块
        /// </summary>
        public static MySql_SqlModel GetUpdateSqlModel<T>(T entity, string cols, string where)
        {
            CustomerAttribute custAttr = AttributeManage.CustomerAttribute(typeof(T));
            if (custAttr == null)
            {
                throw new ArgumentNullException(typeof(T).FullName + " -> CustomerAttribute is Null");
            }

            List<PropertyInfo> lstProperty = AttributeManage.GetCustomerProperties(typeof(T));

            MySqlParameter[] entityParas = GetPropertyParameters(entity, entity);

            if (lstProperty == null || entityParas == null)
            {
                throw new Exception("没有设置表格与属性字段！");
            }

            // The names of the two timestamp fields come from the enum descriptions. Properties
            // with these names are neither set nor sent as parameters.
            string firstTsName = EnumAttribute.GetDescription(ESQLFieldType.First_TS);
            string tsName = EnumAttribute.GetDescription(ESQLFieldType.TS);

            StringBuilder s1 = new StringBuilder();
            List<MySqlParameter> lstParas = new List<MySqlParameter>();
            MySqlParameter primary = null;

            foreach (MySqlParameter ps1 in entityParas)
            {
                string priName = ps1.ParameterName.Replace("@", "");

                if (lstProperty.Any(p => p.Name == priName) == false)
                {
                    continue;
                }

                // The primary key goes into the parameter list for the WHERE clause but never into
                // SET.
                if (priName == custAttr.PrimaryKeyName)
                {
                    primary = ps1;
                    lstParas.Add(ps1);
                    continue;
                }

                if (priName == firstTsName || priName == tsName)
                {
                    continue;
                }

                s1.Append(",`" + priName + "`=@" + priName);
                lstParas.Add(ps1);
            }

            // If none of the entity's custom properties is named PrimaryKeyName, the row cannot be
            // located, so this throws MySql_Exception.
            if (primary == null)
            {
                throw new MySql_Exception("数据库请保证有主键约束！");
            }

            // For example, custom properties Id (key), Name and TS give UPDATE `t` SET
            // `Name`=@Name WHERE `Id`=@Id with parameters @Id and @Name. An entity with only the
            // key leaves s1 empty, and Substring(1) then throws.
            string sqlText = string.Format("UPDATE `{0}` SET {1} WHERE `{2}`=@{2}", custAttr.TableName, s1.ToString().Substring(1), custAttr.PrimaryKeyName);

            MySql_SqlModel model = new MySql_SqlModel();
            model.Setting(sqlText, CommandType.Text, lstParas.ToArray());

            return model;
        }

        #endregion

        #region SQL删除 of 取得SQL语句

        /// <summary>
        /// SQL删除：取得SQL语句
        /// </summary>
        public static string GetDeleteSql<T>(string where)
        {
            CustomerAttribute custAttr = AttributeManage.CustomerAttribute(typeof(T));
            if (custAttr == null)
            {
                throw new ArgumentNullException(typeof(T).FullName + " -> CustomerAttribute is Null");
            }

            string whereSql = " WHERE ({0} {1} ) ";

            // The empty second slot yields, for example, DELETE FROM `t`  WHERE (a=1  ) .
            whereSql = string.Format(whereSql, where, "");

            return string.Format("DELETE FROM `{0}` {1} ", custAttr.TableName, whereSql);
        }

        #endregion

        #region SQL删除 of 逻辑删除 of 取得SQL模块

        /// <summary>
        /// SQL删除：逻辑删除 of 取得SQL模块
        /// </summary>
        public static MySql_SqlModel GetLogicDeleteSqlModel<T>(int dtsValue, int maxTsLow = 1)
        {
            CustomerAttribute custAttr = AttributeManage.CustomerAttribute(typeof(T));

            if (custAttr == null)
            {
                throw new ArgumentNullException(typeof(T).FullName + " -> CustomerAttribute is Null");
            }

            string whereSql = " WHERE ({0} {1} ) ";

            // History tables combine a stored condition taken from an enum description with a date
            // value and a low-timestamp limit; every other SQL type deletes by primary key.
            switch (custAttr.SQLType)
            {
                case ESQLType.Histroy_Day:
                    // With dtsValue 7 and maxTsLow 1 this adds AND _dts = '7' AND CAST(_ts_Low as
                    // SIGNED) <= 1. Both numbers are written into the text, not passed as
                    // parameters.
                    whereSql = string.Format(whereSql, EnumAttribute.GetDescription(ESQLConditionType.Histroy_Day_All_Delete), "AND _dts = '" + dtsValue + "' AND CAST(_ts_Low as SIGNED) <= " + maxTsLow.ToString());
                    break;
                case ESQLType.Histroy_Month:
                    whereSql = string.Format(whereSql, EnumAttribute.GetDescription(ESQLConditionType.Histroy_Month_All_Delete), "AND _dts = '" + dtsValue + "' AND CAST(_ts_Low as SIGNED) <= " + maxTsLow.ToString());
                    break;
                case ESQLType.Histroy_Year:
                    // Year tables filter on _dts_High and _dts_Low instead of _dts and _ts_Low,
                    // still compared with dtsValue and maxTsLow.
                    whereSql = string.Format(whereSql, EnumAttribute.GetDescription(ESQLConditionType.Histroy_Year_All_Delete), "AND _dts_High = '" + dtsValue + "' AND CAST(_dts_Low as SIGNED) <= " + maxTsLow.ToString());
                    break;
                default:
                    whereSql = string.Format(whereSql, custAttr.PrimaryKeyName + " = @" + custAttr.PrimaryKeyName, "");
                    break;
            }

            string sql = string.Format("DELETE FROM `{0}` {1}", custAttr.TableName, whereSql);

            MySql_SqlModel model = new MySql_SqlModel();
            // The single parameter is named after the primary key and always carries dtsValue. The
            // default branch uses it as the key value; the text added by the history branches does
            // not refer to it.
            model.Setting(sql, CommandType.Text, new MySqlParameter("@" + custAttr.PrimaryKeyName, dtsValue));

            return model;
        }

        #endregion

        /// <summary>
        /// SQL查询：取得行SQL语句
        /// </summary>
        public static string GetRowsSelectSql<T>(string where, string order)
        {
            CustomerAttribute custAttr = AttributeManage.CustomerAttribute(typeof(T));
            if (custAttr == null)
            {
                throw new ArgumentNullException(typeof(T).FullName + " -> CustomerAttribute is Null");
            }

            string whereSql = " WHERE ({0} {1} ) ";
            string ext = "";

            // 不支持多条语句，仅过滤。
            if (string.IsNullOrWhiteSpace(where) == true || where.Contains(";") == true)
            {
                // Text that is blank or contains a semicolon drops the whole WHERE clause, so the
                // query then selects every row of the table.
                whereSql = "";
            }
            else
            {
                whereSql = string.Format(whereSql, where, "");
            }

            if (!string.IsNullOrEmpty(order))
            {
                ext = " ORDER BY " + order;
            }

            // Selects all columns with *, unlike GetSelectSql. For example, where a=1 and order id
            // give SELECT * FROM `t`  WHERE (a=1  )   ORDER BY id.
            return string.Format("SELECT {0} FROM `{1}` {2} {3}", "*", custAttr.TableName, whereSql, ext);
        }

        #region MySql 私有 取得参数
        /// <summary>
        /// 取得实体属性对应的参数集合
        /// </summary>
        private static MySqlParameter[] GetPropertyParameters<T>(object entity, T typedEntity)
        {
            if (entity == null)
            {
                return null;
            }

            // The runtime type is used, so properties added by a subclass are included too. Each
            // property becomes @PropertyName, with null mapped to DBNull.Value.
            PropertyInfo[] props = entity.GetType().GetProperties();
            MySqlParameter[] paras = new MySqlParameter[props.Length];

            for (int j = 0; j < props.Length; j++)
            {
                object value = props[j].GetValue(entity, null);

                if (value == null)
                {
                    paras[j] = new MySqlParameter("@" + props[j].Name, DBNull.Value);
                }
                else
                {
                    paras[j] = new MySqlParameter("@" + props[j].Name, value);
                }
            }

            return paras;
        }
        #endregion

        #region Empty ===> Class evils
        internal static void PrepareMock() { }

        internal static void PrintMock() { }

        internal static bool ViewMock()
        {
            return true;
        }

        internal static MySql_CreateSql PatchMock()
        {
            return null;
        }

        internal static void InstantiateMock() { }
        #endregion
    }
    #endregion
}
