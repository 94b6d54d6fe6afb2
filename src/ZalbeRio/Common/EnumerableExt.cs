/*
 * Extension helpers for sequences: projecting arrays, lists and enumerables into new arrays,
 * removing the items a predicate matches, running an action per item, and looking up a value by
 * name in lists of name/value records. The three Cast overloads share one rule: a null converter
 * or an empty source yields null rather than an empty array. The list overload hands its work to
 * the enumerable one. The methods keep no shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZalbeRio.Common
{
    public static class EnumerableExt
    {
        /// <summary>
        /// 类型转换
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="src"></param>
        /// <param name="func"></param>
        /// <param name="ignoreValue"></param>
        /// <param name="isEnableIgnore"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TResult[] Cast<TSource, TResult>(this TSource[] src, ChangeTypeFunc<TSource, TResult> func, TResult ignoreValue = default(TResult), bool isEnableIgnore = false)
        {
            // A null converter returns null at once, before the source is read.
            if (func != null)
            {
                // The capacity is preset to the source length because every element is projected
                // and none are skipped.
                List<TResult> tempList = new List<TResult>(src.Length);
                foreach (var v in src)
                {
                    tempList.Add(func(v));
                }
                if (tempList.Count > 0)
                {
                    return tempList.ToArray();
                }
                else
                {
                    // An empty source gives null, not an empty array, so callers must check for
                    // null: an input of new int[0] returns null.
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TResult[] Cast<TSource, TResult>(this IList<TSource> src, ChangeTypeFunc<TSource, TResult> func)
        {
            // The cast to IEnumerable makes this call bind to the overload below rather than to
            // itself.
            return Cast<TSource, TResult>((IEnumerable<TSource>)src, func);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TResult[] Cast<TSource, TResult>(this IEnumerable<TSource> src, ChangeTypeFunc<TSource, TResult> func)
        {
            if (func != null)
            {
                List<TResult> tempList = new List<TResult>();
                // A null source throws here when it is enumerated.
                foreach (var v in src)
                {
                    tempList.Add(func(v));
                }
                if (tempList.Count > 0)
                {
                    return tempList.ToArray();
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 移除满足条件的元素
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="src"></param>
        /// <param name="checker"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Remove<TSource>(this ICollection<TSource> src, Predicate<TSource> checker)
        {
            // Matches are gathered first because removing from a collection while enumerating it
            // would break the enumeration.
            List<TSource> removes = new List<TSource>();
            foreach (var item in src)
            {
                if (checker(item))
                {
                    removes.Add(item);
                }
            }
            if(removes.Count>0)
            {
                foreach (var var in removes)
                {
                    // Each gathered item causes one equality-based Remove call, so two equal
                    // matches cause two calls.
                    src.Remove(var);
                }
                // True means at least one item matched, whatever the Remove calls returned.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询是否有任何记录
        /// </summary>
        public static bool AnyExt<T>(this IQueryable<T> src)
        {
            // Any runs the query through its provider, so a database-backed query is executed
            // here.
            return src.Any();
        }

        /// <summary>
        /// 对每一项执行操作
        /// </summary>
        public static void ForEachExt<T>(this IEnumerable<T> src, Action<T> action)
        {
            // ToList takes a snapshot, so the action may add to or remove from the source without
            // breaking the loop.
            foreach (var item in src.ToList())
            {
                action(item);
            }
        }

        /// <summary>
        /// 按名称取配置项的值，没有该项时为 null
        /// </summary>
        public static string Get(this List<ZalbeRio.Data.CacheSettingItem> items, string name)
        {
            // Names are compared with exact, case-sensitive string equality, and the first match
            // wins when names repeat.
            return items.Where(e => e.Name == name).Select(e => e.Value).FirstOrDefault();
        }

        /// <summary>
        /// 按名称取名称值对的值，没有该项时为 null
        /// </summary>
        public static string GetValue(this List<ZalbeRio.Data.NameValueItem> items, string name)
        {
            return items.Where(e => e.Name == name).Select(e => e.Value).FirstOrDefault();
        }
    }
}
