/*
 * Stores one file attached to a message, including its raw bytes, and links back to its message
 * through MessageId.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public partial class TUserMessageAttachment
    {
    	public TUserMessageAttachment()
        {
        }
	
        public int AttId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Size is set separately and is not computed from Content here.
        /// </summary>
        public int Size { get; set; }
        public string ExtName { get; set; }
        public int DownCount { get; set; }
        public byte[] Content { get; set; }
        public int MessageId { get; set; }
        public System.DateTime CreatedDt { get; set; }
    
        public virtual TUserMessage TUserMessage { get; set; }
    }
}
