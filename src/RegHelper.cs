/*
 * Decides whether the running product is licensed, and if it is not, shows an error and shuts the
 * process down. IsReg lets trial, beta and development builds through, then runs the check for the
 * configured acceptance mode, which is the dongle by default. The dongle path reads the string
 * stored on the device, decrypts it with segments of SystemKey.LicenseKey, and validates the
 * fields in GetDogInfo. Private helpers convert a LicenseInfo to and from an encrypted license
 * file: the fields become name/value items, pass through one AES layer per dash-separated key
 * segment, and are then file-encrypted with SystemKey.FileKey.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Collections.Generic;
using ZalbeRio.BLL;

namespace RaldeRel
{
    public class RegHelper
    {
        /// <summary>
        /// Static logger shared by all members, assigned once in the static constructor before any
        /// member runs.
        /// </summary>
        protected static readonly log4net.ILog log;
        static RegHelper()
        {
            // Names the logger after the declaring type found through reflection, so log lines are
            // tagged with this class.
            log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        private static ProductType Type
        {
            get { return ProductItem.Type; }
        }
        private static string Version
        {
            get { return ProductItem.Version; }
        }
        /// <summary>
        /// Selects which check IsReg(params) runs; nothing here reassigns it, so the dongle check
        /// is what runs.
        /// </summary>
        private static AcceptMode accMode = AcceptMode.Dog;

        /// <summary>
        /// 黑名单加密狗序列号列表
        /// </summary>
        public static List<string> HMDDosId
        {
            get
            {
                // A new list is built on every get, so callers cannot alter the blacklist through
                // the returned instance; GetDogInfo matches dongle ids against it by exact string
                // equality.
                return new List<string>() { 
                    "30898-34984-P0-34560-17", 
                    "46600-49389-M0-32939-0", 
                    "44387-43594-B0-38320-17" 
                };
            }
        }

        /// <summary>
        /// 判断授权是否合法
        /// </summary>
        /// <returns>返回true为已授权,返回false授权不正确</returns>
        public static bool IsReg()
        {
            // Trial, beta and development builds count as licensed here without any check, whereas
            // IsRegistered reports a trial build as not registered.
            switch (Type)
            {
                case ProductType.Trial:
                case ProductType.Beta:
                case ProductType.Development:
                    return true;
            }
            // The message box below is modal, so the process exits only after the user dismisses
            // it.
            if (IsReg(accMode))
                return true;
            XtraMessageBox.Show(GlobalStrings.LicenseError, GlobalStrings.Error + Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // ExitSystem ends with Environment.Exit, so in practice callers never receive the
            // false below.
            ExitSystem();
            return false;
        }
        /// <summary>
        /// 判断授权是否合法
        /// </summary>
        /// <returns>返回true为已授权,返回false授权不正确</returns>
        private static bool IsReg(params AcceptMode[] acceptModes)
        {
            // Only the first mode in the array is evaluated, because every branch of the switch
            // and the fallback after it return; with an empty array the loop body never runs and
            // the method reports licensed.
            foreach (var acceptMode in acceptModes)
            {
                switch (acceptMode)
                {
                    case AcceptMode.Dog:
                        return IsRegDog();
                    case AcceptMode.Hardware:
                        return IsRegHardware();
                    case AcceptMode.License:
                        return IsRegLicense();
                }
                // Any mode value not listed in the switch falls back to the dongle check.
                return IsRegDog();
            }
            return true;
        }

        /// <summary>
        /// 硬件授权注册
        /// </summary>
        private static bool IsRegHardware()
        {
            return false;
        }

        /// <summary>
        /// License授权
        /// </summary>
        private static bool IsRegLicense()
        {
            return false;
        }

        /// <summary>
        /// 修改授权
        /// </summary>
        private static bool Regediting(object licenseFileName, object sysLicenseFileName)
        {
            // Both arguments are cast to string, so passing anything else throws
            // InvalidCastException instead of returning false.
            return FileHelper.BackupFile((string)licenseFileName, (string)sysLicenseFileName, true);
        }

        /// <summary>
        /// 修改授权
        /// </summary>
        private static LicenseInfo DecryptLicenseFile(out string msg, string sourceFileName = "", string destFileName = "")
        {
            // msg is set only when the decrypted payload is empty or unparseable; when the source
            // file is missing or an exception occurs, msg stays empty, so callers must test the
            // result for null rather than rely on msg.
            msg = "";
            try
            {
                // Defaults to License.cfg beside the executable; a non-blank sourceFileName
                // overrides it.
                string source = string.Format(@"{0}\License.cfg", Application.StartupPath);
                if (!string.IsNullOrWhiteSpace(sourceFileName))
                    source = sourceFileName;
                if (File.Exists(source))
                {
                    // The temporary name carries a timestamp to the second in yyyyMMddHHmmss form,
                    // so two calls within the same second share a file name unless destFileName is
                    // given.
                    string dest = string.Format(@"{0}\License{1}.tmp", Application.StartupPath, DateTime.Now.ToString("yyyyMMddHHmmss"));
                    if (!string.IsNullOrWhiteSpace(destFileName))
                        dest = destFileName;

                    // Removes the outer file-level layer with FileKey into the temp file, which is
                    // then read back as text in the system default encoding.
                    EncryptFileHelper.DecryptFile(source, dest, SystemKey.FileKey);

                    string str = System.IO.File.ReadAllText(dest, System.Text.Encoding.Default);
                    string[] punctuations = SystemKey.LicenseKey.Split('-');
                    // Undoes the AES layers in reverse segment order, mirroring
                    // EncryptLicenseFile: for a key with segments A-B-C the stored text is
                    // Encode(Encode(Encode(json,A),B),C), so decoding uses C, then B, then A.
                    for (int i = punctuations.Length - 1; i >= 0; i--)
                    {
                        str = AES.Decode(str, punctuations[i]);
                    }
                    var items = JsonHelper.Deserialize<List<CacheSettingItem>>(str);

                    if (items == null || items.Count == 0)
                    {
                        msg = GlobalStrings.LicenseNotValid;
                        return null;
                    }
                    var info = new LicenseInfo();
                    // A missing or non-numeric RegUserId becomes 0, while UserCount in the same
                    // situation becomes -1.
                    info.RegUserId = items.Get("RegUserId").ToInt(0);
                    info.RegUserName = items.Get("RegUserName");
                    info.ProductGuid = items.Get("ProductGuid");
                    info.ProductName = items.Get("ProductGuid");
                    // Only the exact text bool.TrueString ("True"), which EncryptLicenseFile
                    // writes, yields true; any other spelling reads as false.
                    info.IsNetwork = items.Get("IsNetwork") == bool.TrueString;
                    info.UserCount = Utils.ToInt(items.Get("UserCount"), -1);
                    info.LicenseNumber = items.Get("LicenseNumber");
                    info.SerialNumber = items.Get("SerialNumber");
                    info.CompanyName = items.Get("CompanyName");
                    info.Tel = items.Get("Tel");
                    info.Address = items.Get("Address");
                    info.RegDt = items.Get("RegDt");
                    info.CPUID = items.Get("CPUID");
                    info.MAINBOARDID = items.Get("MAINBOARDID");
                    info.DISKDRIVEID = items.Get("DISKDRIVEID");
                    info.MacAddress = items.Get("MacAddress");
                    info.Email = items.Get("Email");
                    info.PostNo = items.Get("PostNo");
                    info.RegKey = items.Get("RegKey");
                    // The decrypted temp file is removed only on this success path; the early
                    // return above and the exception path leave it on disk.
                    if (!string.IsNullOrWhiteSpace(dest) && File.Exists(dest))
                        File.Delete(dest);
                    msg = string.Empty;
                    return info;
                }
            }
            catch
            {
                // Any failure in decryption, JSON parsing or file access is swallowed and reported
                // only as a null result.
                return null;
            }
            // Reached when the source file does not exist.
            return null;
        }

        /// <summary>
        /// 修改授权
        /// </summary>
        private static bool EncryptLicenseFile(object info, object destFile, out string msg)
        {
            msg = string.Empty;
            List<CacheSettingItem> items;
            CacheSettingItem item;
            // Builds one name/value item per field in a fixed order, and each name must match the
            // one DecryptLicenseFile looks up; these casts sit outside the try, so a
            // non-LicenseInfo argument throws instead of returning false.
            items = new List<CacheSettingItem>();
            item = new CacheSettingItem();
            item.Name = "RegUserId";
            item.Value = ((LicenseInfo)info).RegUserId.ToString();
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "RegUserName";
            item.Value = ((LicenseInfo)info).RegUserName;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "ProductGuid";
            item.Value = ((LicenseInfo)info).ProductGuid;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "IsNetwork";
            item.Value = ((LicenseInfo)info).IsNetwork ? bool.TrueString : bool.FalseString;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "UserCount";
            item.Value = ((LicenseInfo)info).UserCount.ToString();
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "LicenseNumber";
            item.Value = ((LicenseInfo)info).LicenseNumber;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "SerialNumber";
            item.Value = ((LicenseInfo)info).SerialNumber;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "CompanyName";
            item.Value = ((LicenseInfo)info).CompanyName;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "Tel";
            item.Value = ((LicenseInfo)info).Tel;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "Address";
            item.Value = ((LicenseInfo)info).Address;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "RegDt";
            item.Value = ((LicenseInfo)info).RegDt;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "CPUID";
            item.Value = ((LicenseInfo)info).CPUID;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "MAINBOARDID";
            item.Value = ((LicenseInfo)info).MAINBOARDID;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "DISKDRIVEID";
            item.Value = ((LicenseInfo)info).DISKDRIVEID;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "MacAddress";
            item.Value = ((LicenseInfo)info).MacAddress;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "Email";
            item.Value = ((LicenseInfo)info).Email;
            items.Add(item);
            item = new CacheSettingItem();
            item.Name = "PostNo";
            item.Value = ((LicenseInfo)info).PostNo;
            items.Add(item);
            try
            {
                string json = JsonHelper.Serialize(items);
                string[] punctuations = SystemKey.LicenseKey.Split('-');
                var count = punctuations.Length;
                // Applies AES once per key segment from first to last, the reverse of the decode
                // loop in DecryptLicenseFile.
                for (int i = 0; i < count; i++)
                {
                    json = AES.Encode(json, punctuations[i]);
                }
                // The AES-encoded text is staged in a timestamped temp file beside the executable,
                // then file-encrypted with FileKey into destFile.
                string sourceFileName = string.Format(@"{0}\License{1}.tmp", Application.StartupPath, DateTime.Now.ToString("yyyyMMddHHmmss"));
                FileHelper.WriteText(json, sourceFileName, true);
                EncryptFileHelper.EncryptFile(sourceFileName, (string)destFile, SystemKey.FileKey);
                if (System.IO.File.Exists(sourceFileName))
                {
                    // A failure to delete the staging file is ignored and does not change the true
                    // result.
                    try
                    {
                        System.IO.File.Delete(sourceFileName);
                    }
                    catch { }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from serializing, encoding or writing becomes false, with its
                // message returned in msg.
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 加密狗授权
        /// </summary>
        private static DogInfo DogItem
        {
            get
            {
                // Cached lazily: the first read runs GetDogInfo and keeps the result, even a
                // failed one, for the rest of the process; IsRegistered calls GetDogInfo directly
                // and bypasses this cache.
                if (_dogItem == null)
                {
                    _dogItem = GetDogInfo();
                }
                return _dogItem;
            }
        }
        private static DogInfo _dogItem;
        /// <summary>
        /// 获取当前软件实例的加密狗授权信息
        /// </summary>
        /// <returns>加密狗授权信息</returns>
        public static DogInfo GetDogInfo()
        {
            // IsNormal starts false and is set true only after every check below passes; each
            // failing check returns early with its own message.
            DogInfo result = new DogInfo();
            result.IsNormal = false;
            try
            {
                if (!DogHelper.IsHas())
                {
                    result.Message = "没有查找到相关的加密狗授权信息,请连接正确的加密狗.";
                    return result;
                }

                var id = DogHelper.GetID();
                if (string.IsNullOrWhiteSpace(id))
                {
                    result.Message = "读取加密狗序列号失败.";
                    return result;
                }
                // A dongle whose id appears in HMDDosId is rejected before its contents are read.
                if (HMDDosId.Contains(id))
                {
                    result.Message = "为黑色 ";
                    return result;
                }

                string str = string.Empty;
                var isOK = DogHelper.ReadString(out str);
                // The raw text is split on NUL characters with empty parts dropped, so only the
                // first non-empty segment is treated as the payload.
                var values = str.Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);
                if (!isOK)
                {
                    result.Message = "授权验证失败.";
                    return result;
                }
                if (values.Length == 0)
                {
                    result.Message = "加密狗中没有授权信息.";
                    return result;
                }
                str = values[0];
                if (string.IsNullOrWhiteSpace(str))
                {
                    result.Message = "加密狗中的授权信息为空.";
                    return result;
                }

                // Dongle data carries two layers: DES keyed with the fifth dash-separated segment
                // of LicenseKey, then AES keyed with the first. LicenseKey therefore needs at
                // least five segments, or the indexing throws and the catch returns the exception
                // message.
                var nums = SystemKey.LicenseKey.Split('-');
                var firstKey = nums[0];
                var punctuation = nums[4];
                str = DES.Decode(str, punctuation);
                str = AES.Decode(str, firstKey);
                var items = JsonHelper.Deserialize<List<NameValueItem>>(str);
                if (items == null || items.Count == 0)
                {
                    result.Message = "解密狗授权信息失败";
                    return result;
                }
                result.CompanyName = items.GetValue("CompanyName");
                result.ProductGuid = items.GetValue("ProductGuid");
                result.RegDt = items.GetValue("RegDt");
                // The fields are validated in a fixed order (customer id, company name, date,
                // product GUID), so the message names the first one that fails.
                result.RegeditCustomerID = items.GetValue(FieldDatas.RegeditCustomerID);
                if (!result.RegeditCustomerID.HasValue())
                {
                    result.Message = "授权客户编号为空.";
                    return result;
                }
                if (string.IsNullOrWhiteSpace(result.CompanyName))
                {
                    result.Message = "授权公司名称为空.";
                    return result;
                }
                if (string.IsNullOrWhiteSpace(result.RegDt))
                {
                    result.Message = "授权日期为空.";
                    return result;
                }
                if (string.IsNullOrWhiteSpace(result.ProductGuid))
                {
                    result.Message = "授权产品编号为空.";
                    return result;
                }
                // Only the count of dash-separated parts is checked: the standard GUID form has
                // five parts and passes, but so does any text such as a-b-c-d-e.
                if (result.ProductGuid.Split('-').Length != 5)
                {
                    result.Message = "授权产品编号不正确.";
                    return result;
                }
                if (!DateTimeHelper.IsDateString(result.RegDt))
                {
                    result.Message = "授权日期不正确.";
                    return result;
                }
                result.IsNormal = true;
            }
            catch (Exception ex)
            {
                // The exception is logged, its message is returned to the caller, and the result
                // stays marked as not normal.
                log.Error(ex.Message);
                result.Message = ex.Message;
                result.IsNormal = false;
            }
            return result;
        }

        /// <summary>
        /// 判断是否为试用版本
        /// </summary>
        public static bool IsTrial
        {
            get { return Type == ProductType.Trial; }
        }

        /// <summary>
        /// 判断是否为试用版本并显示提示
        /// </summary>
        public static bool IsTrialTip(bool allowShowMessage = true)
        {
            // With allowShowMessage false this is a silent check, equivalent to IsTrial.
            if (Type == ProductType.Trial)
            {
                if (allowShowMessage)
                {
                    XtraMessageBox.Show("当前版本是试用版,部份功能不可用!");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否加密狗授权注册
        /// </summary>
        private static bool IsRegDog()
        {
            // The message is discarded; IsReg uses only the boolean.
            string msg = string.Empty;
            return IsRegistered(out msg);
        }
        /// <summary>
        /// 判断加密狗软件是否已授权
        /// </summary>
        /// <param name="msg">错误信息提升</param>
        /// <returns>返回true为已授权,返回false授权不正确</returns>
        public static bool IsRegistered(out string msg)
        {
            msg = string.Empty;
            bool result = false;
            // Unlike IsReg, which lets trial builds through, this reports a trial build as not
            // registered.
            if (Type == ProductType.Trial)
            {
                msg = "当前版本是试用版.";
                return result;
            }
            // Reads the dongle afresh on every call instead of using the cached DogItem.
            DogInfo item = GetDogInfo();
            if (item.IsNormal)
                return true;
            msg = item.Message;
            return result;
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        private static void ExitSystem()
        {
            // Stops the message loop on the current thread, then closes all application windows,
            // and finally terminates the process with exit code 0, so no code after the call runs.
            Application.ExitThread();
            Application.Exit();
            Environment.Exit(0);
        }
    }
}
