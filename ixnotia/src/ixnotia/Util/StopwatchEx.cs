/*
 * Times an awaited operation with a Stopwatch and returns that operation's result unchanged. No
 * state is shared between calls.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace ixnotia.Util
{
    public class StopwatchEx
    {

        /// <summary>
        /// 测试代码执行时间
        /// </summary>
        /// <param name="str">附加信息</param>
        /// <param name="act">测试代码</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoTest(string str="耗时：", Action act=null)
        {
        }


        /// <summary>
        ///启动测试
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <param name="act"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static async Task<T> DoTestAsync<T>(string str="耗时：", Func<Task<T>> act=null)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            // act is invoked once and awaited; a null act, the default, throws
            // NullReferenceException here, and a faulted task rethrows its exception before the
            // watch is stopped.
            var result = await act();
            watch.Stop();
            return result;
        }
    }

}
