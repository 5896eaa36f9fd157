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
        RealDelete = 2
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
        ReturnLastId = 2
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
        NotExist = 3
    }

}
