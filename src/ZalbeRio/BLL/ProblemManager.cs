/*
 * Keeps a list of problem titles in the TProblems set: adding a title that already exists counts
 * another use instead of inserting a duplicate, and deleting removes a row by its id; both methods
 * return what SaveChanges reports.
 */
using ZalbeRio.Data;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 问题项管理
    /// </summary>
    public class ProblemManager : BaseManager
    {
        /// <summary>
        /// 问题项添加
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static int Add(string title)
        {
            int rs = 0;
            var ctx = (ServiceDBEntities)DbContextHelper.InsDbContext;
            // Only the first exact title match is touched; a new row is created only when none
            // exists.
            var tmp = ctx.TProblems.Where(m => m.Title == title).FirstOrDefault();
            if (tmp != null)
            {
                tmp.UpdatedDt = BaseManager.GetServerDateTime();
                // New titles start at 0, so the first repeat of a title makes this 1.
                tmp.UseTimes = tmp.UseTimes + 1;
                // SaveChanges also writes any other pending changes on this context, so the count
                // can exceed 1.
                rs = ctx.SaveChanges();
                return rs;
            }
            tmp = ctx.TProblems.Create();
            tmp.Title = title;
            tmp.CreatedDt = BaseManager.GetServerDateTime();
            tmp.UpdatedDt = BaseManager.GetServerDateTime();
            tmp.UseTimes = 0;
            ctx.TProblems.Add(tmp);
            rs = ctx.SaveChanges();
            return rs;
        }

        /// <summary>
        /// 问题项删除
        /// </summary>
        /// <param name="problemId"></param>
        /// <returns></returns>
        public static int Delete(int problemId)
        {
            int rs = 0;
            var ctx = (ServiceDBEntities)DbContextHelper.InsDbContext;
            var tmp = ctx.TProblems.Where(m => m.PId == problemId).FirstOrDefault();
            if (tmp != null)
            {
                ctx.TProblems.Remove(tmp);
                rs = ctx.SaveChanges();
            }
            // Stays 0 when no row has this id.
            return rs;
        }
    }
}
