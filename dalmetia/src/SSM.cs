/*
 * Wraps a DevExpress SplashScreenManager, held in the splashScreenManager field, to show a wait
 * screen over a WinForms form. Callers open it in one of several ways: fire-and-forget with an
 * optional callback, async with a task-returning callback, a variant that returns the SSM, or a
 * lock variant built on WaitFormDialog. Callers then update its text through UpdateLog and close
 * it with CloseSSM.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public class SSM
	{
		private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;

		internal static SSM current;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected SSM()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void OpenSSM(Form res, string ivk = "请等待", string rule = "正在加载中...", Action<SSM> task2 = null)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Task<bool> OpenSSM_Async(Form key, string vis = "请等待", string field = "正在加载中...", Func<SSM, Task> connection2 = null)
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SSM OpenSSM2(Form task, string col = "请等待", string tag = "正在加载中...")
		{
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenSSM_LockAsync(Func<WaitFormDialog, Task> task, string ord = "请等待", string field = "正在加载中...", bool isitem2 = false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateLog(string instance)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateLog(string setup, string reg)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseSSM()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SSM()
		{
			Mappers.RecordRequestMapper.RestartConfiguration();
			VerifyError();
			Mappers.RecordRequestMapper.MapConfiguration();
			DefineError();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IncludeError()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static SSM GetError()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void VerifyError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DefineError()
		{
		}
	}
}
