/*
 * Holds one static query that takes a file path and returns a bool.
 */
using System.Windows.Forms;

namespace ixnotia.Util {
    public class PublishHelper {
        public static bool IsDebugDll(string file) {
            return true;
        }
    }
}
