/*
 * FlowLayoutPanel extensions for scrolling support and for sizing the panel to a best height. Both
 * public methods and the private ExcludeClient and CalcClient have empty bodies. The static
 * constructor runs RestartConfiguration, MoveSystem, MapConfiguration and VerifySystem in that
 * order, once before the class is first used.
 */
namespace dalmetia
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using dalmetia.Mappers;

    public static class FlowLayoutPanelExtensions
    {
        public static void BetterSupportScroll(this FlowLayoutPanel param)
        {
        }

        private static void ExcludeClient(object spec, object map)
        {
        }

        private static void CalcClient(object v, object visitor)
        {
        }

        /// <summary>
        /// token_min defaults to 20 when omitted, but the body never reads it.
        /// </summary>
        public static void ResetBestHeight(this FlowLayoutPanel config, int token_min = 20)
        {
        }

        static FlowLayoutPanelExtensions()
        {
            RecordRequestMapper.RestartConfiguration();
            MoveSystem();
            RecordRequestMapper.MapConfiguration();
            VerifySystem();
        }

        internal static bool ListSystem() =>
            true;

        internal static object GetSystem(object a) =>
            null;

        internal static void MoveSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifySystem()
        {
        }
    }
}
