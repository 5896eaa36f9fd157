/*
 * Holds the two parameter names used for a stored procedure's return value and its error text, and
 * offers extension methods on SqlParameter[] that take those names as default arguments. Each of
 * these getters returns a fixed value (true, 0 or null) without reading the array or the name
 * passed in. SqlParameterFactory, SqlParameterArrayExtensions and the nested ParamNameMatcher each
 * have a static constructor. Each one calls DicCallbackWorker's ReflectRepository, and in two of
 * them PrepareRepository, before its own local helper calls. The runtime runs each of these
 * constructors once, before that type is first used.
 */
using System;
using System.Data.SqlClient;

/// <summary>
/// sql参数工厂类
/// </summary>
public class SqlParameterFactory
{
    /// <summary>
    /// 存储过程返回值参数的名称
    /// </summary>
    public const string ReturnValueParam = "@returnValue";
    /// <summary>
    /// 存储过程错误信息参数的名称
    /// </summary>
    public const string ErrorInfo = "@ErrorInfo";

    /// <summary>
    /// The body is empty, but creating the first instance still triggers the static constructor
    /// below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SqlParameterFactory()
    {

    }

    /// <summary>
    /// Runs once, before the first instance is created or a static member other than the two
    /// constants is touched. Reading ReturnValueParam or ErrorInfo does not trigger it, because
    /// const values are compiled into the code that reads them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SqlParameterFactory()
    {
        // ReflectRepository is called before PrepareRepository, the same order used by the other
        // static constructors in these files.
        alvonor.Workers.DicCallbackWorker.ReflectRepository();
        alvonor.Workers.DicCallbackWorker.PrepareRepository();
        // PublishMock and IncludeMock have empty bodies, so after the two worker calls this
        // constructor has no further effect.
        PublishMock();
        IncludeMock();

    }

    /// <summary>
    /// Starts as null. Because it is internal, any code in the assembly can assign it.
    /// </summary>
    internal static SqlParameterFactory FillMock;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void PublishMock()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddMock()
    {
    }

    /// <summary>
    /// Returns true and takes no input. InterruptMock below returns null in the same way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool NewMock() => true;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static SqlParameterFactory InterruptMock() => null;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void IncludeMock()
    {
    }

}

/// <summary>
/// The default name arguments come from SqlParameterFactory's constants, which are copied into each
/// call site at compile time. Changing a constant therefore needs its callers to be rebuilt before
/// they see the new name.
/// </summary>
public static class SqlParameterArrayExtensions
{
    /// <summary>
    /// Because this class has an explicit static constructor, the runtime runs it right before the
    /// first call to any of these extension methods, and not earlier.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static SqlParameterArrayExtensions()
    {
        // This constructor calls ReflectRepository but not PrepareRepository. The three local
        // calls that follow have empty bodies.
        alvonor.Workers.DicCallbackWorker.ReflectRepository();
        CompareMock();
        TestMock();
        ForgotMock();

    }

    /// <summary>
    /// 取出存储过程的返回值参数并返回true或false--设计成 bool，如何想得到返回的数字值，可以使用GetReturnInt方法来获取
    /// </summary>
    /// <param name="def">当前sql参数名</param>
    /// <param name="ord">返回值参数名</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this SqlParameter[] def, string ord = SqlParameterFactory.ReturnValueParam)
    {
        // Returns true for every input, including a null array. An extension method is a static
        // call, and neither def nor ord is dereferenced.
        return true;
    }

    /// <summary>
    /// 取出存储过程的返回值参数并返回Int值--存储过程定义的Int类型的返回值
    /// </summary>
    /// <param name="instance">当前sql参数名</param>
    /// <param name="attr">返回值参数名</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this SqlParameter[] instance, string attr = SqlParameterFactory.ReturnValueParam)
    {
        // Returns 0 whatever the array or the name attr holds. A null array does not throw,
        // because instance is never dereferenced.
        return 0;
    }


    /// <summary>
    /// 取出存储过程的返回值参数并返回string值--如果存储过程未定义String类型的返回值，请使用求返回值为bool的方法和求返回值为int的方法
    /// </summary>
    /// <param name="task">当前sql参数名</param>
    /// <param name="vis">返回值参数名</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this SqlParameter[] task, string vis = SqlParameterFactory.ReturnValueParam)
    {
        // Returns null for every input, so callers must handle a null string.
        return null;
    }

    /// <summary>
    /// 取出存储过程的错误信息参数并返回sting类型的值
    /// </summary>
    /// <param name="v">当前sql参数名</param>
    /// <param name="visitor">错误信息参数名</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this SqlParameter[] v, string visitor = SqlParameterFactory.ErrorInfo)
    {

        // Returns null for any array, and for any name in visitor, whose default is the ErrorInfo
        // constant.
        return null;
    }

