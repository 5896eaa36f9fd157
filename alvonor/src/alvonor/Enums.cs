namespace alvonor
{
    /// <summary>
    /// The numbering starts at 1, so a zero value from default(T) or an unset field matches no
    /// member.
    /// </summary>
    public enum EDataBaseType
    {
        SqlServerDb = 1,
        MySqlDb = 2,
        SQLite = 3,
    }

    /// <summary>
    /// The values are stored or compared as integers, so existing numbers must not be renumbered.
    /// </summary>
    public enum EDataExistType
    {
        ExistAndEffective = 1,
        ExistButLogicDeleted = 2,
        NotExist = 3,
    }

    public enum EDataQueryType
    {
        AllData = 1,
        ValidData = 2,
        LogicDeletedData = 3,
    }

    /// <summary>
    /// LogicalDelete keeps the row and marks it deleted. RealDelete removes it.
    /// </summary>
    public enum EDeleteType
    {
        LogicalDelete = 1,
        RealDelete = 2,
    }

    /// <summary>
    /// ReturnLastId asks for the identity of the inserted row instead of the normal result.
    /// </summary>
    public enum ERetunType
    {
        ReturnNormal = 1,
        ReturnLastId = 2,
    }

    /// <summary>
    /// These values start at 1. Zero means no operation kind was set.
    /// </summary>
    public enum ESQLOperType
    {
        eSQLOperTypeAdd = 1,
        eSQLOperTypeUpdate = 2,
        eSQLOperTypeDelete = 3,
        eSQLOperTypeSearch = 4,
    }
}
