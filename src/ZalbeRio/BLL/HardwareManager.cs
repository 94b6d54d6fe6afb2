/*
 * Gathers this machine's hardware identifiers and keeps one snapshot in two places: an in-memory
 * cache and a JSON file in the App_Data folder under the startup folder. Get returns the cached
 * snapshot while it is under 24 hours old by server time. Otherwise it builds a new one through
 * GetHardwareInfo, writes it to the file through Update and caches it again. GetByJson loads the
 * file's contents into the same cache key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using ZalbeRio.Common;
using ZalbeRio.Caching;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 硬件验证
    /// </summary>
    public class HardwareManager : BaseManager
    {
        /// <summary>
        /// Sets the cache key and file name before any static member that builds paths from them is
        /// used.
        /// </summary>
        static HardwareManager()
        {
            CACHE_KEY_HardwareInfo = "cache_VersionHardware";
            FileName = "Hardware.Json";
        }

        private static readonly string CACHE_KEY_HardwareInfo;
        private static string FileName;
        private static string FilePath { get { return System.Windows.Forms.Application.StartupPath + "\\App_Data"; } }
        private static string PathFileName { get { return FilePath + "\\" + FileName; } }

        public static DBHardware Get()
        {
            DBHardware entity = new DBHardware();

            #region 硬件信息 从缓存中读取 如果没有则新生成
            List<DBHardware> items = new List<DBHardware>();
            // The cache entry is read as a list of snapshots, and only its first item is checked.
            object obj = MyCache.Get(CACHE_KEY_HardwareInfo);
            if (obj != null)
            {
                items = (List<DBHardware>)obj;
                if (items != null && items.Count > 0)
                {
                    entity = items.FirstOrDefault();

                    //未超过24小时则直接使用缓存
                    DateTime now = GetServerDateTime();
                    // Age is measured against server time. For example, a snapshot created at
                    // 10:00 is still returned the next day at 09:59 (23.98 hours), but it is
                    // rebuilt from 10:00 on.
                    TimeSpan timeSpan = now.Subtract(entity.CreateDt);
                    if (timeSpan.TotalHours < 24)
                    {
                        return entity;
                    }
                }
            }

            // Reached on a cache miss, an empty list or a stale snapshot.
            entity = GetHardwareInfo();
            // Null means a hardware read threw. Nothing is saved or cached then, so the next call
            // tries again.
            if (entity == null)
            {
                return entity;
            }
            items = new List<DBHardware>();
            items.Add(entity);
            // The file is overwritten with a one-item list, and that same list is then cached.
            Update(items);
            MyCache.Add(CACHE_KEY_HardwareInfo, items);

            #endregion

            return entity;
        }
        private static List<DBHardware> GetByJson()
        {
            // An empty file is created first so the read below finds a file. Empty or whitespace
            // content returns null and adds no cache entry.
            if (!File.Exists(PathFileName))
            {
                FileHelper.WriteText(string.Empty, PathFileName, true);
            }
            string strTraces = File.ReadAllText(PathFileName, Encoding.UTF8);
            if (string.IsNullOrWhiteSpace(strTraces))
            {
                return null;
            }

            List<DBHardware> items = JsonHelper.Deserialize<List<DBHardware>>(strTraces);

            //缓存添加
            MyCache.Add(CACHE_KEY_HardwareInfo, items, new System.Web.Caching.CacheDependency(PathFileName));

            return items;
        }

        private static void Update(List<DBHardware> items)
        {
            string text = JsonHelper.Serialize(items);
            FileHelper.WriteText(text, PathFileName, true);
        }

        /// <summary>
        /// 获取本机的硬件信息
        /// </summary>
        /// <returns></returns>
        private static DBHardware GetHardwareInfo()
        {
            // Any exception from the hardware helpers is swallowed and reported as null.
            try
            {
                DBHardware entity = new DBHardware();
                entity.MacAddress = HardwareHelper.MacAddress;
                entity.CPUID = HardwareHelper.CPUID;
                entity.MainBoardID = HardwareHelper.MainBoardID;
                entity.DiskDriveID = HardwareHelper.DiskDriveID;
                entity.MachineName = HardwareHelper.MachineName;
                entity.CreateDt = BaseManager.GetServerDateTime();
                entity.IPAddress_Public = HardwareHelper.IPAddress_Public;
                entity.IPAddress_Place = HardwareHelper.IPAddress_Place;
                return entity;
            }
            catch
            {
                return null;
            }
        }
    }
}
