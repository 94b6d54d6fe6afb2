/*
 * Holds one row of a user's repair order list as a flat set of properties covering the order,
 * customer, product, warranty, delivery and workflow. Almost every member is a plain auto-property
 * filled by whatever loads the row. A few read-only properties build display text from stored
 * values on every read. StateName and NextStreamName turn the numeric StateId and NextStateId into
 * RepairState through Enum.Parse on their string form, GoodTypeName does the same with GoodType,
 * and CheckStateName maps the nullable CheckState.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VUserRepairOrderList : VBaseEntity
    {
        public string TestContent { get; set; }//维修检测内容
        public string ReasonContent { get; set; }//原因
        public string ResolventContent { get; set; }//解决方法
        public string CategoryName { get; set; }//分类名称
        public string ModelName { get; set; }//型号
        public string OrderGuid { get; set; }//单据唯一标识
        public int? RepairSelfTimes { get; set; }//自编码 维修单的自编码等于使用产品问题表的自编码
        /// <summary>
        /// The computed names below read StateId and NextStateId, not OrderStateId or
        /// OrderNextStateId, so setting only these two leaves StateName and NextStreamName
        /// unchanged.
        /// </summary>
        public Nullable<int> OrderStateId { get; set; }  //工单状态
        public Nullable<int> OrderNextStateId { get; set; }  //工单的下一流程
        /// <summary>
        /// Nothing is stored here; the text is recomputed from CheckState on each read.
        /// </summary>
        public string CheckStateName { get { return CheckState.ToCheckState(); } }
        public string StateName {
            get {
                string StateName;
                // A StateId of 0 or less gives an empty name without parsing. For example, StateId
                // 3 is turned into "3" by ObjToString, parsed as RepairState, and named through
                // GetStateName.
                if (StateId > 0)
                {
                    StateName = ((RepairState)Enum.Parse(typeof(RepairState), this.StateId.ObjToString(""))).GetStateName();
                }
                else
                {
                    StateName = "";
                }
                return StateName;
            }
        }//维修流程状态名称
       
        public string NextStreamName {
            get
            {
                // Only null is tested here, so unlike StateName a NextStateId of 0 is still parsed
                // and passed to GetStreamName.
                if (NextStateId.HasValue)
                {
                    return ((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString(""))).GetStreamName();
                }
                return "";
            }
        }
        /// <summary>
        /// 倒计时时间
        /// </summary>
        public string CountDownTimes { get; set; }
        public string ShopName { get; set; }//门店名称
        public DateTime ReturnCreatedDt { get; set; }//返修时间
        public string ReturnCreatedUser { get; set; }//出库人
        public Nullable<DateTime> OrderDt { get; set; }//维修登记日期
        public string CustomerName { get; set; }//顾客姓名
        public string CustomerUser { get; set; }//顾客用户名
        public string CustomerMobile { get; set; }//顾客联系电话
        public string CustomerAddress { get; set; }//顾客地址
        public Nullable<int> CustomerId { get; set; }//顾客ID
        public Nullable<DateTime> CreatedDt { get; set; }//登记单的日期
        public string CreatedUser { get; set; }//登记单的人
        public Nullable<int> CreatedUserId { get; set; }//登记维修单人的ID
        public Nullable<bool> CheckState { get; set; }//审核状态
        public Nullable<DateTime> CheckDt { get; set; }//审核时间
        public string CheckUser { get; set; }//审核人
        public string SerialNumber { get; set; }//序列号
        public string ProductGuid { get; set; }//产品GUID
        public int ProductId { get; set; }//产品ID
        public string ProductName { get; set; }//产品名称
        public int StockQuantity { get; set; }//产品缓存库存
        public int Quantity { get; set; }//产品数量
        public decimal Price { get; set; }
        public int ShopId { get; set; }//门店ID
        public int WarehouseId { get; set; }//仓库ID
        public int GoodType { get; set; }//商品类型 0 为三无 1为良品 2为机损
        public int SendTimes { get; set; }//送修次数
        public int ReturnTimes { get; set; }//返修次数
        public Nullable<DateTime> BuyDt { get; set; }//购买日期
        public Nullable<DateTime> SaleDt { get; set; }//销售日期
        public string InvoiceNo { get; set; }//单号
        public string BarCode { get; set; }//条码
        public Nullable<DateTime> ExpirationDate { get; set; }//产品过保日期
        public Nullable<int> CommodityType { get; set; }//商品类型
        /// <summary>
        /// typeof(GoodType) names the enum type, while this.GoodType is the int property of the
        /// same name. There is no guard, so every value, including 0, is parsed before GetName is
        /// called.
        /// </summary>
        public string GoodTypeName { get { return ((GoodType)Enum.Parse(typeof(GoodType), this.GoodType.ToString())).GetName(); } }//商品类型名称
        public string WarrantyName { set; get; }//保修类型
        public int OrderId { get; set; }//采购单ID
        public string OrderCode { get; set; }//采购单号
        public int DetailsIndex { set; get; }//采购单明细行号
        public string ReceiveUser { set; get; }//配送员
        public DateTime ReceiveDt { set; get; }//配送时间
        public int WarrantyId { set; get; }//保修类型
        public int ServiceLevel { set; get; }//配送等级 如11点前到达 21点前到达等
        public int ReceiveModeId { set; get; }//配送方式
        public string DetailsRemark { set; get; }//配送备注
        public string ProductConfig { set; get; }//配送附送产品
        public string ProductAddend { set; get; }//配送性质附加
        public string ProductProblems { set; get; }//配送问题描述
        public int ProductStateId { set; get; }//送件分配中分配的状态
        public int StateId { set; get; }//流程Id
        public bool IsRemind { set; get; }//是否提醒

        public bool IsCancel { set; get; }//是否撤销

        public Nullable<int> NextStateId { set; get; }//下一流程
        /// <summary>
        /// This is a stored value set by the loader and is separate from the computed
        /// NextStreamName.
        /// </summary>
        public string NextStateName { set; get; }//下一流程名称
        public Nullable<int> ObjectType { set; get; }//任务类型
        public Nullable<int> ObjectId { set; get; }//任务的流程Id 
        public Nullable<DateTime> PlanCompleteDt { set; get; }//计划完成时间
        /// <summary>
        /// The name is read from UserManager.CurrentUser on every get, so it reflects whoever is
        /// current at read time rather than the row's data.
        /// </summary>
        public string UserName { get { return UserManager.CurrentUser.UserName; } }
    }

}
