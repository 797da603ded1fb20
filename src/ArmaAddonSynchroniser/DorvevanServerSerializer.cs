using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using ArmaAddonSynchroniser.Properties;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    class DorvevanServerSerializer
    {
        public void SerializeNow(DorvevanServerList Servers)
        {
            try
            {
                //Set Path
                string Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync\\ServerList.dat";
                // FileMode.Create overwrites any earlier list; the using block closes the file on an error too.
                using (Stream Stream = File.Open(Path, FileMode.Create))
                {
                    BinaryFormatter BF = new BinaryFormatter();
                    BF.Serialize(Stream, Servers); //Do seralization (Save to file)
                    Stream.Close(); //Close file
                }
            }
            catch (Exception ex) //If error
            {
                // Any failure is only logged; the caller is not told the save failed.
                DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
            }
        }
        public DorvevanServerList DeSerializeNow()
        {
            try
            {
                DorvevanServerList Servers = new DorvevanServerList();

                //Set Path
                string Path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync\\ServerList.dat";
                // Throws when the file does not exist yet, which lands in the catch below.
                using (Stream Stream = File.Open(Path, FileMode.Open))
                {
                    BinaryFormatter BF = new BinaryFormatter();
                    // The file must hold a DorvevanServerList written by SerializeNow, else the cast
                    // or deserialise throws; the using block closes the file then too.
                    Servers = (DorvevanServerList)BF.Deserialize(Stream); //Do de-seralization (Load to memory from file)
                    Stream.Close(); //Close file
                }

                return Servers;
            }
            catch (Exception ex)
            {
                DorvevanErrorClass.Print(ex, Settings.Default.LogFile);

                // On any failure, including a missing file, an empty list is returned so callers
                // never get null.
                return new DorvevanServerList();
            }
        }
    }
}
