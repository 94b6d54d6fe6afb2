using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 可排序的绑定列表：绑定到DataGridView后点击列头可按该列排序
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public SortableBindingList(IList<T> items) : base(items ?? new List<T>())
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var list = Items as List<T>;
            if (list == null)
            {
                return;
            }
            Comparison<T> comparison = (x, y) => Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
            var sorted = direction == ListSortDirection.Ascending
                ? list.OrderBy(e => e, Comparer<T>.Create(comparison)).ToList()
                : list.OrderByDescending(e => e, Comparer<T>.Create(comparison)).ToList();
            list.Clear();
            list.AddRange(sorted);
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }
    }
}
