/*
 * Holds one flattened row of a repair order list, carrying order, customer, product, supplier,
 * express and finance fields set by the caller, plus read-only properties that turn those fields
 * into display text. The state properties parse the nullable state ids into RepairState with
 * Enum.Parse and hand the result to EnumExtensions, returning empty text when an id is missing.
 * The commodity type and service level properties map integer codes to labels. The three test-text
 * properties share one problem list that is fetched by SerialNumber on first access, so
 * SerialNumber has to be set before any of them is read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Derives from VBaseEntity and adds only properties, so every derived value is recomputed on
    /// each read except the cached problem list.
    /// </summary>
    public class VFullOrderList : VBaseEntity
    {
        #region 属性
        public string ExpressName { get; set; }
        public string ExpressCode { get; set; }
        public string ExpressOrderCode { get; set; }
        public int? LastStateId { get; set; }
        /// <summary>
        /// Reads the stream name of the last state, not its state name, through
        /// EnumExtensions.GetStreamName; a null LastStateId gives an empty string and skips the
        /// parse entirely.
        /// </summary>
        public string LastStateName
        {
            get
            {
                if (LastStateId.HasValue)
                {
                    return EnumExtensions.GetStreamName((RepairState)Enum.Parse(typeof(RepairState), LastStateId.ObjToString("")));
                }
                else { return ""; }
            }
        }
        public DateTime? LastUpdatedDt { get; set; }
        public int? NextStateId { get; set; }
        /// <summary>
        /// NextStreamName and NextStateName both depend on NextStateId, and only the EnumExtensions
        /// helper they call differs, so they stay empty together when the id is null.
        /// </summary>
        public string NextStreamName
        {
            get
            {
                if (NextStateId.HasValue)
                {
                    return EnumExtensions.GetStreamName((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString("")));
                }
                else { return ""; }
            }
        }
        public string NextStateName
        {
            get
            {
                if (NextStateId.HasValue)
                {
                    return EnumExtensions.GetStateName((RepairState)Enum.Parse(typeof(RepairState), NextStateId.ObjToString("")));
                }
                else { return ""; }
            }
        }
        /// <summary>
        /// StreamName and StateName both read StateId. StreamName tests HasValue, so a StateId of 0
        /// is still parsed and named.
        /// </summary>
        public string StreamName
        {
            get
            {
                if (StateId.HasValue)
                {
                    return EnumExtensions.GetStreamName((RepairState)Enum.Parse(typeof(RepairState), StateId.ObjToString("")));
                }
                else { return ""; }
            }
        }
        /// <summary>
        /// Unlike StreamName, this tests StateId &gt; 0, so null, zero and negative ids all give an
        /// empty string; for example StateId = 0 returns "" here while StreamName still looks up
        /// value 0.
        /// </summary>
        public string StateName
        {
            get
            {
                if (StateId > 0)
                {
                    return EnumExtensions.GetStateName((RepairState)Enum.Parse(typeof(RepairState), StateId.ObjToString("")));
                }
                else { return ""; }
            }
        }
        public bool? RepairCheckState { get; set; }
        public bool IsReturn { get; set; }
        /// <summary>
        /// Parses the integer CommodityType into the CommodityType enum. Only Own keeps its own
        /// name; every other value, including ones the enum does not define, is shown with
        /// Customer's name.
        /// </summary>
        public string CommodityTypeName
        {
            get
            {
                var model = (ZalbeRio.BLL.CommodityType)Enum.Parse(typeof(ZalbeRio.BLL.CommodityType), this.CommodityType.ObjToString(""));
                if (model == ZalbeRio.BLL.CommodityType.Own)
                {
                    return model.GetName();
                }
                else
                {
                    return ZalbeRio.BLL.CommodityType.Customer.GetName();
                }

            }
        }
        public int SendTimes { get; set; }
        public int CommodityType { get; set; }
        public string CountDownTimes { get; set; }
        public int? AreaId { get; set; }
        public string AreaName { get; set; }
        public int? CategoryId { get; set; }
        public string CategoryName { get; set; }
        public int? StateId { get; set; }
        /// <summary>
        /// Built on every read from CustomerWebType and CustomerWebId through StrExt.MergeString,
        /// with an empty string as the third argument; there is no setter, so change the two source
        /// fields instead.
        /// </summary>
        public string CustomerWebNo
        {
            get
            {
                return StrExt.MergeString(CustomerWebType, CustomerWebId, "");
            }
        }
        public int? OrderId { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public int? CustomerId { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerWebType { get; set; }
        public string CustomerWebId { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public int ShopId { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int? TotalQuantity { get; set; }
        public DateTime? CreatedDt { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public int? RetrievalMode { get; set; }
        public int? CustomerReturnType { get; set; }//维修客户返回方式
        public int? SupplierReturnType { get; set; }//客户返回维修工厂方式
        /// <summary>
        /// Maps ServiceLevel to a label, with the first label as the default. Null, 0 and any code
        /// outside 0 to 2 all return that default; for example ServiceLevel = 1 returns the second
        /// label and ServiceLevel = 5 falls through to the default.
        /// </summary>
        public string ServiceLevelName
        {
            get
            {
                string rValue = "普通";
                if (ServiceLevel != null)
                {
                    // ServiceLevel is already known to be non-null here, so GetValueOrDefault
                    // simply unwraps the value for the switch.
                    int lValue = ServiceLevel.GetValueOrDefault();
                    switch (lValue)
                    {
                        case 0:
                            rValue = "普通"; break;
                        case 1:
                            rValue = "加急"; break;
                        case 2:
                            rValue = "超级"; break;
                    }
                }
                return rValue;
            }

        }
        public int GoodType { get; set; }

        public int DetailsIndex { get; set; }
        /// <summary>
        /// 接收人
        /// </summary>
        public string ReceiveUser { get; set; }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime? ReceiveDt { get; set; }
        /// <summary>
        /// 发货时间
        /// </summary>
        public DateTime? SendDt { get; set; }

        public int? WarrantyId { get; set; }

        public string WarrantyName { get; set; }

        public int? ServiceLevel { get; set; }

        public string ReceiveModeName { get; set; }

        public string SendModeName { get; set; }

        public string ProductConfig { get; set; }

        public string ProductAddend { get; set; }
        public string ProductProblems { get; set; }

        public int? ReceiveModeId { get; set; }
        public int? SendModeId { get; set; }

        public bool? CheckState { get; set; }

        public DateTime? CheckDt { get; set; }

        public string CheckUser { get; set; }

        public string DetailsRemark { get; set; }
        #region 产品信息

        /// <summary>
        /// 渠道名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 要求完成日期
        /// </summary>

        public DateTime? PlanCompleteDt { get; set; }

        /// <summary>
        /// 是否已提醒
        /// </summary>
        public bool? IsRemind { get; set; }

        public string ProductGuid { get; set; }
        public string SerialNumber { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public int StockQuantity { get; set; }

        public int Quantity { get; set; }

        public decimal? Price { get; set; }

        public DateTime? BuyDt { get; set; }

        /// <summary>
        /// 销售日期
        /// </summary>
        public DateTime? SaleDt { get; set; }

        public string InvoiceNo { get; set; }

        /// <summary>
        /// 出厂条码
        /// </summary>
        public string BarCode { get; set; }
        #endregion

        #region 供应商信息

        public int? SupplierId { get; set; }

        public string SupplierName { get; set; }

        public string SupplierUser { get; set; }
        public string SupplierMobile { get; set; }
        public string SupplierAddress { get; set; }


        #endregion
        #region 财务信息

        public decimal? ReceivablePayable { get; set; }
        public decimal? ReceivedPaid { get; set; }
        public decimal? NotTotalMoney { get; set; }

        #endregion

        public string ObjectName { get; set; }

        public string ColorName { get; set; }

        public string BrandName { get; set; }

        public string ModelName { get; set; }


        public string QCUserName { get; set; }

        /// <summary>
        /// Cache shared by TestContent, ReasonContent and ResolventContent. It stays null until one
        /// of them is first read, then holds the result of TestProductManager.GetTestList for the
        /// SerialNumber at that moment; changing SerialNumber afterwards does not reload it.
        /// </summary>
        private List<VProductProblemsList> Problems;

        /// <summary>
        /// Joins the TestContent of every cached problem into one block of text. Each entry is
        /// trimmed and prefixed with two newlines and a dotted leader, so an empty list gives an
        /// empty string.
        /// </summary>
        public string TestContent
        {
            get
            {
                // A lazy load that only checks for null; an empty list returned by the manager is
                // kept and is not fetched again.
                if (Problems == null)
                {
                    Problems = TestProductManager.GetTestList(SerialNumber);
                }

                StringBuilder sb = new StringBuilder();
                foreach (var pro in Problems)
                {
                    // Two records with contents "A " and "B" produce a blank line, the dots and
                    // "A", then a blank line, the dots and "B".
                    sb.AppendFormat(Environment.NewLine + Environment.NewLine + ".................{0}", pro.TestContent.Trim());
                }

                return sb.ObjToString("");
            }
        }

        /// <summary>
        /// Same loading and formatting as TestContent, applied to each problem's ReasonContent.
        /// </summary>
        public string ReasonContent
        {
            get
            {
                if (Problems == null)
                {
                    Problems = TestProductManager.GetTestList(SerialNumber);
                }

                StringBuilder sb = new StringBuilder();
                foreach (var pro in Problems)
                {
                    sb.AppendFormat(Environment.NewLine + Environment.NewLine + ".................{0}", pro.ReasonContent.Trim());
                }

                return sb.ObjToString("");
            }
        }

        /// <summary>
        /// Same loading and formatting as TestContent, applied to each problem's ResolventContent;
        /// all three properties read the list in the same order.
        /// </summary>
        public string ResolventContent
        {
            get
            {
                if (Problems == null)
                {
                    Problems = TestProductManager.GetTestList(SerialNumber);
                }

                StringBuilder sb = new StringBuilder();
                foreach (var pro in Problems)
                {
                    sb.AppendFormat(Environment.NewLine + Environment.NewLine + ".................{0}", pro.ResolventContent.Trim());
                }

                return sb.ObjToString("");
            }
        }
        #endregion

        #region 实例构造器
        /// <summary>
        /// Leaves every field at its default, so the state and text properties return empty strings
        /// until the caller sets the ids. CommodityTypeName, however, parses CommodityType's
        /// default of 0 at once.
        /// </summary>
        public VFullOrderList() { }
        #endregion
    }
}
