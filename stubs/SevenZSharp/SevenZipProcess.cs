// Part of the SevenZSharp stand-in: runs the 7-Zip command line program and turns a failed run
// into an exception.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace SevenZSharp
{
    internal static class SevenZipProcess
    {
        /// <summary>
        /// The program is looked up on the PATH ("7z" on Debian, 7z.exe on Windows).
        /// </summary>
        private const string Program = "7z";

        /// <summary>
        /// The program joins paths with '\'; an outside process gets the raw string, so on
        /// systems whose separator is '/' every '\' is turned into '/'.
        /// </summary>
        public static string FullPath(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            return Path.GetFullPath(path);
        }

        /// <summary>
        /// Runs "7z SWITCHES -bd -y [options] -- ARCHIVE [NAME]" and throws an IOException with
        /// 7z's messages if it does not exit with 0.
        /// </summary>
        public static void Run(string switches, string archive, string name)
        {
            StringBuilder arguments = new StringBuilder();
            arguments.Append(switches).Append(" -bd -y");
            if (CompressionEngine.Options != "")
            {
                arguments.Append(' ').Append(CompressionEngine.Options);
            }
            arguments.Append(" -- ").Append(Quote(archive));
            if (name != null)
            {
                arguments.Append(' ').Append(Quote(name));
            }

            ProcessStartInfo info = new ProcessStartInfo(Program, arguments.ToString());
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;

            using (Process process = new Process())
            {
                process.StartInfo = info;
                try
                {
                    process.Start();
                }
                catch (Win32Exception ex)
                {
                    throw new IOException("Cannot start '" + Program + "' (is 7-Zip installed and on the PATH?): " + ex.Message, ex);
                }
                // Nothing is ever typed in: a password prompt ends instead of waiting.
                process.StandardInput.Close();
                Task<string> errorText = process.StandardError.ReadToEndAsync();
                string outputText = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new IOException("7z " + arguments + " failed with exit code " + process.ExitCode + ": "
                        + (errorText.Result.Trim() + " " + LastLines(outputText)).Trim());
                }
            }
        }

        /// <summary>
        /// Quotes one argument. Windows rules there; elsewhere Mono splits the string like a
        /// shell would inside double quotes, so '"' and '\' get a backslash.
        /// </summary>
        public static string Quote(string value)
        {
            StringBuilder quoted = new StringBuilder("\"");
            if (Path.DirectorySeparatorChar == '\\')
            {
                int backslashes = 0;
                foreach (char ch in value)
                {
                    if (ch == '\\')
                    {
                        backslashes++;
                        continue;
                    }
                    quoted.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                    quoted.Append(ch);
                    backslashes = 0;
                }
                quoted.Append('\\', backslashes * 2);
            }
            else
            {
                foreach (char ch in value)
                {
                    if (ch == '"' || ch == '\\')
                    {
                        quoted.Append('\\');
                    }
                    quoted.Append(ch);
                }
            }
            quoted.Append('"');
            return quoted.ToString();
        }

        private static string LastLines(string text)
        {
            string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int first = Math.Max(0, lines.Length - 4);
            return string.Join(" ", lines, first, lines.Length - first);
        }
    }
}
