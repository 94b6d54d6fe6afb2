/*
 * Keeps per-product test and repair records stored in the TProductProblems table, keyed by PId and
 * grouped by serial number and order GUID. Reads compose filters on the shared ToTable projection,
 * so they run as one database query when materialized. Add and Update stamp the server time and
 * the current user. After a successful save they call UserRepairOrderManager.UpdateWXContent on
 * the same context to refresh the serial number's combined content. Failures come back as a
 * ReturnInfo with code -1 rather than as exceptions, except in Delete.
 */
namespace ZalbeRio.BLL
{
    using Data;
    using ZalbeRio.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;

    public class TestProductManager : BaseManager
    {
        /// <summary>
        /// Returns an unexecuted query that maps each TProductProblems row onto
        /// VProductProblemsList. Callers can chain Where and OrderBy before ToList, so those
        /// filters are translated into the single database query.
        /// </summary>
        public static IQueryable<VProductProblemsList> ToTable
        {
            get
            {
                return
                    from q in DbContextHelper.InsDbContext.TProductProblems
                    select new VProductProblemsList
                    {
                        OrderGuid = q.OrderGuid,
                        PId = q.PId,
                        SerialNumber = q.SerialNumber,
                        TestContent = q.TestContent,
                        ReasonContent = q.ReasonContent,
                        ResolventContent = q.ResolventContent,
                        CreatedDt = q.CreatedDt,
                        CreatedUser = q.CreatedUser,
                        UpdatedDt = q.UpdatedDt,
                        UpdatedUser = q.UpdatedUser,
                        ProblemId = q.ProblemId,
                        StateId = q.StateId,
                        FeeMoney = q.FeeMoney
                    };
            }
        }

        /// <summary>
        /// 产品当前的维修状态
        /// </summary>
        public static RepairState CheckRepairState(string serialNumber)
        {
            return ProductStateManager.GetRepairState(serialNumber);
        }

        /// <summary>
        /// Returns every record for the serial number, unfiltered by state and unordered.
        /// </summary>
        public static List<VProductProblemsList> GetTestList(string serialNumber)
        {
            return ToTable
                   .Where(w => w.SerialNumber == serialNumber)
                   .ToList();
        }

        public static List<VProductProblemsList> GetList(string serialNumber, params RepairState[] states)
        {
            var serviceDbContext = DbContextHelper.InsDbContext;

            var q = ToTable.Where(w => w.SerialNumber == serialNumber);

            List<int> stateIds = new List<int>();

            // Each state's GetValue result is cast to int, and only positive values are kept. For
            // example, states with values 3 and 0 give stateIds [3]. If no positive value remains,
            // no state filter is applied and all states are returned.
            foreach (var state in states)
            {
                var value = (int)state.GetValue();
                if (value > 0)
                {
                    stateIds.Add(value);
                }
            }

            if (stateIds.Count > 0)
            {
                q = q.Where(w => stateIds.Contains(w.StateId.Value));
            }

            return q.OrderBy(o => o.StateId)
                   .OrderBy(o => o.CreatedDt)
                   .ToList();
        }

        public static List<VProductProblemsList> GetDetails(string orderGuid)
        {
            List<VProductProblemsList> list = new List<VProductProblemsList>();
            // An order GUID rejected by HasValue yields an empty list without querying. Otherwise
            // the order's records are returned sorted by CreatedDt.
            if (!orderGuid.HasValue())
            {
                return list;
            }

            var serviceDbContext = DbContextHelper.InsDbContext;

            var q = ToTable
                   .Where(w => w.OrderGuid == orderGuid)
                   .OrderBy(o => o.CreatedDt);

            list = q.ToList();

            return list;
        }

        /// <summary>
        /// Returns null when no record has this PId.
        /// </summary>
        public static VProductProblemsList Get(int pId)
        {

            return ToTable
                   .Where(w => w.PId == pId)
                   .FirstOrDefault();
        }

        /// <summary>
        /// Folds all records for the serial number into one WXContent. The three text fields are
        /// joined through MergeContact with the separator string shown, and FeeMoney is added up.
        /// When there are no records, the fresh WXContent is returned as constructed.
        /// </summary>
        public static WXContent GetWXContent(string serialNumber)
        {
            var model = DbContextHelper.InsDbContext.TProductProblems.Where(w => w.SerialNumber == serialNumber)
                .Select(s => new WXContent
            {
                TestContent = s.TestContent,
                ReasonContent = s.ReasonContent,
                ResolventContent = s.ResolventContent,
                FeeMoney = s.FeeMoney
            }).ToList();

            WXContent result = new WXContent();
            foreach (var k in model)
            {
                result.TestContent = result.TestContent.MergeContact(k.TestContent, "　");
                result.ReasonContent = result.ReasonContent.MergeContact(k.ReasonContent, "　");
                result.ResolventContent = result.ResolventContent.MergeContact(k.ResolventContent, "　");

                result.FeeMoney += k.FeeMoney;
            }
            return result;
        }

