using System;
using System.IO;
using System.Threading;

namespace LoggerdotNET
{
    /// <summary>
    /// Writes the agent's log. Callers only queue a line; one background thread appends the lines
    /// to Log.txt in the program's own folder, in the order they were queued.
    /// </summary>
    public static class Logger
    {
        private static readonly BlockingQueue<string> _lines = new BlockingQueue<string>(64);

        private static readonly Thread _writer = StartWriter();

        /// <summary>
        /// Queues one line with the time and the exception's text.
        /// </summary>
        public static void LogException(Exception ex)
        {
            _lines.Enqueue(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, ex));
        }

        private static Thread StartWriter()
        {
            Thread writer = new Thread(WriteLines) { IsBackground = true, Name = "LoggerdotNET" };
            writer.Start();
            return writer;
        }

        private static void WriteLines()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt");
            while (true)
            {
                string line = _lines.Dequeue();
                try
                {
                    File.AppendAllText(path, line + Environment.NewLine);
                }
                catch (IOException)
                {
                    // The log has nowhere else to go; the line is dropped and the writer goes on.
                }
            }
        }
    }
}
