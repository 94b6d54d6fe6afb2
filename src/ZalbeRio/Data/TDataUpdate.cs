/*
 * Holds one record of id, code, name, value, update time and shop id as read-write properties with
 * no checks, so strings start null and UpdatedDt starts at DateTime.MinValue.
 */
using System;

namespace ZalbeRio.Data
{
    public class TDataUpdate
    {
        int _Id;
        string _Code;
        string _Name;
        string _Value;
        DateTime _UpdatedDt;

        int _ShopId;
        public int Id { get => _Id; set => _Id = value; }
        public string Code { get => _Code; set => _Code = value; }
        public string Name { get => _Name; set => _Name = value; }
        public string Value { get => _Value; set => _Value = value; }
        public DateTime UpdatedDt { get => _UpdatedDt; set => _UpdatedDt = value; }
        public int ShopId { get => _ShopId; set => _ShopId = value; }
    }
}
