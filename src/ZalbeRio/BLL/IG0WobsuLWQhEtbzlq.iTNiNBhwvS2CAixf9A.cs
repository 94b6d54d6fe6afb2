/*
 * Carries one row of the repair-handling view as a mutable record, deriving from VBaseEntity and
 * adding eighteen private fields, each with a get/set property that passes the value straight
 * through with no checks. Rows are filled by assigning properties one by one; no constructor or
 * method here ties any two fields together. Unset members keep their defaults: strings and
 * Nullable members are null, ints are 0, IsRemind is false, and CreatedDt is DateTime.MinValue.
 */
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 处理情况 视图实体类 （2017年5月23日更新）
    /// </summary>

    public class VProcMethod : VBaseEntity
    {

        #region Model
        /// <summary>
        /// productName, productGuid and barCode are plain strings with no format or length check,
        /// so an empty string and null are both possible and are kept distinct.
        /// </summary>
        private string productName;
        private string productGuid;
        private string barCode;
        /// <summary>
        /// Stored as a plain int defaulting to 0; the class places no meaning or range on it.
        /// </summary>
        private int mId;
        private string serialNumber;
        /// <summary>
        /// Kept as a raw int rather than an enum, so any integer, including values with no defined
        /// repair type, is accepted and returned as is.
        /// </summary>
        private int repairType;
        /// <summary>
        /// supplierId and supplierName are stored side by side but never kept in step: changing one
        /// does not update or clear the other.
        /// </summary>
        private int supplierId;
        private string supplierName;
        private string repairUser;
        /// <summary>
        /// Non-nullable, so an unset creation date reads as DateTime.MinValue, while the plan, true
        /// and check dates below read as null when unset.
        /// </summary>
        private System.DateTime createdDt;
        private string createdUser;
        private Nullable<System.DateTime> planCompleteDt;
        private Nullable<System.DateTime> trueCompleteDt;
        /// <summary>
        /// checkState, checkUser and checkDt are independent; a non-null checkState does not
        /// require a checker or a check time, and nothing here clears them together.
        /// </summary>
        private Nullable<bool> checkState;
        private string checkUser;
        private Nullable<System.DateTime> checkDt;
        private string remark;
        /// <summary>
        /// Defaults to false, so a row on which the setter is never called reads as not needing a
        /// reminder.
        /// </summary>
        private bool isRemind;
        /// <summary>
        ///  产品名称
        /// </summary>
        public string ProductName
        {
            // Kept out of inlining by the JIT like every accessor in these classes, so each
            // property read is a separate call in stack traces.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return productName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { productName = value; }
        }
        /// <summary>
        ///  产品Guid
        /// </summary>
        public string ProductGuid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return productGuid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { productGuid = value; }
        }
        /// <summary>
        ///  购买条码
        /// </summary>
        public string BarCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return barCode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { barCode = value; }
        }
        /// <summary>
        ///  MID
        /// </summary>
        public int MId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mId = value; }
        }
        /// <summary>
        ///  产品序列号
        /// </summary>
        public string SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return serialNumber; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { serialNumber = value; }
        }
        /// <summary>
        ///  返修类型
        /// </summary>
        public int RepairType
        {
            // Returns exactly the int that was stored; callers that switch on it need their own
            // case for values they do not expect.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return repairType; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { repairType = value; }
        }
        /// <summary>
        ///  供应商
        /// </summary>
        public int SupplierId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return supplierId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { supplierId = value; }
        }
        /// <summary>
        ///  供应商
        /// </summary>
        public string SupplierName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return supplierName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { supplierName = value; }
        }
        /// <summary>
        ///  返修人
        /// </summary>
        public string RepairUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return repairUser; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { repairUser = value; }
        }
        /// <summary>
        ///  返修日期
        /// </summary>
        public System.DateTime CreatedDt
        {
            // Returns DateTime.MinValue when never set, so comparisons such as sorting by creation
            // date put unset rows first.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return createdDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { createdDt = value; }
        }
        /// <summary>
        ///  记录人
        /// </summary>
        public string CreatedUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return createdUser; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { createdUser = value; }
        }
        /// <summary>
        ///  预计完成时间
        /// </summary>
        public Nullable<System.DateTime> PlanCompleteDt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return planCompleteDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { planCompleteDt = value; }
        }
        /// <summary>
        ///  真实完成时间
        /// </summary>
        public Nullable<System.DateTime> TrueCompleteDt
        {
            // Null until assigned; a non-null value here is not checked against PlanCompleteDt or
            // CreatedDt.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return trueCompleteDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { trueCompleteDt = value; }
        }
        /// <summary>
        ///  审核状态
        /// </summary>
        public Nullable<bool> CheckState
        {
            // A comparison like CheckState == false is true only for an explicit false, not for
            // null, so an unchecked (null) row and a rejected (false) row are told apart.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return checkState; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { checkState = value; }
        }
        /// <summary>
        ///  审核人
        /// </summary>
        public string CheckUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return checkUser; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { checkUser = value; }
        }
        /// <summary>
        ///  审核时间
        /// </summary>
        public Nullable<System.DateTime> CheckDt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return checkDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { checkDt = value; }
        }
        /// <summary>
        ///  备注说明
        /// </summary>
        public string Remark
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return remark; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { remark = value; }
        }
        /// <summary>
        ///  提前提醒
        /// </summary>
        public bool IsRemind
        {
            // Passes the stored flag through; the class does not look at PlanCompleteDt or any
            // time value to decide it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isRemind; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isRemind = value; }
        }
        #endregion
    }
}
