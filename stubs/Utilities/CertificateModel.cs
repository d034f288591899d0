// Stand-in for the maker's certificate model: one certificate in a key's container.
namespace GarvedexUtilities.Cert
{
    public class CertificateModel
    {
        public string Container { get; set; }
        /// <summary>"签名" for a signing certificate, "加密" for an encryption one.</summary>
        public string UserAge { get; set; }
        public string SerialNumber { get; set; }
        public string Subject { get; set; }
        public string NotAfterSystemTime { get; set; }
        public string CusName { get; set; }
        public string CusType { get; set; }
        public string Zjlx { get; set; }
        public string Zjhm { get; set; }
        public string CertType { get; set; }
        public string DeviceSN { get; set; }
    }
}
