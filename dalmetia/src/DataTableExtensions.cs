/*
 * Three types whose static constructors run a configuration sequence on
 * dalmetia.Mappers.RecordRequestMapper before the type is first used. TabControlExtensions and
 * BarManagerSetting call RestartConfiguration, an empty local helper, MapConfiguration, then
 * another empty local helper. XtraBarSetting calls RestartConfiguration, ExcludeStruct and
 * CreateStruct, then StubRequestExpression.CallOrder. The public AddWidget and Setting methods
 * have empty bodies, so these constructors hold the only calls that reach outside the types.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

public static class TabControlExtensions
{
    static TabControlExtensions()
    {
        // Runs once, when the runtime first initializes the type; if a call here throws, later
        // uses of the type raise TypeInitializationException.
        dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
        DeleteStruct();
        dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
        CollectStruct();
    }

    public static void AddWidget(this System.Windows.Forms.TabControl last, string reg, System.Windows.Forms.Form util)
    {
    }



    internal static object InstantiateStruct(object value)
    {
        return null;
    }
    internal static bool CancelStruct()
    {
        return true;
    }
    internal static void DeleteStruct() { }
    internal static void CollectStruct()
    {
    }

}

public class BarManagerSetting
{
    internal static BarManagerSetting PopStruct;

    static BarManagerSetting()
    {
        dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
        FlushStruct();
        dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
        AssetStruct();
    }

    /// <summary>
    /// Empty body, so the BarManager passed in is left unchanged; calling it still triggers the
    /// static constructor on first use.
    /// </summary>
    public static void Setting(DevExpress.XtraBars.BarManager setup)
    {
    }

    internal static bool LogoutStruct()
    {
        return true;
    }

    internal static BarManagerSetting SelectStruct()
    {
        return null;
    }

    internal static void RestartStruct()
    {

    }



    internal static void FlushStruct()
    {
    }
    internal static void AssetStruct()
    {
    }
}

public class XtraBarSetting
{
    static XtraBarSetting ValidateStruct;

    static XtraBarSetting()
    {
        dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
        ExcludeStruct();
        CreateStruct();
        // Unlike the other two constructors, this one skips MapConfiguration and ends with
        // CallOrder.
        dalmetia.Expressions.StubRequestExpression.CallOrder();
    }

    public static void Setting(DevExpress.XtraBars.Bar last)
    {
    }

    internal static bool ConcatStruct()
    {
        return true;
    }

    internal static XtraBarSetting PatchStruct()
    {
        return null;
    }

    internal static void CreateStruct()
    {
    }
    internal static void PostStruct()
    {
    }
    internal static void ExcludeStruct()
    {
    }



}
