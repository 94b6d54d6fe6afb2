using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Number;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Validation;

namespace ZalbeRio.BLL
{
    public class RepairQuoteOrderManager : BaseManager
    {
        private static RepairState CurrentState = RepairState.RepairQuote;

        /// <summary>
        /// 明细表查询
        /// </summary>
        public static IQueryable<VRepairQuoteOrderDetails> ToDetailsTable
        {
            get
            {
                return from T in DbContextHelper.InsDbContext.TRepairQuoteOrderDetails
                       select new VRepairQuoteOrderDetails()
                       {
                           DetailsId = T.DetailsId,
                           OrderId = T.OrderId,
                           RepairContent = T.RepairContent,
                           DetailsRemark = T.DetailsRemark,
                           SubTotalMoney = T.SubTotalMoney
                       };
            }
        }

        public static void GetOrder(int orderId, out VRepairQuoteOrderList order, out List<VRepairQuoteOrderDetails> details)
        {
            details = (ToDetailsTable.Where(u => u.OrderId == orderId)).ToList();
            order = ToTable.Where(u => u.OrderId == orderId).FirstOrDefault();
        }
        /// <summary>
        /// 获取订单列表
        /// </summary>
        public static List<VRepairQuoteOrderList> GetList(int orderId)
        {
            return ToTable.Where(u => u.OrderId == orderId).ToList();
        }

        /// <summary>
        /// 查询
        /// </summary>
        public static List<VRepairQuoteOrderList> GetQueryList(List<int> shopId, DateTime? startDt, DateTime? endDt, int? stateId, string searchValue, int pageIndex, int pageSize, out int totalCount)
        {
            var result = ToTable;
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                result = result.Where(u => shopItems.Contains(u.ShopId));
            }
            if (shopId.Count > 0)
            {
                result = result.Where(u => shopId.Contains(u.ShopId));
            }
            if (startDt.HasValue)
            {
                DateTime? sDt = startDt.Value.GetStartDateTime();
                result = result.Where(u => u.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                DateTime? eDt = endDt.Value.GetEndDateTime();
                result = result.Where(u => u.OrderDt <= eDt);
            }
            if (((object)stateId).HasValue() && stateId > 0)
            {
                result = result.Where(u => u.StateId == stateId.Value);
            }

            if (searchValue.HasValue())
            {
                result = result.Where(u =>
                    u.CustomerName.Contains(searchValue) ||
                    u.CustomerMobile.Contains(searchValue) ||
                    u.CustomerUser.Contains(searchValue) ||
                    u.CustomerAddress.Contains(searchValue) ||
                    u.OrderUser.Contains(searchValue) ||
                    u.ProductGuid.Contains(searchValue) ||
                    u.ProductName.Contains(searchValue) ||
                    u.BarCode.Contains(searchValue) ||
                    u.StateName.Contains(searchValue)
                );
            }
            result = result.OrderByDescending(u => u.OrderId);
            PagedList<VRepairQuoteOrderList> pList = new PagedList<VRepairQuoteOrderList>(result, pageIndex - 1, pageSize);
            totalCount = pList.TotalCount;
            return pList;
        }

