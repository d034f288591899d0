// Stand-in for the maker's GarvedexEntity library: the entity classes of the CA service, with only
// the members that DalmeVio and the other stand-ins use.
using System;
using System.Collections.Generic;
using GarvedexUtilities.Cert;

namespace GarvedexEntity
{
    /// <summary>A service reply: code "200" on success, msg on failure, data the payload.</summary>
    public class RetEntity<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    /// <summary>The settings and session of the running program.</summary>
    public class ConfigEntity
    {
        public string OrderSource { get; set; }
        public string APP_ID { get; set; }
        public string CAOU { get; set; }
        public string FileUrl { get; set; }
        public int ScreenHeight { get; set; }
        public string Access_Token { get; set; }
        public DateTime TokenTime { get; set; }
        public string UserID { get; set; }
        public UserEntity userEntity { get; set; } = new UserEntity();
        public bool IsJc { get; set; }
        public int KeyNum { get; set; }
        public List<string> lisCsp { get; set; } = new List<string>();
        public List<CertificateModel> lisCert { get; set; } = new List<CertificateModel>();
    }

    public class StepEntity
    {
        public string trafficType { get; set; }
        public string cusType { get; set; }
        public string orderSource { get; set; }
        public string stepType { get; set; }
    }

    /// <summary>A kind of USB key (medium) and, once picked, the inserted key's number.</summary>
    public class CAEntity
    {
        public string cspname { get; set; }
        public string vid { get; set; }
        public string pid { get; set; }
        public string ischange { get; set; }
        public string keyNo { get; set; }
    }

    /// <summary>A certificate request or record of the CA (CFCA) service.</summary>
    public class CFCAEntity
    {
        public string ApplyName { get; set; }
        public string SerialNo { get; set; }
        public string CertStatus { get; set; }
        public int KeyLength { get; set; }
        public string Csr { get; set; }
        public int Period { get; set; }
        public string TemplateId { get; set; }
        public string SubscriberName { get; set; }
        public string IdentificationType { get; set; }
        public string IdentificationNo { get; set; }
        public string Email { get; set; }
        public string ExtensionInfo { get; set; }
        /// <summary>The issued signing certificate, as the key stores it.</summary>
        public CertificateModel SignatureCert { get; set; }
    }

    public class ItemEntity
    {
        public string id { get; set; }
        public string name { get; set; }
        public string itemExt { get; set; }
    }

    public class PackageEntity
    {
        public string id { get; set; }
        public string year { get; set; }
        public string price { get; set; }
        public string alias { get; set; }
    }

    public class PackageFpEntity
    {
        public string money { get; set; }
        public string kpuser { get; set; }
    }

    public class ProductEntity
    {
        public string id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string remark { get; set; }
    }

