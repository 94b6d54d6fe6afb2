/*
 * Wraps one ASP.NET cache instance behind static methods used by the JSON readers. Entries are
 * stored without expiry at above-normal priority, optionally tied to a dependency, and can be
 * read, removed by key, removed by a regular expression over keys, or all removed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Text.RegularExpressions;

namespace ZalbeRio.Caching
{
    public class MyCache
    {
        /// <summary>
        /// Set once by the static constructor and shared by every call for the life of the
        /// application domain.
        /// </summary>
        private static readonly Cache _cache;
        /// <summary>
        /// System.Web.HttpContext.Current.Cache与HttpRuntime.Cache
        /// 在整个系统运行周期内，HttpRuntime.Cache都不会变，而HttpContext.Current在不同页面上可能会改变
        /// 1.
        ///     验证证实：
        /// HttpRuntime.Cache用到的是全局变量（而且只实例化了一次），两个Session共享同一个Cache，更新Cache的操作对于其它Session是同步的。 
        /// HttpContext.Current.Cache引用Per-request的实例，不是共享的，当一个Session对Cache进行更改后，对象B在其它的Session中不受影响。
        /// 2.
        ///  Asp.net中HttpRuntime.Cache和HttpContext.Current.Cache有什么区别？
        /// asp.net缓存技术包括数据缓存、页面输出缓存和页面部分缓存。其中数据缓存又分为HttpRuntime.Cache和System.Web.HttpContext.Current.Cache，他们底层数据都是同一个数据源，都添加缓存不过都可以取到，个人人为它俩只是console时用到的缓存机制不同。
        /// 详解：HttpRuntime.Cache 在System.Web.HttpRuntime.Cache，是一个应用程序级别上的缓存技术。它和 System.Web.HttpContext.Current.Cache在底层实现是完全一样的。都是调用 System.Web.Caching。
        /// Cache缓存。不过也有一些细微的差别，对于一般的Web应用程序，建议您使用HttpContext.Current。 Cache.如果您的代码也会被用于非Web程序，则建议使用HttpRuntime. Cache。对于一个Web应用程序，您如果使用HttpRuntime. Cache缓存了一个对象实例，则这个对象实 例将被所有的请求共享（非自愿地，强烈建议您不要这样使用）；而HttpContext.Current.Cache不存在这样的问题，它将同一个对象 实例限制在一次请求中。在一次请求中，无论您使用的是HttpRuntime.Cache还是HttpContext.Current.Cache访问，其底层都 是调用HttpRuntime. _cache，所以用的都是同一个缓存池。不过，HttpContext.Current.Cache只是 HttpRuntime.Cache的包装，两者互有差异。 
        /// 优缺点：
        /// 缓存数据和缓存页面输出：
        ///     缓存数据就是内存中保存哪些变量、数组之类的数据。
        ///     缓存页面输出就是缓存一个页面（.aspx）。
        ///缓存和会话对象的区别：
        ///     1.影响范围不同
        ///         缓存影响的是所有的用户，Session（会话）只影响单个用户。
        ///     2.生命周期不同
        ///         缓存的生存周期是持续性的，跨会话的，并不像会话一样生命周期很短暂。
        ///缓存的用法：
        /// Cache和Application一样允许将一个常用的变量一次性写入内存，然后被所有用户使用。
        /// Cache同样也是一个类似Dictionary类型对象的键/值数组。你可以向其中加入需要缓存的对象。
        /// Cache在很大程度上取代了原来在.net下程序设计中Application的地位。
        ///使用HttpRuntime.Cache时注意：
        ///HttpRuntime.Cache的失效时间是不可以编辑的
        ///添加cache时间，最好指定一个缓存绝对过期时间。
        /// </summary>
        static MyCache()
        {
            // The static constructor runs once, on first use of the class; inside a request
            // HttpContext.Current is set and its Cache is used, otherwise HttpRuntime.Cache is
            // used.
            if (HttpContext.Current != null)
                _cache = HttpContext.Current.Cache;
            else
                _cache = HttpRuntime.Cache;
        }

        /// <summary>
        /// Private so the class is only used through its static members.
        /// </summary>
        private MyCache()
        {
        }

        /// <summary>
        /// 清除系统中的所有缓存
        /// </summary>
        public static void Clear()
        {
            var list = _cache.GetEnumerator();
            while (list.MoveNext())
            {
                _cache.Remove(list.Key.ToString());
            }
        }
        /// <summary>
        /// 通过Key读取缓存
        /// </summary>
        public static object Get(string key)
        {
            // Returns null when the key is absent or the entry was removed, for example after its
            // dependency changed.
            return _cache[key];
        }
        /// <summary>
        /// 新增Cache,使用默认失效策略
        /// </summary>
        public static void Add(string key, object obj)
        {
            // A null dependency stores the entry with no link to any file.
            Add(key, obj, null);
        }

        /// <summary>
        /// 新增Cache，指定文件或者缓存依赖，目标源头有变化，这边缓存也更新
        /// </summary>
        public static void Add(string key, object obj, CacheDependency dep)
        {
            // Insert replaces any entry with the same key; DateTime.MaxValue and TimeSpan.Zero
            // mean no absolute and no sliding expiry, so the entry stays until it is removed, its
            // dependency changes, or memory pressure evicts it.
            _cache.Insert(key, obj, dep, System.DateTime.MaxValue, System.TimeSpan.Zero,
                CacheItemPriority.AboveNormal, null);
        }
        /// <summary>
        /// 通过Key删除
        /// </summary>
        public static void Remove(string key)
        {
            _cache.Remove(key);
        }
        /// <summary>
        /// 正则表达式清除缓存
        /// </summary>
        /// <param name="pattern"></param>
        public static void RemoveByPattern(string pattern)
        {
            var dels = _cache.GetEnumerator();
            // Matching ignores case and may hit anywhere in a key, so the pattern grid removes
            // both GridList and vgrid_1.
            var reg = new Regex(pattern, RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnoreCase);

            while (dels.MoveNext())
            {
                if (reg.IsMatch(dels.Key.ToString()))
                {
                    _cache.Remove(dels.Key.ToString());
                }
            }
        }
    }
}
