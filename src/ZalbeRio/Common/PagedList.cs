using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 分页列表：保存一页的数据与总记录数
    /// </summary>
    public class PagedList<T> : List<T>, IPagedList<T>
    {
        /// <summary>
        /// 从查询中取第pageIndex页（从0开始）
        /// </summary>
        public PagedList(IQueryable<T> source, int pageIndex, int pageSize)
        {
            Init(source.Count(), pageIndex, pageSize);
            AddRange(source.Skip(PageIndex * PageSize).Take(PageSize).ToList());
        }

        /// <summary>
        /// 从列表中取第pageIndex页（从0开始）
        /// </summary>
        public PagedList(IList<T> source, int pageIndex, int pageSize)
        {
            Init(source.Count, pageIndex, pageSize);
            AddRange(source.Skip(PageIndex * PageSize).Take(PageSize));
        }

        /// <summary>
        /// 已分好页的数据与总记录数
        /// </summary>
        public PagedList(IEnumerable<T> pageItems, int pageIndex, int pageSize, int totalCount)
        {
            Init(totalCount, pageIndex, pageSize);
            AddRange(pageItems);
        }

        private void Init(int totalCount, int pageIndex, int pageSize)
        {
            PageSize = pageSize > 0 ? pageSize : Math.Max(totalCount, 1);
            PageIndex = Math.Max(pageIndex, 0);
            TotalCount = totalCount;
            TotalPages = (totalCount + PageSize - 1) / PageSize;
        }

        public int PageIndex { get; private set; }

        public int PageSize { get; private set; }

        public int TotalCount { get; private set; }

        public int TotalPages { get; private set; }

        public bool HasPreviousPage
        {
            get { return PageIndex > 0; }
        }

        public bool HasNextPage
        {
            get { return PageIndex + 1 < TotalPages; }
        }
    }
}
