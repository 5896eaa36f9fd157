namespace alvonor
{
    /// <summary>
    /// 数据查询的范围
    /// </summary>
    public enum EDataQueryType : int
    {
        /// <summary>
        /// 查询所有的数据
        /// </summary>
        AllData = 1,

        /// <summary>
        /// 只查询validdata有效的数据
        /// </summary>
        ValidData = 2,

        /// <summary>
        /// 只查询已被逻辑删除的数据
        /// </summary>
        LogicDeletedData = 3,

        /// <summary>
        /// 有效数据，连接名为 Cross 的库
        /// </summary>
        Cross = 4,

        /// <summary>
        /// 有效数据，连接名为 CoinPortal 的库
        /// </summary>
        CoinPortal = 5,

        STATION_UNLIMITED, STATION_OWN_USER_UNDER, STATION_OWN_USER, STATION_USER_UNDER,
        LOCAL_UNDER, LOCAL_STAFF, LOCAL_STAFF_UNDER, SUBLOCAL, SUBLOCAL_UNDER,
        COMPANY_BRANCH, COMPANY_STAFF, COMPANY_STAFF_UNDER, COMPANY_STATION, COMPANY_STATION_UNDER, COMPANY_UNDER,
        GROUP, GROUP_FILIALE, GROUP_OWNER, GROUP_OWNER_UNDER, GROUP_STAFF, GROUP_STAFF_UNDER, GROUP_UNDER,
        GROUPAGED, GROUPAGED_UNDER, SUBGROUP, SUBGROUP_UNDER, SUBTOTAL, SUBTOTAL_UNDER,

    }


    /// <summary>
    /// 删除数据的定义
    /// </summary>
    public enum EDeleteType : int
    {
        /// <summary>
        /// 逻辑删除
        /// </summary>
        LogicalDelete = 1,
        /// <summary>
        /// 真实删除数据
        /// </summary>
        RealDelete = 2,
        /// <summary>
        /// 物理删除（同 RealDelete）
        /// </summary>
        PhysicalDelete = 3
    }

    /// <summary>
    /// 返回数据的类型
    /// </summary>
    public enum ERetunType : int
    {
        /// <summary>
        /// 正常的返回
        /// </summary>
        ReturnNormal = 1,
        /// <summary>
        /// 返回数据修改之后的ID
        /// </summary>
        ReturnLastId = 2,
        /// <summary>
        /// 按对象返回（MySQL 层同 ReturnNormal）
        /// </summary>
        Obj = 3,
        /// <summary>
        /// 以 REPLACE 代替 INSERT
        /// </summary>
        ReturnReplace = 4,
        /// <summary>
        /// 只返回SQL文本
        /// </summary>
        ReturnSQLText = 5,
        /// <summary>
        /// 返回SQL文本和参数
        /// </summary>
        ReturnSQLParas = 6
    }


    /// <summary>
    /// 数据要查询的类型
    /// </summary>
    public enum EDataExistType : int
    {
        /// <summary>
        /// 数据存在，并且可用的
        /// </summary>
        ExistAndEffective = 1,
        /// <summary>
        /// 数据存在，但已删除
        /// </summary>
        ExistButLogicDeleted = 2,
        /// <summary>
        /// 不存在
        /// </summary>
        NotExist = 3,
        /// <summary>
        /// 字段或表已登记（存在）
        /// </summary>
        Register = 4
    }

}
