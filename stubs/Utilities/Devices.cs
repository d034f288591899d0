// Device stand-ins for the USB key's drivers and crypto middleware: they read and write the key
// files of KeyFile instead of a real key.
using System;
using System.Collections.Generic;
using System.Linq;
using GarvedexEntity;
using GarvedexUtilities.Cert;
using GarvedexUtilities.USB;
using Newtonsoft.Json;

namespace GarvedexUtilities.USB
{
    public static class USBHelper
    {
        /// <summary>The vid and pid of each inserted key.</summary>
        public static RetEntity<IList<CAEntity>> GetAllUsbDevices()
        {
            return new RetEntity<IList<CAEntity>> { code = "200", data = KeyFile.Inserted().Select(u => new CAEntity { vid = u.vid, pid = u.pid }).ToList() };
        }
    }

    public static class KeyHelper
    {
        /// <summary>The key number of the inserted key.</summary>
        public static RetEntity<string> GetKeyNoByOcxToChen()
        {
            KeyFile key = KeyFile.Inserted().FirstOrDefault();
            return key == null ? new RetEntity<string> { code = "500", msg = "未检测到锁" } : new RetEntity<string> { code = "200", data = key.keyno };
        }
    }
}

namespace GarvedexUtilities.Cert
{
    public static class OneCertHelper
    {
        /// <summary>The certificates of the inserted keys whose CSP is listed.</summary>
        public static RetEntity<List<CertificateModel>> GeCerttList(List<string> lisCsp)
        {
            List<CertificateModel> list = KeyFile.Inserted().Where(u => lisCsp.Contains(u.cspname)).SelectMany(u => u.certs.Select(c =>
            {
                c.DeviceSN = u.keyno;
                return c;
            })).ToList();
            return new RetEntity<List<CertificateModel>> { code = "200", data = list };
        }

        /// <summary>Removes every container of the key but the one named.</summary>
        public static void DeleteContainer(string keyNo, string cspName, string containerName)
        {
            KeyFile.Change(u => u.keyno == keyNo || u.cspname == cspName, u => u.certs.RemoveAll(c => c.Container != containerName));
        }
    }

    public static class KeyContainersHelper
    {
        /// <summary>Removes the listed (old) certificates from the key.</summary>
        public static void DelOldContainer(List<CertificateModel> oldCerts, string cspName)
        {
            KeyFile.Change(u => u.cspname == cspName, u => u.certs.RemoveAll(c => oldCerts.Any(o => o.SerialNumber == c.SerialNumber)));
        }
    }
}

namespace GarvedexUtilities.CFCA
{
    /// <summary>Stand-in for the key's crypto agent: makes the request for a new container and
    /// installs the issued certificate into it.</summary>
    public class CryptoAgentHelper
    {
        public string cspName { get; set; }
        public string keyAlg { get; set; } = "RSA";
        public int keyLength { get; set; }
        public string containerName { get; set; }

        public RetEntity<string> PKCS10Requisition()
        {
            if (!KeyFile.Inserted().Any(u => u.cspname == cspName))
            {
                return new RetEntity<string> { code = "500", msg = "未检测到锁：" + cspName };
            }
            containerName = "C" + Guid.NewGuid().ToString("N");
            string csr = JsonConvert.SerializeObject(new { container = containerName, keyAlg, keyLength });
            return new RetEntity<string> { code = "200", data = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(csr)) };
        }

        public RetEntity<string> InstallCert(CFCAEntity cert)
        {
            bool written = cert.SignatureCert != null && KeyFile.Change(u => u.cspname == cspName, u =>
            {
                cert.SignatureCert.Container = containerName;
                cert.SignatureCert.DeviceSN = u.keyno;
                u.certs.Add(cert.SignatureCert);
            });
            return written ? new RetEntity<string> { code = "200", data = cert.SerialNo } : new RetEntity<string> { code = "500", msg = "证书写入失败，未检测到锁" };
        }
    }
}
