// Stand-in for the outside programs that the program starts: the game exe, the voice client, its
// overlay, the head tracker and the defragmenting tool contig. Copy or rename it to the name the
// settings point at. It only records how it was started and exits with 0.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace LaunchRecorder
{
    internal static class Program
    {
        private const string LogName = "launched.txt";

        /// <summary>
        /// Appends one line "FILE&lt;TAB&gt;WORKDIR&lt;TAB&gt;ARGS" to launched.txt in the folder of
        /// this exe: FILE is this exe's own file name (as copied or renamed), WORKDIR the working
        /// directory, ARGS the arguments joined with single spaces (one that is empty or holds
        /// white space is put in double quotes).
        /// </summary>
        private static int Main(string[] args)
        {
            string exePath = Assembly.GetEntryAssembly().Location;
            StringBuilder arguments = new StringBuilder();
            foreach (string arg in args)
            {
                if (arguments.Length > 0)
                {
                    arguments.Append(' ');
                }
                if (arg.Length == 0 || arg.IndexOfAny(new char[] { ' ', '\t' }) >= 0)
                {
                    arguments.Append('"').Append(arg).Append('"');
                }
                else
                {
                    arguments.Append(arg);
                }
            }
            string line = Path.GetFileName(exePath) + "\t" + Environment.CurrentDirectory + "\t" + arguments + Environment.NewLine;
            string log = Path.Combine(Path.GetDirectoryName(exePath), LogName);

            // Several copies may be started at the same moment (game, voice client, tracker), and Mono
            // does not lock a file against other processes: the one that creates launched.txt.lock
            // writes, the others try again for up to about five seconds.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (new FileStream(log + ".lock", FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
                    {
                        File.AppendAllText(log, line, new UTF8Encoding(false));
                    }
                    break;
                }
                catch (IOException)
                {
                    if (attempt >= 250)
                    {
                        throw;
                    }
                    Thread.Sleep(20);
                }
            }
            Console.Write(line);
            return 0;
        }
    }
}
