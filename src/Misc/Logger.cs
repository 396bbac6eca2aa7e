/*
 * Appends a local-time-stamped line to a log file beside the program; a failed write sets Running
 * false instead of throwing, and later calls still try.
 */
using System;
using System.IO;

namespace UIConfigurator.Misc
{
    /// <summary>
    /// Appends time stamped lines to UIConfigurator.log beside the program.
    /// </summary>
    public class Logger
    {
        private readonly string _path = Path.Combine(Const.AppLocationPath, "UIConfigurator.log");

        /// <summary>
        /// Starts true, and nothing here sets it back once a write has failed.
        /// </summary>
        public bool Running { get; private set; } = true;

        public void Log(string text)
        {
            try
            {
                System.IO.File.AppendAllText(_path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {text}{Environment.NewLine}");
            }
            catch (Exception)
            {
                Running = false;
            }
        }
    }
}
