namespace alvonor
{
    /// <summary>
    /// 数据库类型的枚举值
    /// </summary>
    public enum EDataBaseType : int
    {
        /// <summary>
        /// SqlServer 数据库类型
        /// </summary>
        SqlServerDb = 1,
        
        /// <summary>
        /// MySqlDb
        /// </summary>
        MySqlDb = 2,

        /// <summary>
        /// SQLite
        /// </summary>
        SQLite = 3
    }

    /// <summary>
    /// 数据库的操作方式选择
    /// </summary>
    public enum ESQLOperType : int
    {
        /// <summary>
        /// 新增一条数据
        /// </summary>
        eSQLOperTypeAdd = 1,

        /// <summary>
        /// 修改一条数据
        /// </summary>
        eSQLOperTypeUpdate = 2,

        /// <summary>
        /// 删除一条数据
        /// </summary>
        eSQLOperTypeDelete = 3,
        /// <summary>
        /// 查询一条数据
        /// </summary>
        eSQLOperTypeSearch = 4
    }
}
