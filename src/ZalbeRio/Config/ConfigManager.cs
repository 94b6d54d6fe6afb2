/*
 * Reads and writes named application settings stored as rows of the TSetting table. The static
 * properties read through a process-wide cache that loads every setting row in one query and keeps
 * the list under a single key until ClearCache removes it. The GetValueTo methods instead query
 * the database on each call. The Update overloads that use the shared context change a row's Value
 * text, save it and clear the cache, so the next cached read reloads all rows; the overload taking
 * a caller's context leaves the cache alone.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Data.Entity;
using ZalbeRio.Caching;

namespace ZalbeRio.Config
{
    public class ConfigManager : BaseConfig
    {
        public const string CACHE_SETTING_ALL = "CACHE_SETTING_ALL";

         #region 成员属性
        /// <summary>
        /// 是否自动修复检测不通过结果
        /// </summary>
        public static bool AutoRepairSelfCheck { get { return GetBoolValueFromCache("AutoRepairSelfCheck"); } }

        public static string Version { get { return (string)GetStringValueFromCache("Version"); } }

        /// <summary>
        /// 每日有多少未行使巡检工作
        /// </summary>
        public static int TotalNotCountTime { get { return GetIntValueFromCache("TotalNotCountTime").Value; } }

        //是否允许返修组对自己组内的返修进行自检
        public static bool AllowRepairSelf { get { return GetBoolValueFromCache("AllowRepairSelf"); } }

        /// <summary>
        /// 是否开启巡检作业（设备自检）
        /// </summary>
        public static bool EnabledCheckWork { get { return GetBoolValueFromCache("EnabledCheckWork"); } }

        /// <summary>
        /// 任务提醒方式（0不提醒，1短信，2邮件，3短信+邮件）
        /// </summary>
        public static int RemindType { get { return GetIntValueFromCache("RemindType").Value; } }

        /// <summary>
        /// 超时提醒参数（增加天数）
        /// </summary>
        public static int RemindAddDay { get { return GetIntValueFromCache("RemindAddDay").Value; } }

        //消息附件文件最大尺寸(MB).
        public static int MessageAttachmentMaxSize { get { return GetIntValueFromCache("MessageAttachmentMaxSize", defaultValue: 1).Value; } }
        #endregion

        /// <summary>
        /// Applies the items in order through the single-setting overload. The first result with a
        /// negative code is returned at once, and items saved before it stay saved. Success returns
        /// code 1 rather than a row count.
        /// </summary>
        public static ReturnInfo Update(List<CacheSettingItem> items)
        {
            try
            {
                foreach (var item in items)
                {
                    ReturnInfo r = ConfigManager.Update(item.Name, item.Value);
                    if (r.Code < 0)
                    {
                        return r;
                    }
                }

                ClearCache();
                return new ReturnInfo(1, "");
            }
            catch (Exception e) {
                return new ReturnInfo(-1, e.Message);
            }
        }

        public static ReturnInfo Update(string name, object value)
        {
            try
            {
                var context = DbContextHelper.InsDbContext;
                // If no row has this name, old is null and the assignment below throws; the catch
                // turns that into code -1 with the exception message.
                var old = context.TSetting.FirstOrDefault(e => e.Name == name);
                // A value that fails HasValue is stored as empty text; otherwise its ToString form
                // is stored.
                if (value.HasValue())
                    old.Value = value.ToString();
                else
                    old.Value = string.Empty;

                int r = context.SaveChanges();
                // Clearing after the save makes the cached properties reload the changed value on
                // their next read.
                ClearCache();
                return new ReturnInfo(r, "");
            } catch (Exception e)
            {
                return new ReturnInfo(-1, e.Message);
            }
        }

        /// <summary>
        /// Saves through the caller's context and does not clear the cache, so cached reads keep
        /// the old value until ClearCache is called.
        /// </summary>
        public static ReturnInfo Update(ServiceDBEntities context, string name, object value)
        {
            try
            {
                var old = context.TSetting.FirstOrDefault(e => e.Name == name);
                if (value.HasValue())
                    old.Value = value.ToString();
                else
                    old.Value = string.Empty;

                return new ReturnInfo(context.SaveChanges(), "");
            }
            catch (Exception e)
            {
                return new ReturnInfo(-1, e.Message);
            }
        }

        /// <summary>
        /// Queries the database directly and bypasses the cache; a missing name or any exception
        /// yields an empty string rather than an error.
        /// </summary>
        public static string GetValueToString(string name)
        {
            string v;
            try
            {
                var model = DbContextHelper.InsDbContext.TSetting.FirstOrDefault(e => e.Name == name);
                if (model != null)
                    v = (string)model.Value;
                else
                    v = string.Empty;
            }
            catch
            {
                v = string.Empty;
            }
            return v;
        }

        public static int? GetValueToInt(string name, int? defaultValue = 0)
        {
            return GetValueToString(name).ToIntOrNull(defaultValue);
        }

        public static DateTime? GetValueToDateTime(string name, DateTime? defaultValue = null)
        {
            return DateTimeHelper.ToDateTime((object)GetValueToString(name), defaultValue);
        }

        public static bool GetValueToBool(string name, bool defaultValue = false)
        {
            // Matches "true" and "ok" case-insensitively and "1" exactly. For example, "OK" gives
            // true, while "yes", "0" or the empty string from a missing setting give false.
            var v = GetValueToString(name);
            if (v.ToLower() == "true")
                return true;
            if (v == "1")
                return true;

            if (v.ToLower() == "ok")
                return true;

            return false;
        }

        /// <summary>
        /// Unlike GetValueToString, a missing name throws, with the name in the message.
        /// </summary>
        public static TSetting GetSetting(string name)
        {
            var model = DbContextHelper.InsDbContext.TSetting.FirstOrDefault(e => e.Name == name);
            if (model == null) {
                throw new Exception("找不到这个配置名：" + name);
            }
            return model;
        }

        public static List<TSetting> GetAllSettingFromCache()
        {
            // Every caller shares the one cached list object, which stays until ClearCache removes
            // the key.
            var obj = MyCache.Get("TSetting_All");
            if (obj != null)
            {
                return (List<TSetting>)obj;
            }
            var items = DbContextHelper.InsDbContext.TSetting.ToList();
            MyCache.Add("TSetting_All", items);
            return items;
        }

        public static string GetStringValueFromCache(string name)
        {
            var setting = GetAllSettingFromCache().Where(e => e.Name == name).FirstOrDefault();
            // A name absent from the cached list throws, so the static properties throw for
            // settings with no row.
            if (setting == null) {
                throw new Exception("找不到这个配置名：" + name);
            }

            return (string)setting.Value;
        }

        public static int? GetIntValueFromCache(string name, int? defaultValue = 0)
        {
            var v = GetStringValueFromCache(name);
            return v.ToIntOrNull(defaultValue);
        }

        public static bool GetBoolValueFromCache(string name, bool defaultValue = false)
        {
            return GetStringValueFromCache(name).ToBool(defaultValue);
        }

        public static void ClearCache()
        {
            MyCache.Remove("TSetting_All");
        }

        private static bool IsCache
        {
            get
            {
                return ConfigManager.GetValueToBool("UseCache");
            }
        }
    }
}
