using System;
using System.Collections.Generic;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 按键值比较对象的相等比较器（用于Distinct去重）
    /// </summary>
    public static class Equality<T>
    {
        public static IEqualityComparer<T> CreateComparer<V>(Func<T, V> keySelector)
        {
            return new KeyEqualityComparer<V>(keySelector, EqualityComparer<V>.Default);
        }

        public static IEqualityComparer<T> CreateComparer<V>(Func<T, V> keySelector, IEqualityComparer<V> comparer)
        {
            return new KeyEqualityComparer<V>(keySelector, comparer ?? EqualityComparer<V>.Default);
        }

        private class KeyEqualityComparer<V> : IEqualityComparer<T>
        {
            private readonly Func<T, V> keySelector;
            private readonly IEqualityComparer<V> comparer;

            public KeyEqualityComparer(Func<T, V> keySelector, IEqualityComparer<V> comparer)
            {
                this.keySelector = keySelector;
                this.comparer = comparer;
            }

            public bool Equals(T x, T y)
            {
                return comparer.Equals(keySelector(x), keySelector(y));
            }

            public int GetHashCode(T obj)
            {
                V key = keySelector(obj);
                return key == null ? 0 : comparer.GetHashCode(key);
            }
        }
    }
}
