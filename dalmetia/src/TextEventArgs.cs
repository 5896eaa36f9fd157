/*
 * TextEventArgs carries one string given at construction and returns it unchanged through Text.
 * Its static constructor runs RecordRequestMapper.RestartConfiguration and then PatchWatcher,
 * ValidateWatcher and CreateWatcher, in that order, once before first use. Each of those helpers
 * has an empty body.
 */
namespace dalmetia
{
    using dalmetia.Mappers;
    using System.Runtime.CompilerServices;

    public class TextEventArgs
    {
        private readonly string _ParamsRecord;
        /// <summary>
        /// Shared by all instances and null until something assigns it.
        /// </summary>
        internal static TextEventArgs InstantiateWatcher;

        public TextEventArgs(string def)
        {
            this._ParamsRecord = def;
        }

        public string Text =>
            this._ParamsRecord;

        static TextEventArgs()
        {
            RecordRequestMapper.RestartConfiguration();
            PatchWatcher();
            ValidateWatcher();
            CreateWatcher();
        }

        internal static void ValidateWatcher()
        {
        }

        internal static void ConcatWatcher()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteWatcher() => 
            true;

        /// <summary>
        /// Always returns null, so callers must check the result before using it.
        /// </summary>
        internal static TextEventArgs CollectWatcher()
        {
            return null;
        }

        internal static void PatchWatcher()
        {
        }

        internal static void CreateWatcher()
        {
        }
    }
}
