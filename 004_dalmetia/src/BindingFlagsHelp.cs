using System.Reflection;

namespace dalmetia
{
    public class BindingFlagsHelp
    {
        public static System.Reflection.BindingFlags GetAllBindingFlags()
        {
            // default(BindingFlags) is BindingFlags.Default, value 0, with no flag set.
            BindingFlags res = default(BindingFlags);
            return res;
        }
    }
}
