/*
 * Keeps the last file-dialog directory in one process-wide instance that GetRef creates lazily,
 * using double-checked locking on handle. SaveDir stores any non-null string, including an empty
 * one, and returns false for null. The path lives only in a field, so GetLastDirectory returns
 * null until the first save.
 */
using dalmetia.Common;


namespace dalmetia
{
    /// <summary>
    /// 单例类。保存文件对话框的上次路径，再次打开时定位于上次路径。
    /// </summary>
    public class OpenFileDirectoryConf
    {
        static OpenFileDirectoryConf m_instance;

        static object handle = new object();

        string path;

        protected OpenFileDirectoryConf() { LoadDir(); }

        public static OpenFileDirectoryConf GetRef()
        {
            if (null == m_instance)
            {
                lock (handle)
                {
                    if (null == m_instance)
                        m_instance = new OpenFileDirectoryConf();
                }
            }
            return m_instance;
        }

        private string LoadDir()
        {
            return path;
        }

        private void WriteDir(string openfile)
        {
            path = openfile;
        }

        public bool SaveDir(string res)
        {
            if (null == res)
                return false;

            WriteDir(res);
            return true;
        }

        public string GetLastDirectory()
        {
            return LoadDir();
        }
    }
}
