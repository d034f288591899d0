// Stand-in for the maker's GarvedexApi client: the same static classes and members, answered from
// the JSON store (ApiStore) instead of the CA service. Payment (CreateBar, IsPay) is a billing
// stand-in that answers unpaid; BaiduApi is a stand-in for ID card recognition; UserApi.Login is a
// sign-in stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GarvedexEntity;
using GarvedexUtilities.Cert;
using GarvedexUtilities.EncDec;
using GarvedexUtilities.USB;
using GarvedexUtilities.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvedexApi
{
    public static class CacheApi
    {
        private static string UserCachePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache", "User.txt"); }
        }

        /// <summary>The media list (CSP name, vid, pid, ischange) of the service.</summary>
        public static RetEntity<List<CAEntity>> GetCACacheList()
        {
            return ApiStore.Use(s => ApiStore.Ok(s.media));
        }

        /// <summary>Keeps the session and the agent in Cache\User.txt for the next start.</summary>
        public static void SetUserCache(ConfigEntity config)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(UserCachePath));
            File.WriteAllText(UserCachePath, JsonConvert.SerializeObject(new ConfigEntity
            { Access_Token = config.Access_Token, TokenTime = config.TokenTime, UserID = config.UserID, userEntity = config.userEntity }));
        }

        public static RetEntity<ConfigEntity> GetUserCache()
        {
            if (!File.Exists(UserCachePath))
            {
                return ApiStore.Fail<ConfigEntity>("404", "无缓存用户");
            }
            return ApiStore.Ok(JsonConvert.DeserializeObject<ConfigEntity>(File.ReadAllText(UserCachePath)));
        }
    }

    public static class CAApi
    {
        public static RetEntity<IList<CAEntity>> GetCAList(string appId, string orderType, string token)
        {
            return ApiStore.Use(s => ApiStore.Ok<IList<CAEntity>>(s.media));
        }

        /// <summary>Picks the entry of the inserted key from the media list, with its key number.</summary>
        public static RetEntity<CAEntity> GetCAEntity(IList<CAEntity> list)
        {
            KeyFile key = KeyFile.Inserted().FirstOrDefault();
            if (key == null)
            {
                return ApiStore.Fail<CAEntity>("500", "未检测到锁");
            }
            CAEntity ca = list.FirstOrDefault(u => u.vid == key.vid && u.pid == key.pid);
            if (ca == null)
            {
                return ApiStore.Fail<CAEntity>("500", "未找到当前锁的介质信息");
            }
            return ApiStore.Ok(new CAEntity { cspname = ca.cspname, vid = ca.vid, pid = ca.pid, ischange = ca.ischange, keyNo = key.keyno });
        }
    }

    public static class OrderApi
    {
        private static readonly string[] unFinished = { "4", "5", "7" };

        public static RetEntity<OrderEntity> AddOrder(OrderEntity order, string token)
        {
            return ApiStore.Use(s =>
            {
                ApiStore.Package package = s.packages.FirstOrDefault(u => u.id == order.packageid);
                if (package == null || !package.types.Contains(order.ordertype))
                {
                    return ApiStore.Fail<OrderEntity>("500", "产品包不存在");
                }
                order.orderid = ApiStore.NewId();
                order.createTime = ApiStore.Now();
                order.ybsl = "0";
                order.freemonth = order.freemonth ?? "0";
                order.rylx = order.rylx ?? "1_1";
                order.itemExt = order.itemExt ?? s.items.Where(u => u.id == order.itemid).Select(u => u.itemExt).FirstOrDefault() ?? "";
                s.orders.Add(order);
                return ApiStore.Ok(order);
            });
        }

        public static RetEntity<List<OrderEntity>> GetOrderList(string userId, string token)
        {
            return ApiStore.Use(s => ApiStore.Ok(s.orders.Where(u => u.userid == userId).OrderByDescending(u => u.createTime).ToList()));
        }

        public static RetEntity<OrderEntity> GetOrderDetail(string orderid, string token)
        {
            return ApiStore.Use(s => Find(s, orderid, o => ApiStore.Ok(o)));
        }

        /// <summary>Counts the paid, unfinished orders of the key or certificate.</summary>
        public static RetEntity<int> ExsitUnFinish(OrderEntity query, string token)
        {
            return ApiStore.Use(s => ApiStore.Ok(s.orders.Count(u => unFinished.Contains(u.status)
                && ((!string.IsNullOrEmpty(query.oldkeyno) && u.oldkeyno == query.oldkeyno) || (!string.IsNullOrEmpty(query.oldcetno) && u.oldcetno == query.oldcetno)))));
        }

        /// <summary>True when a key swap of this key is already done.</summary>
        public static RetEntity<bool> ExsitHs(string keyno, string token)
        {
            return ApiStore.Use(s => ApiStore.Ok(s.orders.Any(u => (u.ordertype == "05" || u.ordertype == "53") && u.oldkeyno == keyno && u.status == "10")));
        }

        public static RetEntity<List<YwEntity>> GetYwList(YwEntity query, string token)
        {
            return ApiStore.Use(s => ApiStore.Ok(s.yws.Where(u => u.orderId == query.orderId).ToList()));
        }

        /// <summary>Billing stand-in: the payment string for the QR code.</summary>
        public static RetEntity<object> CreateBar(string orderid, string token)
        {
            return ApiStore.Use(s => Find(s, orderid, o => ApiStore.Ok<object>("DalmeVio-PAY:" + o.orderid + ":" + o.jine)));
        }

        /// <summary>Billing stand-in: answers the order status, which no payment here ever sets to paid ("4").</summary>
        public static RetEntity<object> IsPay(string orderid, string token)
        {
            return ApiStore.Use(s => Find(s, orderid, o => ApiStore.Ok<object>(o.status)));
        }

        /// <summary>A paid order goes to "5" while it is being done.</summary>
        public static RetEntity<object> UpdateOrderStatus(string orderid, string token)
        {
            return ApiStore.Use(s => Find(s, orderid, o =>
            {
                o.status = o.status == "4" ? "5" : o.status;
                return ApiStore.Ok<object>(o.status);
            }));
        }

        public static RetEntity<object> UpdaetOrderYbsl(OrderEntity order, string token)
        {
            return ApiStore.Use(s => Find(s, order.orderid, o =>
            {
                o.ybsl = order.ybsl;
                o.status = order.status;
                return ApiStore.Ok<object>(o.status);
            }));
        }

        private static RetEntity<T> Find<T>(ApiStore s, string orderid, Func<OrderEntity, RetEntity<T>> found)
        {
            OrderEntity order = s.orders.FirstOrDefault(u => u.orderid == orderid);
            return order == null ? ApiStore.Fail<T>("404", "订单不存在") : found(order);
        }
    }

    public static class CFCAApi
    {
        private static readonly string[] applyNames = { "ApplyAndDownload", "UpdateAndDownload", "ModifyAndDownload", "RenewAndDownload" };

        public static RetEntity<List<CFCAEntity>> QueryCert(CFCAEntity query)
        {
            return ApiStore.Use(s =>
            {
                List<CFCAEntity> list = s.certs.Where(u => u.SerialNo == query.SerialNo).Select(u => new CFCAEntity { SerialNo = u.SerialNo, CertStatus = u.CertStatus, KeyLength = u.KeyLength }).ToList();
                return list.Count == 0 ? ApiStore.Fail<List<CFCAEntity>>("404", "未查询到证书") : ApiStore.Ok(list);
            });
        }

        /// <summary>Issues a certificate with a new serial, records it and the order's business record (status "8" until updated).</summary>
        public static RetEntity<CFCAEntity> DownloadCert(CFCAEntity request, string orderid, string productid, string ywid, string token)
        {
            return ApiStore.Use(s =>
            {
                if (!applyNames.Contains(request.ApplyName))
                {
                    return ApiStore.Fail<CFCAEntity>("500", "不支持的证书申请：" + request.ApplyName);
                }
                OrderEntity order = s.orders.FirstOrDefault(u => u.orderid == orderid);
                ApiStore.CertRecord old = s.certs.FirstOrDefault(u => u.SerialNo == request.SerialNo);
                if (order == null || (request.ApplyName != "ApplyAndDownload" && old == null))
                {
                    return ApiStore.Fail<CFCAEntity>("404", order == null ? "订单不存在" : "未查询到证书：" + request.SerialNo);
                }
                CertificateModel cert = old == null ? new CertificateModel { UserAge = "签名", CusType = order.custype, Zjlx = s.zjlx.Where(u => u.Value == order.cuszjlx).Select(u => u.Key).FirstOrDefault(), CertType = "01" }
                    : JsonConvert.DeserializeObject<CertificateModel>(JsonConvert.SerializeObject(old.SignatureCert));
                DateTime notAfter = old == null ? DateTime.Now : DateTime.Parse(cert.NotAfterSystemTime);
                if (request.ApplyName == "ApplyAndDownload" || request.ApplyName == "ModifyAndDownload")
                {
                    cert.CusName = request.SubscriberName;
                    cert.Zjhm = request.IdentificationNo;
                    cert.Subject = "CN=" + request.SubscriberName + ",OU=" + (old == null ? request.TemplateId : cert.Subject.Split(new[] { ",OU=" }, StringSplitOptions.None)[1]);
                }
                if (request.ApplyName == "ApplyAndDownload" || request.ApplyName == "UpdateAndDownload")
                {
                    notAfter = (notAfter > DateTime.Now ? notAfter : DateTime.Now).AddMonths(request.Period);
                }
                cert.SerialNumber = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
                cert.NotAfterSystemTime = notAfter.ToString("yyyy-MM-dd HH:mm:ss");
                s.certs.Add(new ApiStore.CertRecord { SerialNo = cert.SerialNumber, CertStatus = "4", KeyLength = request.KeyLength, itemid = order.itemid, SignatureCert = cert });
                s.yws.Add(new YwEntity { ywid = ywid, orderId = orderid, productId = productid, ywType = "01", serialno = cert.SerialNumber, status = "8", createTime = ApiStore.Now() });
                return ApiStore.Ok(new CFCAEntity { SerialNo = cert.SerialNumber, KeyLength = request.KeyLength, SignatureCert = cert });
            });
        }
    }

    public static class ItemApi
    {
        public static RetEntity<ItemEntity> GetZSItemBySerialNumber(string appId, string serialNumber, string token)
        {
            return ApiStore.Use(s =>
            {
                string itemid = s.certs.Where(u => u.SerialNo == serialNumber).Select(u => u.itemid).FirstOrDefault();
                ItemEntity item = s.items.FirstOrDefault(u => u.id == itemid);
                return item == null ? ApiStore.Fail<ItemEntity>("505", "未查询到证书对应的项目") : ApiStore.Ok(item);
            });
        }
    }

    public static class PackageApi
    {
        public static RetEntity<IList<PackageEntity>> GetPackageList(string trafficType, string cusType, string itemId, string packageId, string token, string comid, string certType, string year, string sealType)
        {
            return ApiStore.Use(s => ApiStore.Ok<IList<PackageEntity>>(s.packages.Where(u => u.types.Contains(trafficType))
                .Select(u => new PackageEntity { id = u.id, year = u.year, price = u.price, alias = u.alias }).ToList()));
        }

        public static RetEntity<IList<PackageFpEntity>> GetPackageFpList(string packageId, string type, string token)
        {
            return ApiStore.Use(s => ApiStore.Ok<IList<PackageFpEntity>>(s.packages.Where(u => u.id == packageId).SelectMany(u => u.prices).ToList()));
        }
    }

    public static class ProductApi
    {
        public static RetEntity<IList<ProductEntity>> GetProductListByPackageId(string packageId, string token)
        {
            return ApiStore.Use(s =>
            {
                ApiStore.Package package = s.packages.FirstOrDefault(u => u.id == packageId);
                return package == null ? ApiStore.Fail<IList<ProductEntity>>("404", "产品包不存在")
                    : ApiStore.Ok<IList<ProductEntity>>(s.products.Where(u => package.products.Contains(u.id)).ToList());
            });
        }
    }

    public static class DicApi
    {
        private static List<ApiStore.Dic> GetDic(string dicName, bool addEmpty)
        {
            List<ApiStore.Dic> list = ApiStore.Use(s => s.dics[dicName]);
            if (addEmpty)
            {
                list.Insert(0, new ApiStore.Dic { value = "", name = "请选择" });
            }
            return list;
        }

        /// <summary>Binds the dictionary to the ComboBox: name shown, value as SelectedValue.</summary>
        public static void BindCb(ComboBox cb, string dicName, string token, bool addAll, bool addEmpty)
        {
            cb.DisplayMember = "name";
            cb.ValueMember = "value";
            cb.DataSource = GetDic(dicName, addEmpty || addAll);
        }

        /// <summary>Binds the dictionary to the CheckedListBox and checks the item at checkedIndex.</summary>
        public static void BindChk(CheckedListBox chk, int checkedIndex, string dicName, string token, string trafficType)
        {
            chk.DisplayMember = "name";
            chk.ValueMember = "value";
            chk.DataSource = GetDic(dicName, false);
            chk.SetItemChecked(checkedIndex, true);
            chk.SelectedIndex = checkedIndex;
        }

        public static string GetChkVal(CheckedListBox chk)
        {
            return chk.CheckedItems.Cast<ApiStore.Dic>().Select(u => u.value).FirstOrDefault() ?? "";
        }

        /// <summary>The code of an ID type name on a certificate, "seal type_CA type".</summary>
        public static string GetZjlxCode(string zjlx)
        {
            string code;
            return ApiStore.Use(s => s.zjlx.TryGetValue(zjlx ?? "", out code) ? code : "");
        }
    }

    public static class YwApi
    {
        /// <summary>Adds a seal business record; it counts as failed ("8") until UpdaetYw sets it.</summary>
        public static RetEntity<object> AddXsYw(YwEntity yw, string token)
        {
            return ApiStore.Use(s =>
            {
                YwEntity record = JsonConvert.DeserializeObject<YwEntity>(JsonConvert.SerializeObject(yw));
                record.status = "8";
                record.createTime = ApiStore.Now();
                s.yws.Add(record);
                return ApiStore.Ok<object>(record.ywid);
            });
        }

        public static RetEntity<object> UpdaetYw(YwEntity yw, string token)
        {
            return ApiStore.Use(s =>
            {
                YwEntity record = s.yws.FirstOrDefault(u => u.ywid == yw.ywid);
                if (record == null)
                {
                    return ApiStore.Fail<object>("404", "业务不存在");
                }
                record.status = yw.status;
                record.bz = yw.bz;
                record.keyno = yw.keyno ?? record.keyno;
                record.ywlx = yw.ywlx ?? record.ywlx;
                record.fpinfo = yw.fpinfo ?? record.fpinfo;
                return ApiStore.Ok<object>(record.ywid);
            });
        }

        public static RetEntity<YwEntity> GetNewestYw(string orderid, string token)
        {
            return ApiStore.Use(s =>
            {
                YwEntity yw = s.yws.Where(u => u.orderId == orderid).OrderByDescending(u => u.createTime).FirstOrDefault();
                return yw == null ? ApiStore.Fail<YwEntity>("404", "订单无业务") : ApiStore.Ok(yw);
            });
        }

        /// <summary>The seal application behind the order's newest seal business record.</summary>
        public static RetEntity<XsSealEntity> GetXsNewestYw(string orderid, string orderType, string token)
        {
            return ApiStore.Use(s =>
            {
                YwEntity yw = s.yws.Where(u => u.orderId == orderid && u.ywType == "02" && !string.IsNullOrEmpty(u.xsXml) && u.ywlx != "22").OrderByDescending(u => u.createTime).FirstOrDefault();
                string businessid = yw == null ? null : XmlHelper.GetXmlNodeText(Base64Helper.DecodeBase64("gbk", yw.xsXml), "business/businessid");
                XsSealEntity seal = s.sealApplies.FirstOrDefault(u => u.businessid == businessid);
                return seal == null ? ApiStore.Fail<XsSealEntity>("404", "未查询到签章业务") : ApiStore.Ok(seal);
            });
        }
    }

    public static class UserApi
    {
        /// <summary>Sign-in stand-in: a well-formed mobile number logs in, and a new one is registered.</summary>
        public static RetEntity<UserEntity> Login(string phone)
        {
            if (!Regex.IsMatch(phone ?? "", @"^1[3-9]\d{9}$"))
            {
                return ApiStore.Fail<UserEntity>("500", "手机号格式不正确！");
            }
            return ApiStore.Use(s =>
            {
                UserEntity user = s.users.FirstOrDefault(u => u.Phonenumber == phone);
                if (user == null)
                {
                    user = new UserEntity { UserId = ApiStore.NewId(), Phonenumber = phone };
                    s.users.Add(user);
                }
                user.Token = ApiStore.NewId();
                return ApiStore.Ok(user);
            });
        }

        public static RetEntity<UserEntity> AddUser(UserEntity user, string token)
        {
            return ApiStore.Use(s =>
            {
                UserEntity record = JsonConvert.DeserializeObject<UserEntity>(JsonConvert.SerializeObject(user));
                record.UserId = string.IsNullOrEmpty(record.UserId) ? ApiStore.NewId() : record.UserId;
                s.users.RemoveAll(u => u.UserId == record.UserId);
                s.users.Add(record);
                return ApiStore.Ok(record);
            });
        }
    }

    public static class FileApi
    {
        /// <summary>Copies the file into the store's files folder; the path returned is relative to FileUrl.</summary>
        public static RetEntity<FileEntity> UpLoad(string filePath, string token)
        {
            if (!File.Exists(filePath))
            {
                return ApiStore.Fail<FileEntity>("500", "文件不存在");
            }
            string name = ApiStore.NewId() + Path.GetExtension(filePath);
            Directory.CreateDirectory(Path.Combine(ApiStore.DataFolder, "files"));
            File.Copy(filePath, Path.Combine(ApiStore.DataFolder, "files", name));
            return ApiStore.Ok(new FileEntity { FilePath = name });
        }
    }

    /// <summary>Stand-in for ID card recognition: the words are kept in a text file beside the image
    /// (name on line 1, ID number on line 2).</summary>
    public static class BaiduApi
    {
        public static RetEntity<JObject> GetCardInfo(string filePath, string token)
        {
            if (!File.Exists(filePath))
            {
                return ApiStore.Fail<JObject>("500", "图片不存在");
            }
            string wordsPath = Path.ChangeExtension(filePath, ".txt");
            if (!File.Exists(wordsPath))
            {
                return ApiStore.Ok(new JObject { ["image_status"] = "unknown" });
            }
            string[] lines = File.ReadAllLines(wordsPath);
            // Only the name and ID number go into words_result here, read from the words file. The
            // real ID card recognition reply also has other words_result fields, such as address,
            // birth date, sex and ethnicity, as well as a words_result_num count and a log_id.
            // Code that reads those fields finds nothing in this stub.
            return ApiStore.Ok(new JObject
            {
                ["image_status"] = "normal",
                ["words_result"] = new JObject
                {
                    ["姓名"] = new JObject { ["words"] = lines[0].Trim() },
                    ["公民身份号码"] = new JObject { ["words"] = lines.Length > 1 ? lines[1].Trim() : "" }
                }
            });
        }

        public static string GetImage_StatusName(string imageStatus)
        {
            switch (imageStatus)
            {
                case "normal": return "识别正常";
                case "reversed_side": return "身份证正反面颠倒";
                case "non_idcard": return "上传的图片中不包含身份证";
                case "blurred": return "身份证模糊";
                case "other_type_card": return "其他类型证照";
                case "over_exposure": return "身份证关键字段反光或过曝";
                case "over_dark": return "身份证欠曝（亮度过低）";
                default: return "未知状态";
            }
        }
    }
}
