using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 站内消息（收件、阅读、附件下载、未读数量）
    /// </summary>
    public class MessageManager : BaseManager
    {
        /// <summary>
        /// 当前用户收到的消息
        /// </summary>
        static IQueryable<VUserMessageList> ToTable
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                int userId = UserManager.CurrentUser.UserId;
                return from m in db.TUserMessage
                       join r in db.TUserMessageMapping on m.MessageId equals r.MessageId
                       where r.ReceiveUserId == userId && !m.Deleted && !r.Deleted
                       select new VUserMessageList
                       {
                           MessageId = m.MessageId,
                           Title = m.Title,
                           Content = m.Content,
                           SentUserId = m.SentUserId,
                           SentUser = m.SentUser,
                           SendDt = m.SendDt,
                           CreatedDt = m.CreatedDt,
                           SendCount = m.SendCount,
                           ViewCount = m.ViewCount,
                           ViewUserCount = m.ViewUserCount,
                           AttCount = m.AttCount,
                           ReceiveUserId = r.ReceiveUserId,
                           ReceiveUser = r.ReceiveUser,
                           ViewDt = r.ViewDt,
                           ReceDeleted = r.Deleted,
                       };
            }
        }

        /// <summary>
        /// 获取消息
        /// </summary>
        public static VUserMessageList Get(int messageId)
        {
            return ToTable.Where(e => e.MessageId == messageId).FirstOrDefault();
        }

        /// <summary>
        /// 获取消息的附件
        /// </summary>
        public static List<TUserMessageAttachment> GetAttachmentList(int messageId)
        {
            return DbContextHelper.InsDbContext.TUserMessageAttachment
                .Where(e => e.MessageId == messageId)
                .OrderBy(e => e.AttId)
                .ToList();
        }

        /// <summary>
        /// 阅读消息：记下当前用户的阅读时间，增加阅读次数（首次阅读时增加阅读人数）
        /// </summary>
        public static void ReadUpdateMessage(int messageId)
        {
            var db = DbContextHelper.InsDbContext;
            int userId = UserManager.CurrentUser.UserId;
            var message = db.TUserMessage.Where(e => e.MessageId == messageId).FirstOrDefault();
            if (message == null)
            {
                return;
            }
            message.ViewCount = message.ViewCount + 1;
            var mapping = db.TUserMessageMapping.Where(e => e.MessageId == messageId && e.ReceiveUserId == userId).FirstOrDefault();
            if (mapping != null && !mapping.ViewDt.HasValue)
            {
                mapping.ViewDt = GetServerDateTime();
                message.ViewUserCount = message.ViewUserCount + 1;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// 附件下载次数加一
        /// </summary>
        public static void UpdateAttachmentDownInfo(int attId)
        {
            var db = DbContextHelper.InsDbContext;
            var item = db.TUserMessageAttachment.Where(e => e.AttId == attId).FirstOrDefault();
            if (item == null)
            {
                return;
            }
            item.DownCount = item.DownCount + 1;
            db.SaveChanges();
        }

        /// <summary>
        /// 当前用户未读消息的数量
        /// </summary>
        public static int GetNotReadMessage()
        {
            return ToTable.Count(e => !e.ViewDt.HasValue);
        }

        /// <summary>
        /// 当前用户未处理（未读）的消息数量
        /// </summary>
        public static int CheckUntreated()
        {
            return GetNotReadMessage();
        }
    }
}
