// Stand-in for the addon-signing tool DSSignFile.exe: "DSSignFile KEY FILE" writes
// FILE.NAME.bisign beside FILE, where NAME is KEY's file name without ".biprivatekey"; it holds
// the key's public value and the MD5 of FILE (formats in KeyFiles.cs). Errors (missing or bad key,
// missing file) go to standard error with exit code 1 (2 for a wrong command line); on success
// standard error stays empty.
using System;
using System.Collections.Generic;
using System.IO;

namespace DSTools
{
    internal static class Program
    {
        private const string PrivateKeyExtension = ".biprivatekey";

        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: DSSignFile PRIVATEKEY FILE");
                Console.Error.WriteLine("Writes FILE.NAME.bisign, NAME being the key's file name without " + PrivateKeyExtension + ".");
                return 2;
            }
            string keyPath = KeyFiles.NativePath(args[0]);
            string filePath = KeyFiles.NativePath(args[1]);
            if (!File.Exists(keyPath))
            {
                Console.Error.WriteLine("Private key not found: " + args[0]);
                return 1;
            }
            if (!File.Exists(filePath))
            {
                Console.Error.WriteLine("File to sign not found: " + args[1]);
                return 1;
            }
            try
            {
                Dictionary<string, string> key = KeyFiles.Read(keyPath, KeyFiles.PrivateKeyHeader);
                if (key == null || !key.ContainsKey("name") || !key.ContainsKey("secret") || key["secret"] == "")
                {
                    Console.Error.WriteLine("Not a private key: " + args[0]);
                    return 1;
                }
                string keyName = Path.GetFileName(keyPath);
                if (keyName.EndsWith(PrivateKeyExtension, StringComparison.OrdinalIgnoreCase))
                {
                    keyName = keyName.Substring(0, keyName.Length - PrivateKeyExtension.Length);
                }
                string signaturePath = filePath + "." + keyName + ".bisign";
                KeyFiles.Write(signaturePath, KeyFiles.SignatureHeader, "name", key["name"],
                    "public", KeyFiles.PublicOf(key["name"], key["secret"]), "md5", KeyFiles.Md5Of(filePath));
                Console.WriteLine("Signed " + filePath + " -> " + signaturePath);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot sign " + args[1] + ": " + ex.Message);
                return 1;
            }
        }
    }
}
