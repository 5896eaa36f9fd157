using System;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using ExcelCmpApp;
using ExcelCmpApp.Strategies;

namespace app
{
  // Name: WelcomeHelper
  // Deps: UtilsConfigStrategy, System.Drawing, System.Runtime.Remoting.Messaging, System

  public class WelcomeHelper
  {
    /// <summary>
    /// The getter always returns IntPtr.Zero and the setter keeps nothing, so a stored handle is
    /// never read back.
    /// </summary>
    public static System.IntPtr Handler
    {
      get{
        return default(System.IntPtr);
      }
      set{
      }
    }


    /// <summary>
    /// When no color is passed, color is the empty Color, which is distinct from any named color such
    /// as black.
    /// </summary>
    public static void SendWelcomeMsg(string message, Color color = default)
    {
    }

    public static void SendVersionMsg()
    {
    }
    private static System.IntPtr _StrategyConfiguration;
    /// <summary>
    /// PublishProperty runs before CountClass on first use of WelcomeHelper.
    /// </summary>
    static WelcomeHelper()
    {
      UtilsConfigStrategy.PublishProperty();
      CountClass();
    }

    internal static object AwakeClass(int i_Low)
    {
      return null;
    }


    internal static System.IntPtr CancelClass()
    {
      return default(System.IntPtr);
    }


    internal static bool RunClass()
    {
      return true;
    }


    internal static WelcomeHelper OrderClass()
    {
      return null;
    }

    internal static void RateClass()
    {
    }

    internal static void CountClass()
    {
    }
    static WelcomeHelper ReadClass;
  }
}
