// Stand-in for the CA and seal services' databases: one JSON store in the data folder
// (App.config "DataFolder"), seeded from seed.json beside this assembly on first use.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using GarvedexEntity;
using GarvedexUtilities.Cert;
using Newtonsoft.Json;

namespace GarvedexApi
{
    public class ApiStore
    {
        public static string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFolder"] ?? "Data");
        private static readonly object locker = new object();

        public class Package : PackageEntity
        {
            public List<string> types { get; set; } = new List<string>();
            public List<string> products { get; set; } = new List<string>();
            public List<PackageFpEntity> prices { get; set; } = new List<PackageFpEntity>();
        }
        public class Dic
        {
            public string value { get; set; }
            public string name { get; set; }
        }
        public class CertRecord : CFCAEntity
        {
            public string itemid { get; set; }
        }

        public List<ItemEntity> items { get; set; } = new List<ItemEntity>();
        public List<Package> packages { get; set; } = new List<Package>();
        public List<ProductEntity> products { get; set; } = new List<ProductEntity>();
        public Dictionary<string, List<Dic>> dics { get; set; } = new Dictionary<string, List<Dic>>();
        /// <summary>ID type name on the certificate to the code "seal type_CA type".</summary>
        public Dictionary<string, string> zjlx { get; set; } = new Dictionary<string, string>();
        public List<CAEntity> media { get; set; } = new List<CAEntity>();
        public List<CertRecord> certs { get; set; } = new List<CertRecord>();
        public List<UserEntity> users { get; set; } = new List<UserEntity>();
        public List<OrderEntity> orders { get; set; } = new List<OrderEntity>();
        public List<YwEntity> yws { get; set; } = new List<YwEntity>();
        public List<XsSealEntity> sealApplies { get; set; } = new List<XsSealEntity>();
        public List<XS_API_Business> businesses { get; set; } = new List<XS_API_Business>();
        public List<YwFpEntity> invoices { get; set; } = new List<YwFpEntity>();

        private static string StorePath
        {
            get { return Path.Combine(DataFolder, "store.json"); }
        }

        /// <summary>Reads the store, lets work read or change it, and writes it back.</summary>
        public static T Use<T>(Func<ApiStore, T> work)
        {
            lock (locker)
            {
                string path = File.Exists(StorePath) ? StorePath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
                ApiStore store = JsonConvert.DeserializeObject<ApiStore>(File.ReadAllText(path));
                T result = work(store);
                Directory.CreateDirectory(DataFolder);
                File.WriteAllText(StorePath, JsonConvert.SerializeObject(store, Formatting.Indented));
                return result;
            }
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static RetEntity<T> Ok<T>(T data)
        {
            return new RetEntity<T> { code = "200", msg = "成功", data = data };
        }

        public static RetEntity<T> Fail<T>(string code, string msg)
        {
            return new RetEntity<T> { code = code, msg = msg };
        }
    }
}
