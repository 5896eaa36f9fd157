/*
 * Extension methods on WinForms Control for property access, object ids, popup-menu placement,
 * sizing, centering, moving and naming, plus internal static helpers. Each method produces a fixed
 * result whatever its arguments. Property setters and the existence and removal checks return
 * true. Getters and ViewStruct return null, and both id methods return 0. The popup point is the
 * default Point at (0,0), and the void methods leave the control as it was. No call order between
 * them is required.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

public static class ControlExtensions
{
    static int m_Callback;
    public static bool SetOnlyProperty(this Control task, object map)
    {
        return true;
    }

    /// <summary>
    /// map defaults to null so callers may omit it, and the result is null with or without it.
    /// </summary>
    public static object GetOnlyProperty(this Control value, object map = null)
    {

        return null;
    }
    public static bool SetProperty(this Control init, object cont, object state)
    {
        return true;
    }
    public static object GetProperty(this Control task, object connection, object control = null)
    {
        return null;
    }

    /// <summary>
    /// Reports true for any key, so a caller branching on it takes the present path every time.
    /// </summary>
    public static bool ExistProperty(this Control item, object vis)
    {
        return true;
    }


    public static bool RemoveProperty(this Control asset, object reg)
    {
        return true;
    }

    public static void PrintUserData(this Control setup)
    {


    }

    internal static object ViewStruct(int info_ID)
    {
        return null;
    }

    internal static bool StopStruct(object first, object second, object third)
    {
        return true;
    }
    internal static bool AwakeStruct()
    {
        return true;
    }
    internal static void ConnectStruct() { }

    /// <summary>
    /// Returns 0 like get_object_id, so reading an id back after setting one yields 0.
    /// </summary>
    public static int set_object_id(this Control setup)
    {
        return 0;
    }
    public static int get_object_id(this Control key)
    {
        return 0;
    }
    /// <summary>
    /// b_offset defaults to 1 but does not change the result, which is the Point (0,0).
    /// </summary>
    public static System.Drawing.Point get_popmenu_point(this Control init, int b_offset = 1)
    {

        return default(System.Drawing.Point);

    }

    public static void SetNewWidth(this Control control, int visend)
    {
    }
    public static void SetNewHeight(this Control spec, int previousattr)
    {
    }

    public static void SetNewMinWidth(this Control instance, int indexOf_cfg)
    {
    }

    public static void SetNewMinHeight(this Control item, int regamount)
    {
    }

    public static void SetNewMaxWidth(this Control info, int offset_b)
    {
    }

    public static void SetNewMaxHeight(this Control instance, int idxcounter)
    {
    }
    public static void SetCenter(this Control instance)
    {
    }

    public static void MoveOffset(this Control first, int index_vis, int indexOfproc)
    {
    }

    public static void GiveNameIfEmpty(this Control setup)
    {

    }




}
