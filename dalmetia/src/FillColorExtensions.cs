/*
 * IsTrue on Color returns true for any pair of colors, equal or not. The static constructor calls
 * RecordRequestMapper.RestartConfiguration, InvokeSystem, RecordRequestMapper.MapConfiguration and
 * StubRequestExpression.CallOrder in that order, once before first use.
 */
namespace dalmetia
{
    using dalmetia.Expressions;
    using dalmetia.Mappers;
    using System.Drawing;

    public static class FillColorExtensions
    {
        public static bool IsTrue(this Color reference, Color visitor)
        {
            return true;
        }

        static FillColorExtensions()
        {
            RecordRequestMapper.RestartConfiguration();
            InvokeSystem();
            RecordRequestMapper.MapConfiguration();
            StubRequestExpression.CallOrder();
        }

        internal static bool PrepareSystem() =>
            true;

        internal static void InvokeSystem()
        {
        }
    }
}
