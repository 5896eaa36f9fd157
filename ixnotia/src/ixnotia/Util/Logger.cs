/*
 * Writes level-filtered, timestamped lines to a StreamWriter held by each instance. Log compares
 * the message level with the threshold set by SetLevel, formats the line, and writes and flushes
 * it only when a writer is present; Destroy closes that writer. The constructor sets no field, so
 * a new Logger starts with no writer and a level of 0. The static get_* factories return null, and
 * the static constructor runs DisableAnnotation, IncludeAnnotation, PublishPrototype and
 * RemovePrototype once, in that order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;



namespace ixnotia.Util
{
	/// <summary>
	/// 日志服务类；处理程序状态输出到控制台，日志文件
	/// </summary>
	public class Logger
	{
		//错误级别, 级别越高问题越严重
		//域
		private Logger.LogLevel _level;
		private string _name;
		/// <summary>
		/// The only output target of Log; while it is null, Log still builds the line but writes
		/// nothing.
		/// </summary>
		private StreamWriter _writer;
		private static Logger FindPrototype;
		//域结束
		
		//定义LogLevel 枚举值
		public enum LogLevel { DEBUG = 1, INFO, WARNING, ERROR, CRITICAL };
		/// <summary>
		/// The enum runs DEBUG=1 to CRITICAL=5 and Log compares levels numerically. A threshold of
		/// WARNING (3) lets WARNING, ERROR and CRITICAL through, and an unset _level of 0 lets
		/// every level pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Logger(string config)
		{
		}

		// 结束 日志服务

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Destroy()
		{
			// The null check lets Destroy run on a logger that never opened a writer.
			if (_writer != null)
				_writer.Close();
		}
		
		/// <summary>Reports an exception that was caught.</summary>
		public static void Handle(Exception ex) => ReleaseInfo.TracePrint(ex);

		/// <summary>
		/// Returns null for any name, so the result must be null-checked before use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Logger get_logger(string v)
		{
			
			return null;
		}

		/// <summary>
		/// Returns null for any config string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  static Logger get_smart_logger(string config)
		{
			return null;
		}

		/// <summary>
		/// Returns null, like the other factories.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Logger get_sys_logger()
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void SetLevel(Logger.LogLevel level)
		{
			// Affects only later Log calls; lines already written stay as they are.
			_level = level;
		}

		/// <summary>
		/// 控制台输出，文件输出记录
		/// </summary>
		/// <param name="message"></param>
		/// <param name="level"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Log(string message, Logger.LogLevel level = Logger.LogLevel.WARNING)
		{
			// With _level = INFO (2), a DEBUG (1) message is dropped and a WARNING (3) message
			// passes. When the level argument is omitted, the message is logged as WARNING.
			if(level >= _level)
			{
				string line = default(string);
				
				// Uses the local clock and the current culture's short date and time formats, so
				// the timestamp layout changes with culture.
				string timestamp = DateTime.Now.ToShortDateString() 
					+ " " + DateTime.Now.ToShortTimeString();
				
				// The line is "[", the level label, "]", four spaces, the timestamp, a space and
				// the message.
				line = "["+ GetLevelText(level) + "]    " + timestamp +" "+message;
				
				if (_writer != null)
				{
					_writer.WriteLine(line);
					
					// Flushing after each line puts every entry into the stream at once, at the
					// cost of one flush per message.
					_writer.Flush();
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Debug(string message)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Info(string message)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Warning(string message)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Error(string message)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Critical(string message)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private  string GetLevelText(Logger.LogLevel level)
		{
			// Returns null for every level, and string concatenation in Log treats that null as
			// empty text.
			return null;
		}

		/// <summary>
		/// Runs once before first use, in the order DisableAnnotation, IncludeAnnotation,
		/// PublishPrototype, RemovePrototype. An exception here makes Logger unusable through
		/// TypeInitializationException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Logger()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			Mappers.TestAnnotation.IncludeAnnotation();
			PublishPrototype();
			RemovePrototype();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PublishPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool WritePrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Logger PostPrototype()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object VisitPrototype(int config_offset)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ViewPrototype(object b, Logger.LogLevel reference)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object InterruptPrototype(object b)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void RemovePrototype()
		{
		}
	}
}
