using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户维修报价单确认 业务
    /// </summary>
    public partial class CustomerQuoteConfirmManager : BaseManager
    {
        /// <summary>
        /// 获取客户维修报价单确认 列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="startDt"></param>
        /// <param name="endDt"></param>
        /// <param name="stateId"></param>
        /// <param name="searchValue"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        public static List<VRepairQuoteConfirmOrderList> GetQueryList(List<int> shopId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var ToTable = ConfirmTable;

            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                ToTable = ToTable.Where(m => shopItems.Contains(m.ShopId));
            }
            if (shopId.Count > 0)
            {
                ToTable = ToTable.Where(m => shopId.Contains(m.ShopId));
            }
            if (startDt.HasValue)
            {
                DateTime? sDt = startDt.Value.GetStartDateTime();
                ToTable = ToTable.Where(m => m.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                DateTime? eDt = endDt.Value.GetEndDateTime();
                ToTable = ToTable.Where(m => m.OrderDt <= eDt);
            }
            if (stateId.HasValue && stateId > 0)
            {
                ToTable = ToTable.Where(m => m.StateId == stateId.Value);
            }
            if (searchValue.HasValue())
            {
                ToTable = ToTable.Where(m =>
                    m.CustomerName.Contains(searchValue)
                    || m.CustomerMobile.Contains(searchValue)
                    || m.CustomerUser.Contains(searchValue)
                    || m.CustomerAddress.Contains(searchValue)
                    || m.OrderUser.Contains(searchValue)
                    || m.ProductGuid.Contains(searchValue)
                    || m.ProductName.Contains(searchValue)
                    || m.BarCode.Contains(searchValue)
                    || m.StateName.Contains(searchValue)
                );
            }
            ToTable = ToTable.OrderByDescending(m => m.OrderId);
            var list = new PagedList<VRepairQuoteConfirmOrderList>(ToTable, pageIndex - 1, pageSize);
            totalCount = list.TotalCount;
            return list;
        }

        /// <summary>
        /// 客户确认送修
        /// </summary>
        /// <param name="serialNumbers"></param>
        /// <param name="orderDt">确认日期</param>
        /// <param name="currentStateId">老状态</param>
        /// <param name="nextStateId">新状态（需确认的状态）</param>
        /// <param name="planCompleteDt">预计完成时间</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public static ReturnInfo ToNextState(List<string> serialNumbers, DateTime orderDt, int currentStateId, int nextStateId, DateTime? planCompleteDt, string remark)
        {
            var context = DbContextHelper.InsDbContext;
            using (var ts1 = new System.Transactions.TransactionScope())
            {
                foreach (var serialNumber in serialNumbers)
                {
                    var retinfo = AddOrder(context, serialNumber, orderDt, currentStateId, nextStateId, remark);
                    if (retinfo.Code != 1)
                    {
                        continue;
                    }
                    retinfo = RepairQuoteOrderManager.UpdateConfirm(context, serialNumber);
                    if (retinfo.Code != 1)
                    {
                        return new ReturnInfo(-1, retinfo.Message);
                    }

                    #region 商品状态
                    var state1 = RepairStateManager.Get(context, EnumExtensions.GetValue(RepairState.QuoteConfirming));
                    ProductStateManager.Update(context, serialNumber, EnumExtensions.GetValue(CommodityType.Customer), state1, currentStateId, null, -1, -1, "", null, "");
                    ProductStateManager.CheckYes(context, serialNumber, EnumExtensions.GetValue(RepairState.QuoteConfirming), currentStateId, null);

                    var state2 = RepairStateManager.Get(context, currentStateId);
                    ProductStateManager.Update(context, serialNumber, EnumExtensions.GetValue(CommodityType.Customer), state2, nextStateId, planCompleteDt, -1, null, "", null, "");
                    ProductStateManager.CheckYes(context, serialNumber, currentStateId, nextStateId, planCompleteDt);
                    #endregion

                    #region 维修日志
                    var repState = (RepairState)nextStateId;
                    RepairLogManager.AddSystemLog(context, serialNumber, repState, ActionType.CheckYes, "");
                    #endregion
                }
                ts1.Complete();
            }
            return new ReturnInfo(1, "");
        }

        #region 私有方法
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber">机身码</param>
        /// <param name="orderDt"></param>
        /// <param name="stateId"></param>
        /// <param name="nextStateId"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        private static ReturnInfo AddOrder(ServiceDBEntities context, string serialNumber, DateTime orderDt, int stateId, int nextStateId, string remark)
        {
            if (context.TRepairQuoteOrder.FirstOrDefault(m => m.SerialNumber == serialNumber && m.IsConfirm == false) == null)
            {
                return new ReturnInfo(-1, "此商品还未发起估价，请先发起估价，再确认。");
            }

            var userName = UserManager.CurrentUser.UserName;
            var dt = BaseManager.GetServerDateTime();
            var TRow = context.TRepairQuoteConfirmOrder.Create();
            TRow.OrderCode = string.Empty;
            TRow.OrderDt = orderDt;
            TRow.OrderUser = userName;
            TRow.CreatedDt = dt;
            TRow.UpdatedDt = dt;
            TRow.CreatedUser = userName;
            TRow.UpdatedUser = userName;
            TRow.Remark = remark;
            TRow.SerialNumber = serialNumber;
            TRow.StateId = stateId;
            TRow.NextStateId = nextStateId;
            context.TRepairQuoteConfirmOrder.Add(TRow);
            if (context.SaveChanges() != 1)
            {
                return new ReturnInfo(-1, "数据库保存失败。");
            }
            return new ReturnInfo(1, "");
        }
        #endregion
    }
}
