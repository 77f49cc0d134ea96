// Stand-in for the logging package's producer, which no registry here serves: it writes each line
// with its level to the console.
using System;

namespace Biss.Log.Producer.Logging
{
    public static class Log
    {
        public static void LogInfo(string message)
        {
            Write("INFO", message);
        }

        public static void LogWarning(string message)
        {
            Write("WARNING", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
        }

        private static void Write(string level, string message)
        {
            Console.WriteLine($"{level}: {message}");
        }
    }
}
