/*
 * Writes timestamped lines to one shared log file in the all-users profile folder. Open creates or
 * overwrites the file and writes a start banner. Add appends a line only while mEnable is true,
 * and Close writes a stop banner and closes the file. Add relies on Open having run first, because
 * it writes through the static writer that Open creates.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ModbConfigurator
{
    class Logger
    {
        private static StreamWriter Writer;
        public static bool mEnable = false;

        /// <summary>
        /// Serialises Add calls so lines from different threads are not interleaved; Open and Close
        /// do not take this lock.
        /// </summary>
        private static object mLock = new object();

        //-------------------------------------------------------------------------------
        public Logger()
        {
        }

        //-------------------------------------------------------------------------------
        public static void Open()
        {
            string logsRoot = Environment.ExpandEnvironmentVariables("%ALLUSERSPROFILE%");
            logsRoot = Path.Combine(logsRoot, "ModbConfigurator.log");
                        
            // false means overwrite, so each Open starts a fresh log.
            Writer = new StreamWriter(logsRoot, false);

            string msg = "";
            // Each line is the local date-time text, a dot, the milliseconds, a dash and the
            // message. Flushing after every line keeps the file current if the process ends
            // abruptly.
            Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
            Writer.Flush();

            msg = "******************** LOGGER STARTED ********************";
            Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
            Writer.Flush();

            msg = "";
            Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
            Writer.Flush();
        }

        //-------------------------------------------------------------------------------
        public static void Close()
        {
            string msg = "";
            Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
            Writer.Flush();

            msg = "******************** LOGGER STOPPED ********************";
            Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
            Writer.Flush();

            msg = "";
            Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
            Writer.Flush();

            Writer.Close();
        }

        //-------------------------------------------------------------------------------
        public static void Add(string msg)
        {
            lock (mLock)
            {
                if (mEnable)
                {
                    Writer.WriteLine(string.Format("{0}.{1} - {2}", DateTime.Now.ToString(), DateTime.Now.Millisecond, msg));
                    Writer.Flush();
                }
            }
        }
    }
}
