/*
 * Stores named settings (name, value, remark) as a JSON list in a file and reads them back through
 * a cache keyed by the file name. Lookups run over the list from GetAll. Each Update builds a full
 * new list and hands it to the list overload, which serializes the whole list and writes it to the
 * path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZalbeRio.Caching;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// BLL类
    /// </summary>
    public abstract class CacheJsonManager
    {
        /// <summary>
        /// The {0} slot takes only fileName, so "site" gives "ZalbeRio_BLL_CacheJsonManager_site".
        /// Two different paths that share a fileName therefore share one cache key.
        /// </summary>
        private readonly static string CacheName = "ZalbeRio_BLL_CacheJsonManager_{0}";
        public static List<CacheSettingItem> GetAll(string pathFileName, string fileName)
        {
            string cacheKey = string.Format(CacheJsonManager.CacheName, fileName);
            return JsonCacheHelper<CacheSettingItem>.ReadJson(pathFileName, cacheKey);
        }

        /// <summary>
        /// A missing name and any exception both return an empty string, so callers can't tell them
        /// apart from a stored empty value. If several items share the name, the first one wins.
        /// </summary>
        public static string Get(string pathFileName, string fileName, string name)
        {
            try
            {
                CacheSettingItem item = GetAll(pathFileName, fileName).Where(e => e.Name == name).FirstOrDefault();
                if (item == null)
                    return string.Empty;

                return item.Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string Get(List<CacheSettingItem> items, string name)
        {
            // A null or empty list returns an empty string without searching.
            if (items == null || items.Count == 0)
                return string.Empty;

            CacheSettingItem item = items.Where(e => e.Name == name).FirstOrDefault();
            if (item == null)
                return string.Empty;

            return item.Value;

        }

        public static void Update(string pathFileName, string fileName, string name, string value, string remark)
        {
            List<CacheSettingItem> list = new List<CacheSettingItem>();
            // When the file is absent or holds only whitespace, the new file gets a list with just
            // this one setting, and nothing is read through the cache.
            if (!File.Exists(pathFileName) || string.IsNullOrWhiteSpace(File.ReadAllText(pathFileName, Encoding.UTF8)))
            {
                list.Add(CreateSetting(name, value, remark));
                CacheJsonManager.Update(pathFileName, list);
                return;
            }
            List<CacheSettingItem> items = GetAll(pathFileName, fileName);
            // A new name is put at the front of the list, ahead of the existing items.
            if (items.Where(e => e.Name == name).FirstOrDefault() == null)
            {
                CacheSettingItem cacheSetting = CreateSetting(name, value, remark);
                list.Add(cacheSetting);
                list.AddRange(items);
                CacheJsonManager.Update(pathFileName, list);
                return;
            }
            // Keeps the original order. Every item with a matching name gets the new value and
            // remark, so duplicates all change together.
            foreach (var item in items)
            {
                if (item.Name == name)
                {
                    item.Value = value;
                    item.Remark = remark;
                    list.Add(item);
                    continue;
                }
                else
                {
                    list.Add(item);
                }

            }
            CacheJsonManager.Update(pathFileName, list); return;

        }

        public static void Update(string pathFileName, List<CacheSettingItem> data)
        {
            // The whole list is serialized, so each write replaces every setting, not only the
            // changed one.
            string fileContent = JsonHelper.Serialize(data);
            FileHelper.WriteText(fileContent, pathFileName, true);
        }

        /// <summary>
        /// Remark defaults to an empty string when it is omitted.
        /// </summary>
        public static CacheSettingItem CreateSetting(string name, string value, string remark = "")
        {
            CacheSettingItem item = new CacheSettingItem();
            item.Name = name;
            item.Value = value;
            item.Remark = remark;
            return item;
        }
    }
    /// <summary>
    /// BLL类
    /// </summary>
    public class DBHardware : BaseEntity
    {
        public string CPUID { set; get; }
        public string MainBoardID { set; get; }
        public string DiskDriveID { set; get; }
         public string MacAddress { set; get; }
        public string IPAddress_Public{ set; get; }
        public string IPAddress_Place { set; get; }
        public string MachineName { set; get; }
        public DateTime CreateDt{set;get;}
    }
}
