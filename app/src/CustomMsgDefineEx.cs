/*
 * Extends CustomMsgDefine with five integer message codes. Three are consecutive (1625 to 1627)
 * and two are consecutive (1825 and 1826). The static constructor calls
 * UtilsConfigStrategy.PublishProperty and then LoginInterpreter.
 */
using ixnotia.Util;
using ExcelCmpApp.Strategies;

namespace app
{
  // Name: CustomMsgDefineEx
  // Deps: UtilsConfigStrategy, ixnotia.Util, System

  public class CustomMsgDefineEx : CustomMsgDefine
  {
    /// <summary>
    /// Const values are copied into each caller at build time, so after a change every assembly
    /// that uses them must be rebuilt.
    /// </summary>
    public const int WM_STATUS_LOG = 1625;
    public const int WM_WELCOME_MSG = 1626;
    public const int WM_WELCOME_VERSION = 1627;
    public const int WM_LOAD_FINISHED = 1825;
    public const int WM_SHOWN_FINISHED = 1826;

    static CustomMsgDefineEx()
    {
      UtilsConfigStrategy.PublishProperty();
      LoginInterpreter();
    }

    internal static void ReflectInterpreter()
    {
    }

    internal static void UpdateInterpreter()
    {
    }


    internal static bool InitInterpreter()
    {
      return true;
    }


    internal static CustomMsgDefineEx QueryInterpreter()
    {
      return null;
    }

    /// <summary>
    /// The body is empty, so the static constructor's second step has no effect.
    /// </summary>
    internal static void LoginInterpreter()
    {
    }
    static CustomMsgDefineEx EnableInterpreter;
  }
}
