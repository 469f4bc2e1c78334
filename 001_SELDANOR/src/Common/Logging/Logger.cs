using System;
using System.IO;
using System.Text;

namespace SELDANOR.Common.Logging
{
    /// <summary>
    /// Collects messages in memory; a logger created with a path writes them to that file on
    /// Dispose.
    /// </summary>
    public class Logger : IDisposable
    {
        const string ERROR = "ERROR: ";

        readonly StringBuilder text = new StringBuilder();
        string path;
        bool unicode;

        /// <summary>
        /// The folder that the scripts' log files go to.
        /// </summary>
        public static string LOGEXCHANGEDIR
        {
            get { return Path.Combine(Path.GetTempPath(), "SELDANOR", "Logs"); }
        }

        public static Logger Create(string path, bool unicode)
        {
            return new Logger { path = path, unicode = unicode };
        }

        public int ErrorMessagesCount { get; private set; }

        /// <summary>
        /// Every message written so far, one a line.
        /// </summary>
        public string ResultMessage
        {
            get { return text.ToString(); }
        }

        public void Debug(string message)
        {
            text.AppendLine(message);
        }

        public void Info(string message)
        {
            text.AppendLine(message);
        }

        public void Error(string message)
        {
            ErrorMessagesCount++;
            text.AppendLine(ERROR + message);
        }

        public override string ToString()
        {
            return text.ToString();
        }

        public void Dispose()
        {
            if (String.IsNullOrWhiteSpace(path))
            {
                return;
            }
            var dir = Path.GetDirectoryName(path);
            if (!String.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(path, text.ToString(), unicode ? Encoding.UTF8 : Encoding.Default);
            path = null;
        }
    }
}
