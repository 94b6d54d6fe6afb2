// Stands in for SQL Server (System.Data.SqlClient) on SQLite: the data reader. Values come from Mono.Data.Sqlite's
// reader, which types them by the declared column type (bit -> bool, int -> int, datetime -> DateTime, decimal ->
// decimal, uniqueidentifier -> Guid ...); the typed getters convert what SQLite computes (64-bit integers, reals,
// text) to the type asked for, as SQL Server would have sent it.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class StandInDataReader : DbDataReader
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private readonly SqliteDataReader inner;
        private readonly DbConnection closeWith;

        internal StandInDataReader(SqliteDataReader inner, DbConnection closeWith)
        {
            this.inner = inner;
            this.closeWith = closeWith;
        }

        public override int Depth { get { return 0; } }

        public override int FieldCount { get { return inner.FieldCount; } }

        public override bool HasRows { get { return inner.HasRows; } }

        public override bool IsClosed { get { return inner.IsClosed; } }

        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }

        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return inner.Read(); }

        public override bool NextResult() { return inner.NextResult(); }

        public override void Close()
        {
            inner.Close();
            if (closeWith != null) closeWith.Close();
        }

        public override string GetName(int ordinal) { return inner.GetName(ordinal); }

        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }

        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }

        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }

        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        public override object GetValue(int ordinal)
        {
            var value = inner.GetValue(ordinal);
            return value is decimal ? Scaled((decimal)value, ordinal) : value;
        }

        /// <summary>A decimal with the scale of its column, as SQL Server gives it (12.50 from decimal(18, 2)).</summary>
        private decimal Scaled(decimal value, int ordinal)
        {
            var type = inner.GetDataTypeName(ordinal) ?? string.Empty;
            var match = Regex.Match(type, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
            var scale = type.StartsWith("money", StringComparison.OrdinalIgnoreCase) ? 4 : match.Success ? int.Parse(match.Groups[1].Value) : -1;
            if (scale < 0 || scale > 28) return value;
            return Math.Round(value, scale) + new decimal(0, 0, 0, false, (byte)scale);
        }

        public override int GetValues(object[] values)
        {
            var n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal)
        {
            var value = GetValue(ordinal);
            var text = value as string;
            if (text != null) return text.Trim() == "1" || text.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToBoolean(value, Invariant);
        }

        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal), Invariant); }

        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal), Invariant); }

        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), Invariant); }

        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), Invariant); }

        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), Invariant); }

        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), Invariant); }

        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), Invariant); }

        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), Invariant); }

        public override string GetString(int ordinal)
        {
            var value = GetValue(ordinal);
            return value is DateTime ? TSqlFunctions.FormatDate((DateTime)value) : Convert.ToString(value, Invariant);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            var value = GetValue(ordinal);
            return value is DateTime ? (DateTime)value : TSqlFunctions.ParseDate(Convert.ToString(value, Invariant));
        }

        public override Guid GetGuid(int ordinal)
        {
            var value = GetValue(ordinal);
            if (value is Guid) return (Guid)value;
            var bytes = value as byte[];
            return bytes != null ? new Guid(bytes) : new Guid(Convert.ToString(value, Invariant));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])GetValue(ordinal);
            if (buffer == null) return data.Length;
            var n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var data = GetString(ordinal);
            if (buffer == null) return data.Length;
            var n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
    }
}
