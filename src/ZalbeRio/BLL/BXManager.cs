/*
 * Manages customer repair orders. It records orders and their photos sent through the interface
 * methods, lists orders with filters and paging, and moves an untouched order to a return, send or
 * cancel outcome. All records come from the shared context returned by
 * DbContextHelper.InsDbContext. A repair order starts with OrderReapirType Unknow. OrderReturn,
 * OrderSend and OrderCancel each require that state and no existing check order whose SerialNumber
 * is the order's GUID string; they then write one check order through AddCheckOrder, which also
 * stamps the new type on the repair order. Return and send first register a customer return order
 * through AddReturnOrder, and multi-step writes run inside a TransactionScope that is completed
 * only when every step succeeds.
 */
using ZalbeRio.Api.Data;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.Photo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 缺陷报修管理
    /// </summary>
    public class BXManager : BaseManager
    {
        /// <summary>
        /// Builds the list query without running it. Each repair order is inner-joined to its check
        /// orders by OrderGuid, then to stock rows whose SerialNumber equals the check order's
        /// OrderGuid2. An order therefore appears only once it has a check order and a matching
        /// stock row, and once for each matching pair.
        /// </summary>
        public static IQueryable<VBXOrderList> ToTable
        {
            get
            {
                try
                {
                    ServiceDBEntities LoContext = DbContextHelper.InsDbContext;
                    var Lo_Query1 = from t in LoContext.TCustomerRepairOrder
                                    join o in LoContext.TCustomerRepairCheckOrder on t.OrderGuid equals o.OrderGuid
                                    select new { t, o };
                    var Lo_Query2 = from a in Lo_Query1
                                    join s in LoContext.TStockDetails on a.o.OrderGuid2 equals s.SerialNumber
                                    select new VBXOrderList
                                    {
                                        //repair order
                                        OrderReapirType = a.t.OrderReapirType,
                                        OrderGuid = a.t.OrderGuid,
                                        OrderGuid2 = a.o.OrderGuid2,
                                        CustomerName = a.t.CustomerName,
                                        CustomerUser = a.t.CustomerUser,
                                        CustomerMobile = a.t.CustomerMobile,
                                        ProductName = a.t.ProductName,
                                        ProductProblems = a.t.ProductProblems,
                                        BuyDt = a.t.BuyDt,
                                        WarrantyId = a.t.WarrantyId,
                                        Quantity = a.t.Quantity,
                                        CreatedDt = a.t.CreatedDt,
                                        CreatedUser = a.t.CreatedUser,
                                        UpdatedDt = a.t.UpdatedDt,
                                        UpdatedUser = a.t.UpdatedUser,
                                        SoftwareCustomerId = a.t.SoftwareCustomerId,
                                        IsSyn = a.t.IsSyn,
                                        MachineID = a.t.MachineID,
                                        ServiceType = a.t.ServiceType,
                                        ServiceTime = a.t.ServiceTime,
                                        AttachCount = a.t.AttachCount,
                                        CustomerType = a.t.CustomerType,
                                        ObjectType = a.t.ObjectType,
                                        CustomerAddress = a.t.CustomerAddress,
                                        CustomerWebId = a.t.CustomerWebId,
                                        Brand = a.t.Brand,
                                        BarCode = a.t.BarCode,
                                        Model = a.t.Model,
                                        BuyCompany = a.t.BuyCompany,
                                        BuyAddress = a.t.BuyAddress,
                                        Remark = a.t.Remark,
                                        UserId = a.t.UserId,
                                        SynDt = a.t.SynDt,
                                        LocationX = a.t.LocationX,
                                        LocationY = a.t.LocationY,
                                        Accuracy = a.t.Accuracy,
                                        Province = a.t.Province,
                                        City = a.t.City,
                                        District = a.t.District,
                                        Street = a.t.Street,
                                        StreetNumber = a.t.StreetNumber,
                                        UserAgent = a.t.UserAgent,
                                        //check order
                                        OrderId = a.o.OrderId,
                                        OrderCode = a.o.OrderCode,
                                        OrderUser = a.o.OrderUser,
                                        SerialNumber = a.o.SerialNumber,
                                        StateId = a.o.StateId,
                                        NextStateId = a.o.NextStateId,
                                        OrderDt = a.o.OrderDt,
                                        //stock
                                        ProductGuid = s.ProductGuid,
                                        ProductId = s.ProductId,
                                        StockQuantity = s.StockQuantity,
                                        Price = s.Price,
                                        ShopId = s.ShopId,
                                        WarehouseId = s.WarehouseId,
                                        Deleted = s.Deleted,
                                        GoodType = s.GoodType,
                                        SendTimes = s.SendTimes,
                                        ReturnTimes = s.ReturnTimes,
                                        IsStock = s.IsStock,
                                        SaleDt = s.SaleDt,
                                        InvoiceNo = s.InvoiceNo,
                                        ExpirationDate = s.ExpirationDate,
                                        CommodityType = s.CommodityType,
                                    };
                    // The query is deferred and runs against the database only when a caller
                    // enumerates, counts or pages it. Exceptions raised while it executes surface
                    // at the caller, outside this try.
                    return Lo_Query2;
                }
                catch (Exception)
                {
                    // If building the query throws, callers receive null instead of a query.
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns one page of the joined list, newest OrderId first, and sets totalCount to the
        /// number of rows that match every filter. pageIndex is 1-based: pageIndex 3 with pageSize
        /// 20 hands PagedList zero-based page 2.
        /// </summary>
        public static List<VBXOrderList> GetQueryList(List<int> shopId, DateTime? startDt, DateTime? endDt, string search, int pageIndex, int pageSize, out int totalCount)
        {
            // Rows whose stock entry is flagged Deleted are excluded before any other filter.
            var query = ToTable.Where(t => !t.Deleted);

            // Non-admins see only rows from shops the current user may view. A shopId filter below
            // narrows this further, so the two filters act as an intersection.
            if (!UserManager.IsAdmin)
            {
                var shopItems = UserManager.GetCurrentUserViewShopIdList();
                query = query.Where(t => shopItems.Contains(t.ShopId));
            }
            // An empty shopId list means no shop filter, not "no shops".
            if (shopId.Count > 0)
            {
                query = query.Where(t => shopId.Contains(t.ShopId));
            }
            if (startDt.HasValue)
            {
                // Date bounds are inclusive and are compared with the check order's OrderDt, using
                // the values that GetStartDateTime and GetEndDateTime derive from the given dates.
                var sDt = startDt.Value.GetStartDateTime();
                query = query.Where(t => t.OrderDt >= sDt);
            }
            if (endDt.HasValue)
            {
                var eDt = endDt.Value.GetEndDateTime();
                query = query.Where(t => t.OrderDt <= eDt);
            }
            // The search text is matched as a substring against eight fields; a row qualifies if
            // any one of them contains it.
            if (search.HasValue())
            {
                query = query.Where(t => t.CustomerName.Contains(search) ||
                                         t.CustomerMobile.Contains(search) ||
                                         t.CustomerWebId.Contains(search) ||
                                         t.ProductProblems.Contains(search) ||
                                         t.OrderUser.Contains(search) ||
                                         t.ProductGuid.Contains(search) ||
                                         t.ProductName.Contains(search) ||
                                         t.BarCode.Contains(search));
            }
            // Ordering is applied before paging, so each page is a consistent slice of the
            // newest-first sequence.
            query = query.OrderByDescending(t => t.OrderId);
            var list = new PagedList<VBXOrderList>(query, pageIndex - 1, pageSize);
            // Counted on the filtered query rather than on the page, so totalCount is the full
            // match count. This is a second database round trip.
            totalCount = query.Count();
            return list;
        }

        #region 接口


        /// <summary>
        /// Inserts one repair order from interface fields with OrderReapirType Unknow. OrderDt,
        /// CreatedDt and UpdatedDt are stamped with the local clock, and the created and updated
        /// user fields are left empty. Returns code 1 on success; validation and update errors
        /// propagate to the caller instead of becoming a ReturnInfo.
        /// </summary>
        public static ReturnInfo AddProduct(decimal? locationX, decimal? locationY, decimal? accuracy, string province, string city, string district, string street, string streetNumber, int softwareCustomerId, int customerType, Guid orderGuid, Guid? userId, string customerName, string contactUser, string mobile, string address, string productName, string productProblems, int quantity, string buyDt, int warrentId, string brand, string remark, string tel = "", string qq = "", string weixin = "", string webType = "", string webId = "", string machineId = "", int serviceType = 0, string serviceTime = "", int objectType = 0)
        {
            try
            {
                ServiceDBEntities LoContext = DbContextHelper.InsDbContext;
                TCustomerRepairOrder Lo_Model = LoContext.TCustomerRepairOrder.Create();
                Lo_Model.OrderGuid = orderGuid;
                Lo_Model.CustomerType = customerType;
                Lo_Model.OrderDt = DateTime.Now;
                // Text fields pass through ObjToString with an empty default before being stored.
                Lo_Model.CustomerName = customerName.ObjToString("");
                Lo_Model.CustomerUser = contactUser.ObjToString("");
                Lo_Model.CustomerMobile = mobile.ObjToString("");
                Lo_Model.ProductName = productName.ObjToString("");
                Lo_Model.ProductProblems = productProblems.ObjToString("");
                Lo_Model.BuyDt = buyDt.ObjToString("");
                Lo_Model.WarrantyId = warrentId;
                Lo_Model.CreatedDt = DateTime.Now;
                Lo_Model.CreatedUser = string.Empty;
                Lo_Model.UpdatedDt = DateTime.Now;
                Lo_Model.UpdatedUser = string.Empty;
                Lo_Model.UserId = userId;
                Lo_Model.SoftwareCustomerId = softwareCustomerId;
                Lo_Model.IsSyn = Lo_Model.IsSyn;
                Lo_Model.CustomerAddress = address.ObjToString("");
                Lo_Model.CustomerWebId = webId.ObjToString("");
                Lo_Model.Brand = brand.ObjToString("");
                Lo_Model.Model = string.Empty;
                Lo_Model.Quantity = quantity;
                Lo_Model.BuyCompany = string.Empty;
                Lo_Model.BuyAddress = string.Empty;
                Lo_Model.Remark = remark.ObjToString("");
                Lo_Model.MachineID = machineId.ObjToString("");
                Lo_Model.ServiceType = serviceType;
                Lo_Model.ServiceTime = serviceTime.ObjToString("");
                Lo_Model.ObjectType = objectType;
                Lo_Model.LocationX = locationX;
                Lo_Model.LocationY = locationY;
                Lo_Model.Accuracy = accuracy;
                // Address parts are stored as given, without the ObjToString conversion applied to
                // the other text fields.
                Lo_Model.Province = province;
                Lo_Model.City = city;
                Lo_Model.District = district;
                Lo_Model.Street = street;
                Lo_Model.StreetNumber = streetNumber;
                // Every new order starts in the Unknow state, which OrderReturn, OrderSend,
                // OrderCancel and DeleteOrder all require.
                Lo_Model.OrderReapirType = OrderRepairType.Unknow.GetValue();
                LoContext.TCustomerRepairOrder.Add(Lo_Model);
                LoContext.SaveChanges();

                return new ReturnInfo(1, "");
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                throw ex;
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps a DBBXCustomerRepairOrder onto the long overload. It passes empty strings for tel,
        /// qq, weixin and webType, which the order object does not carry.
        /// </summary>
        public static ReturnInfo AddProduct(DBBXCustomerRepairOrder item)
        {
            return AddProduct(item.LocationX, item.LocationY, item.Accuracy, item.Province, item.City, item.District, item.Street, item.StreetNumber, item.SoftwareCustomerId, item.CustomerType, item.OrderGuid, item.UserId, item.CustomerName, item.CustomerUser, item.CustomerMobile, item.CustomerAddress, item.ProductName, item.ProductProblems, item.Quantity, item.BuyDt, item.WarrantyId, item.Brand, item.Remark, string.Empty, string.Empty, string.Empty, string.Empty, item.CustomerWebId, item.MachineID, item.ServiceType, item.ServiceTime, item.ObjectType);
        }

        /// <summary>
        /// Stores one photo through ImageManager.AddImage and links it to a repair order with a new
        /// mapping row. Both writes use the shared context inside one TransactionScope.
        /// </summary>
        public static TImage AddProductImage(Guid orderGuid, string path, string imageName, int width, int height, int size, byte[] image)
        {
            ServiceDBEntities LoContext = null;
            TransactionScope trans = null;
            LoContext = DbContextHelper.InsDbContext;
            // The scope is created before any write, so the image and its mapping commit or roll
            // back together.
            trans = new TransactionScope();
            try
            {
                var img = ImageManager.AddImage(LoContext, path, imageName, width, height, size, image);

                var mapping = LoContext.TCustomerRepairOrderImageMapping.Create();
                mapping.MappingId = Guid.NewGuid();
                mapping.ImageId = img.ImageId;
                mapping.OrderGuid = orderGuid;
                LoContext.TCustomerRepairOrderImageMapping.Add(mapping);
                // The scope is completed only when SaveChanges reports written rows. Otherwise,
                // disposing it in finally rolls the work back.
                if (LoContext.SaveChanges() > 0)
                {
                    trans.Complete();
                }
                return img;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Disposing without Complete aborts the transaction, which is also what happens
                // when an exception escapes.
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// Imports an order together with its photos in one transaction. If an order with the same
        /// OrderGuid already exists, nothing is written and code 1 is still returned, so
        /// resubmitting the same order adds no duplicate.
        /// </summary>
        public static ReturnInfo AddFullProduct(DBBXCustomerRepairOrder order)
        {
            TransactionScope trans = null;
            try
            {
                ServiceDBEntities LoContext = DbContextHelper.InsDbContext;
                trans = new TransactionScope();
                var localOrder = LoContext.TCustomerRepairOrder.Where(t => t.OrderGuid == order.OrderGuid).FirstOrDefault();
                if (localOrder == null)
                {
                    //order
                    localOrder = LoContext.TCustomerRepairOrder.Create();
                    localOrder.OrderGuid = order.OrderGuid;
                    localOrder.CustomerType = order.CustomerType;
                    // Unlike AddProduct, dates and users come from the incoming order, while IsSyn
                    // is set true and SynDt takes the server time.
                    localOrder.OrderDt = order.OrderDt;
                    localOrder.CustomerName = order.CustomerName.ObjToString("");
                    localOrder.CustomerUser = order.CustomerUser.ObjToString("");
                    localOrder.CustomerMobile = order.CustomerMobile.ObjToString("");
                    localOrder.ProductName = order.ProductName.ObjToString("");
                    localOrder.ProductProblems = order.ProductProblems.ObjToString("");
                    localOrder.BuyDt = order.BuyDt.ObjToString("");
                    localOrder.WarrantyId = order.WarrantyId;
                    localOrder.CreatedDt = order.CreatedDt;
                    localOrder.CreatedUser = order.CreatedUser;
                    localOrder.UpdatedDt = order.UpdatedDt;
                    localOrder.UpdatedUser = order.UpdatedUser;
                    localOrder.UserId = order.UserId;
                    localOrder.SoftwareCustomerId = order.SoftwareCustomerId;
                    localOrder.IsSyn = true;
                    localOrder.SynDt = GetServerDateTime();
                    localOrder.CustomerAddress = order.CustomerAddress.ObjToString("");
                    localOrder.CustomerWebId = order.CustomerWebId.ObjToString("");
                    localOrder.Brand = order.Brand.ObjToString("");
                    localOrder.Model = order.Model.ObjToString("");
                    localOrder.Quantity = order.Quantity;
                    localOrder.BuyCompany = order.BuyCompany;
                    localOrder.BuyAddress = order.BuyAddress;
                    localOrder.Remark = order.Remark.ObjToString("");
                    localOrder.MachineID = order.MachineID.ObjToString("");
                    localOrder.ServiceType = order.ServiceType;
                    localOrder.ServiceTime = order.ServiceTime.ObjToString("");
                    localOrder.Province = order.Province;
                    localOrder.City = order.City;
                    localOrder.District = order.District;
                    localOrder.Street = order.Street;

                    localOrder.StreetNumber = order.StreetNumber;
                    localOrder.LocationX = order.LocationX;
                    localOrder.LocationY = order.LocationY;
                    localOrder.Accuracy = order.Accuracy;
                    // AttachCount is the number of images supplied, counted before any of them is
                    // stored.
                    localOrder.AttachCount = order.Images.Count();
                    localOrder.OrderReapirType = OrderRepairType.Unknow.GetValue();

                    LoContext.TCustomerRepairOrder.Add(localOrder);
                    //image

                    if (LoContext.SaveChanges() <= 0)
                    {
                        // Returning here skips trans.Complete, so disposing the scope rolls back
                        // the order insert.
                        return new ReturnInfo(-1, "订单保存失败");
                    }

                    // Each image is stored and mapped to the order with its own SaveChanges. None
                    // of them commit until the loop finishes and the scope is completed.
                    foreach (var img in order.Images)
                    {
                        var loImage = ImageManager.AddImage(LoContext, img.Path, img.ImageName, img.Width, img.Height, img.Size, img.Image);
                        var mapping = LoContext.TCustomerRepairOrderImageMapping.Create();
                        mapping.MappingId = Guid.NewGuid();
                        mapping.ImageId = loImage.ImageId;
                        mapping.OrderGuid = order.OrderGuid;
                        LoContext.TCustomerRepairOrderImageMapping.Add(mapping);
                        LoContext.SaveChanges();
                    }

                    // Reached only after the order and every image have been saved. An exception
                    // in any step leaves the scope uncompleted.
                    trans.Complete();
                }
                // This is also the result when the order already existed.
                return new ReturnInfo(1, "");
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                throw ex;
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns every stored image mapped to the order, including its raw bytes, by joining
        /// TImage to the mapping table. An order without images yields an empty list.
        /// </summary>
        public static List<BXImage> GetImageList(Guid orderGuid)
        {
            ServiceDBEntities LoContext = DbContextHelper.InsDbContext;
            var query = (from m in LoContext.TImage
                         join map in LoContext.TCustomerRepairOrderImageMapping on m.ImageId equals map.ImageId
                         select new { m, map })
                         .Where(t => t.map.OrderGuid == orderGuid)
                         .Select(t => new BXImage
                         {
                             Path = t.m.Path,
                             ImageName = t.m.ImageName,
                             Width = t.m.Width,
                             Height = t.m.Height,
                             Size = t.m.Size,
                             CreatedDt = t.m.CreatedDt,
                             IPAddress = t.m.IPAddress,
                             Image = t.m.Image
                         });
            return query.ToList();
        }

        /// <summary>
        /// 收件：报修的产品以报修单号为序列号登记进一张客户返修单（同受理登记），返修单号记入维修登记单
        /// </summary>
        private static ReturnInfo AddReturnOrder(TCustomerRepairOrder repairorder, TCustomerRepairCheckOrder order)
        {
            // Registers the customer, builds a return order filed under the current user's
            // warehouse, and builds a single detail line for the repaired product. It then hands
            // both to CustomerReturnOrderManager.AddOrder and returns that result.
            int customerId;
            Guid customerGuid;
            // Registers the customer from the repair order's contact fields. CustomerId on the
            // return order is then read back by customer name rather than from the out parameters.
            CustomerManager.Add(repairorder.CustomerName, "", repairorder.CustomerWebId, repairorder.CustomerUser, repairorder.CustomerMobile, repairorder.CustomerAddress, out customerId, out customerGuid);
            TWarehouse warehouse = UserManager.CurrentWarehouse;
            TCustomerReturnOrder returnOrder = new TCustomerReturnOrder
            {
                OrderCode = CustomerReturnOrderManager.GetNewOrderCode(),
                OrderDt = order.OrderDt,
                CustomerId = CustomerManager.GetByName(repairorder.CustomerName).CustomerId,
                CustomerName = repairorder.CustomerName,
                CustomerUser = repairorder.CustomerUser,
                CustomerMobile = repairorder.CustomerMobile,
                CustomerAddress = repairorder.CustomerAddress,
                CustomerWebId = repairorder.CustomerWebId,
                WarehouseId = warehouse.WarehouseId,
                WarehouseName = warehouse.WarehouseName,
                OrderUser = order.OrderUser,
                Remark = repairorder.Remark
            };
            // The repaired product is registered under the repair order's GUID string as its
            // serial number, with a new product GUID, quantity 1 and GoodType Bad. Its NextStateId
            // comes from the check order.
            VCustomerReturnOrderDetails detail = new VCustomerReturnOrderDetails
            {
                SerialNumber = repairorder.OrderGuid.ObjToString(""),
                ProductGuid = StockManager.CreateNewProductGuid(RaldeRel.ProductItem.RegeditCustomerID),
                ProductName = repairorder.ProductName,
                BarCode = repairorder.BarCode,
                Quantity = 1,
                ProductProblems = repairorder.ProductProblems,
                WarrantyId = repairorder.WarrantyId,
                GoodType = GoodType.Bad.GetValue(),
                NextStateId = order.NextStateId
            };
            // Copies the new return-order code onto the check order before AddCheckOrder reads it,
            // which is why callers run AddReturnOrder first.
            order.OrderCode = returnOrder.OrderCode;
            return CustomerReturnOrderManager.AddOrder(returnOrder, new List<VCustomerReturnOrderDetails> { detail });
        }

        /// <summary>
        /// Inserts a check order copied from the given one and keyed by the repair order's GUID,
        /// then sets the repair order's OrderReapirType to the chosen outcome. Each of the two
        /// SaveChanges calls must affect exactly one row, and the caller's TransactionScope makes
        /// them commit together. Returns 1 on success, or -1 with a message naming the failed step.
        /// </summary>
        private static ReturnInfo AddCheckOrder(Object context, Object order, OrderRepairType orderRepairType)
        {
            // The current user's name fills the created and updated user fields.
            var CLocalOrder = UserManager.CurrentUser;
            var Lo_Order = ((ServiceDBEntities)context).TCustomerRepairCheckOrder.Create();
            Lo_Order.OrderGuid = ((TCustomerRepairCheckOrder)order).OrderGuid;

            // OrderGuid2 and SerialNumber both hold the GUID as a string. SerialNumber is what the
            // three action methods look up to refuse a second action; OrderGuid2 is what ToTable
            // joins to stock rows.
            Lo_Order.OrderGuid2 = ((TCustomerRepairCheckOrder)order).OrderGuid.ObjToString("");
            Lo_Order.OrderCode = ((TCustomerRepairCheckOrder)order).OrderCode;
            // Audit timestamps use the server time, while OrderDt keeps the value from the
            // incoming order.
            var LtOrderDate = BaseManager.GetServerDateTime();
            Lo_Order.OrderDt = ((TCustomerRepairCheckOrder)order).OrderDt;
            Lo_Order.OrderUser = ((TCustomerRepairCheckOrder)order).OrderUser;
            Lo_Order.CreatedDt = LtOrderDate;
            Lo_Order.CreatedUser = CLocalOrder.UserName;
            Lo_Order.UpdatedDt = LtOrderDate;
            Lo_Order.UpdatedUser = CLocalOrder.UserName;
            Lo_Order.Remark = ((TCustomerRepairCheckOrder)order).Remark;
            Lo_Order.SerialNumber = ((TCustomerRepairCheckOrder)order).OrderGuid.ObjToString("");
            Lo_Order.StateId = ((TCustomerRepairCheckOrder)order).StateId;
            Lo_Order.NextStateId = ((TCustomerRepairCheckOrder)order).NextStateId;
            Lo_Order.OrderReapirType = orderRepairType.GetValue();

            ((ServiceDBEntities)context).TCustomerRepairCheckOrder.Add(Lo_Order);

            // Exactly one row, the new check order, must be written.
            if (((ServiceDBEntities)context).SaveChanges() != 1)
            {
                return new ReturnInfo(-1, "保存产品维修登记单失败!");
            }

            // Moves the repair order out of Unknow. From then on, OrderReturn, OrderSend,
            // OrderCancel and DeleteOrder all refuse the order.
            var orderGuid = ((TCustomerRepairCheckOrder)order).OrderGuid;
            ((ServiceDBEntities)context).TCustomerRepairOrder.Where(t => t.OrderGuid == orderGuid).FirstOrDefault().OrderReapirType = orderRepairType.GetValue();

            // Expects exactly one updated row, the repair order.
            if (((ServiceDBEntities)context).SaveChanges() == 1)
            {
                return new ReturnInfo(1, "");
            }
            else
            {
                return new ReturnInfo(-1, "更新维修单据状态失败!");
            }
        }

        /// <summary>
        /// 退货
        /// </summary>
        public static ReturnInfo OrderReturn(Guid orderGuid, TCustomerRepairCheckOrder order)
        {
            // Checks three things in order: no check order already carries this order's GUID
            // string as SerialNumber, the repair order exists, and it is still Unknow.
            // AddReturnOrder and then AddCheckOrder with type Return run in one scope, and a
            // failing step returns its own result while the scope rolls back. Exceptions become
            // code -99 carrying the exception message.
            var oGuid = orderGuid.ObjToString("");
            ServiceDBEntities LoContext = DbContextHelper.InsDbContext;

            // A check order with this serial means an action has already been taken on the order.
            var stockcheckorder = LoContext.TCustomerRepairCheckOrder.FirstOrDefault(t => t.SerialNumber == oGuid);
            if (stockcheckorder != null)
            {
                return new ReturnInfo(-1, "当前订单已出货不能再操作退货!");
            }

            var repairorder = LoContext.TCustomerRepairOrder.FirstOrDefault(t => t.OrderGuid == orderGuid);
            if (repairorder == null)
            {
                return new ReturnInfo(-1, "维修单据不存在!");
            }

            // Any state other than Unknow is reported by name: an order already marked Send
            // returns the prefix followed by that type's GetName text.
            if (repairorder.OrderReapirType != OrderRepairType.Unknow.GetValue())
            {
                var orderRepairType = (OrderRepairType)repairorder.OrderReapirType;
                return new ReturnInfo(-1, "单据状态" + orderRepairType.GetName());
            }

            TransactionScope trans = null;
            try
            {
                trans = new TransactionScope();
                ReturnInfo ret = AddReturnOrder(repairorder, order);
                // AddCheckOrder runs only when the return order succeeded. The scope completes
                // only when both calls return a positive code.
                if (ret.Code > 0) ret = AddCheckOrder(LoContext, order, OrderRepairType.Return);
                if (ret.Code <= 0)
                {
                    // Returning before Complete lets the finally block roll back the return order
                    // when the check order fails.
                    return ret;
                }

                trans.Complete();
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-99, ex.Message);
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// 发货
        /// </summary>
        public static ReturnInfo OrderSend(Guid orderGuid, TCustomerRepairCheckOrder order)
        {
            // Runs the same checks and steps as OrderReturn, but marks the check order and the
            // repair order as Send.
            var oGuid = orderGuid.ObjToString("");
            ServiceDBEntities LoContext = DbContextHelper.InsDbContext;

            var stockcheckorder = LoContext.TCustomerRepairCheckOrder.FirstOrDefault(t => t.SerialNumber == oGuid);
            if (stockcheckorder != null)
            {
                return new ReturnInfo(-1, "当前订单已出货不能再操作发货!");
            }

            var repairorder = LoContext.TCustomerRepairOrder.FirstOrDefault(t => t.OrderGuid == orderGuid);
            if (repairorder == null)
            {
                return new ReturnInfo(-1, "维修单据不存在!");
            }

            if (repairorder.OrderReapirType != OrderRepairType.Unknow.GetValue())
            {
                var orderRepairType = (OrderRepairType)repairorder.OrderReapirType;
                return new ReturnInfo(-1, "单据状态" + orderRepairType.GetName());
            }

            TransactionScope trans = null;
            try
            {
                trans = new TransactionScope();
                ReturnInfo ret = AddReturnOrder(repairorder, order);
                if (ret.Code > 0) ret = AddCheckOrder(LoContext, order, OrderRepairType.Send);
                if (ret.Code <= 0)
                {
                    return ret;
                }

                trans.Complete();
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-99, ex.Message);
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
        }

        /// <summary>
        /// 取消维修
        /// </summary>
        public static ReturnInfo OrderCancel(Guid orderGuid, TCustomerRepairCheckOrder order)
        {
            // Runs the same checks as OrderReturn but creates no customer return order. Only a
            // check order marked Cancel is written, and the repair order moves to Cancel.
            var oGuid = orderGuid.ObjToString("");
            ServiceDBEntities LoContext = DbContextHelper.InsDbContext;

            var stockcheckorder = LoContext.TCustomerRepairCheckOrder.FirstOrDefault(t => t.SerialNumber == oGuid);
            if (stockcheckorder != null)
            {
                return new ReturnInfo(-1, "当前订单已出货不能再操作维修!");
            }

            var repairorder = LoContext.TCustomerRepairOrder.FirstOrDefault(t => t.OrderGuid == orderGuid);
            if (repairorder == null)
            {
                return new ReturnInfo(-1, "维修单据不存在!");
            }

            if (repairorder.OrderReapirType != OrderRepairType.Unknow.GetValue())
            {
                var orderRepairType = (OrderRepairType)repairorder.OrderReapirType;
                return new ReturnInfo(-1, "单据状态" + orderRepairType.GetName());
            }

            TransactionScope trans = null;
            try
            {
                trans = new TransactionScope();
                // Though this is the only step, the check-order insert and the state update still
                // commit or roll back together through the scope.
                ReturnInfo ret = AddCheckOrder(LoContext, order, OrderRepairType.Cancel);
                if (ret.Code <= 0)
                {
                    return ret;
                }

                trans.Complete();
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-99, ex.Message);
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                }
            }

        }

        /// <summary>
        /// 删除尚未受理的报修单及其图片
        /// </summary>
        public static ReturnInfo DeleteOrder(Guid orderGuid)
        {
            // Removes an order that has not been acted on, along with its image mappings and the
            // image rows they point to. Returns -1 if the order is missing or no longer Unknow.
            ServiceDBEntities LoContext = DbContextHelper.InsDbContext;
            var repairorder = LoContext.TCustomerRepairOrder.FirstOrDefault(t => t.OrderGuid == orderGuid);
            if (repairorder == null)
            {
                return new ReturnInfo(-1, "维修单据不存在!");
            }
            if (repairorder.OrderReapirType != OrderRepairType.Unknow.GetValue())
            {
                return new ReturnInfo(-1, "单据状态" + ((OrderRepairType)repairorder.OrderReapirType).GetName());
            }
            // ToList loads the mappings first, so removals do not run while the query is still
            // being read.
            foreach (var mapping in LoContext.TCustomerRepairOrderImageMapping.Where(t => t.OrderGuid == orderGuid).ToList())
            {
                // Image and mapping removals are only tracked here; the single SaveChanges below
                // sends them together with the order removal.
                LoContext.TImage.RemoveRange(LoContext.TImage.Where(t => t.ImageId == mapping.ImageId));
                LoContext.TCustomerRepairOrderImageMapping.Remove(mapping);
            }
            LoContext.TCustomerRepairOrder.Remove(repairorder);
            // Because this is one SaveChanges call, Entity Framework applies all the removals in
            // its own transaction.
            LoContext.SaveChanges();
            return new ReturnInfo(1, "");
        }
        #endregion           
    }
}
