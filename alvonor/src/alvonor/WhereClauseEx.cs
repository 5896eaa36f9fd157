/*
 * Builds a WHERE fragment for entity type T. PublicHelper.GetTablenameKeyfieldInfo first resolves
 * the table, key field, condition field and comma-separated values from keyValues.
 * GetDataRangeClause then supplies the base range condition for the query type. One equality
 * condition per value is appended to that base. Because the range clause is "" for every query
 * type, a non-empty result starts with " and " and is meant to follow an existing condition.
 */
using System;

using ixnotia.Helper;

namespace alvonor
{
    public class WhereClauseEx
    {
        internal static WhereClauseEx GetProperty;

        static WhereClauseEx()
        {
            InstantiateProperty();
            CustomizeProperty();
            DeleteProperty();
        }
        #region "" WHERE 子语句获取 " ""

        public static string GetWhereClause<T>(string keyValues, EDataQueryType eQueryType)
        {
            string errText;
            TableStruct.TableNameKeyField tableNameKeyField;
            // A failed lookup returns null, while the step below returns "", so callers can tell a
            // lookup failure apart from an empty clause.
            if (!PublicHelper.GetTablenameKeyfieldInfo<T>(keyValues, out tableNameKeyField, out errText)) return null;
            string fieldValues = tableNameKeyField.fieldValues;

            //组装where语句
            string where_clause = GetDataRangeClause(eQueryType);
            // A null range clause yields "" rather than null, which keeps null reserved for the
            // lookup failure above.
            if (null == where_clause) return "";

            //根据实际情况来获取key
            string subcond = (tableNameKeyField.keyField ?? "") == "" ? tableNameKeyField.condition_field : tableNameKeyField.keyField;
            // With no column to filter on, or no values, the range clause is returned unchanged.
            if ((subcond ?? "") != "" && fieldValues != null && fieldValues != "")
            {
                bool isNum = false;
                int temp = 0;
                // Every value adds its own "and" condition on the same column, so the row must
                // equal all of them. For example, column "pid" with values "3,ab'c" gives " and
                // pid = 3 and pid = 'ab''c'".
                foreach (string str in fieldValues.Split(','))
                {
                    string value = str;
                    // Anything that does not parse as Int32, such as "1.5" or a number beyond the
                    // Int32 range, is quoted with its single quotes doubled.
                    isNum = Int32.TryParse(value, out temp);
                    if (!isNum)
                        value = "'" + value.Replace("'", "''") + "'";   //值为主键

                    where_clause = where_clause + " and " + subcond + " = " + value;
                }
            }
            return where_clause;

        }
        #endregion

        /// <summary>
        /// 不同的数据方位情景，实现对数据范围的截取
        /// </summary>
        private static string GetDataRangeClause(EDataQueryType eQueryType)
        {
            //根据数据方位，给出相关查询条件。类似于：where creator!='Null'
            //主要来源于菜单属性->查询菜单属性->查询数据方位
            switch (eQueryType)
            {
                // Every case only breaks without setting a value, and enum values not listed fall
                // through too, so each query type reaches the final return of "".
                case EDataQueryType.STATION_UNLIMITED: // ""数据不受限制"",
                    break;
                case EDataQueryType.STATION_OWN_USER_UNDER: //  ""本站本人及下属数据"" 增加 creator
                    break;
                case EDataQueryType.STATION_OWN_USER: // ""本站本人数据"",  // 增加 creator 限制
                    break;
                case EDataQueryType.STATION_USER_UNDER: // ""本站下属数据"",
                    break;
                case EDataQueryType.LOCAL_STAFF_UNDER: // ""本地区职员及下属数据"",
                    break;
                case EDataQueryType.LOCAL_STAFF: // ""本地区员职数据"",
                    break;
                case EDataQueryType.LOCAL_UNDER: // ""本地区下属数据"",
                    break;
                case EDataQueryType.SUBLOCAL_UNDER: // ""本地区及下属地区数据"",
                    break;
                case EDataQueryType.SUBLOCAL: // ""本地区数据"",
                    break;
                case EDataQueryType.COMPANY_STATION_UNDER: // ""本公司下属站点数据"",
                    break;
                case EDataQueryType.COMPANY_STATION: // ""本公司站点数据"",
                    break;
                case EDataQueryType.COMPANY_STAFF_UNDER: // ""本公司职工及下属数据"",
                    break;
                case EDataQueryType.COMPANY_STAFF: // ""本公司职工数据"",
                    break;
                case EDataQueryType.COMPANY_UNDER: // ""本公司下属数据"",
                    break;
                case EDataQueryType.COMPANY_BRANCH: // "" 公司及下属分(子)公司 数据"" 
                    break;
                case EDataQueryType.GROUP_OWNER_UNDER: //""关联集团、本公司及下属数据"",
                    break;
                case EDataQueryType.GROUP_OWNER: // ""关联集团及本公司数据"",
                    break;
                case EDataQueryType.GROUP_FILIALE: // ""关联集团及下属分公司数据"" ,关联集团下属分(子)公司"
                    break;
                case EDataQueryType.GROUP_STAFF_UNDER: // ""关联集团职工及下属数据"",
                    break;
                case EDataQueryType.GROUP_STAFF: // ""关联集团职工数据"",
                    break;
                case EDataQueryType.GROUP_UNDER: // ""关联集团下属数据"",
                    break;
                case EDataQueryType.GROUP: // ""关联集团数据"",
                    break;
                case EDataQueryType.SUBGROUP_UNDER: // ""关联子集团及下属数据"",
                    break;
                case EDataQueryType.SUBGROUP: // ""关联子集团数据"",
                    break;
                case EDataQueryType.SUBTOTAL_UNDER: // ""合计关联集团、子集团及下属数据"",
                    break;
                case EDataQueryType.SUBTOTAL: // ""合计关联集团、子集团数据"" ,合计关联集团/子集团
                    break;
                case EDataQueryType.GROUPAGED_UNDER: // ""合计关联集团及下属数据"",
                    break;
                case EDataQueryType.GROUPAGED: // ""合计关联集团数据"",
                    break;

            }
            return "";
        }

        internal static object PrepareProperty(int index)
        {
            return null;
        }

        internal static bool ViewProperty()
        {
            return true;
        }

        internal static WhereClauseEx PatchProperty()
        {
            return null;
        }

        internal static void PrintProperty()
        {
        }

        internal static void InstantiateProperty()
        {
        }

        internal static void CustomizeProperty()
        {
        }

        internal static void DeleteProperty()
        {
        }
    }
}
