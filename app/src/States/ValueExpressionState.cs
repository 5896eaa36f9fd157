/*
 * Sets up configuration through UtilsConfigStrategy: the static constructor runs PublishProperty,
 * then ResetProperty via InsertField, then PrintProperty via CalculateField, once before the class
 * is first used. Each new instance repeats only the PrintProperty step. TestField is a shared
 * object that MoveField checks for null and CheckField returns cast to this class.
 */
using System.Runtime.CompilerServices;
using app.States;
using ExcelCmpApp.Strategies;

#region - 界面属性状态管理器 -
namespace app.States
{
    class ValueExpressionState
    {
        #region - 界面属性配置加载信息 -
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ValueExpressionState()
        {
            // Publishing comes first, before the reset and print steps that follow it in this
            // constructor.
            UtilsConfigStrategy.PublishProperty();

            InsertField();

            CalculateField();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateField()
        {
            UtilsConfigStrategy.PrintProperty();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveField()
        {
            return TestField == null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ValueExpressionState CheckField()
        {
            // A null TestField yields null; an object of another type throws InvalidCastException.
            return (ValueExpressionState)TestField;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertField()
        {
            UtilsConfigStrategy.ResetProperty();

        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValueExpressionState()
        {
            // This runs after the static constructor has already called PrintProperty once.
            CalculateField();
            switch (1)
            {
                case 1:
                    break;
            }
        }
        internal static object TestField;
        private static bool roleConfig;
    }
}
#endregion
