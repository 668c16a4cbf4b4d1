/*
 * Appends a message to Logs/<application>.log under the application base folder, creating the
 * folder first; each entry starts with the file and method names.
 */
using System;
using System.IO;

namespace Utility
{
    public static class Logger
    {
        public static void Log(string application, string fileName, string methodName, string message)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, application + ".log"), fileName + " " + methodName + Environment.NewLine + message);
        }
    }
}