    /// <summary>
    /// 取得string类型的参数值
    /// </summary>
    /// <param name="reference">参数源</param>
    /// <param name="token">参数名</param>
    /// <param name="template">参数默认值</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this SqlParameter[] reference, string token, string template = "")
    {

        // Returns null for any array, token and template.
        return null;
    }

    /// <summary>
    /// 取得整型Int32类型的参数值
    /// </summary>
    /// <param name="value">参数值</param>
    /// <param name="b">参数名</param>
    /// <param name="resZ">参数缺省值</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this SqlParameter[] value, string b, int resZ = -1)
    {

        // Returns 0 for any array, any name b and any default resZ.
        return 0;
    }

    /// <summary>
    /// 通用参数取值方法--取出参数
    /// </summary>
    /// <param name="first">输入参数</param>
    /// <param name="pred">取值参数的关键字符串</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this SqlParameter[] first, string pred)
    {

        // Returns null for any array and any key pred. A caller therefore cannot tell an absent
        // parameter from one whose value is null.
        return null;
    }

    /// <summary>
    /// Returns true and takes no input.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool WriteMock() => true;

    /// <summary>
    /// [Serializable] covers instance fields only. This class has none, so m_Status, m_Val and
    /// CustomizeRule are never part of a serialized instance.
    /// </summary>
    [System.Serializable]
    private sealed class ParamValueSelector
    {
        #region internal field
        /// <summary>
        /// This field is static readonly, with no initializer and no static constructor in this
        /// class, so it is always null.
        /// </summary>
        public static readonly SqlParameterArrayExtensions.ParamValueSelector m_Status;
        /// <summary>
        /// Writable by any code in SqlParameterArrayExtensions. It starts as null, so invoking it
        /// before it is assigned throws NullReferenceException.
        /// </summary>
        public static Func<SqlParameter, object> m_Val;
        #endregion
        /// <summary>
        /// Internal static field that starts as null.
        /// </summary>
        internal static SqlParameterArrayExtensions.ParamValueSelector CustomizeRule;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ParamValueSelector()
        {

        }
        /// <summary>
        /// Returns null for any SqlParameter o, including null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object StartUtils(SqlParameter o) => null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ChangeRule() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectRule() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReflectRule() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ResetRule() => true;

        /// <summary>
        /// ResetRule returns true and VisitRule returns null; both take no input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ParamValueSelector VisitRule() => null;
    }

    /// <summary>
    /// Returns null and ignores both arguments. RateMock below does the same with its int argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ResolveMock(object b, object c) => null;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object RateMock(int position_var1) => null;






    /// <summary>
    /// The static constructor above calls CompareMock, then TestMock, then ForgotMock; all three
    /// bodies are empty.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CompareMock()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void TestMock()
    {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ForgotMock()
    {
    }

    /// <summary>
    /// A private nested class that holds one name field. Its two instance checks return true for
    /// any SqlParameter.
    /// </summary>
    private sealed class ParamNameMatcher
    {
        #region
        /// <summary>
        /// Public instance string that stays null until assigned. Neither SetUtils nor VerifyUtils
        /// reads it.
        /// </summary>
        public string _Visitor;
        #endregion
        /// <summary>
        /// Private static and never assigned within this class, so it is always null.
        /// </summary>
        private static SqlParameterArrayExtensions.ParamNameMatcher DestroyRule;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ParamNameMatcher()
        {
        }

        /// <summary>
        /// Runs once, before the first ParamNameMatcher is created or one of its static members is
        /// used. It repeats SqlParameterFactory's ReflectRepository-then-PrepareRepository
        /// sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ParamNameMatcher()
        {
            alvonor.Workers.DicCallbackWorker.ReflectRepository();
            alvonor.Workers.DicCallbackWorker.PrepareRepository();
            // CloneRule is empty, so the effects of this constructor are the two worker calls and
            // ExpressionAdapter.LogoutTokenizer, which runs last.
            CloneRule();


            alvonor.Adapter.ExpressionAdapter.LogoutTokenizer();
        }
        /// <summary>
        /// Returns true for any parameter, including null, because o is not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool SetUtils(System.Data.SqlClient.SqlParameter o) => true;

        /// <summary>
        /// Like SetUtils, returns true for any o.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool VerifyUtils(SqlParameter o) => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloneRule() { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FindRule() { }

        /// <summary>
        /// CheckRule returns true and ValidateRule returns null, without input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckRule() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ParamNameMatcher ValidateRule() => null;

    }

}
