/*
 * Provides logging entry points that take a message plus a color, given either as a color name
 * (default "BLACK") or as a Color, and a shortcut for red logs. Each method ignores its input. The
 * static constructor calls UtilsConfigStrategy.PublishProperty and then PrepareClass.
 */
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using ExcelCmpApp;
using ExcelCmpApp.Strategies;

namespace app
{
  // Name: LogHelper
  // Deps: UtilsConfigStrategy, System.Drawing, System.Runtime.Remoting.Messaging, System

  public class LogHelper
  {
    static LogHelper()
    {
      UtilsConfigStrategy.PublishProperty();
      PrepareClass();
    }

    internal static object NewClass()
    {
      return null;
    }


    internal static bool SetupClass()
    {
      return true;
    }


    internal static LogHelper DefineClass()
    {
      return null;
    }


    /// <summary>
    /// Returns null for every value of i_Low.
    /// </summary>
    internal static object VerifyClass(int i_Low)
    {
      return null;
    }

    internal static void CalcClass()
    {
    }

    internal static void ViewClass()
    {
    }

    internal static void PrepareClass()
    {
    }


    /// <summary>
    /// The default "BLACK" is a compile-time constant, so a call that omits color has that string
    /// built into the call itself.
    /// </summary>
    public static void AddLog(string message, string color = "BLACK")
    {
    }

    /// <summary>
    /// This overload takes a Color value, so a string argument still selects the string overload
    /// above.
    /// </summary>
    public static void AddLog(string message, Color color)
    {
    }

    public static void AddRedLog(string message)
    {
    }
    internal static LogHelper RevertInterpreter;
  }
}
