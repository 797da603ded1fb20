using System;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    public static class DorvevanErrorClass
    {
        /// <summary> 
        /// Prints error to screen. Use this when actual error occurs.
        /// </summary> 
        /// <param name="ex">The exception itself</param>
        /// <param name="MyFile">The error filename</param>
        /// <remarks> 
        /// <para>
        /// Show the message to user.
        /// Also, log the error with the calling function.
        /// </para>
        /// </remarks>
        /// 
        public static void Print(Exception ex, string MyFile)
        {
            try
            {
                // Skips the frame for Print itself, so frame 0 is the method that called Print.
                StackTrace MyStack = new StackTrace(skipFrames: 1);
                StackFrame MyFrame = MyStack.GetFrame(0);
                string sMsg = ex.Message;
                // The dialog shows only the message; the caller's name is added for the log alone.
                MessageBox.Show(sMsg,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                sMsg += " in function " + MyFrame.GetMethod().DeclaringType.FullName +
                    "." + MyFrame.GetMethod().Name;
                LogError(sMsg, MyFile);
                sMsg = null;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }
        /// <summary> 
        /// Logs messages to the error file. This errorfile is 10MB size
        /// max and then it's copied to an 'old' file. 
        /// </summary>
        /// <remarks> 
        /// Logging method for the error system.
        /// </remarks>
        /// <param name="msg">Message to log to file.</param>
        /// <param name="MyFile">Filename of the error.</param>
        /// 
        public static void LogError(string msg, string MyFile)
        {
            try
            {
                DateTime nDate = DateTime.Now;
                CultureInfo provider = CultureInfo.InvariantCulture;
                string nDateString = nDate.ToString("dd-MM-yy HH:mm:ss", provider);
                nDateString += "    " + msg;
                StreamWriter sw;
                string oFile = MyFile + ".old";
                // give the file size limit constant a value
                long FILE_SIZE_LIMIT = 10 * 1024 * 1024;
                // create file if it does not exist
                if (!File.Exists(MyFile))
                {
                    sw = File.CreateText(MyFile);
                    sw.WriteLine(nDateString);
                    sw.Close();
                }
                else
                {
                    FileInfo file = new FileInfo(MyFile);
                    // When over the limit the log is moved to MyFile + ".old", replacing any
                    // earlier one, so at most two files are kept.
                    if (!(file.Length <= FILE_SIZE_LIMIT))
                    {
                        // file size over limit, copy log to old file
                        File.Copy(MyFile, oFile, true);
                        // now delete log file
                        File.Delete(MyFile);
                    }
                    sw = File.AppendText(MyFile);
                    sw.WriteLine(nDateString);
                    sw.Close();
                }
                nDateString = null;
                oFile = null;
                MyFile = null;
            }
            catch (Exception mx)
            {
                // Failures are shown to the user and never thrown, so logging cannot crash the
                // caller.
                MessageBox.Show(mx.Message + " in ErrorClass.");
            }
        }
        /// <summary> 
        /// To print messages to the log file. Always overwrites log file.
        /// </summary>
        /// <param name="msg">Message to log.</param>
        /// <param name="MyFile">Filename of the file containing the log.</param>
        /// 
        public static void LogToFileOverwrite(string msg, string MyFile)
        {
            try
            {
                string LogText = msg;
                StreamWriter sw;
                if (!File.Exists(MyFile))
                {
                    sw = File.CreateText(MyFile);
                    sw.WriteLine(LogText);
                    sw.Close();
                }
                else
                {
                    // Deleting first means the old contents are gone even if the new write then
                    // fails.
                    File.Delete(MyFile);
                    sw = File.CreateText(MyFile);
                    sw.WriteLine(LogText);
                    sw.Close();
                }
                LogText = null;
                MyFile = null;
            }
            catch (Exception mx)
            {
                MessageBox.Show(mx.Message + " in ErrorClass.");
            }
        }
        /// <summary> 
        /// To print messages to the log file. Always appends log file.
        /// </summary>
        /// <param name="msg">Message to log.</param>
        /// <param name="MyFile">Filename of the file containing the log.</param>
        /// 
        public static void LogToFileAppend(string msg, string MyFile)
        {
            try
            {
                string LogText = msg;
                StreamWriter sw;
                if (!File.Exists(MyFile))
                {
                    sw = File.CreateText(MyFile);
                    sw.WriteLine(LogText);
                    sw.Close();
                }
                else
                {
                    sw = File.AppendText(MyFile);
                    sw.WriteLine(LogText);
                    sw.Close();
                }
                LogText = null;
                MyFile = null;
            }
            catch (Exception mx)
            {
                MessageBox.Show(mx.Message + " in ErrorClass.");
            }
        }
        /// <summary> 
        /// To make sure a directory exists on disk.
        /// </summary>
        /// <param name="Directory">Directory as string</param>
        public static void CheckDirectory(string Directory)
        {
            try
            {
                // create base directories
                if (!System.IO.Directory.Exists(Directory))
                {
                    System.IO.Directory.CreateDirectory(Directory);
                }
            }
            catch (Exception mx)
            {
                MessageBox.Show(mx.Message + " in ErrorClass.");
            }
        }
    } // end class DorvevanErrorClass
}
