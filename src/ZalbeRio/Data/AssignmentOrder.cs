/*
 * Holds one assignment order record as a plain mutable object, and every property reads and writes
 * its own private field without checks. Ids, NextState and the three timestamps are non-nullable,
 * so they default to zero or DateTime.MinValue. ObjectType, ObjectId, State and UseDt are
 * nullable, so while unset they stay null. The class does not keep related values in step: setting
 * IsUse leaves State and UseDt unchanged, and the reverse is also true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalbeRio.Data
{
    public class TAssignmentOrder
    {
        private int m_OrderId;
        /// <summary>
        /// This is non-nullable, so a new instance reads 0 here rather than null.
        /// </summary>
        private int m_ReturnOrderId;
        /// <summary>
        /// NextState is an int but State is an int?, so a fresh instance has NextState 0 and State
        /// null.
        /// </summary>
        private int m_NextState;
        private DateTime m_OrderDt;
        private DateTime m_CreatedDt;
        private DateTime m_UpdatedDt;
        private string m_CreatedUser;
        private string m_SerialNumber;
        /// <summary>
        /// This is held as a string rather than a Guid, so no format is enforced.
        /// </summary>
        private string m_ProductGuid;
        private bool m_IsUse;
        /// <summary>
        /// These are nullable, so HasValue separates "no object set" from an object type or id of
        /// 0.
        /// </summary>
        private int? m_ObjectType;
        private int? m_ObjectId;
        private string m_ObjectName;
        private int? m_State;
        /// <summary>
        /// This stays null until it is assigned. Setting IsUse to true does not fill it in.
        /// </summary>
        private DateTime? m_UseDt;
        private string m_Remark;
        public int OrderId
        {
            get { return m_OrderId; }
            set { m_OrderId = value; }
        }
        public int ReturnOrderId
        {
            get { return m_ReturnOrderId; }
            set { m_ReturnOrderId = value; }
        }
        public int NextState
        {
            get { return m_NextState; }
            set { m_NextState = value; }
        }
        public DateTime OrderDt
        {
            get { return m_OrderDt; }
            set { m_OrderDt = value; }
        }
        public DateTime CreatedDt
        {
            get { return m_CreatedDt; }
            set { m_CreatedDt = value; }
        }
        public DateTime UpdatedDt
        {
            get { return m_UpdatedDt; }
            set { m_UpdatedDt = value; }
        }
        public string CreatedUser
        {
            get { return m_CreatedUser; }
            set { m_CreatedUser = value; }
        }
        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }
        public string ProductGuid
        {
            get { return m_ProductGuid; }
            set { m_ProductGuid = value; }
        }
        public bool IsUse
        {
            get { return m_IsUse; }
            set { m_IsUse = value; }
        }
        public int? ObjectType
        {
            get { return m_ObjectType; }
            set { m_ObjectType = value; }
        }
        public int? ObjectId
        {
            get { return m_ObjectId; }
            set { m_ObjectId = value; }
        }
        public string ObjectName
        {
            get { return m_ObjectName; }
            set { m_ObjectName = value; }
        }
        public int? State
        {
            get { return m_State; }
            set { m_State = value; }
        }
        public DateTime? UseDt
        {
            get { return m_UseDt; }
            set { m_UseDt = value; }
        }
        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }
    }
}
