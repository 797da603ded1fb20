// Stand-in for the addon-signing tool DSCreateKey.exe: "DSCreateKey NAME" writes the key pair
// NAME.bikey (public) and NAME.biprivatekey (private) into the working folder (formats in
// KeyFiles.cs). Existing files of those names are replaced. Errors go to standard error with
// exit code 1 (2 for a wrong command line); on success standard error stays empty.
using System;
using System.IO;
using System.Security.Cryptography;

namespace DSTools
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: DSCreateKey NAME");
                Console.Error.WriteLine("Writes NAME.bikey and NAME.biprivatekey into the working folder.");
                return 2;
            }
            string name = args[0].Trim();
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0 || name.IndexOf('/') >= 0)
            {
                Console.Error.WriteLine("Invalid key name: '" + args[0] + "'");
                return 1;
            }

            byte[] secretBytes = new byte[32];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(secretBytes);
            }
            string secret = KeyFiles.Hex(secretBytes);
            string privatePath = Path.Combine(Environment.CurrentDirectory, name + ".biprivatekey");
            string publicPath = Path.Combine(Environment.CurrentDirectory, name + ".bikey");
            try
            {
                KeyFiles.Write(privatePath, KeyFiles.PrivateKeyHeader, "name", name, "secret", secret);
                KeyFiles.Write(publicPath, KeyFiles.PublicKeyHeader, "name", name, "public", KeyFiles.PublicOf(name, secret));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot write the key files: " + ex.Message);
                return 1;
            }
            Console.WriteLine("Created " + publicPath + " and " + privatePath);
            return 0;
        }
    }
}
