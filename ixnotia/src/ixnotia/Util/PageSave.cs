/*
 * Writes text to files. Save writes one line stamped with the local time to the second, then
 * echoes it to the console. SaveTmpFile goes through Save with a fixed tag and always appends.
 * SaveHtmlFile replaces a file's whole content. Only SaveHtmlFile catches exceptions; I/O errors
 * from the other two reach the caller.
 */
using ixnotia.Mappers;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;

namespace ixnotia.Util
{
    public class PageSave
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Save(String path, String message, bool append = true)
        {
            // With append true the line goes after existing content and a missing file is created;
            // with false the file is truncated first.
            using (StreamWriter streamWriter = new StreamWriter(path, append, Encoding.UTF8))
            {
                string text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + message;
                streamWriter.WriteLine(text);
                streamWriter.Close();
                Console.WriteLine(text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveTmpFile(string path, String message)
        {
            PageSave.Save(path, "【SaveTmpFile】" + message, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveHtmlFile(String path, String content)
        {
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(path, false, Encoding.UTF8))
                {
                    streamWriter.WriteLine(content);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception on File.WriteAllText(path, content): " + e.Message);
                Console.WriteLine("Exception stack trace: " + e.StackTrace);
                Console.WriteLine("Exception inner exception: " + e.InnerException);
                DateTime now = DateTime.Now;
                string dateTime = now.ToString("yyyyMMdd_hhmmss");
                // The error record is written under log/ relative to the working directory,
                // replacing any earlier record in that file.
                File.WriteAllText("log/err_00_watch_out.txt", e.Message + "\r\n" + e.StackTrace + dateTime + "\r\n" + now + "\r\n");
            }
        }
    }

}
