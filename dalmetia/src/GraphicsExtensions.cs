/*
 * Adds one extension that switches a Graphics object to ClearType grid-fitted text, anti-aliased
 * lines and curves, and high-quality bicubic image scaling. The static constructor runs its
 * configuration calls once before the class is first used.
 */
using dalmetia.Mappers;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GraphicsExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GraphicsExtensions()
        {
            RecordRequestMapper.RestartConfiguration();
            CountSystem();
            RecordRequestMapper.MapConfiguration();
            ChangeSystem();
        }

        /// <summary>
        /// 设置GDI高画质
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGDIHigh2(this System.Drawing.Graphics setup)
        {
            // These settings belong to this Graphics instance only, so each new Graphics, such as
            // the one each Paint event supplies, starts from the defaults again.
            setup.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            setup.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            setup.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSystem()
            => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ChangeSystem()
        {
        }
    }
}
