/*
 * Keeps a list of login records in one JSON file, LoginUser.json, in a ConfigCache folder under
 * the application's startup directory. Reads go through JsonCacheHelper with the key
 * "LoginUser_LoginUser", which is CacheName formatted with FileName. Every write serializes the
 * whole list and passes it to FileHelper.WriteText. Update merges one record by UserCode and
 * stamps its last login time, Delete only clears the Remember flag, and Get and GetList return
 * null rather than an empty result when the file is missing or ReadJson yields null.
 */
using ZalbeRio.Caching;
using ZalbeRio.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalbeRio.BLL
{
    public class LoginUserManager : BaseManager
    {
        /// <summary>
        /// The {0} placeholder is always filled with FileName, so every method uses this same
        /// single key.
        /// </summary>
        static readonly string CacheName = "LoginUser_{0}";
        static string FileName = "LoginUser";
        /// <summary>
        /// 缓存对象文件所在目录
        /// </summary>
        static string FilePath
        {
            get
            {
                // PathFileName appends FileName and ".json" to this, giving for example
                // <startup>/ConfigCache/LoginUser.json.
                return System.Windows.Forms.Application.StartupPath + "/ConfigCache/";
            }
        }

        /// <summary>
        /// 缓存对象文件完整路径（包括文件名称）
        /// </summary>
        static string PathFileName
        {
            get
            {
                return FilePath + FileName + ".json";
            }
        }

        /// <summary>
        /// 取消记住该用户
        /// </summary>
        /// <param name="userCode"></param>
        public static void Delete(string userCode)
        {
            //取得判断是否存在缓存键
            var cacheKeys = string.Format(CacheName, FileName);
            if (!File.Exists(PathFileName))
            {
                return;
            }
            var list = JsonCacheHelper<LoginUserItem>.ReadJson(PathFileName, cacheKeys);
            if (list == null)
            {
                return;
            }
            foreach (var item in list)
            {
                if (item.UserCode == userCode)
                {
                    // Every entry with a matching code is flagged, not just the first. Entries are
                    // never removed here, so Get can still return them afterwards.
                    item.Remember = false;
                }
            }
            
            //移除缓存项
            ZalbeRio.Caching.MyCache.Remove(cacheKeys);
            Update(list);
        }
        /// <summary>
        /// 更新解析到的数据
        /// </summary>
        /// <param name="data">解析后的json数据</param>
        public static void Update(LoginUserItem data)
        {
            //取得判断是否存在缓存键
            var cacheKeys = string.Format(CacheName, FileName);
            var JsonLst = new List<LoginUserItem>();
            if (File.Exists(PathFileName))
            {
                JsonLst = JsonCacheHelper<LoginUserItem>.ReadJson(PathFileName, cacheKeys);
            }
            // A missing file leaves JsonLst as the empty list created above, so that case falls
            // through to the append branch. This branch only handles a null returned by ReadJson.
            if (JsonLst == null)
            {
                JsonLst = new List<LoginUserItem>();
                data.LastLoginDt = GetServerDateTime();
                JsonLst.Add(data);
            }
            else if (JsonLst.Where(e=>e.UserCode == data.UserCode).Count()>0)
            {
                // Before merging, entries with a null or empty UserCode are dropped, so saving
                // here also prunes the file. The other two branches keep such entries.
                JsonLst = JsonLst.Where(e => e.UserCode != null && e.UserCode != "").ToList();
                foreach (var item in JsonLst)
                {
                    if (item.UserCode == data.UserCode)
                    {
                        item.UserName = data.UserName;
                        item.Password = data.Password;
                        item.Remember = data.Remember;
                        // The stored time comes from GetServerDateTime, and GetList orders records
                        // by it.
                        item.LastLoginDt = GetServerDateTime();
                    }
                }
            }
            else
            {
                data.LastLoginDt = GetServerDateTime();
                JsonLst.Add(data);
            }

            // Saves the full merged list through the list overload, which serializes all entries,
            // not only the changed one.
            Update(JsonLst);
        }

        /// <summary>
        /// 更新解析到的数据
        /// </summary>
        /// <param name="data">解析后的json数据</param>
        public static void Update(List<LoginUserItem> data)
        {
            //将自定义的类集合序列化并保存到文件中
            FileHelper.WriteText(JsonHelper.Serialize<List<LoginUserItem>>(data), PathFileName, true);
        }

        /// <summary>
        /// 根据标识读取相应的数据
        /// </summary>
        /// <param name="userCode">标识符</param>
        public static LoginUserItem Get(string userCode)
        {
            if (!File.Exists(PathFileName))
            {
                return null;
            }
            //取得判断是否存在缓存键
            var cacheKeys = string.Format(CacheName, FileName);
            //反序列化json串转换成指定的类
            var list = JsonCacheHelper<LoginUserItem>.ReadJson(PathFileName, cacheKeys);
            if (list == null)
            {
                return null;
            }
            // Returns the first record whose code matches, or null if none does.
            return list.Where(e => e.UserCode == userCode).FirstOrDefault();
        }

        /// <summary>
        /// 获取取TopCount个缓存项数据
        /// </summary>
        public static List<LoginUserItem> GetList(bool remember, int topCount = 20)
        {
            if (!File.Exists(PathFileName))
            {
                return null;
            }
            //取得判断是否存在缓存键
            var cacheKeys = string.Format(CacheName, FileName);
            //反序列化json串转换成指定的类
            var list = JsonCacheHelper<LoginUserItem>.ReadJson(PathFileName, cacheKeys);
            if (list == null)
            {
                return null;
            }
            // Example: with 25 records whose Remember equals the argument, the 20 with the latest
            // LastLoginDt are returned, newest first. A topCount of zero yields an empty list.
            return list.Where(e => e.Remember == remember).OrderByDescending(e => e.LastLoginDt).Take(topCount).ToList();
        }
        /// <summary>
        /// 清理缓存
        /// </summary>
        public static void ClearCache()
        {
            // Targets the whole ConfigCache folder rather than only LoginUser.json.
            ZalbeRio.Common.FileHelper.DeleteFolder(FilePath, true);
        }
    }
}
