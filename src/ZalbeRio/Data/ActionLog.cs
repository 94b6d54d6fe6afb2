/*
 * Holds one log entry as a plain mutable object, and each property wraps a private field with no
 * validation. An entry ties a user id, a shop id and an action type id to form and function names,
 * a timestamp and several machine and address strings. Nothing here checks that the ids point to
 * existing records or that the strings follow any format.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalbeRio.Data
{
    public class TActionLog
    {
        private int m_LogId;
        private int m_UserId;
        private string m_FormName;
        private string m_FormTitle;
        private string m_FunctionName;
        /// <summary>
        /// This is a non-nullable DateTime, so an entry that never sets it reads DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime m_WorkDate;
        private string m_WorkStation;
        /// <summary>
        /// The three address fields and the Mac field are separate free-text strings. Null, empty
        /// or malformed text is kept unchanged.
        /// </summary>
        private string m_IPAddressPublic;
        private string m_IPAddressPlace;
        private string m_IPAddressPrivate;
        private string m_Mac;
        /// <summary>
        /// This defaults to false on a new instance, since the field has no initializer.
        /// </summary>
        private bool m_Enabled;
        private string m_Remark;
        private int m_ActionTypeId;
        private int m_ShopId;
        /// <summary>
        /// This reads 0 on a new instance. Nothing in this class assigns or generates it.
        /// </summary>
        public int LogId
        {
            get { return m_LogId; }
            set { m_LogId = value; }
        }
        public int UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }
        public string FormName
        {
            get { return m_FormName; }
            set { m_FormName = value; }
        }
        public string FormTitle
        {
            get { return m_FormTitle; }
            set { m_FormTitle = value; }
        }
        public string FunctionName
        {
            get { return m_FunctionName; }
            set { m_FunctionName = value; }
        }
        public DateTime WorkDate
        {
            get { return m_WorkDate; }
            set { m_WorkDate = value; }
        }
        public string WorkStation
        {
            get { return m_WorkStation; }
            set { m_WorkStation = value; }
        }
        public string IPAddressPublic
        {
            get { return m_IPAddressPublic; }
            set { m_IPAddressPublic = value; }
        }
        public string IPAddressPlace
        {
            get { return m_IPAddressPlace; }
            set { m_IPAddressPlace = value; }
        }
        public string IPAddressPrivate
        {
            get { return m_IPAddressPrivate; }
            set { m_IPAddressPrivate = value; }
        }
        public string Mac
        {
            get { return m_Mac; }
            set { m_Mac = value; }
        }
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }
        /// <summary>
        /// This and ShopId are plain ints, so an unset value reads 0 and cannot be told apart from
        /// an explicit 0.
        /// </summary>
        public int ActionTypeId
        {
            get { return m_ActionTypeId; }
            set { m_ActionTypeId = value; }
        }
        public int ShopId
        {
            get { return m_ShopId; }
            set { m_ShopId = value; }
        }
    }
}
