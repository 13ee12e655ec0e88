using System;
using System.IO;

namespace Logging
{
    public static class LogFile
    {
        //Appends a dated entry to the log file, creating it when missing
        public static void WriteToLog(string path, string text)
        {
            File.AppendAllText(path, DateTime.Now.ToString() + ": " + text + Environment.NewLine);
        }
    }
}
