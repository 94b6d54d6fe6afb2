/*
 * Holds stock detail values as plain get and set properties over backing fields, and extends
 * WBaseEntity. Several fields start at non-default values: AllowShowZero is true, State is the
 * integer value of DataState.Normal, and GoodType and GoodState are -1. A new instance therefore
 * differs from one with all fields at their defaults. The nullable members, including the
 * QuantityStart and QuantityEnd pair, stay null until assigned.
 */
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class WStockDetails : WBaseEntity
    {
        /// <summary>
        /// Starts true rather than false, the default for a bool, so it stays true unless set to
        /// false explicitly.
        /// </summary>
        private bool _AllowShowZero = true;
        public bool AllowShowZero
        {
            get { return _AllowShowZero; }
            set { _AllowShowZero = value; }
        }

        private int? _CommodityType;
        public int? CommodityType
        {
            get { return _CommodityType; }
            set { _CommodityType = value; }
        }
        private string _ProductGuid;
        public string ProductGuid
        {
            get { return _ProductGuid; }
            set { _ProductGuid = value; }
        }

        /// <summary>
        /// ShopId holds a list of ids rather than a single id, and it starts null. The property
        /// returns and stores the list reference itself, so changes made through either side are
        /// seen by the other.
        /// </summary>
        private List<int> _ShopId;
        public List<int> ShopId
        {
            get { return _ShopId; }
            set { _ShopId = value; }
        }

        private int? _WarehouseId;
        public int? WarehouseId
        {
            get { return _WarehouseId; }
            set { _WarehouseId = value; }
        }

        private string _WarehouseName;
        public string WarehouseName
        {
            get { return _WarehouseName; }
            set { _WarehouseName = value; }
        }
        private string _ProductName;
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }
        private string _BarCode;
        public string BarCode
        {
            get { return _BarCode; }
            set { _BarCode = value; }
        }
        private string _ModelName;
        public string ModelName
        {
            get { return _ModelName; }
            set { _ModelName = value; }
        }
        private string _BrandName;
        public string BrandName
        {
            get { return _BrandName; }
            set { _BrandName = value; }
        }
        private string _ColorName;
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; }
        }

        /// <summary>
        /// The cast stores the enum member's underlying int. The setter takes any int, including
        /// values that match no DataState member.
        /// </summary>
        private int _State = (int)DataState.Normal;
        public int State
        {
            get { return _State; }
            set { _State = value; }
        }

        /// <summary>
        /// QuantityStart and QuantityEnd are separate nullable ints, and nothing here checks that
        /// the start is not greater than the end.
        /// </summary>
        private int? _QuantityStart;
        public int? QuantityStart
        {
            get { return _QuantityStart; }
            set { _QuantityStart = value; }
        }

        private int? _QuantityEnd;
        public int? QuantityEnd
        {
            get { return _QuantityEnd; }
            set { _QuantityEnd = value; }
        }

        /// <summary>
        /// GoodType and GoodState both start at -1 rather than the int default of 0.
        /// </summary>
        private int _GoodType = -1;
        public int GoodType
        {
            get { return _GoodType; }
            set { _GoodType = value; }
        }

        private int _GoodState = -1;
        public int GoodState
        {
            get { return _GoodState; }
            set { _GoodState = value; }
        }
    }
}
