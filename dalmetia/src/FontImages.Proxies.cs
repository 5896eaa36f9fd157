using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    // Call proxies of the static constructors of FontImages and SkinConfig: each field holds the call its site stands for.
    internal static class SetterMethod
    {
        internal static Func<Assembly> CalculateParameter = () => typeof(FontImages).Assembly;
        internal static Assembly ComputeAttribute(Func<Assembly> f) => f();
    }

    internal static class ManagerDescriptor
    {
        /// <summary>
        /// The assembly's location is a file path, and the next proxy reduces it to that file's
        /// directory.
        /// </summary>
        internal static Func<Assembly, string> InsertParameter = a => a.Location;
        internal static Func<string, string> InterruptParameter = Path.GetDirectoryName;
        internal static TR ComputeAttribute<T, TR>(T a, Func<T, TR> f) => f(a);
    }

    internal static class SetterQueue
    {
        /// <summary>
        /// Replaces every occurrence of a, not just the first.
        /// </summary>
        internal static Func<string, string, string, string> PostCode = (s, a, b) => s.Replace(a, b);
        internal static string ComputeAttribute(string s, string a, string b, Func<string, string, string, string> f) => f(s, a, b);
    }

    internal static class AlgoDescriptor
    {
        internal static Func<string, string> ComputeParameter = Path.GetFullPath;
        internal static string ComputeAttribute(string s, Func<string, string> f) => f(s);
    }

    internal static class ProcDescriptor
    {
        internal static Func<string, string, string> ExcludeCode = Path.Combine;
        internal static string ComputeAttribute(string a, string b, Func<string, string, string> f) => f(a, b);
    }

    internal static class ServerDescriptor
    {
        internal static Func<string, bool> PrepareDispatcher = Directory.Exists;
        internal static Func<string, bool> PrepareDatabase = File.Exists;
        internal static bool ComputeAttribute(string path, Func<string, bool> f) => f(path);
    }

    internal static class RoleMethod
    {
        /// <summary>
        /// Returns normally when the directory already exists, so it needs no Exists check first.
        /// </summary>
        internal static Func<string, DirectoryInfo> ResolveParameter = Directory.CreateDirectory;
        internal static DirectoryInfo ComputeAttribute(string path, Func<string, DirectoryInfo> f) => f(path);
    }

    internal static class TokenMethod
    {
        internal static Func<Assembly, string, Stream> SetParameter = (a, name) => a.GetManifestResourceStream(name);
        internal static Stream ComputeAttribute(Assembly a, string name, Func<Assembly, string, Stream> f) => f(a, name);
    }

    internal static class AdvisorMethod
    {
        /// <summary>
        /// Copies from the source's current position to its end.
        /// </summary>
        internal static Action<Stream, Stream> NewParameter = (s, t) => s.CopyTo(t);
        internal static void ComputeAttribute(Stream s, Stream t, Action<Stream, Stream> f) => f(s, t);
    }

    internal static class CandidateSingleton
    {
        /// <summary>
        /// Closing the stream also disposes it, so it cannot be read afterwards.
        /// </summary>
        internal static Action<Stream> CountParameter = s => s.Close();
        internal static void ComputeAttribute(Stream s, Action<Stream> f) => f(s);
    }

    internal static class RefSingleton
    {
        /// <summary>
        /// AddFontFile takes a path, so the font must already exist as a file on disk.
        /// </summary>
        internal static Action<PrivateFontCollection, string> ChangeParameter = (c, file) => c.AddFontFile(file);
        internal static void ComputeAttribute(PrivateFontCollection c, string file, Action<PrivateFontCollection, string> f) => f(c, file);
    }

    internal static class WorkerMethod
    {
        /// <summary>
        /// Func cannot declare a ref parameter, which is why this delegate type is needed.
        /// </summary>
        internal delegate string Format(ref float v, string format);
        /// <summary>
        /// The formatting uses the current culture, so decimal separators can differ between
        /// machines.
        /// </summary>
        internal static Format TestParameter = (ref float v, string format) => v.ToString(format);
        internal static string ComputeAttribute(ref float v, string format, Format f) => f(ref v, format);
    }

    internal static class ProcMethod
    {
        internal static Func<PrivateFontCollection, FontFamily[]> PopParameter = c => c.Families;
        internal static FontFamily[] ComputeAttribute(PrivateFontCollection c, Func<PrivateFontCollection, FontFamily[]> f) => f(c);
    }

    internal static class ReaderQueue
    {
        /// <summary>
        /// Malformed JSON throws instead of returning null.
        /// </summary>
        internal static Func<string, JToken> GetIssuer = JToken.Parse;
        internal static JToken ComputeAttribute(string text, Func<string, JToken> f) => f(text);
    }

    internal static class RoleDescriptor
    {
        internal static Action<JArray, JToken> SetQueue = (a, t) => a.Add(t);
        internal static void ComputeAttribute(JArray a, JToken t, Action<JArray, JToken> f) => f(a, t);
    }
}
