// Stand-in for the SevenZSharp library's CompressionEngine (the entry point that SevenZipIt.cs uses).
// The real work is done by the 7-Zip command line program "7z" (Debian package p7zip-full).
using System;

namespace SevenZSharp
{
    /// <summary>
    /// Holds the options string and hands out the encoder and decoder.
    /// </summary>
    public class CompressionEngine
    {
        private static readonly CompressionEngine current = new CompressionEngine();
        private static string options = "";

        private readonly Encoder encoder = new Encoder();
        private readonly Decoder decoder = new Decoder();

        private CompressionEngine()
        {
        }

        /// <summary>
        /// The one engine of this process.
        /// </summary>
        public static CompressionEngine Current
        {
            get
            {
                return current;
            }
        }

        /// <summary>
        /// Extra 7z switches (for example "-mx=9"), put before the file names of every later run;
        /// "" or null means none. The program always passes "".
        /// </summary>
        public static void SetOptions(string newOptions)
        {
            options = newOptions == null ? "" : newOptions.Trim();
        }

        internal static string Options
        {
            get
            {
                return options;
            }
        }

        public Encoder Encoder
        {
            get
            {
                return encoder;
            }
        }

        public Decoder Decoder
        {
            get
            {
                return decoder;
            }
        }
    }
}
