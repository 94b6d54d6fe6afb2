// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the parameters of a stand-in command. It holds any
// DbParameter, so the SqlParameter objects the program passes to Database.ExecuteSqlCommand are taken as they are.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Stubs.SqlServer
{
    public sealed class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }

        public override object SyncRoot { get { return items; } }

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values) Add(value);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains((DbParameter)value);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf((DbParameter)value);
        }

        public override int IndexOf(string parameterName)
        {
            var name = Bare(parameterName);
            return items.FindIndex(p => string.Equals(Bare(p.ParameterName), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (DbParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove((DbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(Existing(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[Existing(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[Existing(parameterName)] = value;
        }

        private int Existing(string parameterName)
        {
            var index = IndexOf(parameterName);
            if (index < 0) throw new IndexOutOfRangeException("没有名为 " + parameterName + " 的参数。");
            return index;
        }

        private static string Bare(string name)
        {
            return (name ?? string.Empty).TrimStart('@');
        }
    }
}
