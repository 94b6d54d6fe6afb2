/*
 * Returns a list of entities read from a JSON file and keeps it in the shared cache under a
 * caller-given key, tied to that file, so later calls reuse the cached list until the file
 * changes.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Web;
using System.IO;
using System.Xml.Serialization;
using System.Web.Caching;
namespace ZalbeRio.Caching
{
    /// <summary>  
    /// T是缓存类型
    /// </summary> 
    public class JsonCacheHelper<T> where T : Data.BaseEntity
    {
        public static List<T> ReadJson(string filePathName, string cacheKey)
        {
            //如果有没文件，则创建
            if (!File.Exists(filePathName))
            {
                // Creates the file empty if it is missing, so the read and the file dependency
                // below have a file to use.
                Common.FileHelper.WriteText(string.Empty, filePathName, true);
            }
            //先从缓存中读取，如果有则返回，没有则从json文件中读取，如果json文件中有，则返回缓存化结果，如果json文件中没有，则返回空
            object cacheObj = MyCache.Get(cacheKey);
            if (cacheObj != null)
                return (List<T>)cacheObj;
            string json = File.ReadAllText(filePathName, Encoding.UTF8);
            // A blank file returns null and caches nothing, so each call rereads the file until it
            // has content.
            if (string.IsNullOrWhiteSpace(json))
                return null;
            List<T> items = Common.JsonHelper.Deserialize<List<T>>(json);
            MyCache.Add(cacheKey, items, new CacheDependency(filePathName));
            return items;
        }
    }
}
