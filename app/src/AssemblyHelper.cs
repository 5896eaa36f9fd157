/*
 * Offers image lookup by name and sets a string and an Assembly once, when the type is first used.
 * GetImage returns null for every name.
 */
using System.Reflection;
using System.Drawing;
using System.Xml;
using ixnotia.Util;
using System.Windows.Forms;
using ExcelCmpApp;
using ExcelCmpApp.Strategies;


namespace app
{
  // Name: AssemblyHelper
  // Deps: UtilsConfigStrategy, ixnotia.Util, System, System.Drawing, System.IO, System.Linq, System.Reflection, System.Text, System.Threading.Tasks, System.Windows.Forms, System.Xml, app.States

  public class AssemblyHelper
  {
    private static string m_ConfigConfiguration;
    private static Assembly decoratorConfiguration;
    /// <summary>
    /// NoInlining keeps GetImage as a separate call frame instead of merging it into its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Image GetImage(string name)
    {
      return null;
    }
    /// <summary>
    /// The order is fixed: publish, reset, InterruptClass, then
    /// States.ValueExpressionState.AwakeInfo, and only then the two field assignments.
    /// </summary>
    static AssemblyHelper()
    {
      UtilsConfigStrategy.PublishProperty();
      UtilsConfigStrategy.ResetProperty();
      InterruptClass();
      States.ValueExpressionState.AwakeInfo();
      // The calls nest: the queue publisher's result is passed into the initializer publisher's
      // call, and that result is passed into the stub publisher's call.
      m_ConfigConfiguration = StubPublisher.ConcatDefinition(InitializerPublisher.ConcatDefinition(QueuePublisher.ConcatDefinition(QueuePublisher.LoginIssuer), InitializerPublisher.RevertIssuer), StubPublisher.SetupAuthentication);
      // This repeats the innermost call from the line above rather than reusing its result, so
      // that call runs a second time.
      decoratorConfiguration = QueuePublisher.ConcatDefinition(QueuePublisher.LoginIssuer);
    }

    internal static object SortClass(int i_Low)
    {
      return null;
    }


    internal static bool PopClass()
    {
      return true;
    }


    internal static AssemblyHelper GetClass()
    {
      return null;
    }

    internal static void ResolveClass()
    {
    }

    internal static void InterruptClass()
    {
    }
    static AssemblyHelper FindClass;
  }
}
