/*
 * Names a fixed set of marker files and reports whether each one exists. Only the presence of a
 * file matters to these checks, never its contents.
 */
using System.IO;

namespace ixnotia.Util
{
    /// <summary>
    /// 锁文件名称空间常量文件
    /// </summary>
    public class LockFileNameSpace
    {
        /// <summary>
        /// These are relative names, so File.Exists resolves them against the process's current
        /// working directory, not the executable's folder.
        /// </summary>
        public const string LockDebugFile = "lock.debug";
        public const string LockTuiGuang = "lock.tui";
        public const string LockDelLic = "lock.dellic";
        public const string LockExitFile = "lock.exit";
        public const string LockNoVer = "lock.nover";
    }
    public class LockFileHelper
    {
        /// <summary>
        /// Each check returns false instead of throwing when the path cannot be accessed.
        /// </summary>
        public static bool ExistLockNoVer()
        {
            return File.Exists(LockFileNameSpace.LockNoVer);
        }
        public static bool ExistLockDebug()
        {
            return File.Exists(LockFileNameSpace.LockDebugFile);
        }
        public static bool ExistLockDelLic()
        {
            return File.Exists(LockFileNameSpace.LockDelLic);
        }
        public static bool ExistLockTuiGuang()
        {
            return File.Exists(LockFileNameSpace.LockTuiGuang);
        }
        public static bool ExistLockExit()
        {
            return File.Exists(LockFileNameSpace.LockExitFile);
        }
    }
}
