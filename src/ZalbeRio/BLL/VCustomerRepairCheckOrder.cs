/*
 * Holds one customer repair check order as private fields behind get/set properties with no
 * validation, so each property returns whatever was last assigned; the one read-only property
 * derives a string from the order's Guid.
 */
using System;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VCustomerRepairCheckOrder
    {
        private int orderId;
        /// <summary>
        /// A Guid is a value type, so this is Guid.Empty until it is assigned, never null.
        /// </summary>
        private Guid orderGuid;
        private string orderCode;
        /// <summary>
        /// DateTime fields are value types and hold DateTime.MinValue until they are set.
        /// </summary>
        private DateTime orderDt;
        private string orderUser;
        private DateTime createdDt;
        private DateTime updatedDt;
        private string createdUser;
        private string updatedUser;
        private string remark;
        private string serialNumber;
        /// <summary>
        /// StateId and NextStateId are independent ints; nothing here checks that they form a valid
        /// pair.
        /// </summary>
        private int stateId;
        private int nextStateId;
        private int orderReapirType;

        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
        public Guid OrderGuid
        {
            get { return orderGuid; }
            set { orderGuid = value; }
        }
        /// <summary>
        /// Has no setter and is computed on each read by passing OrderGuid and an empty string to
        /// ObjectExt.ObjToString, so it always reflects the current OrderGuid.
        /// </summary>
        public string StrOrderGuid
        {
            get { return ObjectExt.ObjToString(this.OrderGuid,""); }
        }
        public string OrderCode
        {
            get { return orderCode; }
            set { orderCode = value; }
        }
        public DateTime OrderDt
        {
            get { return orderDt; }
            set { orderDt = value; }
        }
        public string OrderUser
        {
            get { return orderUser; }
            set { orderUser = value; }
        }
        public DateTime CreatedDt
        {
            get { return createdDt; }
            set { createdDt = value; }
        }
        public DateTime UpdatedDt
        {
            get { return updatedDt; }
            set { updatedDt = value; }
        }
        public string CreatedUser
        {
            get { return createdUser; }
            set { createdUser = value; }
        }
        public string UpdatedUser
        {
            get { return updatedUser; }
            set { updatedUser = value; }
        }
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        public int StateId
        {
            get { return stateId; }
            set { stateId = value; }
        }
        public int NextStateId
        {
            get { return nextStateId; }
            set { nextStateId = value; }
        }
        /// <summary>
        /// Stored as a plain int with no range check, so any value a caller assigns is kept.
        /// </summary>
        public int OrderReapirType
        {
            get { return orderReapirType; }
            set { orderReapirType = value; }
        }        
    }
}
