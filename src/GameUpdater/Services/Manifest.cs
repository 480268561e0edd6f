using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace GameUpdater.Services
{
    /// <summary>
    /// The update server's manifest lists the patches, each a zip whose Url is relative to the
    /// manifest. The local manifest records the installed version and every installed file with its
    /// hash, the path relative to the game folder. Versions compare as System.Version.
    /// </summary>
    [XmlRoot("Manifest")]
    public class Manifest
    {
        private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(Manifest));

        [XmlAttribute] public string Version = "0.0.0";
        [XmlElement("Patch")] public List<Patch> Patches = new List<Patch>();
        [XmlElement("File")] public List<ManifestFile> Files = new List<ManifestFile>();

        public static Manifest Read(string xml)
        {
            return (Manifest)s_serializer.Deserialize(new StringReader(xml));
        }

        /// <summary>
        /// A missing file means nothing is installed: an empty manifest at version 0.0.0.
        /// </summary>
        public static Manifest Load(string path)
        {
            return File.Exists(path) ? Read(File.ReadAllText(path)) : new Manifest();
        }

        public void Save(string path)
        {
            using StreamWriter writer = File.CreateText(path);
            s_serializer.Serialize(writer, this);
        }

        public void SetFile(string path, string hash)
        {
            Files.RemoveAll(file => file.Path == path);
            Files.Add(new ManifestFile { Path = path, Hash = hash });
        }

        public static string Hash(string path)
        {
            using FileStream file = File.OpenRead(path);
            return Convert.ToHexString(SHA256.HashData(file));
        }
    }

    public class Patch
    {
        [XmlAttribute] public string Version;
        [XmlAttribute] public string Url;
    }

    public class ManifestFile
    {
        [XmlAttribute] public string Path;
        [XmlAttribute] public string Hash;
    }
}
