/*
 * Measures elapsed wall-clock time from construction or the last Reset. The Stop methods read the
 * elapsed milliseconds, truncated to int, without moving the start, so they can be called
 * repeatedly.
 */
using ixnotia.Mappers;
using System;
using System.Runtime.CompilerServices;
namespace ixnotia.Util
{
	public class RunTimer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RunTimer()
		{
		}
		private DateTime _startTime = DateTime.Now;
		private DateTime _stopTime;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset()
		{
			this._startTime = DateTime.Now;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Stop(bool flag = true)
		{
			return (int)(DateTime.Now - this._startTime).TotalMilliseconds;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string StopString(bool flag = true)
		{
			return FormatDuration((int)(DateTime.Now - this._startTime).TotalMilliseconds);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string FormatDuration(int milliseconds)
		{
			// The absolute value only picks the format. 850 gives "850ms" and 12345 gives
			// "12.345s". From one minute up, 3725000 gives "1时2分5秒": zero parts are left out and
			// milliseconds are dropped.
			int num = Math.Abs(milliseconds);
			if (num < 1000)
			{
				return String.Format("{0}ms", milliseconds);
			}
			if (60 > num / 1000)
			{
				int num2 = num % 1000;
				return String.Format("{0}.{1:000}s", milliseconds / 1000, num2);
			}
			int num3 = num / 1000 % 60;
			int num5 = num / 1000 / 60 % 60;
			int num6 = milliseconds / 1000 / 60 / 60;
			String str = (num6 == 0 ? "" : String.Format("{0}时", num6));
			String str2 = (num5 == 0 ? "" : String.Format("{0}分", num5));
			String str3 = (num3 == 0 ? "" : String.Format("{0}秒", num3));
			return str + str2 + str3;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int StopMS()
		{
			return (int)(DateTime.Now - this._startTime).TotalMilliseconds;
		}
	}

}
