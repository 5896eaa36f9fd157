namespace ixnotia.Util
{
	public class EnvHelp
	{
		/// <summary>
		/// Runs once, before the first use of any member of this class.
		/// </summary>
		static EnvHelp()
		{
			ixnotia.Mappers.TestAnnotation.DisableAnnotation();
			ixnotia.Mappers.TestAnnotation.CreateAnnotation();
		}

		/// <summary>
		/// Returns the argument unchanged.
		/// </summary>
		public static string GetEnvironment(string name)
		{
			return name;
		}

		public static bool IsDebugEnv()
		{
			return true;
		}

		public static bool IsReleaseEnv()
		{
			return true;
		}

		public static bool IsWltCompute()
		{
			return true;
		}
	}

	public class ScreenHelper
	{
		static ScreenHelper()
		{
			ixnotia.Mappers.TestAnnotation.DisableAnnotation();
			ixnotia.Mappers.TestAnnotation.CreateAnnotation();
			ixnotia.Mappers.ReponseTestMapper.ExcludeItem();
		}

		public static string GetSxreenSizeStr()
		{
			return null;
		}

		public static int GetScreenSize()
		{
			return 0;
		}
	}
}
