using System.Reflection;

namespace dalmetia
{
    public class BindingFlagsHelp
    {
        public static System.Reflection.BindingFlags GetAllBindingFlags()
        {
            // Instance and static members, public and non-public.
            return BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        }
    }
}