        /// <summary>
        /// Shortcut that stores ProblemId -1 with empty test and reason content.
        /// </summary>
        public static ReturnInfo Add(RepairState state, string serialNumber, string resolventContent, decimal? feeMoney,  string remark = "" , string orderGuid = "")
        {
            return Add(state, serialNumber, -1, string.Empty, string.Empty, resolventContent, feeMoney,remark, orderGuid);
        }

        public static ReturnInfo Add(RepairState state, string serialNumber, int problemId, string testContent, string resonContent, string resolventContent, decimal? feeMoney, string remark = "", string orderGuid = "")
        {
            try
            {
                // CreatedDt and UpdatedDt share one server time, so a new record starts with equal
                // timestamps.
                var dt = GetServerDateTime();
                var currentUser = UserManager.CurrentUser;
                ServiceDBEntities dbContext = DbContextHelper.InsDbContext;

                TProductProblems m = dbContext.TProductProblems.Create();
                m.OrderGuid = orderGuid.ObjToString("");
                m.ProblemId = problemId;
                m.SerialNumber =serialNumber;
                m.TestContent = testContent;
                m.ReasonContent = resonContent;
                m.ResolventContent = resolventContent;

                m.CreatedDt = dt;
                m.CreatedUser = currentUser.UserName;
                m.UpdatedDt = dt;
                m.UpdatedUser = currentUser.UserName;
                // A null fee is stored as 0.
                m.FeeMoney = feeMoney ?? 0;
                
                m.StateId = (int)state.GetValue();
                m.Remark = remark;
                dbContext.TProductProblems.Add(m);
                // The order-level content is refreshed only when exactly one row was written. Any
                // other count returns -1 and the "data error, refresh and retry" message.
                if (dbContext.SaveChanges() == 1)
                {
                    UserRepairOrderManager.UpdateWXContent(dbContext, m.SerialNumber);
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "数据异常，请刷新后再操作！");
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// Updates through the full overload, which overwrites every field it sets. This call
        /// therefore also sets ProblemId to -1 and blanks TestContent and ReasonContent.
        /// </summary>
        public static ReturnInfo Update(int pId, string resolventContent, decimal? feeMoney, string remark)
        {
            return Update(pId, -1, "", "", resolventContent, feeMoney, remark,"");
        }

        public static ReturnInfo Update(int pId, int problemId, string testContent, string resonContent, string resolventContent, decimal? feeMoney, string remark = "", string orderGuid = "")
        {
            
            try
            {
                var currentUser = UserManager.CurrentUser;
                ServiceDBEntities dbContext = DbContextHelper.InsDbContext;

                // An unknown pId leaves m null. The next assignment then throws, and the catch
                // returns -1 with that exception's message.
                TProductProblems m = dbContext.TProductProblems.Where(w => w.PId == pId).FirstOrDefault();

                m.PId = pId;
                m.ProblemId = m.ProblemId = problemId;
                m.TestContent = testContent;
                m.ReasonContent = resonContent;
                m.ResolventContent = resolventContent;

                // Only the update stamps change. CreatedDt, CreatedUser, StateId, SerialNumber and
                // OrderGuid are left as stored.
                m.UpdatedDt = GetServerDateTime();
                m.UpdatedUser = currentUser.UserName;
                m.FeeMoney = feeMoney ?? 0;

                m.Remark = remark;
                // Once SaveChanges returns without throwing, the result is 1, whatever row count
                // it reports.
                dbContext.SaveChanges();

                UserRepairOrderManager.UpdateWXContent(dbContext, m.SerialNumber);
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// No try/catch here, so database exceptions reach the caller. A missing PId returns -1
        /// with an empty message. Removal does not call UpdateWXContent.
        /// </summary>
        public static ReturnInfo Delete(int pId)
        {
            var dbContext = DbContextHelper.InsDbContext;

            var m = dbContext.TProductProblems.Where(w => w.PId == pId).FirstOrDefault();
            if (m != null)
            {
                dbContext.TProductProblems.Remove(m);
                dbContext.SaveChanges();

                return new ReturnInfo(1, "");
            }
            else
            {
                return new ReturnInfo(-1, "");
            }
        }
    }

    
}
