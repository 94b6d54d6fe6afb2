/*
 * Carries order data as a flat set of properties, each a plain get and set over its own backing
 * field, with no checks, conversion or link between fields. It extends BaseEntity and adds order,
 * warehouse, creator and product fields. Nullable members stay null until they are assigned, while
 * the int ids default to 0.
 */
using System;

namespace ZalbeRio.Data
{
    public class WCKDBOrder : BaseEntity
    {
        string _OrderCode;
        /// <summary>
        /// 单号
        /// </summary>
        public string OrderCode { get => _OrderCode; set => _OrderCode = value; }
        /// <summary>
        /// OrderDtStart and OrderDtEnd are separate nullable dates, and nothing here checks that
        /// the start falls before the end.
        /// </summary>
        DateTime? _OrderDtStart;
        public DateTime? OrderDtStart { get => _OrderDtStart; set => _OrderDtStart = value; }
        DateTime? _OrderDtEnd;
        public DateTime? OrderDtEnd { get => _OrderDtEnd; set => _OrderDtEnd = value; }

        string _InWarehouseName;
        /// <summary>
        /// 调往仓库
        /// </summary>
        public string InWarehouseName { get => _InWarehouseName; set => _InWarehouseName = value; }
        string _OutWarehouseName;
        /// <summary>
        /// 调出仓库
        /// </summary>
        public string OutWarehouseName { get => _OutWarehouseName; set => _OutWarehouseName = value; }
        string _OrderUser;
        /// <summary>
        /// 制单人
        /// </summary>
        public string OrderUser { get => _OrderUser; set => _OrderUser = value; }
        /// <summary>
        /// Being a nullable bool, BusinessType has three states: true, false, and null when it was
        /// never set.
        /// </summary>
        bool? _BusinessType;
        /// <summary>
        /// 业务类型
        /// </summary>
        public bool? BusinessType { get => _BusinessType; set => _BusinessType = value; }

        string _ProductGuid;
        public string ProductGuid { get => _ProductGuid; set => _ProductGuid = value; }

        string _ProductName;
        public string ProductName { get => _ProductName; set => _ProductName = value; }

        string _BarCode;
        public string BarCode { get => _BarCode; set => _BarCode = value; }

        /// <summary>
        /// BrandId and ModelId are plain ints, so an unset id reads as 0, unlike the nullable
        /// AcceptedModeId below.
        /// </summary>
        int _BrandId;
        public int BrandId { get => _BrandId; set => _BrandId = value; }
        string _BrandName;
        public string BrandName { get => _BrandName; set => _BrandName = value; }
        int _ModelId;
        public int ModelId { get => _ModelId; set => _ModelId = value; }
        string _ModelName;
        public string ModelName { get => _ModelName; set => _ModelName = value; }
        int? _AcceptedModeId;
        public int? AcceptedModeId { get => _AcceptedModeId; set => _AcceptedModeId = value; }
    }
}
