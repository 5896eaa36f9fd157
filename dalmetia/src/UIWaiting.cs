/*
 * Delay helpers: the synchronous methods block the calling thread with Thread.Sleep, while the
 * async ones run that Sleep inside a Task.Factory.StartNew task and await it, leaving the caller's
 * thread free. The polling overload repeats 1 ms async waits until nWaitMs has elapsed, checking a
 * continue callback before each wait; WaitSecond(2) sleeps 2000 ms.
 */
using System;
using System.Threading.Tasks;

using System.Threading;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public class UIWaiting
    {
        public static async Task WaitSecondAsync(int nSecond)
        {
            await Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(nSecond * 1000);
            });
        }
        public static async Task WaitMiniSecondAsync(int nMiniSecond)
        {
            await Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(nMiniSecond);
            });
        }
        public static void WaitSecond(int nSecond)
        {
            System.Threading.Thread.Sleep(nSecond * 1000);
        }
        public static void WaitMiniSecond(int nMiniSecond)
        {
            System.Threading.Thread.Sleep(nMiniSecond);
        }
        public static async Task WaitMiniSecondAsync(int nWaitMs, Func<bool> actContinueTask, Action<string> actLog)
        {
            DateTime dt1 = DateTime.Now;
            while ((DateTime.Now - dt1).TotalMilliseconds < nWaitMs)
            {
                // A false result logs and returns early without throwing, so awaiting callers see
                // the same completed task as on timeout.
                if (!actContinueTask())
                {
                    actLog("user canceled");                    
                    return;
                }     
                await WaitMiniSecondAsync(1);
            }  
        }
    }
}
