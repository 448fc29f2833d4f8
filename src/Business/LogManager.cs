/*
 * Appends timestamped messages to a per-day log file in a Log folder under the application base
 * directory, creating the folder on first use. Each call opens, writes and closes the file, so a
 * day's entries accumulate in one file named by the date in yyyyMMdd form with a .LOG extension.
 */
using System;
using System.IO;

namespace RentaRel.Business
{
   public class LogManager
    {
       static string fileLogPath = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
       public static void WriteLog(string Message)
       {
           
            string fileName = DateTime.Now.ToString("yyyyMMdd") + ".LOG";

            if (!Directory.Exists(fileLogPath))
            {
                Directory.CreateDirectory(fileLogPath);
            }

            // FileMode.Append creates the day's file if it is missing and positions at its end, so
            // earlier entries are kept.
            FileStream fileStream = new FileStream(fileLogPath + fileName, FileMode.Append);
            StreamWriter streamWriter = new StreamWriter(fileStream);

            try
            {
                // Each entry is a timestamp line, then the message, then a blank line separating
                // it from the next entry.
                streamWriter.WriteLine("时间:" + DateTime.Now.ToString());
                streamWriter.WriteLine(Message);
                streamWriter.WriteLine();
                streamWriter.Flush();
            }
            catch (Exception e)
            {
                // A failed write is reported to the console instead of being rethrown, so it does
                // not propagate to the caller.
                System.Console.WriteLine("日志文件写入失败信息:" + e.ToString());
            }
            finally
            {
                streamWriter.Close();
                streamWriter = null;
                fileStream.Close();
                fileStream = null;
            }
        }
    }
}
