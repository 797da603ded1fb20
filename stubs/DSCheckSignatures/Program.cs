// Stand-in for the addon-signing tool DSCheckSignatures.exe: "DSCheckSignatures FOLDER KEYS"
// checks every .pbo file directly in FOLDER (not in its subfolders) against its signatures
// FILE.*.bisign beside it and the public keys *.bikey in KEYS (formats in KeyFiles.cs).
// Standard output gets only one line per problem, with full paths:
//   No signature found for FILE
//   Key not found for signature BISIGN      (no .bikey in KEYS has the signature's public value)
//   Hash of FILE not loaded                 (FILE changed since it was signed)
// A file with at least one signature that holds gives no line. Exit code 0 without problems,
// 1 with problems, 2 for a wrong command line or a missing FOLDER; a missing KEYS folder is
// reported on standard error and checked as holding no keys.
using System;
using System.Collections.Generic;
using System.IO;

namespace DSTools
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: DSCheckSignatures FOLDER KEYSFOLDER");
                Console.Error.WriteLine("Checks the signatures of the .pbo files in FOLDER against the .bikey files in KEYSFOLDER.");
                return 2;
            }
            string folder = KeyFiles.NativePath(args[0]);
            string keysFolder = KeyFiles.NativePath(args[1]);
            if (!Directory.Exists(folder))
            {
                Console.Error.WriteLine("Folder not found: " + args[0]);
                return 2;
            }
            folder = Path.GetFullPath(folder);

            HashSet<string> knownKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (Directory.Exists(keysFolder))
            {
                foreach (string keyFile in Directory.GetFiles(keysFolder))
                {
                    if (!keyFile.EndsWith(".bikey", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    Dictionary<string, string> key = ReadOrNull(keyFile, KeyFiles.PublicKeyHeader);
                    if (key != null && key.ContainsKey("public"))
                    {
                        knownKeys.Add(key["public"]);
                    }
                }
            }
            else
            {
                Console.Error.WriteLine("Keys folder not found: " + args[1]);
            }

            string[] names = Directory.GetFiles(folder);
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            bool problems = false;
            foreach (string file in names)
            {
                if (!file.EndsWith(".pbo", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                List<string> signatures = new List<string>();
                foreach (string other in names)
                {
                    if (other.Length > file.Length + 1
                        && other.StartsWith(file + ".", StringComparison.OrdinalIgnoreCase)
                        && other.EndsWith(".bisign", StringComparison.OrdinalIgnoreCase))
                    {
                        signatures.Add(other);
                    }
                }
                List<string> lines = Check(file, signatures, knownKeys);
                foreach (string line in lines)
                {
                    Console.WriteLine(line);
                }
                problems |= lines.Count > 0;
            }
            return problems ? 1 : 0;
        }

        /// <summary>
        /// The problem lines for one file; none if one of its signatures holds.
        /// </summary>
        private static List<string> Check(string file, List<string> signatures, HashSet<string> knownKeys)
        {
            List<string> lines = new List<string>();
            if (signatures.Count == 0)
            {
                lines.Add("No signature found for " + file);
                return lines;
            }
            string md5 = KeyFiles.Md5Of(file);
            bool hashFailed = false;
            foreach (string signature in signatures)
            {
                Dictionary<string, string> values = ReadOrNull(signature, KeyFiles.SignatureHeader);
                if (values == null || !values.ContainsKey("public") || !knownKeys.Contains(values["public"]))
                {
                    lines.Add("Key not found for signature " + signature);
                }
                else if (!values.ContainsKey("md5") || !string.Equals(values["md5"], md5, StringComparison.OrdinalIgnoreCase))
                {
                    hashFailed = true;
                }
                else
                {
                    return new List<string>();
                }
            }
            if (hashFailed)
            {
                lines.Add("Hash of " + file + " not loaded");
            }
            return lines;
        }

        private static Dictionary<string, string> ReadOrNull(string path, string header)
        {
            try
            {
                return KeyFiles.Read(path, header);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
