using System.Collections.Generic;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 分页列表
    /// </summary>
    public interface IPagedList<T> : IList<T>
    {
        int PageIndex { get; }

        int PageSize { get; }

        int TotalCount { get; }

        int TotalPages { get; }

        bool HasPreviousPage { get; }

        bool HasNextPage { get; }
    }
}
