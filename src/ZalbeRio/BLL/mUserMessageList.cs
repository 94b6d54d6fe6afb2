/*
 * Two plain data carriers for user messages. VUserMessageList holds one row per recipient: the
 * message's header values plus who received it, when it was viewed, whether the recipient deleted
 * it, and an image. VUserMessageHeader holds only the header values. Both derive from VBaseEntity,
 * and every property reads and writes its backing field directly, with no validation or side
 * effects.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Per-recipient row. It repeats the header properties of VUserMessageHeader instead of
    /// inheriting them, so a header field added to one class must be added to the other by hand.
    /// </summary>
    public class VUserMessageList : VBaseEntity
    {
        /// <summary>
        /// An unassigned id reads as 0, so 0 alone cannot tell an unset row from a real id of 0.
        /// </summary>
        private int _MessageId;
        
        private string _Title;
        
        private string _Content;
        
        /// <summary>
        /// Set separately from SentUser below, and nothing keeps the id and the name in step;
        /// ReceiveUserId and ReceiveUser work the same way.
        /// </summary>
        private int _SentUserId;
        
        private string _SentUser;
        
        /// <summary>
        /// Non-nullable, so a send time that was never set reads as DateTime.MinValue rather than
        /// null; only ViewDt can be empty.
        /// </summary>
        private DateTime _SendDt;
        
        private DateTime _CreatedDt;
        
        /// <summary>
        /// The counters start at 0 and accept any int, including negatives. Nothing here keeps
        /// ViewCount or ViewUserCount consistent with SendCount.
        /// </summary>
        private int _SendCount;
        
        private int _ViewCount;

        private int _ViewUserCount;
        
        private int _AttCount;
        
        private int _ReceiveUserId;
        
        private string _ReceiveUser;
        
        /// <summary>
        /// Nullable, so a row with no view time can hold null instead of a sentinel date. Readers
        /// must check HasValue before using Value.
        /// </summary>
        private DateTime? _ViewDt;

        /// <summary>
        /// Starts as false when the object is created without setting it.
        /// </summary>
        private bool _ReceDeleted;

        /// <summary>
        /// Stores the caller's Image reference as it is, without cloning or disposing it, so
        /// disposing that image elsewhere also affects this row.
        /// </summary>
        private Image _StateImage;

        public int MessageId
        {
            get
            {
                return this._MessageId;
            }
            set
            {
                this._MessageId = value;
            }
        }
        
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }
        
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }
        
        public int SentUserId
        {
            get
            {
                return this._SentUserId;
            }
            set
            {
                this._SentUserId = value;
            }
        }
        
        public string SentUser
        {
            get
            {
                return this._SentUser;
            }
            set
            {
                this._SentUser = value;
            }
        }
        
        public DateTime SendDt
        {
            get
            {
                return this._SendDt;
            }
            set
            {
                this._SendDt = value;
            }
        }
        
        public DateTime CreatedDt
        {
            get
            {
                return this._CreatedDt;
            }
            set
            {
                this._CreatedDt = value;
            }
        }
        
        public int SendCount
        {
            get
            {
                return this._SendCount;
            }
            set
            {
                this._SendCount = value;
            }
        }
        
        public int ViewCount
        {
            get
            {
                return this._ViewCount;
            }
            set { this._ViewCount = value; }
        }

        public int ViewUserCount
        {
            get { return this._ViewUserCount; }
            set
            {
                this._ViewUserCount = value;
            }
        }

        public int AttCount
        {
            get
            {
                return this._AttCount;
            }
            set
            {
                this._AttCount = value;
            }
        }
        
        public int ReceiveUserId
        {
            get
            {
                return this._ReceiveUserId;
            }
            set
            {
                this._ReceiveUserId = value;
            }
        }
        
        public string ReceiveUser
        {
            get
            {
                return this._ReceiveUser;
            }
            set
            {
                this._ReceiveUser = value;
            }
        }
        
        public DateTime? ViewDt
        {
            get
            {
                return this._ViewDt;
            }
            set
            {
                this._ViewDt = value;
            }
        }

        public bool ReceDeleted
        {
            get
            {
                return this._ReceDeleted;
            }
            set
            {
                this._ReceDeleted = value;
            }
        }

        public Image StateImage
        {
            get { return this._StateImage; }
            set { this._StateImage = value; }
        }

    }

    /// <summary>
    /// Header-only shape, with the same header properties and types as VUserMessageList. It has no
    /// recipient, view time, deletion or image members, so no per-recipient value can be set on it.
    /// </summary>
    public class VUserMessageHeader : VBaseEntity
    {
        //Header
        private int _MessageId;
        
        private string _Title;
        
        private string _Content;
        
        private int _SentUserId;

        private string _SentUser;

        /// <summary>
        /// As in VUserMessageList, unset DateTime fields read as DateTime.MinValue.
        /// </summary>
        private DateTime _SendDt;
        
        private DateTime _CreatedDt;
        
        private int _SendCount;

        private int _ViewCount;

        private int _ViewUserCount;

        /// <summary>
        /// Like the other counters, it defaults to 0 and is stored without range checks.
        /// </summary>
        private int _AttCount;

        public int MessageId
        {
            get
            {
                return this._MessageId;
            }
            set
            {
                this._MessageId = value;
            }
        }

        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }

        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        public int SentUserId
        {
            get
            {
                return this._SentUserId;
            }
            set
            {
                this._SentUserId = value;
            }
        }

        public string SentUser
        {
            get
            {
                return this._SentUser;
            }
            set
            {
                this._SentUser = value;
            }
        }

        public DateTime SendDt
        {
            get
            {
                return this._SendDt;
            }
            set
            {
                this._SendDt = value;
            }
        }

        public DateTime CreatedDt
        {
            get
            {
                return this._CreatedDt;
            }
            set
            {
                this._CreatedDt = value;
            }
        }

        public int SendCount
        {
            get
            {
                return this._SendCount;
            }
            set
            {
                this._SendCount = value;
            }
        }

        public int ViewCount
        {
            get
            {
                return this._ViewCount;
            }
            set
            {
                this._ViewCount = value;
            }
        }

        public int ViewUserCount
        {
            get { return this._ViewUserCount; }
            set
            {
                this._ViewUserCount = value;
            }
        }

        public int AttCount
        {
            get
            {
                return this._AttCount;
            }
            set
            {
                this._AttCount = value;
            }
        }
    }
}
