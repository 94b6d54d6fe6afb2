/*
 * Holds one row of the product-state view as a plain mutable record: twenty-one private fields,
 * each exposed through a get/set property that reads or writes it with no checks, conversion or
 * side effects. Nothing in the class sets starting values, so an unset string reads as null, an
 * unset int as 0, an unset bool as false, a Nullable member as null, and StartWorkDt as
 * DateTime.MinValue. The class names no base type and overrides nothing, so two instances with
 * equal values still compare unequal under ==, because equality is by reference. It has no
 * locking, so an instance shared across threads needs outside coordination.
 */
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 产品状态 视图实体类  （2016年8月31日更新）
    /// <example>
    /// note:视图不用添加主键的特性标识
    /// </example>
    /// </summary>

    public class VProductState
    {

        #region Model
        /// <summary>
        /// Backing store for MappingId. Like every field below, it is written only through its
        /// property's setter, so the field and the property always hold the same value.
        /// </summary>
        private int mappingId;
        private int stateId;
        private string stateName;
        private string serialNumber;
        /// <summary>
        /// Nullable so a row can have no next state, for example when StartId points at the last
        /// step. A plain int would turn that missing value into 0, which cannot be told apart from
        /// a real id of 0.
        /// </summary>
        private Nullable<int> nextStateId;
        /// <summary>
        /// Kept separately from nextStateId with no link between them, so one can be null while the
        /// other holds a value; a caller must check each one.
        /// </summary>
        private string nextStateName;
        private string stateGuid;
        /// <summary>
        /// isUpload and uploadDt are set independently, so a true flag does not guarantee an upload
        /// time and a false flag does not force uploadDt back to null.
        /// </summary>
        private bool isUpload;
        private Nullable<System.DateTime> uploadDt;
        private string remark;
        private string shippingOrderCode;
        private bool isDeleted;
        /// <summary>
        /// Three-valued: null, true or false. A caller testing it must handle null explicitly;
        /// StateCheckState == true is false both for false and for null.
        /// </summary>
        private Nullable<bool> stateCheckState;
        /// <summary>
        /// Stored as a plain int that defaults to 0; no range or meaning is enforced by this class.
        /// </summary>
        private int crk;
        private int objectType;
        private int objectId;
        private string objectName;
        private bool isRemind;
        /// <summary>
        /// Unlike the other date fields this one is not Nullable, so an unfilled row reads as
        /// DateTime.MinValue instead of null. Code that checks for a missing start date must
        /// compare against MinValue.
        /// </summary>
        private System.DateTime startWorkDt;
        /// <summary>
        /// planCompleteDt and trueCompleteDt are both Nullable and independent: either may be null,
        /// and nothing here orders them or requires the true date to follow the planned one.
        /// </summary>
        private Nullable<System.DateTime> planCompleteDt;
        private Nullable<System.DateTime> trueCompleteDt;
        /// <summary>
        ///  MappingId
        /// </summary>
        public int MappingId
        {
            // NoInlining stops the JIT from inlining this accessor, so each read stays a real
            // method call that shows up in stack traces and profilers. The same attribute sits on
            // every accessor in these classes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mappingId; }
            // The setter stores any value as given, with no null check, trimming or validation, so
            // the rules for a valid MappingId belong to the code that fills the object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { mappingId = value; }
        }
        /// <summary>
        ///  StateId
        /// </summary>
        public int StateId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return stateId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { stateId = value; }
        }
        /// <summary>
        ///  StateName
        /// </summary>
        public string StateName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return stateName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { stateName = value; }
        }
        /// <summary>
        ///  SerialNumber
        /// </summary>
        public string SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return serialNumber; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { serialNumber = value; }
        }
        /// <summary>
        ///  NextStateId
        /// </summary>
        public Nullable<int> NextStateId
        {
            // Returns null when no next state was set, so callers should use HasValue or
            // GetValueOrDefault rather than .Value, which throws InvalidOperationException on
            // null.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nextStateId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { nextStateId = value; }
        }
        /// <summary>
        ///  NextStateName
        /// </summary>
        public string NextStateName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nextStateName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { nextStateName = value; }
        }
        /// <summary>
        ///  StateGuid
        /// </summary>
        public string StateGuid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return stateGuid; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { stateGuid = value; }
        }
        /// <summary>
        ///  IsUpload
        /// </summary>
        public bool IsUpload
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isUpload; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isUpload = value; }
        }
        /// <summary>
        ///  UploadDt
        /// </summary>
        public Nullable<System.DateTime> UploadDt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return uploadDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { uploadDt = value; }
        }
        /// <summary>
        ///  Remark
        /// </summary>
        public string Remark
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return remark; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { remark = value; }
        }
        /// <summary>
        ///  ShippingOrderCode
        /// </summary>
        public string ShippingOrderCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return shippingOrderCode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { shippingOrderCode = value; }
        }
        /// <summary>
        ///  IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            // Returns only the stored flag; the class itself does not hide or skip rows where
            // IsDeleted is true.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isDeleted; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isDeleted = value; }
        }
        /// <summary>
        ///  StateCheckState
        /// </summary>
        public Nullable<bool> StateCheckState
        {
            // Passes the three-valued check state through unchanged; assigning a plain bool
            // converts it implicitly to a non-null value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return stateCheckState; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { stateCheckState = value; }
        }
        /// <summary>
        ///  CRK
        /// </summary>
        public int CRK
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return crk; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { crk = value; }
        }
        /// <summary>
        ///  ObjectType
        /// </summary>
        public int ObjectType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objectType; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { objectType = value; }
        }
        /// <summary>
        ///  ObjectId
        /// </summary>
        public int ObjectId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objectId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { objectId = value; }
        }
        /// <summary>
        ///  ObjectName
        /// </summary>
        public string ObjectName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return objectName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { objectName = value; }
        }
        /// <summary>
        ///  IsRemind
        /// </summary>
        public bool IsRemind
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return isRemind; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { isRemind = value; }
        }
        /// <summary>
        ///  StartWorkDt
        /// </summary>
        public System.DateTime StartWorkDt
        {
            // Returns DateTime.MinValue if the setter was never called, because the backing field
            // is a non-nullable DateTime.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return startWorkDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { startWorkDt = value; }
        }
        /// <summary>
        ///  PlanCompleteDt
        /// </summary>
        public Nullable<System.DateTime> PlanCompleteDt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return planCompleteDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { planCompleteDt = value; }
        }
        /// <summary>
        ///  TrueCompleteDt
        /// </summary>
        public Nullable<System.DateTime> TrueCompleteDt
        {
            // Null until a value is assigned; assigning null later clears it again, because the
            // setter accepts any Nullable<DateTime>.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return trueCompleteDt; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { trueCompleteDt = value; }
        }
        #endregion
    }
}
