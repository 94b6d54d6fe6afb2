/*
 * Moves a batch of serial numbers from one repair state to the next and records each move as
 * already approved, with a system log entry, reporting 1 on success or -1 with a message through
 * ReturnInfo. NextStateItem carries the request: serial numbers, current and next state ids,
 * target, planned completion date, shipping details and remark. All steps for one request share
 * one database context from DbContextHelper.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class StreamManager: BaseManager
    {
        public static ReturnInfo ToNextState(NextStateItem item)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            TRepairState state = null;
            // A null item returns -1 before any database work; a null SerialNumbers list throws
            // inside the try and also returns -1, while an empty list returns 1 having done
            // nothing.
            if (item == null)
            {
                return new ReturnInfo(-1,"参数错误");
            }
            // On an exception the loop stops, and serial numbers already handled are not undone by
            // this method.
            try
            {
                foreach(string sn in item.SerialNumbers)
                {
                    // The current state record is looked up again for each serial number, always
                    // with the same CurrentStateId.
                    state = RepairStateManager.Get(db, item.CurrentStateId);
                    ProductStateManager.Update(db, sn, 0, state, item.NextStateId, item.PlanCompletedDt,
                        item.ObjectId, item.ShipCompanyId, item.ShipOrderCode, null, item.Remark);
                    //转入即审核：等待下一阶段的列表只列出已审核的商品
                    ProductStateManager.CheckYes(db, sn, item.CurrentStateId, item.NextStateId, item.PlanCompletedDt);
                    // CurrentStateId is cast to RepairState, so the log records the state being
                    // left.
                    RepairLogManager.AddSystemLog(db, sn, (RepairState)item.CurrentStateId, ActionType.CheckYes, item.Remark);
                }
                return new ReturnInfo(1, "");
            }
            catch(Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }
    }

    public class NextStateItem
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public List<string> SerialNumbers { get; set; }
        /// <summary>
        /// 当前状态
        /// </summary>
        public int CurrentStateId { get; set; }
        /// <summary>
        /// 移动到的状态
        /// </summary>
        public int NextStateId { get; set; }
        /// <summary>
        /// 目录Manager的类型
        /// </summary>
        public int ObjectType { get; set; }
        /// <summary>
        /// 目标Id
        /// </summary>
        public int ObjectId { get; set; }
        /// <summary>
        /// 移动到的对象名
        /// </summary>
        public string ObjectName { get; set; }
        /// <summary>
        /// 计划完成的日期
        /// </summary>
        public DateTime? PlanCompletedDt { get; set; }
        /// <summary>
        /// 返修提供方Id
        /// </summary>
        public int ShipCompanyId { get; set; }
        /// <summary>
        /// 返修提供方名称
        /// </summary>
        public string ShipCompanyName { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string ShipOrderCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDt { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser { get; set; }
    }
}
