/*
 * Defines twelve string constants, each holding its own identifier as its value, so column
 * settings such as captions, widths and rounding share one spelling.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class ColumnMetaConf
    {
        /// <summary>
        /// Being const, these values are compiled into every caller, so changing one requires
        /// rebuilding the code that uses it.
        /// </summary>
        public const string FieldName = "FieldName";
        public const string StdCaption = "StdCaption";
        public const string ShowCaption = "ShowCaption";
        public const string IsChecked = "IsChecked";
        public const string FooterStat = "FooterStat";
        public const string IsFixedCol = "IsFixedCol";
        public const string IsEditCol = "IsEditCol";
        public const string DotRound = "DotRound";
        public const string DefWidth = "DefWidth";
        public const string MaxWidth = "MaxWidth";
        public const string MinWidth = "MinWidth";
        public const string Name = "Name";
    }
}
