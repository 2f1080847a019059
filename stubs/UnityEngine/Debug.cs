// Stand-in for Unity's Debug: log lines to stdout, kept in EngineHost.Logs for tests.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Write(Text(message));
        }

        public static void LogWarning(object message)
        {
            Write("Warning: " + Text(message));
        }

        public static void LogError(object message)
        {
            Write("Error: " + Text(message));
        }

        public static void LogException(Exception exception)
        {
            Write("Error: " + exception);
        }

        // Unity prints a null message as "Null".
        private static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }

        private static void Write(string line)
        {
            Console.WriteLine(line);
            EngineHost.Logs.Add(line);
        }
    }
}
