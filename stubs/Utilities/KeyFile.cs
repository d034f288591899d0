// Device stand-in for the USB keys (CA锁): each inserted key is one JSON file in the key folder
// (App.config "KeyFolder"), holding its vid, pid, CSP name, key number, certificates and seals.
// Inserting a key is copying such a file into the folder; pulling it out is deleting the file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using GarvedexEntity;
using GarvedexUtilities.Cert;
using Newtonsoft.Json;

namespace GarvedexUtilities.USB
{
    public class KeyFile
    {
        public static string KeyFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["KeyFolder"] ?? "Keys");
        private static readonly object locker = new object();

        public string vid { get; set; }
        public string pid { get; set; }
        public string cspname { get; set; }
        public string keyno { get; set; }
        public List<CertificateModel> certs { get; set; } = new List<CertificateModel>();
        public List<XS_API_Business> seals { get; set; } = new List<XS_API_Business>();
        [JsonIgnore]
        public string FilePath { get; set; }

        /// <summary>The keys inserted now.</summary>
        public static List<KeyFile> Inserted()
        {
            lock (locker)
            {
                if (!Directory.Exists(KeyFolder))
                {
                    return new List<KeyFile>();
                }
                return Directory.GetFiles(KeyFolder, "*.json").OrderBy(f => f).Select(f =>
                {
                    KeyFile key = JsonConvert.DeserializeObject<KeyFile>(System.IO.File.ReadAllText(f));
                    key.FilePath = f;
                    return key;
                }).ToList();
            }
        }

        /// <summary>Changes the inserted key that fits, and writes it back; false when none fits.</summary>
        public static bool Change(Func<KeyFile, bool> match, Action<KeyFile> change)
        {
            lock (locker)
            {
                KeyFile key = Inserted().FirstOrDefault(match);
                if (key == null)
                {
                    return false;
                }
                change(key);
                System.IO.File.WriteAllText(key.FilePath, JsonConvert.SerializeObject(key, Formatting.Indented));
                return true;
            }
        }
    }
}
