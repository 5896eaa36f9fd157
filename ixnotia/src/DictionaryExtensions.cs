/*
 * Lookup and merge helpers for dictionaries with string keys. GetParam returns the stored value
 * when the key exists, even if that value is null, and def_val otherwise. GetParamStr builds on
 * GetParam and also falls back to def_val when the stored value is null. Each Update overload
 * copies every pair of extra into the target, overwriting keys that already exist and adding new
 * ones, so an empty extra leaves the target unchanged.
 */
using System.Collections.Generic;

public static class DictionaryExtensions
{
    #region 参数检索发现封装

    /// <summary>
    /// 从字典中获取参数
    /// </summary>
    /// <param name="dic">对象参数</param>
    /// <param name="column">参数key</param>
    /// <param name="def_val">意外的返回值</param>
    /// <returns></returns>
    public static object GetParam(this Dictionary<string, object> dic, string column, object def_val = null)
    {
        if (dic.ContainsKey(column))
        {
            return dic[column];
        }

        return def_val;
    }

    public static string GetParamStr(this Dictionary<string, object> dic, string column, string def_val = "")
    {
        return dic.GetParam(column, def_val)?.ToString() ?? def_val;
    }
    #endregion


    /// <summary>
    /// 更新制表
    /// </summary>
    /// <param name="table_self"></param>
    /// <param name="extra"></param>
    public static void Update(this Dictionary<string, string> table_self, Dictionary<string, string> extra)
    {
        foreach (var (key, value) in extra)
        {
            table_self[key] = value;
        }
    }
    public static void Update(this Dictionary<string, int> table_self, Dictionary<string, int> extra){
        foreach(var(key,value) in extra)
        {
            table_self[key] = value; 
        }
    }

    public static void Update(this Dictionary<string, object> table_self, Dictionary<string, object> extra)
    {
        foreach (var (key, value) in extra)
        {
            table_self[key] = value;
        }
    }
}