    public class UserEntity
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string Phonenumber { get; set; }
        public string CardID { get; set; }
        public string Email { get; set; }
        public string SfzzmUrl { get; set; }
        public string SfzfmUrl { get; set; }
        /// <summary>The session token the login hands out.</summary>
        public string Token { get; set; }
    }

    public class FpEntity
    {
        public string fpName { get; set; }
        public string fpNssbh { get; set; }
        public string dwdz { get; set; }
        public string dwdh { get; set; }
        public string dwyh { get; set; }
        public string dwzh { get; set; }
        public string fpEmail { get; set; }
        public string substanceId { get; set; }
    }

    public class FileEntity
    {
        public string FilePath { get; set; }
    }

    public class OrderFileEntity
    {
        public string fileType { get; set; }
        public string filePath { get; set; }
    }

    public class OrderEntity
    {
        public string orderid { get; set; }
        public string createTime { get; set; }
        public string ordertype { get; set; }
        public string ishs { get; set; }
        public string userid { get; set; }
        public string createUserId { get; set; }
        public string status { get; set; }
        public string custype { get; set; }
        public string cusname { get; set; }
        public string cuszjlx { get; set; }
        public string cuszjhm { get; set; }
        public string oldcusname { get; set; }
        public string oldkeyno { get; set; }
        public string oldcetno { get; set; }
        public string oldkeylength { get; set; }
        public string oldprojectname { get; set; }
        public string oldsealdate { get; set; }
        public string oldsealsdate { get; set; }
        public string olddate { get; set; }
        public string payType { get; set; }
        public string payTime { get; set; }
        public string needfp { get; set; }
        public string itemid { get; set; }
        public string itemExt { get; set; }
        public string packageid { get; set; }
        public string num { get; set; }
        public string ybsl { get; set; }
        public string year { get; set; }
        public string freemonth { get; set; }
        public string rylx { get; set; }
        public string jine { get; set; }
        public string jbrName { get; set; }
        public string jbrTelphone { get; set; }
        public string jbrEmail { get; set; }
        public string jbrCardType { get; set; }
        public string jbrCardNo { get; set; }
        public string gmfNssbh { get; set; }
        public string gmfMc { get; set; }
        public string gmfDz { get; set; }
        public string gmfDh { get; set; }
        public string gmfYh { get; set; }
        public string gmfZh { get; set; }
        public string gmfDzyx { get; set; }
        public string bz { get; set; }
        public string orderCom { get; set; }
        public string sendLx { get; set; }
        public List<OrderFileEntity> orderFiles { get; set; } = new List<OrderFileEntity>();
    }

    /// <summary>A business record of an order: a certificate ("01") or seal ("02") step.</summary>
    public class YwEntity
    {
        public string ywid { get; set; }
        public string orderId { get; set; }
        public string ywType { get; set; }
        public string ywlx { get; set; }
        public string keyno { get; set; }
        public string productId { get; set; }
        public string serialno { get; set; }
        public string status { get; set; }
        public string bz { get; set; }
        public string xsXml { get; set; }
        public string createTime { get; set; }
        public YwFpEntity fpinfo { get; set; }
    }

    public class YwFpEntity
    {
        public string businessid { get; set; }
        public string orderid { get; set; }
        public string ywId { get; set; }
        public string itemId { get; set; }
        public string productPackageId { get; set; }
        public string productPackagePriceId { get; set; }
        public string gmfNssbh { get; set; }
        public string gmfMc { get; set; }
        public string gmfDzdh { get; set; }
        public string gmfYhzh { get; set; }
        public string gmfDzyx { get; set; }
        public string fpstate { get; set; }
        public string ywstate { get; set; }
        public string needfp { get; set; }
        public string fpType { get; set; }
        public string jshj { get; set; }
        public string fpqqlsh { get; set; }
        public string result { get; set; }
    }

    /// <summary>A request to the seal service.</summary>
    public class XsSealEntity
    {
        public string ywid { get; set; }
        public string ywlx { get; set; }
        public string businessid { get; set; }
        public string keysn { get; set; }
        public string needfp { get; set; }
        public string email { get; set; }
        public string remark { get; set; }
        public string paytype { get; set; }
        public string projectname { get; set; }
        public string customername { get; set; }
        public string customerType { get; set; }
        public string typesOfPersonnel { get; set; }
        public string ownedEnterprises { get; set; }
        public string receivables { get; set; }
        public string paperType1 { get; set; }
        public string paperNum1 { get; set; }
        public string contactor { get; set; }
        public string contactorNum { get; set; }
        public string validtime { get; set; }
        public string sealdata { get; set; }
        public DateTime intime { get; set; }
    }

    /// <summary>A business of the seal service, as its search returns it.</summary>
    public class XS_API_Business
    {
        public string businessid { get; set; }
        public string keysn { get; set; }
        public string projectname { get; set; }
        public string customername { get; set; }
        public string sealdata { get; set; }
        public string successtime { get; set; }
        public string bs_deadtime { get; set; }
    }
}