        /// <summary>
        /// 新增订单
        /// </summary>
        public static ReturnInfo AddOrder(VRepairQuoteOrderHeader order, List<VRepairQuoteOrderDetails> details)
        {
            string currentUserName = UserManager.CurrentUser.UserName;
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    TRepairQuoteOrder tOrder = context.TRepairQuoteOrder.Create();
                    tOrder.OrderCode = order.OrderCode;
                    tOrder.OrderDt = order.OrderDt;
                    tOrder.OrderUser = order.OrderUser;
                    tOrder.CustomerId = order.CustomerId;
                    tOrder.CustomerName = order.CustomerName;
                    tOrder.CustomerUser = order.CustomerUser;
                    tOrder.CustomerMobile = order.CustomerMobile;
                    tOrder.CustomerAddress = order.CustomerAddress;
                    tOrder.CreatedDt = GetServerDateTime();
                    tOrder.UpdatedDt = GetServerDateTime();
                    tOrder.CreatedUser = currentUserName;
                    tOrder.UpdatedUser = currentUserName;
                    tOrder.Remark = order.Remark;
                    tOrder.Deleted = false;
                    tOrder.WarehouseId = order.WarehouseId;
                    tOrder.WarehouseName = order.WarehouseName;
                    tOrder.SerialNumber = order.SerialNumber;

                    tOrder.StateId = CurrentState.GetValue();
                    tOrder.NextStateId = RepairState.QuoteConfirmed_Success.GetValue();
                    tOrder.TestContent = order.TestContent.ObjToString();
                    tOrder.ResolventContent = order.ResolventContent.ObjToString();
                    tOrder.TotalMoney = 0;
                    tOrder.IsConfirm = false;

                    context.TRepairQuoteOrder.Add(tOrder);
                    if (context.SaveChanges() != 1) 
                        return new ReturnInfo(-1, "新增订单单头失败！");

                    order.OrderId = tOrder.OrderId;

                    ReturnInfo result = AddOrderDetails(context, order.OrderId, details);
                    if (result.Code != 1) return result;

                    #region 修改状态
                    TRepairState tState = RepairStateManager.Get(context, CurrentState.GetValue());

                    StateTag tag = new StateTag(order.OrderCode, order.ProductGuid);
                    ProductStateManager.Update(context, order.SerialNumber, order.CommodityType, tState, order.NextStateId,
                        order.PlanCompleteDt, -1, null, "", tag, "");

                    RepairLogManager.AddSystemLog(context, order.SerialNumber, CurrentState, ActionType.New, "");
                    #endregion

                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException dbEx)
                {
                    return new ReturnInfo(-1, dbEx.GetError());
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 新增订单明细
        /// </summary>
        /// <param name="context">上下文</param>
        static ReturnInfo AddOrderDetails(object context, int orderId, List<VRepairQuoteOrderDetails> details)
        {
            TRepairState tState = RepairStateManager.Get(context as ServiceDBEntities, CurrentState.GetValue());
            DateTime sDt = GetServerDateTime();
            TUser user = UserManager.CurrentUser;

            foreach (VRepairQuoteOrderDetails item in details)
            {
                TRepairQuoteOrderDetails tDetails = (context as ServiceDBEntities).TRepairQuoteOrderDetails.Create();
                tDetails.RepairContent = item.RepairContent.ObjToString();
                tDetails.OrderId = orderId;
                tDetails.SubTotalMoney = item.SubTotalMoney;
                tDetails.DetailsRemark = item.DetailsRemark.ObjToString();
                (context as ServiceDBEntities).TRepairQuoteOrderDetails.Add(tDetails);
            }
            if (((DbContext)context).SaveChanges() <= 0) return new ReturnInfo(-1, "新增订单明细失败！");
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 修改已确认状态
        /// </summary>
        /// <param name="serialNumber">产品流水号</param>
        public static ReturnInfo UpdateConfirm(ServiceDBEntities context, string serialNumber)
        {
            var tOrder = context.TRepairQuoteOrder.Where(u => u.SerialNumber == serialNumber && u.IsConfirm == false).FirstOrDefault();
            if (tOrder == null) return new ReturnInfo(-1, "该产品没有报价单！");
            tOrder.IsConfirm = true;
            return new ReturnInfo((context as DbContext).SaveChanges(), "");
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        public static ReturnInfo DeleteOrder(int orderId)
        {
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            TRepairQuoteOrder tOrder = context.TRepairQuoteOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
            bool? checkState = tOrder.CheckState;
            if (checkState != true)
            {
                return new ReturnInfo(-1, "该报价单已经审批过了，不能修改！");
            }
            var details = context.TRepairQuoteOrderDetails.Where(u => u.OrderId == orderId).ToList();
            foreach (TRepairQuoteOrderDetails item in details)
            {
                context.TRepairQuoteOrderDetails.Remove(item);
            }
            if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "删除明细失败！");
            context.TRepairQuoteOrder.Remove(tOrder);
            if (context.SaveChanges() <= 0) return new ReturnInfo(-1, "删除单头失败！");
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            string currentUserName = UserManager.CurrentUser.UserName;
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    ServiceDBEntities context = DbContextHelper.InsDbContext;
                    VRepairQuoteOrderList tOrder = ToTable.Where(u => u.OrderId == orderId).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该单号对应的报价单不存在！");
                    if (tOrder.CheckState == true) return new ReturnInfo(-1, "该单对应的报价单已审批，不能修改！");
                    if (tOrder.StateId != CurrentState.GetValue()) return new ReturnInfo(-1, "该单对应的产品状态与报价单状态不一致，不能修改！");
                    var tDetails = context.TRepairQuoteOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
                    tDetails.CheckState = true;
                    tDetails.CheckDt = GetServerDateTime();
                    tDetails.CheckUser = currentUserName;
                    if (context.SaveChanges() != 1) return new ReturnInfo(-1, "修改单头失败！");
                    if (ProductStateManager.CheckYes(context, tOrder.SerialNumber, CurrentState.GetValue()).Code != 1)
                        return new ReturnInfo(-1, "修改产品状态失败！");
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }

        /// <summary>
        /// 审核取消
        /// </summary>
        public static ReturnInfo CheckNo(int orderId)
        {
            ServiceDBEntities context = DbContextHelper.InsDbContext;
            using (System.Transactions.TransactionScope trans = new System.Transactions.TransactionScope())
            {
                try
                {
                    VRepairQuoteOrderList tOrder = ToTable.Where(u => u.OrderId == orderId).FirstOrDefault();
                    if (tOrder == null) return new ReturnInfo(-1, "该单号对应的报价单不存在！");
                    if (tOrder.CheckState != true) return new ReturnInfo(-1, "该单对应的报价单还未审批，不能取消！");
                    if (tOrder.StateId != CurrentState.GetValue())
                    {
                        RepairState currentStateId = (RepairState)tOrder.StateId;
                        return new ReturnInfo(-1, "该单对应的产品状态为“" + currentStateId.GetStreamName() + "”，不能取消！");
                    }
                    var tDetails = context.TRepairQuoteOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
                    tDetails.CheckState = false;
                    tDetails.CheckDt = GetServerDateTime();
                    tDetails.CheckUser = UserManager.CurrentUser.UserName;
                    if (context.SaveChanges() != 1) return new ReturnInfo(-1, "修改单头失败！");
                    if (ProductStateManager.CheckNo(context, tOrder.SerialNumber, CurrentState.GetValue()).Code != 1)
                        return new ReturnInfo(-1, "修改产品状态失败！");
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }

        }

        /// <summary>
        /// 生成订单编号
        /// </summary>
        public static string GetNewOrderCode(int orderId = -1)
        {
            string orderCode = "";
            do
            {
                orderCode = NumberManager.GetNewNumber(NumberFormat.Custom, "", ModuleID.RepairQuoteOrder);
            }
            while (ExistsCode(orderId, orderCode));
            return orderCode;
        }
        /// <summary>
        /// 单号是否存在
        /// </summary>
        public static bool ExistsCode(int orderId, string orderCode)
        {
            return (from T in DbContextHelper.InsDbContext.TRepairQuoteOrder where T.OrderId != orderId && T.OrderCode == orderCode select T.OrderId).Count() > 0;
        }

    }
}
