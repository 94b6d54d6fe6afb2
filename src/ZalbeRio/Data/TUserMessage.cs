/*
 * Holds one message with its sender, timestamps, counters and a delete flag, plus recipient and
 * attachment rows that point back to it through MessageId.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class TUserMessage
    {
        public TUserMessage()
        {
            // Both collections start as empty sets, so recipients and attachments can be added at
            // once without a null check.
            this.TUserMessageMapping = new HashSet<TUserMessageMapping>();
            this.TUserMessageAttachment = new HashSet<TUserMessageAttachment>();
        }
	
        public int MessageId { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public int SentUserId { get; set; }
        public string SentUser { get; set; }
        public System.DateTime SendDt { get; set; }
        public System.DateTime CreatedDt { get; set; }
        /// <summary>
        /// These counts are stored numbers; nothing here keeps them in step with the collections.
        /// </summary>
        public int SendCount { get; set; }
        public int ViewCount { get; set; }
        public int ViewUserCount { get; set; }
        public bool Deleted { get; set; }
        public int AttCount { get; set; }
    
        public virtual ICollection<TUserMessageAttachment> TUserMessageAttachment { get; set; }
        public virtual ICollection<TUserMessageMapping> TUserMessageMapping { get; set; }
    }
}
