/*
 * Carries a width and height as two sequential 32-bit integers, laid out in field order for native
 * interop.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using ixnotia.Mappers;

namespace ixnotia.Win32 {
    [Serializable(), StructLayout(LayoutKind.Sequential)]
    public struct SIZE {
        public int Width;
        public int Height;

        /// <summary>
        /// Calls DisableAnnotation, IncludeAnnotation and CreateAnnotation on TestAnnotation, then
        /// OrderList, in that order, before the struct is first used.
        /// </summary>
        static SIZE() {
            TestAnnotation.DisableAnnotation();
            TestAnnotation.IncludeAnnotation();
            TestAnnotation.CreateAnnotation();
            OrderList();
        }

        public SIZE(int width, int height) {
            Width = width;
            Height = height;
        }

        internal static void CalculateList() {
        }

        internal static bool RunList() {
            return true;
        }

        internal static object DefineList() {
            return null;
        }

        internal static void OrderList() {
        }
        internal static object RateList;
    }
}
