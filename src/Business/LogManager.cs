using System;
using System.IO;

namespace RentaRel.Business
{
   public class LogManager
    {
       static string fileLogPath = AppDomain.CurrentDomain.BaseDirectory + "Log\\";
       public static void WriteLog(string Message)
       {
           
            string filePath =  DateTime.Now.ToString("yyyyMMdd") + ".LOG";

            if (!Directory.Exists(fileLogPath))
            {
                Directory.CreateDirectory(fileLogPath);
            }

            FileInfo fileInfo = new FileInfo(fileLogPath + filePath);
            FileStream fileStream = new FileStream(fileLogPath + filePath, FileMode.Append);
            StreamWriter streamWriter = new StreamWriter(fileStream);

            try
            {
                DateTime oNow = DateTime.Now;
                streamWriter.WriteLine("时间:" + oNow.ToString());
                streamWriter.WriteLine(Message);
                streamWriter.WriteLine();
                streamWriter.Flush();
            }
            catch (Exception e)
            {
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
