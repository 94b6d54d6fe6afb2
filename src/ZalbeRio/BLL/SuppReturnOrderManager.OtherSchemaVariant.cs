/*
 * Manages supplier return orders in an Entity Framework context. It creates and updates an order
 * header and its detail rows, and posts the order into stock-out rows and a courier request. It
 * can also switch the order to a temporary self-repair state, check scanned serial numbers, void
 * the order, or fold it into an accounting record. SaveOrder writes the header and details and,
 * when no stored detail has ProductType false, hands off to SaveOrderTab. SaveOrderTab builds
 * TStockDetails rows, flags repair states and raises a TExpressRequest; UpdateTmpState and
 * GetSaveOrderProduct repeat parts of that stock and courier logic for other paths.
 * DeleteSupplierReturn reverses it inside a TransactionScope, and the query methods filter views
 * by the login's shop, company and supplier areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Number;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Linq.Expressions;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class SuppReturnOrderManager : BaseListManager
    {
        /// <summary>
        /// Upserts an order by OrderId and applies each detail edit, reading the tuple through its
        /// named members (SerialNumber, InModId, Deleted, AssistantProductId). It saves twice:
        /// first so the header is stored before detail rows copy its OrderId, then after the
        /// details. The returned number is only the second SaveChanges count. currentStateId is not
        /// stored on the header; it is passed to SaveOrderTab.
        /// </summary>
        public static int SaveOrder(ServiceDBEntities dbEntities, List<pk<string, string, bool?, int, int?, bool, DateTime?, int, int?>> detailsEditData,
            int orderId, string orderCode, DateTime orderDate, int supplierAreaId, string supplierCode, string supplierContactTelephone, string supplierContactPerson, string supplierName, int orderUserId, bool confirmed, DateTime? confirmDT, int currentStateId, int? tmpStateId)
        {
            int result = 0;
            
            // An orderId with no matching row leads to a new header; an existing one takes the
            // else branch.
            var tSupplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId);
            if (tSupplierReturnOrder == null)
            {
                // A new header gets the supplied code here, so the code comparison below sees
                // equal values and no number is abandoned.
                tSupplierReturnOrder = new TSupplierReturnOrder();
                dbEntities.TSupplierReturnOrder.Add(tSupplierReturnOrder);

                tSupplierReturnOrder.OrderCode = orderCode;
            }
            else
            {
                // The area type arrives as a string from
                // s001010ProcessModel.GetSupplierAreaTypeByOrderId and goes through Enum.Parse,
                // which throws if the text names no SupplierAreaType member. For 外返 orders the
                // code is overwritten here, so the comparison below is equal for them. Other area
                // types keep the stored code and fall through to the comparison.
                var supplierAreaType = (SupplierAreaType)Enum.Parse(typeof(SupplierAreaType), s001010ProcessModel.GetSupplierAreaTypeByOrderId(dbEntities, orderId));
                if (supplierAreaType == SupplierAreaType.外返)
                {
                    tSupplierReturnOrder.OrderCode = orderCode;
                }
            }

            //如果修改过单据号,原老号码作废
            if (tSupplierReturnOrder.OrderCode != orderCode)
            {
                // Reached only for an existing non-外返 order whose stored code differs from the
                // argument: the stored code goes to BaseNumberManager.AbandonNumber under the FR
                // format before being replaced.
                BaseNumberManager.AbandonNumber(NumberFormat.FR, tSupplierReturnOrder.OrderCode);
                tSupplierReturnOrder.OrderCode = orderCode;
            }

            // Every header field is overwritten from the arguments, so callers must pass all
            // values, including unchanged ones.
            tSupplierReturnOrder.OrderDate = orderDate;
            tSupplierReturnOrder.SupplierAreaId = supplierAreaId;
            tSupplierReturnOrder.SupplierCode = supplierCode;
            tSupplierReturnOrder.SupplierContactTelephone = supplierContactTelephone;
            tSupplierReturnOrder.SupplierContactPerson = supplierContactPerson;
            tSupplierReturnOrder.SupplierName = supplierName;
            tSupplierReturnOrder.OrderUserId = orderUserId;
            tSupplierReturnOrder.Confirmed = confirmed;
            tSupplierReturnOrder.ConfirmDT = confirmDT;
            tSupplierReturnOrder.TmpStateId = tmpStateId;

            // Stores the header so its OrderId can be copied onto the detail rows below.
            result = dbEntities.SaveChanges();

            // Detail changes made in this loop are not saved before the ProductType check that
            // follows. That check queries the store, so it sees details as they stood after the
            // first save.
            foreach (var detailEditData in detailsEditData)
            {
                #region MyRegion
                // Details are matched by CId equal to SerialNumber across all orders. An existing
                // row for that serial is therefore moved to this order by the OrderId assignment
                // below.
                var tSupplierReturnOrderDetails = dbEntities.TSupplierReturnOrderDetails.FirstOrDefault(o => o.CId == detailEditData.SerialNumber);
                if (tSupplierReturnOrderDetails == null)
                {
                    // A new detail row takes CId from SerialNumber; rows that already exist keep
                    // their CId.
                    tSupplierReturnOrderDetails = new TSupplierReturnOrderDetails();
                    dbEntities.TSupplierReturnOrderDetails.Add(tSupplierReturnOrderDetails);

                    tSupplierReturnOrderDetails.CId = detailEditData.SerialNumber;
                }
                #endregion
                // OrderId, InModId and SerialNumber are refreshed on every pass, including for
                // rows flagged as deleted.
                tSupplierReturnOrderDetails.OrderId = tSupplierReturnOrder.OrderId;
                tSupplierReturnOrderDetails.InModId = detailEditData.InModId;
                tSupplierReturnOrderDetails.SerialNumber = detailEditData.SerialNumber;

                if (detailEditData.Deleted)
                {
                    // A deleted entry always passes its serial to ProductStateManager.Delete. The
                    // detail row itself is removed only when AssistantProductId has a value;
                    // otherwise it stays on the order with refreshed fields.
                    ProductStateManager.Delete(dbEntities, tSupplierReturnOrderDetails.SerialNumber);

                    if (detailEditData.AssistantProductId.HasValue)
                        dbEntities.TSupplierReturnOrderDetails.Remove(tSupplierReturnOrderDetails);
                }
            }
            //防止重复提交账
            if (!dbEntities.TSupplierReturnOrderDetails.Where(o => o.OrderId == tSupplierReturnOrder.OrderId).Any(o => o.ProductType == false))
                SaveOrderTab(dbEntities, tSupplierReturnOrder.OrderId, tSupplierReturnOrder.TSupplierReturnOrderDetails.ToList(), currentStateId, tmpStateId);
            // This save covers the detail edits. Work that SaveOrderTab already saved through its
            // own SaveChanges calls is not part of the count returned.
            result = dbEntities.SaveChanges();
            return result;
        }

        #region 保存提交订货堂
        /// <summary>
        /// Posts a saved order. It stamps the header as saved and creates stock-out rows for
        /// details whose serials have a live repair state 60, then flags each detail's latest
        /// repair state for supplier follow-up and moves scrap-inspection states on. After saving,
        /// it raises a courier request when a detail has ProductType false. From the details
        /// argument only the serial numbers are used; the order and its details are reloaded by
        /// orderId.
        /// </summary>
        public static void SaveOrderTab(ServiceDBEntities dbEntities, int orderId, List<TSupplierReturnOrderDetails> details, int currentStateId, int? tmpStateId)
        {
            #region 检查序列号作废临时序列表生成
            // These serials drive the repair-state lookup here, the stock-row reset below and the
            // scrap-state update.
            var serialNumbers = new List<string>();
            details.ForEach(o => serialNumbers.Add(o.SerialNumber));
            // Loads every repair state whose CId is one of the serials, in any state, so the join
            // below can run in memory against the order's details.
            var states = dbEntities.TRepairState.Where(o => serialNumbers.Any(k => o.CId == k)).ToList();
            #endregion

            // orderId must name an existing order: the header is dereferenced on the next line
            // without a null check.
            var supplierReturnOrder = dbEntities.TSupplierReturnOrder.Include("TSupplierReturnOrderDetails").FirstOrDefault(o => o.OrderId == orderId);

            // Saved, SavedDT and the login's ID are stamped in memory and written by the
            // SaveChanges further down.
            supplierReturnOrder.Saved = true;
            supplierReturnOrder.SavedDT = DateTime.Now;
            supplierReturnOrder.SavedUserId = LoginInfo.GetInstance().ID;

            #region 生成出库单 t_stock_details 
            // The first detail's ModTypeCode is parsed as ModTypeEnum, turned back into its member
            // text and parsed again as ModType. Both enums must therefore accept that text, and an
            // order with no details throws here.
            var modTypeCode = Enum.Parse(typeof(ModTypeEnum), supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInMod.ModTypeCode).ToString();
            var modType = (ModType)Enum.Parse(typeof(ModType), modTypeCode);
            int? productStorageId = null;
            // The first detail's area type is the only one consulted, so the whole order is
            // treated as one area type. productStorageId stays null when GetTProductStorage
            // returns null for the chosen status.
            if ((SupplierAreaType)Enum.Parse(typeof(SupplierAreaType), supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType) == SupplierAreaType.外返)
            {
                var temp = ProductManager.GetTProductStorage(modType, ProductStatus.外返待供应商回寄.ToString());
                if (temp != null)
                    productStorageId = temp.ProductStorageId;
            }
            else
            {
                var temp = ProductManager.GetTProductStorage(modType, ProductStatus.内返待供应商回寄.ToString());
                if (temp != null)
                    productStorageId = temp.ProductStorageId;
            }
            // Deferred in-memory query joining the order's details with the loaded repair states
            // on serial. It keeps matches whose StateId is 60 and whose Deleted is null or false.
            // A serial with several matching states yields one row per match, and each enumeration
            // builds new TStockDetails objects.
            var query = from d in supplierReturnOrder.TSupplierReturnOrderDetails
                        join s in states on d.SerialNumber equals s.CId
                        where s.StateId == 60 && (!s.Deleted.HasValue || (s.Deleted.HasValue && s.Deleted == false))
                        select new TStockDetails
                        {
                            // Every generated row gets CompanyId 2 and StockQuantity 1.
                            // ProductStatus depends on the tmpStateId argument, while storage
                            // follows the area type. WareHouseCode comes from the first detail:
                            // "01" when its AssistantProductId has a value, else "02". LockStatus
                            // copies the login's IsInner.
                            SupplierReturnOrderDetailsId = d.SupplierReturnOrderDetailsId,
                            OrderId = d.OrderId,
                            CompanyId = 2,
                            CId = d.SerialNumber,
                            InModId = d.InModId,
                            ProductTypeId = d.TInMod.ProductTypeId,
                            ProductTypeCode = d.TInMod.ProductTypeCode,
                            ProductTypeName = d.TInMod.ProductTypeName,
                            ProductBrand = d.ModBrand,
                            ProductStorageId = productStorageId,
                            ProductStatus = tmpStateId.HasValue ? ProductStatus.内待工程师自助修.ToString() : ProductStatus.内返待供应商回寄.ToString(),
                            WareHouseCode = supplierReturnOrder.TSupplierReturnOrderDetails.Select(o => o.AssistantProductId.HasValue).FirstOrDefault() == true ? "01" : "02",
                            SaleId = d.TRejectApply.SaleId,
                            StockSubjectId = d.TRejectApply.StockSubjectId,
                            StockCostPrice = d.TRejectApply.CostPrice,
                            StockQuantity = 1,
                            LockStatus = LoginInfo.GetInstance().IsInner,
                            StockDate = DateTime.Today,
                            Deleted = false
                        };
            // Runs only when the header's stored TmpStateId is null, which matches tmpStateId when
            // called from SaveOrder. Existing stock rows for the serials with quantity 0 or 1 are
            // set back to 1, including rows that DeleteSupplierReturn set to 0.
            List<TStockDetails> detail = new List<TStockDetails>();
            if (supplierReturnOrder.TmpStateId == null)
            {
                detail = dbEntities.TStockDetails.Where(o => serialNumbers.Any(k => o.CId == k) && (o.StockQuantity == 0 || o.StockQuantity == 1)).ToList();
                detail.ForEach(o => o.StockQuantity = 1);
            }


            // Drops generated rows whose CId already has a stock row with the same ProductStatus,
            // so posting the same order again does not add duplicate stock. Each candidate runs
            // its own existence query against the store.
            var querytmp = from s in query
                           where !dbEntities.TStockDetails.Any(c => c.CId == s.CId && c.ProductStatus == s.ProductStatus)
                           select s;

            // Count() enumerates the filter once and AddRange enumerates it again, so the
            // existence queries run twice and the added objects come from the second pass.
            if (querytmp.Count() > 0)
                dbEntities.TStockDetails.AddRange(querytmp);

            #endregion

            #region 供应商状态跟进标志
            // For each detail, the repair state with the latest CheckTime gets SupplierInd true; a
            // detail with no repair states throws because FirstOrDefault returns null.
            supplierReturnOrder.TSupplierReturnOrderDetails.ToList().ForEach(
                        orderDetail => orderDetail.TRepairState.OrderByDescending(o => o.CheckTime).FirstOrDefault().SupplierInd = true);


            #region repair state 的ProductStatus也要跟着改成相应状态
            // Reloading returns the tracked repair states. Those still at 报废入质检 become
            // 备件工程师已授权本次报废 and the others are left unchanged.
            var repairstates = dbEntities.TRepairState.Where(o => serialNumbers.Any(k => o.CId == k)).ToList();
            repairstates.ForEach(o => { if (o.ProductStatus == ProductStatus.报废入质检.ToString()) o.ProductStatus = ProductStatus.备件工程师已授权本次报废.ToString(); });
            #endregion

            #endregion

            // Saves the header flags, new stock rows and state changes before the courier request
            // is built, so the stock query further down sees the new rows.
            dbEntities.SaveChanges();

            #region 创建供应商回寄物流单
            // The header is reloaded with its details. A null here ends the method after the stock
            // work has already been saved.
            supplierReturnOrder = dbEntities.TSupplierReturnOrder.Include("TSupplierReturnOrderDetails").FirstOrDefault(o => o.OrderId == orderId);
            if (supplierReturnOrder == null)
                return;
            // The request starts with EventId 0 and is only added when some detail has ProductType
            // false; otherwise the object is simply dropped.
            var expressRequest = new TExpressRequest();
            expressRequest.EventId = 0;
            if (supplierReturnOrder.TSupplierReturnOrderDetails.Any(o => o.ProductType == false))
            {
                // The order code is logged under BillType.MO, and a fresh MO number serves as both
                // RequestNo and QRCode.
                BillNoManager.AddBillNoUseLog(BillType.MO, supplierReturnOrder.OrderCode);
                expressRequest.RequestNo = BaseNumberManager.GetNewNumber(NumberFormat.MO);
                expressRequest.QRCode = expressRequest.RequestNo;
                // CompanyId is read through the first detail's TStockDetails navigation, so that
                // detail must already be linked to a stock row.
                expressRequest.CompanyId = supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TStockDetails.CompanyId;
                expressRequest.ModTypeCode = supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInMod.ModTypeCode;
                #region T_OrderId
                expressRequest.ModOrderId = supplierReturnOrder.OrderId;
                #endregion
                #region T_ConsigneeId
                // 外返 orders take ConsigneeId from the first detail's reject-apply customer. Other
                // types look up a TRecipientList row for shop 4 or the login's shop, whose
                // recipient shop lies in the order's supplier area and whose OrderTypeId is 16.
                if ((SupplierAreaType)Enum.Parse(typeof(SupplierAreaType), supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType) == SupplierAreaType.外返)
                {
                    expressRequest.ConsigneeId = supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TRejectApply.TCustomer.RecipientListId;
                }
                else
                {
                    var shopItems = new List<int>();
                    shopItems.Add(4);
                    shopItems.Add(AccountModel.GetAccount().ShopId);
                    var tRecipientList = dbEntities.TRecipientList.FirstOrDefault(o => shopItems.Contains(o.ShopId) && o.RecipientShop.AreaId == supplierReturnOrder.SupplierAreaId && o.OrderTypeId == 16);
                    // With no recipient row the method returns; the earlier save stays in place
                    // and no courier request is created.
                    if (tRecipientList == null)
                        return;
                    expressRequest.ConsigneeId = tRecipientList.RecipientListId;
                }
                // A null ConsigneeId, which the 外返 branch can yield, also ends the method without
                // a request.
                if (!expressRequest.ConsigneeId.HasValue)
                    return;
                #endregion
                // EventName is the SupplierAreaType member text parsed from the first detail's
                // AreaType.
                expressRequest.EventName = Enum.Parse(typeof(SupplierAreaType), supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType).ToString();

                expressRequest.ByConsigneeName = false;
                expressRequest.FreightType = 3;

                expressRequest.ModTypeCode = supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInMod.ModTypeCode;

                expressRequest.Requester = supplierReturnOrder.OrderUserName;
                expressRequest.RequestDate = DateTime.Today;


                // Any links on the new request are cleared. Every stock row of this order with
                // OrderStatus false is then attached, including rows created earlier in this call.
                expressRequest.TStockDetails.Clear();
                var tStockDetails = dbEntities.TStockDetails.Where(o => o.OrderId == orderId && o.OrderStatus == false).ToList();
                tStockDetails.ForEach(o => expressRequest.TStockDetails.Add(o));
                #region ModCode,引用返修报价单号
                // ModCode is the repair order code reached through TOutModOut for 外返 and through
                // TInModIn otherwise, so the chosen navigation must be populated on the first
                // detail.
                if ((SupplierAreaType)Enum.Parse(typeof(SupplierAreaType), supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType) == SupplierAreaType.外返)
                {
                    expressRequest.ModCode = supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TOutModOut.ModRepairOrder.RepairOrderCode;
                }
                else
                {
                    expressRequest.ModCode = supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInModIn.ModRepairOrder.RepairOrderCode;
                }
                #endregion
                dbEntities.TExpressRequest.Add(expressRequest);

                // The attached rows keep OrderStatus false, the value they were selected by, so
                // CheckInAcountSR, which later sets it true, still finds them; this save commits
                // the request.
                tStockDetails.ForEach(c => c.OrderStatus = false);
                dbEntities.SaveChanges();
            }
            #endregion
        }
        #endregion

        #region GetDetailsToOutDeal
        /// <summary>
        /// Loads every detail row whose OrderId equals orderid.
        /// </summary>
        public static List<TSupplierReturnOrderDetails> GetDetailsToOutDeal(ServiceDBEntities dbEntities, List<string> serialNumbers, int orderid)
        {
            var details = dbEntities.TSupplierReturnOrderDetails.Where(o => o.OrderId == orderid).ToList();
            return details;
        }
        #endregion

        /// <summary>
        /// Builds a deferred query of the VSupplierReturnOrder rows the login may see. Users with
        /// TUserSupplierArea rows see orders that have a detail in one of their areas. Everyone
        /// else sees rows with IsInner false, narrowed by shop or company for the "customer"
        /// position and by the login's CompanyId otherwise.
        /// </summary>
        public static IQueryable<VSupplierReturnOrder> GetList(ZalbeRio.Data.ServiceDBEntities dbEntities)
        {
            int uid = 0;
            // A StaffID of 0 leaves uid at 0, and the area lookup then matches rows stored under
            // user 0.
            var staffID = LoginInfo.GetInstance().StaffID;
            if (staffID != 0)
                uid = staffID;

            IQueryable<VSupplierReturnOrder> result;
            var shopId = AccountModel.GetAccount().ShopId;

            #region 指定供应商 根据范围展示数据
            var qs = dbEntities.TUserSupplierArea.Where(e => e.UserId.Equals(uid));
            // Count() runs now. Any area assignment switches to area scoping and skips the shop
            // and company filters entirely.
            if (qs.Count() != 0)
            {
                var areaids = qs.Select(e => e.SupplierAreaId);
                // Order ids with at least one detail in the user's areas, as a subquery; 0 <
                // areaids.Count(...) acts as a membership test.
                var orderIds = dbEntities.TSupplierReturnOrderDetails
                                         .Where(u => 0 < areaids.Count(e => e == u.SupplierAreaId))
                                         .Select(u => u.OrderId)
                                         .Distinct();
                // An empty in-memory queryable is returned when none of the user's areas has an
                // order detail.
                result = new List<VSupplierReturnOrder>().AsQueryable();

                if (0 < orderIds.Count())
                {
                    result = from o in dbEntities.VSupplierReturnOrder
                             where orderIds.Count(i => i == o.OrderId) != 0
                             select o;
                }
            }
            #endregion
            else
            {
                var q = dbEntities.VSupplierReturnOrder.Where(o => o.IsInner == false);

                if (LoginInfo.GetInstance().ShopPosition == "customer")
                {
                    // For the "customer" position the rows are first limited to the login
                    // account's shop.
                    result = from o in q
                             where o.OrderUserShopId == shopId
                             select o;
                    int companyId;
                    var shopName = AccountModel.GetAccount().ShopName;

                    companyId = 0;
                    // The shop name picks a company: text containing 山市 gives FSZY, and text
                    // containing 芜湖 or 芜市 gives FWHQBZY, the later check winning if both match. A
                    // ShopName of null throws on Contains.
                    if (shopName.Contains("山市"))
                        companyId = (int)CompanyEnum.FSZY;
                    if (shopName.Contains("芜湖") || shopName.Contains("芜市"))
                        companyId = (int)CompanyEnum.FWHQBZY;

                    if (companyId != 0)
                    {
                        // When a company was picked, the result is rebuilt from q with only the
                        // company filter, replacing the shop filter rather than adding to it.
                        result = from o in q
                                 where o.CompanyId == companyId
                                 select o;
                    }
                }
                else
                {
                    // Positions other than "customer" see only rows whose CompanyId equals the
                    // login's.
                    result = from o in q
                             where o.CompanyId == LoginInfo.GetInstance().CompanyId
                             select o;
                }
            }

            return result;
        }

        /// <summary>
        /// Moves an order into the engineer self-repair path. When a storage exists for 内待工程师自助修,
        /// missing stock rows with that status are created. Each serial's install GoodsID is sent
        /// to P_UpdateElectricInstallInfo with MaintainMode INLTF on two further databases, and
        /// tmpStateId is stored on the header. Repair states are then flagged and every stock row
        /// of the serials is set to 内待工程师自助修. The order must exist and have at least one detail.
        /// </summary>
        public static void UpdateTmpState(ServiceDBEntities dbEntities, int orderId, int? tmpStateId)
        {
            var supplierReturnOrder = dbEntities.TSupplierReturnOrder.Include("TSupplierReturnOrderDetails").FirstOrDefault(o => o.OrderId == orderId);

            #region 生成出库单 t_stock_details 
            // Same ModTypeEnum-to-ModType conversion as in SaveOrderTab, taken from the first
            // detail.
            var modTypeCode = Enum.Parse(typeof(ModTypeEnum), supplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInMod.ModTypeCode).ToString();
            var modType = (ModType)Enum.Parse(typeof(ModType), modTypeCode);
            var temp = ProductManager.GetTProductStorage(modType, ProductStatus.内待工程师自助修.ToString());
            // Without a storage for 内待工程师自助修, stock-row creation is skipped, but the external
            // calls and status rewrites below still run.
            if (temp != null)
            {
                var productStorageId = temp.ProductStorageId;

                #region 检查序列号作废临时序列表生成
                var serialNumbers = new List<string>();
                // Serials from the loaded details; the repair states for them are loaded for the
                // in-memory join.
                supplierReturnOrder.TSupplierReturnOrderDetails.ToList().ForEach(o => serialNumbers.Add(o.SerialNumber));
                var states = dbEntities.TRepairState.Where(o => serialNumbers.Any(k => o.CId == k)).ToList();
                #endregion

                // Mirrors SaveOrderTab's query, except that ProductStatus is always 内待工程师自助修, so
                // the duplicate filter below compares against that status.
                var query = from d in supplierReturnOrder.TSupplierReturnOrderDetails
                            join s in states on d.SerialNumber equals s.CId
                            where s.StateId == 60 && (!s.Deleted.HasValue || (s.Deleted.HasValue && s.Deleted == false))
                            select new TStockDetails
                            {
                                SupplierReturnOrderDetailsId = d.SupplierReturnOrderDetailsId,
                                OrderId = d.OrderId,
                                CompanyId = 2,
                                CId = d.SerialNumber,
                                InModId = d.InModId,
                                ProductTypeId = d.TInMod.ProductTypeId,
                                ProductTypeCode = d.TInMod.ProductTypeCode,
                                ProductTypeName = d.TInMod.ProductTypeName,
                                ProductBrand = d.ModBrand,
                                ProductStorageId = productStorageId,
                                ProductStatus = ProductStatus.内待工程师自助修.ToString(),

                                WareHouseCode = supplierReturnOrder.TSupplierReturnOrderDetails.Select(o => o.AssistantProductId.HasValue).FirstOrDefault() == true ? "01" : "02",
                                SaleId = d.TRejectApply.SaleId,
                                StockSubjectId = d.TRejectApply.StockSubjectId,
                                StockCostPrice = d.TRejectApply.CostPrice,
                                StockQuantity = 1,
                                LockStatus = LoginInfo.GetInstance().IsInner,
                                StockDate = DateTime.Today,
                                Deleted = false
                            };
                List<TStockDetails> detail = new List<TStockDetails>();
                // Reads the header's TmpStateId before it is replaced further down, so this reset
                // depends on the value stored by an earlier call.
                if (supplierReturnOrder.TmpStateId == null)
                {
                    detail = dbEntities.TStockDetails.Where(o => serialNumbers.Any(k => o.CId == k) && (o.StockQuantity == 0 || o.StockQuantity == 1)).ToList();
                    detail.ForEach(o => o.StockQuantity = 1);
                }
                var querytmp = from s in query
                               where !dbEntities.TStockDetails.Any(c => c.CId == s.CId && c.ProductStatus == s.ProductStatus)
                               select s;
                if (querytmp.Count() > 0)
                    dbEntities.TStockDetails.AddRange(querytmp);
                #endregion
            }

            // Two more contexts, one for each named connection: the GZ one supplies TInstall
            // lookups, and both receive the stored-procedure call.
            var dbEntitiesFNW = new ServiceDBEntities(Connection.FNWServiceConnection);
            var dbEntitiesGZ = new ServiceDBEntities(Connection.GZServiceConnection);

            List<string> details = new List<string>();
            // Serials are queried from the store for this order. Each serial that has a TInstall
            // row in the GZ database contributes that row's GoodsID; serials without one are
            // skipped.
            var seris = dbEntities.TSupplierReturnOrderDetails.Where(o => o.OrderId == orderId).Select(c => c.SerialNumber).ToList();
            seris.ForEach(o =>
            {
                var id = dbEntitiesGZ.TInstall.FirstOrDefault(c => c.CId == o);
                if (id != null)
                    details.Add(id.GoodsID);
            });

            // Each GoodsID is sent in identical parameter dictionaries, first to the FNW context
            // and then to the GZ context.
            foreach (var item in details)
            {
                {
                    var dicTInstall = new Dictionary<string, object>();
                    dicTInstall.Add("MaintainMode", MaintainMode.INLTF.ToString());
                    dicTInstall.Add("InstallOrderID", item);
                    dbEntitiesFNW.P_UpdateElectricInstallInfo(dicTInstall);
                }
                {
                    var dicTInstall = new Dictionary<string, object>();
                    dicTInstall.Add("MaintainMode", MaintainMode.INLTF.ToString());
                    dicTInstall.Add("InstallOrderID", item);
                    dbEntitiesGZ.P_UpdateElectricInstallInfo(dicTInstall);
                }
            }

            // tmpStateId is stored only after the stock work and external calls; this save also
            // commits the stock rows added above.
            supplierReturnOrder.TmpStateId = tmpStateId;
            dbEntities.SaveChanges();

            #region 供应商状态跟进标志
            // As in SaveOrderTab, each detail's latest repair state by CheckTime gets SupplierInd
            // true; a detail without repair states throws.
            supplierReturnOrder.TSupplierReturnOrderDetails.ToList().ForEach(
                        detail => detail.TRepairState.OrderByDescending(o => o.CheckTime).FirstOrDefault().SupplierInd = true);


            #region repair state 的ProductStatus也要跟着改成相应状态
            var serialNumber = new List<string>();
            supplierReturnOrder.TSupplierReturnOrderDetails.ToList().ForEach(o => serialNumber.Add(o.SerialNumber));
            // Tracked repair states for the order's serials that are at 报废入质检 move to
            // 备件工程师已授权本次报废.
            var repairstates = dbEntities.TRepairState.Where(o => serialNumber.Any(k => o.CId == k)).ToList();
            repairstates.ForEach(o => { if (o.ProductStatus == ProductStatus.报废入质检.ToString()) o.ProductStatus = ProductStatus.备件工程师已授权本次报废.ToString(); });


            #region stock details的ProductStatus也要跟着改成相应状态
            // Every stock row of the serials, whatever its order, status or quantity, is set to
            // 内待工程师自助修, including rows created earlier in this call.
            var stockdetails = dbEntities.TStockDetails.Where(o => serialNumber.Any(k => o.CId == k)).ToList();
            stockdetails.ForEach(o => o.ProductStatus = ProductStatus.内待工程师自助修.ToString());
            #endregion
            #endregion

            #endregion
            dbEntities.SaveChanges();

            return;
        }

        /// <summary>
        /// Lists rows from the V_RemoteSupplierOut function for the resolved shops, newest OrderId
        /// first. Each optional filter applies only when it is supplied. The string filters other
        /// than telephone must not be null: an empty string turns a filter off, while null throws
        /// on Equals.
        /// </summary>
        public static List<VSupplierReturnOrderDetails> GetWaitingSupplierReturnOrder(ref string msg,
            string supplierAreaName, string supplierName, string orderUserName,
            string code, string telephone, bool? saved, int shopId, DateTime? sDt, DateTime? eDt,
            int? stateId = null, int? productTypeId = null,
            int curPage = 1, int pageSize = 10)
        {
            List<VSupplierReturnOrderDetails> result = new List<VSupplierReturnOrderDetails>();
            using (var dbEntities = new ServiceDBEntities())
            {
                var shopItems = new List<int>();

                // An unknown shopId adds no shop. Otherwise HRShopCode.总部维修中心 is used when the
                // shop or its parent is 1, and the parent id is used in other cases.
                var shopItem = dbEntities.TShop.Where(o => o.ShopId == shopId).FirstOrDefault();
                if (shopItem != null)
                {
                    if (shopItem.ParentId == 1 || shopItem.ShopId == 1)
                    {
                        shopItems.Add((int)HRShopCode.总部维修中心);
                    }
                    else
                        shopItems.Add(shopItem.ParentId);
                }
                // The login account's own shop is always added, so the list has one or two entries
                // and may repeat a shop.
                shopItems.Add(AccountModel.GetAccount().ShopId);

                // Only telephone is turned from null into an empty string before the function
                // call.
                if (telephone == null) telephone = string.Empty;
                // sDt goes both into the function call and into the inclusive EventDT lower bound;
                // eDt is an exclusive upper bound.
                result = (from e in dbEntities.V_RemoteSupplierOut(shopItems, telephone, sDt)
                          where (!stateId.HasValue || stateId == e.StateId) &&
                                (!productTypeId.HasValue || productTypeId == e.ProductTypeId) &&
                                (supplierAreaName.Equals(string.Empty) || e.SupplierAreaName.Contains(supplierAreaName)) &&
                                (supplierName.Equals(string.Empty) || e.SupplierName.Contains(supplierName)) &&
                                (!saved.HasValue || saved == e.Saved) &&
                                (orderUserName.Equals(string.Empty) || e.OrderUserName.Contains(orderUserName)) &&
                                (code.Equals(string.Empty) || e.OrderCode.Contains(code)) &&
                                (!sDt.HasValue || e.EventDT >= sDt.Value) &&
                                (!eDt.HasValue || e.EventDT < eDt.Value)
                          orderby e.OrderId descending
                          select e).ToList();
            }

            return result;
        }

        /// <summary>
        /// Checks one scanned serial against an order code. It returns a message for an unknown or
        /// deleted order, a serial with no detail row, or a detail on another order. Otherwise it
        /// returns ProductStateManager.CheckNo's answer for state 已发送供应商.
        /// </summary>
        public static string GetCheckInMastSaveOrderProduct(string orderCode, string seris)
        {
            using (var dbEntities = new ServiceDBEntities())
            {
                var tSupplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderCode == orderCode);

                if (tSupplierReturnOrder == null)
                    return "单据号错误！";               
                
                else if (tSupplierReturnOrder.Deleted)
                    return "单据已被废弃！";

                // The detail is looked up by CId across all orders. The OrderId comparison then
                // rejects a serial that belongs to another order, using the same message as an
                // unknown code.
                var tSupplierReturnOrderDetails = dbEntities.TSupplierReturnOrderDetails.FirstOrDefault(o => o.CId == seris);
                if (tSupplierReturnOrderDetails == null)
                    return "产品序列号无法返厂";
                else if (tSupplierReturnOrderDetails.OrderId != tSupplierReturnOrder.OrderId)
                    return "单据号错误！";

                return ProductStateManager.CheckNo(dbEntities, seris, (int)States.已发送供应商);
            }
        }

        #region 检查序列号是否已经进供应商区域并创建供应商寄件信物流单
        /// <summary>
        /// Same checks as the single-serial version applied to a list, plus a Confirmed check.
        /// CheckNo is given 已发送供应商 and 供应商快递已取货 as the accepted states.
        /// </summary>
        public static string GetCheckSaveOrderProduct(string orderCode, List<string> serialNumbers)
        {
            using (var dbEntities = new ServiceDBEntities())
            {
                var tSupplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderCode == orderCode);

                if (tSupplierReturnOrder == null)
                    return "单据号错误！";


                if (tSupplierReturnOrder.Confirmed == false)
                    return "单据未提交，请提交！";

                if (tSupplierReturnOrder.Deleted)
                    return "单据被废弃！";

                // Only the first detail matching any of the serials is tested for membership of
                // this order, while CheckNo receives the whole list.
                var tSupplierReturnOrderDetails = dbEntities.TSupplierReturnOrderDetails.FirstOrDefault(o => serialNumbers.Any(k => o.CId == k));
                if (tSupplierReturnOrderDetails == null)
                    return "产品没有包含在该订单中！";
                if (tSupplierReturnOrderDetails.OrderId != tSupplierReturnOrder.OrderId)
                    return "单据号错误！";

                var states = new List<int>();
                states.Add((int)States.已发送供应商);
                states.Add((int)States.供应商快递已取货);
                return ProductStateManager.CheckNo(dbEntities, serialNumbers, states);
            }
        }

        /// <summary>
        /// Same as GetCheckSaveOrderProduct, except that the order is found by id and only 供应商快递已取货
        /// is accepted.
        /// </summary>
        public static string GetCheckSaveOrderProducts(int orderId, List<string> serialNumbers)
        {
            using (var dbEntities = new ServiceDBEntities())
            {
                var tSupplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId);

                if (tSupplierReturnOrder == null)
                    return "单据号错误！";


                if (tSupplierReturnOrder.Confirmed == false)
                    return "单据未提交，请提交！";

                if (tSupplierReturnOrder.Deleted)
                    return "单据被废弃！";

                var tSupplierReturnOrderDetails = dbEntities.TSupplierReturnOrderDetails.FirstOrDefault(o => serialNumbers.Any(k => o.CId == k));
                if (tSupplierReturnOrderDetails == null)
                    return "产品没有包含在该订单中！";
                if (tSupplierReturnOrderDetails.OrderId != tSupplierReturnOrder.OrderId)
                    return "单据号错误！";

                var states = new List<int>();
                states.Add((int)States.供应商快递已取货);
                return ProductStateManager.CheckNo(dbEntities, serialNumbers, states);
            }
        }
        #endregion

        #region 检查序列号是否存在并加入derpair表中
        /// <summary>
        /// Checks scanned serials against a confirmed, live order. On success it reports repair
        /// orders to ProductTraceManager.ScanPlatform, closes related install tasks through the web
        /// API, and creates or updates the order's courier request. Each failed check returns
        /// isSuccess false with a message. A cancellation reply from ScanPlatform marks the order
        /// deleted and returns isSuccess true with that text. Otherwise the result is success with
        /// an empty message.
        /// </summary>
        public static StatusModel GetSaveOrderProduct(int orderId, List<string> serialNumbers)
        {
            StatusModel statusModel = new StatusModel();
            using (var dbEntities = new ServiceDBEntities())
            {
                var tSupplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId);

                if (tSupplierReturnOrder == null)
                {
                    statusModel.isSuccess = false;
                    statusModel.message = "单据号错误！";
                    return statusModel;
                }


                if (tSupplierReturnOrder.Confirmed == false)
                {
                    statusModel.isSuccess = false;
                    statusModel.message = "单据未提交，请提交！";
                    return statusModel;
                }

                if (tSupplierReturnOrder.Deleted)
                {
                    statusModel.isSuccess = false;
                    statusModel.message = "单据被废弃！";
                    return statusModel;
                }


                // The first detail matching any serial must belong to this order; a serial not on
                // any detail row fails with the "not in order" message.
                var tSupplierReturnOrderDetails = dbEntities.TSupplierReturnOrderDetails.FirstOrDefault(o => serialNumbers.Any(k => o.CId == k));
                if (tSupplierReturnOrderDetails == null)
                {
                    statusModel.isSuccess = false;
                    statusModel.message = "产品没有包含在该订单中！";
                    return statusModel;
                }
                if (tSupplierReturnOrderDetails.OrderId != tSupplierReturnOrder.OrderId)
                {
                    statusModel.isSuccess = false;
                    statusModel.message = "单据号错误！";
                    return statusModel;
                }
                #region
                // States that CheckNo will accept; its result must be exactly "success" for the
                // request to continue.
                var states = new List<int>();
                states.Add((int)States.届生产_待修不良返回供应商);
                states.Add((int)States.待工程师判断是否可修_维修系统接收);
                states.Add((int)States.生产_返供应商处理);
                states.Add((int)States.返修_返供应商处理);
                states.Add((int)States.公司已收到供应商快递);
                states.Add((int)States.待修不良_返供应商处理);
                states.Add((int)States.待修不良返供应商);
                states.Add((int)States.产品已入供应商);
                states.Add((int)States.供应商已修好待发货);
                states.Add((int)States.供应商已维修好_待发货);
                states.Add((int)States.供应商已完成维修_公司入库);
                states.Add((int)States.内返维修成功);
                states.Add((int)States.轻微不良_处理调整);
                states.Add((int)States.巡检_轻微不良待调整);
                states.Add((int)States.届生产_轻微不良返回供应商);
                states.Add((int)States.供应商已调整好);
                states.Add((int)States.供应商已维修好_待发货);
                states.Add((int)States.供应商已完成调整_公司入库);
                states.Add((int)States.生产_返供应商处理);
                states.Add((int)States.等待供应商确认);
                states.Add((int)States.拒绝维修);
                states.Add((int)States.将返还_待返上一测试站);
                states.Add((int)States.质检部收到供应商拒修返还商品);
                states.Add((int)States.返修_待供应商接收);
                states.Add((int)States.待修不良_待供应商接收);
                states.Add((int)States.供应商已完成维修_公司入库);
                states.Add((int)States.供应商已拒修商品_公司入库);
                states.Add((int)States.将返还_公司待分拣);
                states.Add((int)States.公司已分拣拒修商品_待送出至发货);
                #endregion

                // A serial that appears in TDerelict stops the whole request before any state or
                // platform work.
                foreach (var item in serialNumbers)
                {
                    if (dbEntities.TDerelict.FirstOrDefault(c => c.CId == item) != null)
                    {
                        statusModel.isSuccess = false;
                        statusModel.message = "已报备的机器无法继续操作！";
                        return statusModel;
                    }
                }

                #region
                // A TInModIn row for any serial decides which entry state must exist:
                // 待工程师判断是否可修_维修系统接收 when found, 新建报价返厂单 otherwise. The test looks for any repair
                // state of any scanned serial in that state.
                var modItem = dbEntities.TInModIn.FirstOrDefault(o => serialNumbers.Any(k => o.CId == k));
                var outmodItem = dbEntities.TOutModOut.FirstOrDefault(o => serialNumbers.Any(k => o.CId == k));

                if (modItem != null)
                {
                    var _repairState = dbEntities.TRepairState.FirstOrDefault(o => serialNumbers.Any(k => o.StateId == (int)States.待工程师判断是否可修_维修系统接收 && o.CId == k));
                    if (_repairState == null)
                    {
                        statusModel.isSuccess = false;
                        statusModel.message = "产品没有包含在该订单中！";
                        return statusModel;
                    }
                }
                else
                {
                    var _repairState = dbEntities.TRepairState.FirstOrDefault(o => serialNumbers.Any(k => o.StateId == (int)States.新建报价返厂单 && o.CId == k));
                    if (_repairState == null)
                    {
                        statusModel.isSuccess = false;
                        statusModel.message = "产品没有包含在该订单中！";
                        return statusModel;
                    }
                }
                #endregion

                // CheckNo's text becomes the failure message when it is not "success".
                string result = ProductStateManager.CheckNo(dbEntities, serialNumbers, states);
                if (result != "success")
                {
                    statusModel.isSuccess = false;
                    statusModel.message = result;
                    return statusModel;
                }


                //生成物流单
                foreach (var detail in tSupplierReturnOrder.TSupplierReturnOrderDetails)
                {
                    #region 解决产品突然断电，供应商处理时，返修系统锁状态不改、无法操作产品的问题
                    // item collects the repair orders to report and insIds the installs to close.
                    // Both are rebuilt from the scanned serials on each pass over the order's
                    // details.
                    List<ModRepairOrder> item = new List<ModRepairOrder>();
                    List<int> insIds = new List<int>();

                    foreach (var a in serialNumbers)
                    {
                        var res = dbEntities.TRepairState.FirstOrDefault(o => serialNumbers.Any(k => o.CId == a));
                        if (res != null)
                        {
                            // In state 确认返回开始点检 with an in-mod link and a 新上壁挂炉返工 mod type
                            // (compared as the enum's integer text), an install must match the
                            // first SrvAffirm id. If none does, the request fails; otherwise its
                            // InstallId is queued for closing.
                            if (res.StateId == (int)States.确认返回开始点检 && res.TInModIn != null)
                            {
                                var detailTemp = tSupplierReturnOrder.TSupplierReturnOrderDetails.Where(c => c.OrderId == orderId && c.SerialNumber == res.CId).ToList();
                                if (detailTemp.FirstOrDefault().TInMod.ModTypeCode == ((int)ModType.新上壁挂炉返工).ToString())
                                {
                                    var affirmId = res.TInModIn.TInMod.SrvAffirm.Select(o => o.AffirmId).FirstOrDefault();
                                    if (dbEntities.TInstall.Any(o => o.AffirmId == affirmId) == false)
                                    {
                                        statusModel.isSuccess = false;
                                        statusModel.message = "该产品无法执行该操作";
                                        return statusModel;
                                    }
                                    insIds.Add(dbEntities.TInstall.FirstOrDefault(o => o.AffirmId == affirmId).InstallId);
                                }
                            }

                            // The three self-repair states need the same install check. They also
                            // pick a repair order from this serial's states at 内待工程师自助修, sorted by
                            // how far each state's StateTime lies before its install's latest
                            // state time, largest gap first.
                            if (res.StateId == (int)States.内返产检不良返自助修 || res.StateId == (int)States.产线不良返自助修 || res.StateId == (int)States.公司维修不良返自助修)
                            {
                                var affirmId = res.TInModIn.TInMod.SrvAffirm.Select(o => o.AffirmId).FirstOrDefault();
                                if (dbEntities.TInstall.Any(o => o.AffirmId == affirmId) == false)
                                {
                                    statusModel.isSuccess = false;
                                    statusModel.message = "该产品无法执行该操作";
                                    return statusModel;
                                }
                                insIds.Add(dbEntities.TInstall.FirstOrDefault(o => o.AffirmId == affirmId).InstallId);
                                var item1 = dbEntities.TRepairState.Where(o => o.ProductStatus == ProductStatus.内待工程师自助修.ToString() && o.CId == res.CId).OrderByDescending(c => (c.TInstall.TRepairState.OrderByDescending(o => o.CheckTime).FirstOrDefault().StateTime.Value - c.StateTime.Value)).ToList();
                                // A single candidate is taken directly. With several, 产线不良返自助修
                                // takes the first (largest gap) and the other two states take the
                                // last (smallest gap). With none, nothing is added.
                                if (item1.Count() == 1)
                                {
                                    item.Add(item1.FirstOrDefault().TInstall.TInModIn.TInMod.ModRepairOrder);
                                }
                                else
                                {
                                    if (item1.Count() > 1)
                                    {
                                        if (res.StateId == (int)States.产线不良返自助修)
                                        {
                                            item.Add(item1.FirstOrDefault().TInstall.TInModIn.TInMod.ModRepairOrder);
                                        }
                                        else
                                        {
                                            item.Add(item1.LastOrDefault().TInstall.TInModIn.TInMod.ModRepairOrder);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Choice based on modItem: a T32 mod whose InModId is on this order uses the
                    // in-mod repair order. Otherwise an out-mod row is used when present, then the
                    // in-mod one. Without modItem only the self-repair branch can fill item.
                    if (modItem != null)
                    {
                        if ((ModTypeEnum)Enum.Parse(typeof(ModTypeEnum), modItem.TInMod.ModTypeCode) == ModTypeEnum.T32 && dbEntities.TSupplierReturnOrderDetails.Any(o => modItem.InModId == o.InModId && o.OrderId == orderId) == true)
                        {   
                            item.Add(modItem.TInMod.ModRepairOrder);
                        }
                        else if (outmodItem != null)
                        {
                            item.Add(outmodItem.ModRepairOrder);
                        }
                        else
                        {
                            item.Add(modItem.TInMod.ModRepairOrder);
                        }
                    }

                    // Repeats are removed with Distinct; if nothing is left the request fails.
                    item = item.Distinct().ToList();
                    if (item.Count() == 0)
                    {
                        statusModel.isSuccess = false;
                        statusModel.message = "该产品无法执行该操作";
                        return statusModel;
                    }

                    foreach (var it in item)
                    {
                        // Each repair order is packed into a ZALBERIO_MOD_REPAIR and sent to
                        // ScanPlatform with the first scanned serial. Either of two reply texts
                        // marks the order deleted, saves it and returns at once, skipping install
                        // closing and courier work.
                        INQMaintainModel<ZALBERIO_MOD_REPAIR, object, object> obhpb = new INQMaintainModel<ZALBERIO_MOD_REPAIR, object, object>();
                        ZALBERIO_MOD_REPAIR mod_repair = new ZALBERIO_MOD_REPAIR();
                        mod_repair.MOD_REPAIR_ID = it.ModRepairOrderId;
                        mod_repair.CLEW_NUM = it.ClewCode.ToString();
                        mod_repair.REPAIR_ORDER_ID = it.RepairOrderId.ToString();
                        mod_repair.STATUS = it.StatusCode;
                        mod_repair.STATUS_NAME = it.ModRepairStatu.ModRepairStatusName;
                        obhpb.DATA = mod_repair;
                        var resMes = ProductTraceManager.ScanPlatform(obhpb, serialNumbers.FirstOrDefault());
                        if (resMes == "采购暂时取消采购" || resMes == "订单取消")
                        {
                            tSupplierReturnOrder.Deleted = true;
                            tSupplierReturnOrder.DeletedDT = DateTime.Now;
                            tSupplierReturnOrder.DeletedUser = LoginInfo.GetInstance().ID.ToString();
                            dbEntities.SaveChanges();
                            statusModel.isSuccess = true;
                            statusModel.message = "采购暂时取消采购";
                            return statusModel;
                        }
                    }
                    #endregion

                    // Each queued install is closed once for every WORKFLOW enum name, which is
                    // passed as USERID, with BU set to FSZY.
                    if (insIds.Count > 0)
                    {
                        foreach (var insid in insIds)
                        {
                            ZalbeRio.WebAPI.Order.USP_CloseElectricInstallInfoReqModel taskUSP_CloseElectricInstallInfoReqModel = new WebAPI.Order.USP_CloseElectricInstallInfoReqModel();
                            taskUSP_CloseElectricInstallInfoReqModel.BU = WebAPI.REQ_BusinessUnit.FSZY;
                            taskUSP_CloseElectricInstallInfoReqModel.ID = insid;
                            foreach (var userId in Enum.GetNames(typeof(WebAPI.Order.WORKFLOW)))
                            {
                                taskUSP_CloseElectricInstallInfoReqModel.USERID = userId;
                                ZalbeRio.WebAPI.List<ZalbeRio.WebAPI.Order.USP_CloseElectricInstallInfoResModel> responses = WebAPIExt.Unify<ZalbeRio.WebAPI.List<ZalbeRio.WebAPI.Order.USP_CloseElectricInstallInfoResModel>>(taskUSP_CloseElectricInstallInfoReqModel.Invoke(), ResponseType.Maintain);
                            }
                        }
                    }
                }

                // The courier request is only handled when some detail has ProductType false. An
                // existing request for this order is updated in place; a new one gets a fresh MO
                // number. The order code is logged under MO in both cases.
                if (tSupplierReturnOrder.TSupplierReturnOrderDetails.Any(o => o.ProductType == false))
                {
                    BillNoManager.AddBillNoUseLog(BillType.MO, tSupplierReturnOrder.OrderCode);
                    var tExpressRequest = dbEntities.TExpressRequest.FirstOrDefault(o => o.ModOrderId == tSupplierReturnOrder.OrderId);
                    if (tExpressRequest == null)
                    {
                        tExpressRequest = new TExpressRequest();
                        dbEntities.TExpressRequest.Add(tExpressRequest);
                        tExpressRequest.RequestNo = BaseNumberManager.GetNewNumber(NumberFormat.MO);
                        tExpressRequest.QRCode = tExpressRequest.RequestNo;
                    }
                    tExpressRequest.CompanyId = tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TStockDetails.CompanyId;
                    tExpressRequest.ModTypeCode = tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInMod.ModTypeCode;
                    #region T_OrderId
                    tExpressRequest.ModOrderId = tSupplierReturnOrder.OrderId;
                    #endregion
                    #region T_ConsigneeId
                    if ((SupplierAreaType)Enum.Parse(typeof(SupplierAreaType), tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType) == SupplierAreaType.外返)
                    {
                        tExpressRequest.ConsigneeId = tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TRejectApply.TCustomer.RecipientListId;
                    }
                    else
                    {
                        var shopItems = new List<int>();
                        shopItems.Add(4);
                        shopItems.Add(AccountModel.GetAccount().ShopId);
                        // Unlike SaveOrderTab, a missing recipient returns a failure message here.
                        // The new request has been added to the context but is not saved on this
                        // path.
                        var tRecipientList = dbEntities.TRecipientList.FirstOrDefault(o => shopItems.Contains(o.ShopId) && o.RecipientShop.AreaId == tSupplierReturnOrder.SupplierAreaId && o.OrderTypeId == 16);
                        if (tRecipientList == null)
                        {
                            statusModel.isSuccess = false;
                            statusModel.message = "未找到收件人信息！";
                            return statusModel;
                        }
                        tExpressRequest.ConsigneeId = tRecipientList.RecipientListId;
                    }
                    #endregion
                    tExpressRequest.EventName = Enum.Parse(typeof(SupplierAreaType), tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType).ToString();

                    tExpressRequest.ByConsigneeName = false;
                    tExpressRequest.FreightType = 3;

                    tExpressRequest.ModTypeCode = tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInMod.ModTypeCode;


                    tExpressRequest.Requester = tSupplierReturnOrder.OrderUserName;
                    tExpressRequest.RequestDate = DateTime.Today;


                    // Stock rows with OrderStatus false for this order replace any rows already
                    // linked to the request.
                    tExpressRequest.TStockDetails.Clear();
                    var tStockDetails = dbEntities.TStockDetails.Where(o => o.OrderId == orderId && o.OrderStatus == false).ToList();
                    tStockDetails.ForEach(o => tExpressRequest.TStockDetails.Add(o));
                    #region ModCode,引用返修报价单号
                    if ((SupplierAreaType)Enum.Parse(typeof(SupplierAreaType), tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().SupplierArea.AreaType) == SupplierAreaType.外返)
                    {
                        tExpressRequest.ModCode = tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TOutModOut.ModRepairOrder.RepairOrderCode;
                    }
                    else
                    {
                        tExpressRequest.ModCode = tSupplierReturnOrder.TSupplierReturnOrderDetails.FirstOrDefault().TInModIn.ModRepairOrder.RepairOrderCode;
                    }
                    #endregion
                    // Confirmed and ConfirmDT are set again, the order having already passed the
                    // Confirmed check, and a single save commits the request and the order.
                    tSupplierReturnOrder.Confirmed = true;
                    tSupplierReturnOrder.ConfirmDT = DateTime.Now;
                    dbEntities.SaveChanges();
                }

                // When no detail has ProductType false, success is returned without any
                // SaveChanges in this method.
                statusModel.isSuccess = true;
                statusModel.message = "";
                return statusModel;
            }
        }
        #endregion

        #region 废弃单据
        /// <summary>
        /// Voids an order and returns whether it did. It refuses when the order's first stock row
        /// has OrderStatus true or the order is unknown. Orders without TmpStateId are also refused
        /// once a courier request references them. Otherwise, inside a TransactionScope, it closes
        /// open install lines for the serials, resets qualifying stock and repair states, releases
        /// bill numbers, and flags the order and any courier request as deleted.
        /// </summary>
        public static bool DeleteSupplierReturn(int orderId)
        {
            #region 如果单据转核算掉了或者本身就是废弃单会出错
            using (var dbEntities = new ServiceDBEntities())
            {
                // Reads OrderStatus from the order's first stock row; with no rows FirstOrDefault
                // gives false and deletion goes ahead. This check uses its own context, outside
                // the transaction.
                var res = dbEntities.TStockDetails.Where(o => o.OrderId == orderId).Select(o => o.OrderStatus).FirstOrDefault();
                if (res)
                    return false;
            }
            #endregion

            // Work inside is committed only when Complete runs, and every early return below
            // happens before the first SaveChanges.
            using (var tr = new TransactionScope())
            {
                using (var dbEntities = new ServiceDBEntities())
                {
                    var supplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId);
                    if (supplierReturnOrder == null)
                        return false;

                    #region 供应商状态跟进取消标志 repairstate productstorageid还原成备件工程师已授权本次报废
                    var details = dbEntities.TSupplierReturnOrderDetails.Where(o => o.OrderId == orderId);
                    var serialNumbers = new List<string>();
                    details.ToList().ForEach(o => serialNumbers.Add(o.SerialNumber));
                    IQueryable<TRepairState> states = dbEntities.TRepairState.Where(o => serialNumbers.Any(k => o.CId == k));

                    #region 打开点检单被锁起来的序列号
                    // Loads every open TInstallProductDetails row and closes, in memory, the rows
                    // whose CId is one of the order's serials, with ClosedUser 1.
                    var insDetailses = dbEntities.TInstallProductDetails.Where(o => o.Closed == false).ToList();
                    foreach (var i in insDetailses)
                    {
                        if (serialNumbers.Any(o => i.CId == o))
                        {
                            i.Closed = true;
                            i.ClosedDT = DateTime.Now;
                            i.ClosedUser = 1;
                        }
                    }
                    #endregion
  
                    // Only orders never switched to the temporary state go through stock reversal
                    // and the courier-request guard; orders with a TmpStateId skip both.
                    if (supplierReturnOrder.TmpStateId == null)
                    {
                        #region 删除出库单 t_stock_details
                        // Open stock rows (OrderStatus false) of these serials from any order.
                        // They are kept only when the serial has a repair state at 供应商已拒修返还_工厂待配件
                        // or 将返还_公司待分拣, and states is read from the store for the join.
                        var stockdetails = dbEntities.TStockDetails.Where(o => serialNumbers.Any(k => o.CId == k) && o.OrderStatus == false).ToList();
                        //只有未生成物流单时才可删

                        var temp = (from o in stockdetails
                                    join s in states on o.CId equals s.CId
                                    where s.StateId == (int)States.供应商已拒修返还_工厂待配件 || s.StateId == (int)States.将返还_公司待分拣
                                    select o).ToList();

                        // An existing courier request for the order makes the call return false.
                        // Without one, any matching rows get StockQuantity 0. Every repair state
                        // of the serials then gets SupplierInd false, ProductStatus 内返等待质检入库 and
                        // the 工厂链接仓区 storage. When no row matches, nothing is reset.
                        if (!dbEntities.TExpressRequest.Any(o => o.ModOrderId == orderId))
                        {
                            if (temp.Count > 0)
                            {
                                temp.ForEach(o => o.StockQuantity = 0);
                                states.ToList().ForEach(o => { o.SupplierInd = false; o.ProductStatus = ProductStatus.内返等待质检入库.ToString(); o.ProductStorageId = (int)ProductStorage.工厂链接仓区; });
                            }
                        }                                                    
                        else
                            return false;
                        #endregion
                    }
                    #region 给删除状态管理状态处理
                    // Runs for every order: all repair states of the serials end with SupplierInd
                    // null, replacing the false set above, and StateParam DeletedSR.
                    states.ToList().ForEach(o =>
                    {
                        o.SupplierInd = null;
                        o.StateParam = "DeletedSR";
                    });
                    #endregion
                    dbEntities.SaveChanges();
                    #endregion
                    #region 废弃供应商订单
                    // Reloading through the same context returns the tracked header.
                    supplierReturnOrder = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId);

                    #region 废弃订单号
                    // The order code is released under both the MO and FR bill types.
                    BillNoManager.DeleteBillNo(BillType.MO, supplierReturnOrder.OrderCode);
                    BillNoManager.DeleteBillNo(BillType.FR, supplierReturnOrder.OrderCode);

                    #endregion

                    #region 废弃物流单
                    var expressRequest = dbEntities.TExpressRequest.FirstOrDefault(o => o.ModOrderId == orderId);
                    if (expressRequest != null)
                        expressRequest.Deleted = true;
                    #endregion
                    supplierReturnOrder.Deleted = true;
                    // DeletedDT takes DateTime.Today, a date without a time part, whereas
                    // GetSaveOrderProduct stamps DateTime.Now.
                    supplierReturnOrder.DeletedDT = DateTime.Today;
                    supplierReturnOrder.DeletedUser = LoginInfo.GetInstance().ID.ToString();
                    #endregion

                    dbEntities.SaveChanges();
                }
                // Complete is reached only after the final save; disposing the scope then commits
                // the work.
                tr.Complete();
                return true;
            }
        }
        #endregion

        #region 核算掉订单
        /// <summary>
        /// Folds an order into a TInAccount record by appending underscore-separated figures and
        /// resetting its status fields. It then marks the serials' open stock rows as processed,
        /// closes related repair orders, and sets the order's Closed to false, saving once at the
        /// end. tInAccount is changed in place, and InProdModels must be non-null.
        /// </summary>
        public static void CheckInAcountSR(int orderId, TInAccount tInAccount)
        {
            using (var dbEntities = new ServiceDBEntities())
            {
                List<string> omis = new List<string>();
                // omis collects the InModTypeName of every detail. Model names are appended only
                // when none of the underscore parts already in InProdModels matches one of them.
                dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails.ToList().ForEach(o => omis.Add(o.InModTypeName));
                if (tInAccount.InProdModels.Split('_').Any(o => omis.Contains(o) == true) == false)
                {
                    // The list is filled a second time before appending, and Distinct removes the
                    // repeats. Example: InProdModels "A" with detail models B, B and C becomes
                    // "A_B_C_".
                    tInAccount.InProdModels += "_";
                    dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails.ToList().ForEach(o => omis.Add(o.InModTypeName));
                    omis.Distinct().ToList().ForEach(o => tInAccount.InProdModels += o + "_");
                }

                // Each figure is appended after an underscore. Part cost sums the details' cost
                // prices, and transport cost sums the undeleted express items'
                // TransportServicePrice reached through each in-mod repair order. The bonus
                // appends half of the transport sum. Example: two details costing 10 and 20 with
                // transport 30 append 2, 30, 30 and 15.
                tInAccount.InProdCounts += "_" + dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails.ToList().Count();
                tInAccount.InSrvPartCost += "_" + dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails.ToList().Sum(o => o.TRejectApply.CostPrice);
                tInAccount.InSrvTransCost += "_" + dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails.ToList().Sum(o => o.TInMod.TRepairOrder.TExpressItem.Where(s => s.Deleted == false).Sum(s => s.TransportServicePrice));
                tInAccount.InGenBonus += "_" + dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails.ToList().Sum(o => o.TInMod.TRepairOrder.TExpressItem.Where(s => s.Deleted == false).Sum(s => s.TransportServicePrice)) * 0.5;
                // Status becomes 待核算 and 待报废, confirmation is cleared along with both close dates,
                // and the account date takes the current time.
                tInAccount.AccoutStatus = (int)AccountStatus.待核算;
                tInAccount.AccountPerson = AccountModel.GetAccount().StaffName;
                tInAccount.AccoutDate = DateTime.Now;
                tInAccount.AccountPerson = string.Empty;
                tInAccount.AccountConfirmed = false;
                tInAccount.DestroyStatus = (int)DestroyStatusEnum.待报废;
                tInAccount.DateClose = null;
                tInAccount.DateCloseModel = null;
                var details = dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).TSupplierReturnOrderDetails;
                details.ToList().ForEach(
                o =>
                {
                    // Open stock rows (OrderStatus false) for each detail's serial, from any
                    // order, are set to OrderStatus true, after which DeleteSupplierReturn refuses
                    // to void the order.
                    var stockdetails = dbEntities.TStockDetails.Where(c => c.CId == o.SerialNumber && c.OrderStatus == false).ToList();
                    stockdetails.ForEach(c => c.OrderStatus = true);
                }
                );

                #region 异常关闭行转已关
                #region 
                List<string> serialNumber = new List<string>();
                #endregion

                // For each serial, every detail row across orders is visited oldest first. When a
                // row's order is not Closed true, each VRepairOrderProduct row of the serial gets
                // Closed 1, and its TOrderInfo gets ServiceTypeId 维修返回. That TOrderInfo is also
                // closed when it has no TServicePoint or when all install products of the first
                // service point are closed.
                details.ToList().ForEach(o => serialNumber.Add(o.SerialNumber));
                List<TSupplierReturnOrderDetails> tSupplierReturnOrderDetails = new List<TSupplierReturnOrderDetails>();
                serialNumber.ForEach(c =>
                {
                    dbEntities.TSupplierReturnOrderDetails.Where(o => o.CId == c).OrderBy(o => o.CreateDate).ToList().ForEach(o =>
                    {
                        if (o.TSupplierReturnOrder.Closed != true)
                        {
                            dbEntities.VRepairOrderProduct.Where(k => k.CId == o.CId).ToList().ForEach(
                                order =>
                                {
                                    var orderCode = order.OrderCode;
                                    order.Closed = 1;
                                    // orderinfo is used without a null check, so every repair
                                    // order code reached here must have a TOrderInfo row.
                                    var orderinfo = dbEntities.TOrderInfo.Where(q => q.OrderCode == orderCode).FirstOrDefault();

                                    var tService = dbEntities.TServicePoint.Where(q => q.RefServiceOrderCode == orderCode).ToList();
                                    if (tService.Count == 0)
                                    {
                                        orderinfo.ServiceTypeId = (int)ServiceTypeEnum.维修返回;
                                        orderinfo.IsClosed = true;
                                    }
                                    else if (tService.FirstOrDefault().TInstallProduct.All(q => q.Closed == true))
                                    {
                                        orderinfo.ServiceTypeId = (int)ServiceTypeEnum.维修返回;
                                        orderinfo.IsClosed = true;
                                    }
                                    else
                                    {
                                        orderinfo.ServiceTypeId = (int)ServiceTypeEnum.维修返回;
                                    }
                                }
                                );
                            // Adds the serial's newest detail row once per qualifying visit, so a
                            // serial on several open orders is added several times.
                            tSupplierReturnOrderDetails.Add(dbEntities.TSupplierReturnOrderDetails.Where(o => o.CId == c).OrderByDescending(k => k.CreateDate).FirstOrDefault());
                        }
                    });
                });
                details = tSupplierReturnOrderDetails;

                #endregion
                // The order's Closed flag is set to false after the loop, and the single
                // SaveChanges then commits every change above.
                dbEntities.TSupplierReturnOrder.FirstOrDefault(o => o.OrderId == orderId).Closed = false;

                dbEntities.SaveChanges();
            }
        }
        #endregion

        /// <summary>
        /// Works like GetWaitingSupplierReturnOrder but passes an empty shop list and a null start
        /// date to V_RemoteSupplierOut, and adds Confirmed and Closed filters. The string filters
        /// other than telephone must not be null.
        /// </summary>
        public static List<VSupplierReturnOrderDetails> GetAuditClosedOrderList(ref string msg,
            string supplierAreaName, string supplierName, string orderUserName,
            string code, string telephone, bool? saved, bool? confirmed, bool? closed, DateTime? sDt, DateTime? eDt,
            int? stateId = null, int? productTypeId = null,
            int curPage = 1, int pageSize = 10)
        {
            List<VSupplierReturnOrderDetails> result = new List<VSupplierReturnOrderDetails>();
            using (var dbEntities = new ServiceDBEntities())
            {
                var shopItems = new List<int>();

                if (telephone == null) telephone = string.Empty;
                result = (from e in dbEntities.V_RemoteSupplierOut(shopItems, telephone, null)
                          where (!stateId.HasValue || stateId == e.StateId) &&
                                (!productTypeId.HasValue || productTypeId == e.ProductTypeId) &&
                                (supplierAreaName.Equals(string.Empty) || e.SupplierAreaName.Contains(supplierAreaName)) &&
                                (supplierName.Equals(string.Empty) || e.SupplierName.Contains(supplierName)) &&
                                (!saved.HasValue || saved == e.Saved) &&
                                (!confirmed.HasValue || confirmed == e.Confirmed) &&
                                (!closed.HasValue || closed == e.Closed) &&
                                (orderUserName.Equals(string.Empty) || e.OrderUserName.Contains(orderUserName)) &&
                                (code.Equals(string.Empty) || e.OrderCode.Contains(code)) &&
                                (!sDt.HasValue || e.EventDT >= sDt.Value) &&
                                (!eDt.HasValue || e.EventDT < eDt.Value)
                          orderby e.OrderId descending
                          select e).ToList();
            }

            return result;
        }

    }
}
