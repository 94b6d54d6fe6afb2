/*
 * Reads site settings and redirect entries from XML files under the web application's XmlConfig
 * folder, keeping each parsed "Nodes" root in Caching.MyCache under that file's virtual path.
 * GeneralConfig properties all go through GetGeneralValue, which returns the text of one child
 * element of the root. DBGotoConfig turns every Item element into a Common.DBGoto and searches
 * that list by code and type. Each ClearCache method removes its cache entry, so the next read
 * loads the file again. File paths come from Server.MapPath, so reads need a current HttpContext.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using System.Collections.Generic;

namespace ZalbeRio.Config
{
    /// <summary>
    /// DBSynParameter 的摘要说明。
    /// </summary>
    public class DBSynParameter
    {
        /// <summary>
        /// Api地址
        /// </summary>
        public string ApiUrl { get; set; }
        /// <summary>
        /// 上一次同步的时间
        /// </summary>
        public DateTime LastDateTimes { get; set; }
        /// <summary>
        /// 是否开启
        /// </summary>
        public string Enabled { get; set; }
        /// <summary>
        /// 同步间隔
        /// </summary>
        public int Interval { get; set; }

        public DBSynParameter()
        {
        }


    }

    public class GeneralConfig : BaseConfig
    {

        #region 系统基本配置参数,请不要随意改动,同时要注意程序是否用到此参数
        /// <summary>
        /// 站点XML路径
        /// </summary>
        public static string SitesXmlPath { get { return GetGeneralValue("sitesxmlpath"); } }
        /// <summary>
        /// 当前用户Id
        /// </summary>
        public static int CurrentUserId { get { return Common.Utils.ToInt(GetGeneralValue("currentuserid", false), -1); } }

        ///<summary>
        ///论坛的Url地址
        ///</summary>
        public static string WebSiteUrl_BBS { get { return GetGeneralValue("WebSiteURL_BBS"); } }

        ///<summary>
        ///Cookie域
        ///</summary>
        public static string CookieDomain { get { return GetGeneralValue("cookieDomain"); } }

        ///<summary>
        ///加密KEY
        ///</summary>
        public static string UserPasswordkey { get { return GetGeneralValue("UserPasswordKey"); } }
        ///<summary>
        ///普通首页的Url地址
        ///</summary>
        public static string WebSiteUrl_Web { get { return GetGeneralValue("WebSiteURL_Web"); } }
        ///<summary>
        ///上传服务器的Url地址
        ///</summary>
        public static string WebSiteUrl_Upload { get { return GetGeneralValue("WebSiteURL_Upload"); } }
        ///<summary>
        ///后台管理中心的Url地址
        ///</summary>
        public static string WebSiteUrl_Admin { get { return GetGeneralValue("WebSiteURL_Admin"); } }
        ///<summary>
        ///用户中心的Url地址
        ///</summary>
        public static string WebSiteUrl_User { get { return GetGeneralValue("WebSiteURL_User"); } }

        ///<summary>
        ///文件服务器上传图片相对路径
        ///</summary>
        public static string UploadPath { get { return GetGeneralValue("UploadPath"); } }

        ///<summary>
        ///文件服务器上传图片相对Url地址
        ///</summary>
        public static string UploadUrl { get { return GetGeneralValue("UploadUrl"); } }

        /// <summary>
        /// 缓存配置文件物理路径
        /// </summary>
        public static string CacheXmlPath { get { return GetGeneralValue("cachexmlpath"); } }

        /// <summary>
        /// 上传文件验证码
        /// </summary>
        public static string UploadCheckCode { get { return GetGeneralValue("uploadcheckcode"); } }

        /// <summary>
        /// Looks up the direct child of the root whose name matches key exactly, and XML names are
        /// case-sensitive, so "cookieDomain" and "cookiedomain" are different keys. A missing
        /// element gives an empty string. Passing isCache as false forces a fresh read of the file,
        /// as CurrentUserId does.
        /// </summary>
        public static string GetGeneralValue(string key, bool isCache = true)
        {
            string val;
            try
            {
                var element = GetGeneralConfig(isCache).Element(key);
                if (element != null) val = element.Value;
                else val = string.Empty;
            }
            catch
            {
                // Any failure, such as a missing file, a root not named "Nodes" or no current
                // request, also ends here and becomes an empty string, so callers cannot tell a
                // failure from an empty setting.
                val = string.Empty;
            }
            return val;
        }
        #endregion

        private static string GeneralPath
        {
            get
            {
                // HttpContext.Current is null outside a web request, so evaluating this path there
                // throws.
                return System.Web.HttpContext.Current.Server.MapPath("~/XmlConfig/general.config");
            }
        }
        private static XElement GetGeneralConfig(bool isCache = true)
        {
            const string cacheKey = "~/XmlConfig/general.config";
            XElement config = null;
            // When isCache is false, the cache is not checked, but the freshly loaded root is
            // still handed to the cache below.
            if (isCache)
            {
                object cached = Caching.MyCache.Get(cacheKey);
                if (cached != null)
                    return (XElement)cached;
            }
            // If the root element is not named "Nodes", config is null and the caller's Element
            // call throws.
            config = XDocument.Load(GeneralPath).Element("Nodes");
            // The CacheDependency on the same physical file ties the cached root to that file.
            Caching.MyCache.Add(cacheKey, config, new System.Web.Caching.CacheDependency(GeneralPath));
            return config;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public static void ClearCache()
        {
            // Must stay equal to the key used in GetGeneralConfig, or this call removes nothing.
            const string cacheKey = "~/XmlConfig/general.config";
            Caching.MyCache.Remove(cacheKey);
        }
    }


    /// <summary>
    /// 网站301跳转业务类
    /// </summary>
    public class DBGotoConfig : BaseConfig
    {
        public static Common.DBGoto GetURLRedirect(int code, string type)
        {
            // Types are lowercased when the file is parsed, and the argument is lowercased here,
            // so "Article" matches a stored "ARTICLE". A null type throws. The caller gets a new
            // DBGoto built from the match, not the list's instance.
            var item = GetGotoItemList().Where(e => e.Code == code && e.Type == type.ToLower()).FirstOrDefault();
            if (item == null) return null;
            return new Common.DBGoto(item.Code, item.Type, item.Title, item.Text, item.Url);
        }

        public static List<Common.DBGoto> GetGotoItemList()
        {
            List<Common.DBGoto> list = new List<Common.DBGoto>();
            // Descendants finds Item elements at any depth under the root. The list is rebuilt on
            // every call, even when the root comes from the cache.
            foreach (XElement element in GetDBGotoItemConfig().Descendants("Item"))
            {
                // An Item missing any of Code, Type, Title, Text or Url throws here or below, and
                // nothing in this method catches it.
                var code = Common.Utils.ToInt(element.Element("Code").Value, -1);
                var type = element.Element("Type").Value.ToLower();
                var title = element.Element("Title").Value;
                var text = element.Element("Text").Value;
                var url = element.Element("Url").Value;
                var dbgoto = new Common.DBGoto(code, type, title, text, url);
                list.Add(dbgoto);
            }
            return list;
        }

        private static string DBGotoItemConfigPath { get { return System.Web.HttpContext.Current.Server.MapPath("~/XmlConfig/301Redirect.config"); } }
        private static XElement GetDBGotoItemConfig()
        {
            const string cacheKey = "~/XmlConfig/301Redirect.config";
            object cached = Caching.MyCache.Get(cacheKey);
            if (cached == null)
            {
                var config = (XElement)XDocument.Load(DBGotoItemConfigPath).Element("Nodes");
                // No file dependency is passed here, so edits to the redirect file need
                // ClearURLRedirectConfigCache before they are read.
                Caching.MyCache.Add(cacheKey, config);
                return config;
            }
            else
                return (XElement)cached;
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public static void ClearURLRedirectConfigCache()
        {
            // Must stay equal to the key in GetDBGotoItemConfig.
            const string cacheKey = "~/XmlConfig/301Redirect.config";
            Caching.MyCache.Remove(cacheKey);
        }
    }

    public class UserConfig : BaseConfig
    {

    }

}
