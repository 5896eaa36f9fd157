using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Call proxies left by the obfuscator: each forwards to the call its call site stands for.
internal static class ThreadConfig
{
    internal static void TestHelper() { }
}
internal sealed partial class PolicyConnection
{
    internal static object ConcatDefinition(PolicyConnection f) => Assembly.GetExecutingAssembly();
}
internal sealed partial class StubPublisher
{
    internal static string ConcatDefinition(object o, StubPublisher f) => o.ToString();
}
internal sealed class ErrorConnection
{
    internal static ErrorConnection RevertDefinition = null;
    internal static string ConcatDefinition(string a, string b, ErrorConnection f) => string.Concat(a, b);
}
internal sealed partial class PoolMap
{
    internal static string ConcatDefinition(string a, string b, string c, string d, PoolMap f) => string.Concat(a, b, c, d);
}
internal sealed class IteratorConnection
{
    internal static IteratorConnection SetConnection = null;
    internal static void ConcatDefinition(string message, string category, IteratorConnection f) => Trace.WriteLine(message, category);
}
internal sealed partial class PublisherConnection
{
    /// <summary>
    /// Returns the inverse of its argument: true only when created is false.
    /// </summary>
    internal static bool ConcatDefinition(bool created, PublisherConnection f) => !created;
}
internal sealed partial class ProcessMessage
{
    internal static void ConcatDefinition(string text, ProcessMessage f) => MessageBox.Show(text);
}
internal sealed class CustomerConnection
{
    internal static CustomerConnection CancelComposer = new CustomerConnection();
    internal static CustomerConnection RateComposer = new CustomerConnection();
    /// <summary>
    /// Behaviour depends on which instance is passed. RateComposer enables visual styles, and any
    /// other value, including CancelComposer or null, exits the application.
    /// </summary>
    internal static void ConcatDefinition(CustomerConnection f)
    {
        if (f == RateComposer) Application.EnableVisualStyles();
        else Application.Exit();
    }
}
internal sealed partial class ProducerMessage
{
    /// <summary>
    /// WinForms throws InvalidOperationException if this runs after the first window has been
    /// created.
    /// </summary>
    internal static void ConcatDefinition(bool value, ProducerMessage f) => Application.SetCompatibleTextRenderingDefault(value);
}
internal sealed class IteratorMessage
{
    internal static IteratorMessage ChangeComposer = null;
    internal static AppDomain ConcatDefinition(IteratorMessage f) => AppDomain.CurrentDomain;
}
internal sealed partial class ObserverMessage
{
    /// <summary>
    /// The handler is called only when the runtime fails to resolve an assembly by itself.
    /// </summary>
    internal static void ConcatDefinition(AppDomain domain, ResolveEventHandler handler, ObserverMessage f) => domain.AssemblyResolve += handler;
}
internal sealed partial class ParserConnection
{
    internal static Type ConcatDefinition(RuntimeTypeHandle handle, ParserConnection f) => Type.GetTypeFromHandle(handle);
}
internal sealed class ConsumerMessage
{
    internal static ConsumerMessage IncludeComposer = null;
    internal static Form Splash;
    internal static void ConcatDefinition(Type splashType, ConsumerMessage f)
    {
        // splashType must derive from Form and have a public parameterless constructor, or the
        // cast or the creation throws.
        Splash = (Form)Activator.CreateInstance(splashType);
        Splash.Show();
        // Refresh paints the splash at once, because no message loop is running yet.
        Splash.Refresh();
    }
}
internal sealed class AttributeMessage
{
    internal static AttributeMessage StopComposer = null;
    internal static void ConcatDefinition(Form mainForm, AttributeMessage f)
    {
        // The handler is attached before Run, because Run blocks until the main form closes. The
        // splash closes when the main form first appears, and the null check covers runs without a
        // splash.
        mainForm.Shown += (s, e) => ConsumerMessage.Splash?.Close();
        Application.Run(mainForm);
    }
}
internal sealed class BroadcasterPublisher
{
    internal static BroadcasterPublisher FillComposer = null;
    /// <summary>
    /// Keeps the mutex reachable up to this call, so it is not collected while the application
    /// still runs.
    /// </summary>
    internal static void ConcatDefinition(Mutex mutex, BroadcasterPublisher f) => GC.KeepAlive(mutex);
}
internal sealed class ContainerConnection
{
    internal static ContainerConnection InitDefinition = null;
    internal static log4net.ILog ConcatDefinition(string name, ContainerConnection f) => log4net.LogManager.GetLogger(name);
}
internal sealed partial class QueuePublisher
{
    internal static Assembly ConcatDefinition(QueuePublisher f) => Assembly.GetExecutingAssembly();
}
internal sealed class InitializerPublisher
{
    internal static InitializerPublisher RevertIssuer = null;
    internal static AssemblyName ConcatDefinition(Assembly asm, InitializerPublisher f) => asm.GetName();
}
