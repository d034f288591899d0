// Stand-ins for the seal (签章) service's client: applications and their businesses are kept in
// ApiStore, replies are Base64 of GBK XML as the service sends them, and writing puts the seal
// into the inserted key's file.
using System;
using System.Collections.Generic;
using System.Linq;
using GarvedexApi;
using GarvedexEntity;
using GarvedexUtilities.EncDec;
using GarvedexUtilities.USB;
using GarvedexUtilities.Xml;

namespace GarvedexUtilities.ShareSun
{
    internal static class SealService
    {
        /// <summary>Opens a business for the inserted key and answers its XML.</summary>
        public static RetEntity<object> Open(XsSealEntity seal)
        {
            RetEntity<string> keyNo = KeyHelper.GetKeyNoByOcxToChen();
            if (keyNo.code != "200")
            {
                return new RetEntity<object> { code = "500", msg = keyNo.msg };
            }
            XS_API_Business business = new XS_API_Business
            {
                businessid = ApiStore.NewId(),
                keysn = keyNo.data,
                projectname = seal.projectname,
                customername = seal.customername,
                sealdata = seal.sealdata,
                bs_deadtime = DateTime.Now.AddMonths(int.Parse(seal.validtime)).ToString("yyyy-MM-dd HH:mm:ss.fff")
            };
            seal.businessid = business.businessid;
            seal.keysn = business.keysn;
            ApiStore.Use(s =>
            {
                s.sealApplies.Add(seal);
                s.businesses.Add(business);
                return 0;
            });
            return new RetEntity<object> { code = "200", data = Reply(business) };
        }

        public static string Reply(XS_API_Business business)
        {
            return Base64Helper.EncodeBase64("gbk", "<business><businessid>" + business.businessid + "</businessid><keysn>" + business.keysn + "</keysn></business>");
        }

        /// <summary>Writes the business's seal into the key it belongs to.</summary>
        public static RetEntity<object> Write(string businessid)
        {
            XS_API_Business business = ApiStore.Use(s =>
            {
                XS_API_Business b = s.businesses.FirstOrDefault(u => u.businessid == businessid);
                if (b != null)
                {
                    b.successtime = ApiStore.Now();
                }
                return b;
            });
            if (business == null)
            {
                return new RetEntity<object> { code = "404", msg = "签章业务不存在" };
            }
            bool written = KeyFile.Change(u => u.keyno == business.keysn, u =>
            {
                u.seals.RemoveAll(x => x.projectname == business.projectname);
                u.seals.Add(business);
            });
            return written ? new RetEntity<object> { code = "200", data = businessid } : new RetEntity<object> { code = "500", msg = "写章失败，未检测到锁：" + business.keysn };
        }

        public static void InvoiceFp(ref YwFpEntity fp)
        {
            fp.fpstate = "1";
            YwFpEntity invoice = fp;
            ApiStore.Use(s =>
            {
                s.invoices.Add(invoice);
                return 0;
            });
        }
    }

    public static class SealDeferHelper
    {
        public static RetEntity<object> Defer(XsSealEntity seal)
        {
            return SealService.Open(seal);
        }

        public static RetEntity<object> Write(string businessid)
        {
            return SealService.Write(businessid);
        }

        public static void InvoiceFp(ref YwFpEntity fp)
        {
            SealService.InvoiceFp(ref fp);
        }
    }

    public static class SealApplyHelper
    {
        public static RetEntity<object> Apply(XsSealEntity seal)
        {
            return SealService.Open(seal);
        }

        public static RetEntity<object> BianGeng(XsSealEntity seal)
        {
            return SealService.Open(seal);
        }

        /// <summary>Writes the seal of the reply that Apply or BianGeng gave.</summary>
        public static RetEntity<object> Write(string xsXml)
        {
            return SealService.Write(XmlHelper.GetXmlNodeText(Base64Helper.DecodeBase64("gbk", xsXml), "business/businessid"));
        }

        /// <summary>The businesses of the project and customer whose seal was written.</summary>
        public static RetEntity<List<XS_API_Business>> SearchBuBan(string projectName, string customerName)
        {
            return new RetEntity<List<XS_API_Business>>
            {
                code = "200",
                data = ApiStore.Use(s => s.businesses.Where(u => u.projectname == projectName && u.customername == customerName && !string.IsNullOrEmpty(u.successtime)).ToList())
            };
        }

        public static string GetBubanString(XS_API_Business business)
        {
            return SealService.Reply(business);
        }

        /// <summary>Writes a business's seal again.</summary>
        public static RetEntity<object> BuBan(XS_API_Business business, string reason)
        {
            return SealService.Write(business.businessid);
        }

        public static void InvoiceFp(ref YwFpEntity fp)
        {
            SealService.InvoiceFp(ref fp);
        }
    }
}
