/*
 * Tracks each product's repair workflow by serial number, using one current-state row in
 * TProductState and a history of handover rows in TProductRepairStateMapping. Update first appends
 * a history row through AddStateDetails, then creates or overwrites the current-state row and
 * points its LastStateDetailsId at that new history row. Delete rolls the current row back to the
 * newest checked, undeleted history entry and soft-deletes the entry named by LastStateDetailsId,
 * while DeleteAll removes the current row and every history row. The Check methods set or clear
 * CheckState on both tables, and GetRepairState reads the current row through a shared context and
 * maps it to RepairState. Each method calls SaveChanges several times, so every step commits on
 * its own unless the caller wraps the calls in a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Linq.Expressions;
using System.Data;
using System.Transactions;
using System.Data.OleDb;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 管理产品维修状态
    /// </summary>
    public class ProductStateManager :BaseManager
    {
        /// <summary>
        /// 获取最后状态
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        static VProductState GetLastState(object context,object serialNumber) {
            // The object parameters are cast straight to their real types, so passing anything
            // other than a string or a ServiceDBEntities throws InvalidCastException.
            string serialNumber_Temp = (string)serialNumber;
            ServiceDBEntities DbContext = (ServiceDBEntities)context;
            // Picks the newest history row by highest MappingId, counting only rows that are not
            // soft-deleted and have CheckState true. FirstOrDefault gives null when no such row
            // exists.
            var query = (from q in DbContext.TProductRepairStateMapping
                         where q.SerialNumber == serialNumber_Temp && q.IsDeleted == false&& q.CheckState == true
                         orderby q.MappingId descending
                         select new VProductState()
                        {
                            MappingId = q.MappingId,
                             StateId=q.StateId,
                             StateName=q.StateName,
                            SerialNumber = q.SerialNumber,
                            StartWorkDt = q.StartWorkDt,
                            StateGuid = q.StateGuid,
                            IsUpload = q.IsUpload,
                            IsDeleted = q.IsDeleted,
                            CRK = q.CRK,
                            UploadDt = q.UploadDt,
                            Remark = q.Remark,
                            ShippingOrderCode = q.ShippingOrderCode,
                            PlanCompleteDt = q.PlanCompleteDt,
                            TrueCompleteDt = q.TrueCompleteDt

                        }).FirstOrDefault();
            
            return query;
        }
        /// <summary>
        /// 获取下一个状态
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        static int GetNextStateId(object context, object serialNumber) {
            string serialNumber_Temp = (string)serialNumber;
            ServiceDBEntities DbContext = (ServiceDBEntities)context;
            // First is used rather than FirstOrDefault, so a serial number with no current-state
            // row throws InvalidOperationException.
            var query = (from q in DbContext.TProductState
                         where q.SerialNumber == serialNumber_Temp
                         select q.NextStateId).First().ToInt(-1);

            return query;
        }
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <param name="commodityType"></param>
        /// <param name="currentState"></param>
        /// <param name="nextStateId"></param>
        /// <param name="planCompleteDt"></param>
        /// <param name="objectId"></param>
        /// <param name="shippingCompanyId"></param>
        /// <param name="shippingOrderCode"></param>
        /// <param name="tagItem"></param>
        public static void Update(ServiceDBEntities context, string serialNumber, int commodityType, TRepairState currentState, int? nextStateId, DateTime? planCompleteDt = null, int objectId = -1, int? shippingCompanyId = -1, string shippingOrderCode = "", StateTag tagItem = null, string remark = "") {
            // The next state is looked up before anything is written because its StateName is
            // copied into the current-state row below. If this lookup yields null, that copy
            // throws after the history row has already been saved.
            TRepairState nextState = RepairStateManager.Get(context, nextStateId);
            string customerCode = string.Empty;
            if (tagItem != null)
            {
                // The customer code is only filled in when a tag is given. Without one, the saved
                // remark is the full-width comma plus the remark, so a remark of "ok" is stored as
                // "，ok".
                customerCode = RepairStateManager.GetCustomerInfo(currentState.StateId, tagItem);
            }
            // The history row is saved first so that its generated MappingId can be stored in
            // LastStateDetailsId, which Delete and the Check methods use to find it again.
            int tspId = AddStateDetails(context, serialNumber, commodityType, currentState.CheckCRK, currentState, shippingCompanyId, shippingOrderCode, planCompleteDt, objectId, customerCode + "，"+remark);
            //保存状态
            var item = context.TProductState.Where(m => m.SerialNumber == serialNumber).FirstOrDefault();
            // There is one current-state row per serial. With no row, a new one is created;
            // otherwise the existing row is overwritten with the same fields.
            if (item == null)
            {
                item = context.TProductState.Create();
                item.SerialNumber = serialNumber;
                item.StateId = currentState.StateId;
                item.StateName = currentState.StateName;
                // IsRemind is true exactly when a planned completion date is supplied.
                item.IsRemind = planCompleteDt != null;
                //下一状态
                item.NextStateId = nextStateId;
                item.NextStateName = nextState.StateName;
                item.ObjectType = currentState.ObjectType;
                item.ObjectId = objectId;
                item.PlanCompleteDt = planCompleteDt;
                // Every update resets the check flag to false, and it stays false until CheckYes
                // confirms the step.
                item.CheckState = false;
                item.LastStateDetailsId = tspId;
                item.LastUpdatedDt = GetServerDateTime();
                context.TProductState.Add(item);
                context.SaveChanges();
            }
            else
            {
                // The existing row keeps its SerialNumber, and every other tracked field is
                // replaced by the values for this step.
                item.StateId = currentState.StateId;
                item.StateName = currentState.StateName;
                item.IsRemind = planCompleteDt != null;
                //下一状态
                item.NextStateId = nextStateId;
                item.NextStateName = nextState.StateName;
                item.ObjectType = currentState.ObjectType;
                item.ObjectId = objectId;
                item.PlanCompleteDt = planCompleteDt;
                item.LastStateDetailsId = tspId;
                item.LastUpdatedDt = GetServerDateTime();
                item.CheckState = false;
                context.SaveChanges();
            }
        }
        /// <summary>
        /// 增加状态交接清单
        /// </summary>
        static int AddStateDetails(object context, object serialNumber, int commodityType, int checkCRK, object currentState, int? shippingCompanyId, object shippingOrderCode, DateTime? planCompleteDt, int objectId = -1, string remark = "")
        {
            // The shipping company code is resolved from the id. Update passes -1 by default when
            // no company is given.
            var shippingCompanyCode = ShippingManager.GetShippingCompanyCode(shippingCompanyId);
            // The current user's id and name are stamped on the history row as its creator.
            VUser cUser = UserManager.CurrentUser;

            TProductRepairStateMapping item = ((ServiceDBEntities)context).TProductRepairStateMapping.Create();
            item.SerialNumber = (string)serialNumber;
            item.StateId =((TRepairState)currentState).StateId;
            item.StateName = ((TRepairState)currentState).StateName;
            // A fresh GUID is made for each history row, so two rows for the same state can still
            // be told apart.
            item.StateGuid = Guid.NewGuid().ToString();
            item.IsUpload = false;
            item.IsDeleted = false;
            item.CRK = checkCRK;
            // StartWorkDt and TrueCompleteDt both take the server time, each from its own call.
            item.StartWorkDt = GetServerDateTime();
            item.CreatedUserId = cUser.UserId;
            item.CreatedUser = cUser.UserName;
            item.UploadDt = null;
            item.Remark = remark;
            item.ShippingCompanyCode = shippingCompanyCode;
            item.ShippingOrderCode = (string)shippingOrderCode;
            item.PlanCompleteDt = planCompleteDt;
            item.TrueCompleteDt = GetServerDateTime();
            item.ObjectType = ((TRepairState)currentState).ObjectType;
            item.ObjectId = objectId;
            // New history rows start unchecked. CheckYes later marks the newest unchecked row for
            // a given state.
            item.CheckState = false;
            item.CommodityType = commodityType;
            ((ServiceDBEntities)context).TProductRepairStateMapping.Add(item);
            ((DbContext)context).SaveChanges();
            // MappingId is read after SaveChanges so that a key generated by the store is
            // available to Update.
            return item.MappingId;
        }
        /// <summary>
        /// 删除上一次操作记录
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static Common.ReturnInfo Delete(ServiceDBEntities context, string serialNumber)
        {
            var item = context.TProductState.Where(m => m.SerialNumber == serialNumber).FirstOrDefault();
            // With no current-state row for the serial, it returns -1 with "不存在" and changes
            // nothing.
            if (item == null) { return new Common.ReturnInfo(-1, "不存在"); }

            // Only checked, undeleted history counts here, so an unconfirmed latest entry is
            // skipped when choosing the state to roll back to.
            VProductState objVProductState = GetLastState(context, serialNumber);
            // The state being undone becomes the pending next step. For example, with current 5
            // and next 6, the result is next 5 and current set to the last checked history state.
            item.NextStateId = item.StateId;
            item.NextStateName = item.StateName;
            if (objVProductState != null)
            {
                item.StateId = objVProductState.StateId;
                item.StateName = objVProductState.StateName;
                item.ObjectType = objVProductState.ObjectType;
                item.ObjectId = objVProductState.ObjectId;
                item.IsRemind = objVProductState.IsRemind;
                // The planned date is copied back only when reminding is on; otherwise the row
                // keeps its existing PlanCompleteDt.
                if (item.IsRemind)
                {
                    item.PlanCompleteDt = objVProductState.PlanCompleteDt;
                }
            }
            // The current row is marked checked only if a checked history entry was found to
            // restore from.
            item.CheckState = objVProductState != null;
            context.SaveChanges();

            // Soft-deletes the history row recorded by the last Update, matched on its key. If no
            // row matches, detailsItem is null and the next line throws after the current-state
            // changes are already saved.
            var detailsItem = context.TProductRepairStateMapping.Where(m => m.MappingId == item.LastStateDetailsId).OrderByDescending(m => m.MappingId).FirstOrDefault();
            detailsItem.IsDeleted = true;
            context.SaveChanges();

            return new Common.ReturnInfo(1, "");
        }

        /// <summary>
        /// 删除所有的维修状态记录
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static Common.ReturnInfo DeleteAll(ServiceDBEntities context, string serialNumber)
        {
            var item = context.TProductState.Where(m => m.SerialNumber == serialNumber).FirstOrDefault();
            if (item == null) { return new Common.ReturnInfo(-1, "不存在"); }
            // The current-state row is removed and saved before the history rows are touched.
            context.TProductState.Remove(item);
            context.SaveChanges();

            //删除关联的维修状态历史记录
            List<TProductRepairStateMapping> listItem = context.TProductRepairStateMapping.Where(m => m.SerialNumber == serialNumber).OrderByDescending(m => m.MappingId).ToList();
            foreach (TProductRepairStateMapping item_temp in listItem)
            {
                context.TProductRepairStateMapping.Remove(item_temp);
            }
            context.SaveChanges();
            return new Common.ReturnInfo(1, "");
        }

        /// <summary>
        /// 判断
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <param name="currentStateId"></param>
        /// <returns></returns>
        public static Common.ReturnInfo CheckYes(ServiceDBEntities context, string serialNumber, int currentStateId, int? nextStateId = null, DateTime? planCompleteDt = null)
        {
            // Targets the newest unchecked, undeleted history row for the given state. If there is
            // none, item is null and the next line throws.
            var item = context.TProductRepairStateMapping.Where(m => m.SerialNumber == serialNumber && m.StateId == currentStateId && m.CheckState == false && m.IsDeleted == false).OrderByDescending(m => m.MappingId).FirstOrDefault();
            item.CheckState = true;

            // SaveChanges returns the number of entries written, and anything other than one gives
            // -1 with "失败". That includes the case where the context holds other pending changes.
            if (context.SaveChanges() != 1) { return new Common.ReturnInfo(-1, "失败"); }

            var pItem = context.TProductState.Where(m => m.SerialNumber == serialNumber).FirstOrDefault();
            pItem.CheckState = true;

            // The next state and the planned date are only overwritten when supplied; passing null
            // leaves the stored values as they are.
            if (nextStateId != null)
            {
                pItem.NextStateId = nextStateId;
            }
            if (planCompleteDt != null)
            {
                pItem.PlanCompleteDt = planCompleteDt.Value;
            }

            // The history row's change was already committed above, so a failure here leaves the
            // history row checked while the current row is not.
            if (context.SaveChanges() != 1) { return new Common.ReturnInfo(-1, "失败"); }

            return new Common.ReturnInfo(1, "");
        }

        /// <summary>
        /// 判断
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <param name="currentStateId"></param>
        /// <returns></returns>
        public static Common.ReturnInfo CheckNo(ServiceDBEntities context, string serialNumber, int currentStateId)
        {
            // Clears the check flag on the current row first, then on the history row that
            // LastStateDetailsId points to.
            var pItem = context.TProductState.Where(m => m.SerialNumber == serialNumber).FirstOrDefault();
            pItem.CheckState = false;
            if (context.SaveChanges() != 1) { return new Common.ReturnInfo(-1, "失败"); }
            //停止提醒
            var item = context.TProductRepairStateMapping.Where(m => m.MappingId == pItem.LastStateDetailsId).FirstOrDefault();
            item.CheckState = false;
            if (context.SaveChanges() != 1) { return new Common.ReturnInfo(-1, "失败"); }

            return new Common.ReturnInfo(1, "");
        }

        /// <summary>
        /// 判断
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <param name="currentStateId"></param>
        /// <returns></returns>
        public static Common.ReturnInfo CheckNoAndUpdateState(ServiceDBEntities context, string serialNumber, int currentStateId, int nextStateId)
        {
            var pItem = context.TProductState.Where(m => m.SerialNumber == serialNumber).FirstOrDefault();
            pItem.CheckState = false;
            // Besides clearing the check flag, this sets the current and next state ids directly
            // from the arguments; the state names are not touched here.
            pItem.StateId = currentStateId;
            pItem.NextStateId = nextStateId;//更新下一个状态
            if (context.SaveChanges() != 1) { return new Common.ReturnInfo(-1, "失败"); }
            //停止提醒
            var item = context.TProductRepairStateMapping.Where(m => m.MappingId == pItem.LastStateDetailsId).FirstOrDefault();
            item.CheckState = false;
            if (context.SaveChanges() != 1) { return new Common.ReturnInfo(-1, "失败"); }

            return new Common.ReturnInfo(1, "");
        }
        /// <summary>
        /// 获取状态
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        static TProductState GetProductState(object serialNumber)
        {
            string serialNumber_Temp = (string)serialNumber;
            // This reads through the shared DbContextHelper.InsDbContext rather than a context
            // passed in by the caller.
            var item = DbContextHelper.InsDbContext.TProductState.Where(m => m.SerialNumber == serialNumber_Temp).FirstOrDefault();
            return item;
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static RepairState GetRepairState(string serialNumber)
        {
            RepairState result;
            try
            {
                var item = GetProductState(serialNumber);
                // A serial number with no current-state row is reported as Cancel.
                if (item == null)
                {
                    result = RepairState.Cancel;
                }
                else
                {
                    // StateId is cast straight to the enum, so the enum values must match the
                    // stored state ids.
                    result=(RepairState)item.StateId;
                }
            }
            catch
            {
                result = RepairState.Cancel;
            }

            return result;
        }
    }
}
