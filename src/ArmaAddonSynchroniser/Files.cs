using System;
using System.Xml.Serialization;

namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// The checksum list of one folder, as stored in MD5Sum.xml (local) and Rem_MD5Sum.xml (server).
    /// </summary>
    [Serializable]
    [XmlRoot("Files")]
    public class Files
    {
        [XmlElement("File")]
        public FilesFile[] Items { get; set; }
    }

    /// <summary>
    /// One file of a checksum list: its name in the folder, its MD5 (hex) and its size in bytes.
    /// </summary>
    [Serializable]
    public class FilesFile
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string MD5 { get; set; }

        [XmlAttribute]
        public string S { get; set; }
    }
}
