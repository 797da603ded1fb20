// Part of the stand-ins for the addon-signing tools (DSCreateKey, DSSignFile, DSCheckSignatures):
// the formats of their key and signature files. All three are UTF-8 text, a header line and then
// KEY=VALUE lines:
//   NAME.biprivatekey  "stand-in private key"  name=NAME, secret=64 hex digits (32 random bytes)
//   NAME.bikey         "stand-in public key"   name=NAME, public=SHA-256 of "NAME\nSECRET" (hex)
//   FILE.NAME.bisign   "stand-in signature"   name=NAME, public=as in the .bikey, md5=MD5 of FILE (hex)
// A signature belongs to the .bikey with the same public value; it holds for FILE while FILE's
// MD5 is still the one written in it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DSTools
{
    internal static class KeyFiles
    {
        public const string PrivateKeyHeader = "stand-in private key";
        public const string PublicKeyHeader = "stand-in public key";
        public const string SignatureHeader = "stand-in signature";

        /// <summary>
        /// The program joins paths with '\'; on systems whose separator is '/' every '\' becomes '/'.
        /// </summary>
        public static string NativePath(string path)
        {
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            return path;
        }

        /// <summary>
        /// Writes the header line and then one KEY=VALUE line per pair (key, value, key, value, ...).
        /// </summary>
        public static void Write(string path, string header, params string[] keysAndValues)
        {
            StringBuilder text = new StringBuilder();
            text.Append(header).Append('\n');
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                text.Append(keysAndValues[i]).Append('=').Append(keysAndValues[i + 1]).Append('\n');
            }
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// Reads the KEY=VALUE lines of a file with the given header; null if the file does not
        /// start with that header.
        /// </summary>
        public static Dictionary<string, string> Read(string path, string header)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            if (lines.Length == 0 || lines[0].Trim() != header)
            {
                return null;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            for (int i = 1; i < lines.Length; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0)
                {
                    values[lines[i].Substring(0, equals)] = lines[i].Substring(equals + 1).Trim();
                }
            }
            return values;
        }

        public static string PublicOf(string name, string secret)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(name + "\n" + secret)));
            }
        }

        public static string Md5Of(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                return Hex(md5.ComputeHash(stream));
            }
        }

        public static string Hex(byte[] bytes)
        {
            StringBuilder text = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                text.Append(b.ToString("x2"));
            }
            return text.ToString();
        }
    }
}
