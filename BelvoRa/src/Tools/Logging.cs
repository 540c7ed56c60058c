using System;
using System.IO;

namespace BelvoRa.Tools
{
    /// <summary>
    /// The toolbox log: each entry is appended, with its time, to a file in the user's
    /// application-data folder. That file is the log the fatal-error message asks the user to send.
    /// </summary>
    public class Logging
    {
        public static Logging Instance { get; } = new Logging();

        public String FilePath { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BelvoRa", "log.txt");

        readonly object sync = new object();

        public void Log(LogEntry entry)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.AppendAllText(FilePath, String.Format("{0:u}\t{1}\t{2}\t{3}{4}", DateTime.Now, entry.Category, entry.Summary, entry.Description, Environment.NewLine));
            }
        }

        public class LogEntry
        {
            public String Category { get; set; }
            public String Summary { get; set; }
            public String Description { get; set; }
        }
    }
}
