using System.Windows.Forms;
using System;
using System.IO;
using System.Text;

namespace ST630
{
    /// <summary>
    /// Class for local logging for debug reasons. Writes a info strings to
    /// local file, each Application start creates new file.
    /// </summary>
    class Logger
    {
        /// <summary>
        /// Write a string in log file.
        /// </summary>
        /// <param name="s">Text to be written.</param>
        public static void Write(string s)
        {
            // The timestamp is taken once, so every retry writes the same time.
            DateTime lt = DateTime.Now;
            int retry_count = 0;
            string dir_path = Application.UserAppDataPath + "\\Debug";
            // There is one file per calendar day, and every run on that day appends to it.
            string path = dir_path + "\\" + DateTime.Now.ToString("MM.dd")+ ".txt";
            /* Hack: Using the retry count. Spamming might overload some PC's,causing beep when not writing the file.
                     This issue is in relly anoing, so used a workaround - free the PC and retry.
            */
            while (retry_count < 10)
            {
                try
                {
                    if (!Directory.Exists(dir_path))
                        Directory.CreateDirectory(dir_path);
                    // The file opens in append mode. Any IO failure jumps to the catch and counts
                    // as one attempt.
                    using (StreamWriter sw = new StreamWriter(path, true, Encoding.Default))
                    {
                        sw.WriteLine("[" + lt.ToString("MM/dd/yyyy HH:mm:ss.fff") + "] " + s);
                        sw.Close();
                    }
                    /* Using ugly way to exit the loop - Seting the retry count so it will exit next try.
                     */
                    retry_count = 11;
                }
                catch
                {
                    // After ten failed attempts the loop ends and the message is dropped without
                    // notice.
                    retry_count++;
                }
            }
        }
    }
}
