using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 产品资料管理
    /// </summary>
    public class ProductManager : BaseManager
    {
        /// <summary>
        /// 产品视图（含类别、厂商名称）
        /// </summary>
        private static IQueryable<VProduct> ToQuery
        {
            get
            {
                var db = DbContextHelper.InsDbContext;
                return from p in db.TProduct
                       join c in db.TBaseCategoryInfo on p.CategoryId equals c.CategoryId into cGroup
                       from c2 in cGroup.DefaultIfEmpty()
                       join s in db.TSupplier on p.SupplierId equals s.SupplierId into sGroup
                       from s2 in sGroup.DefaultIfEmpty()
                       select new VProduct
                       {
                           ProductId = p.ProductId,
                           ProductCode = p.ProductCode,
                           ProductName = p.ProductName,
                           Spec = p.Spec,
                           ProductUnitName = p.ProductUnitName,
                           BarCode = p.BarCode,
                           BuyPrice = p.BuyPrice,
                           TradePrice = p.TradePrice,
                           RetailPrice = p.RetailPrice,
                           IsStocksAlarm = p.IsStocksAlarm,
                           AlarmQuantity = p.AlarmQuantity,
                           Enabled = p.Enabled,
                           Remark = p.Remark,
                           CategoryId = p.CategoryId,
                           CategoryName = c2.CategoryName,
                           DisplayOrder = p.DisplayOrder,
                           CreatedDt = p.CreatedDt,
                           UpdatedDt = p.UpdatedDt,
                           CreatedUser = p.CreatedUser,
                           UpdatedUser = p.UpdatedUser,
                           WarrantyDays = p.WarrantyDays,
                           SupplierId = p.SupplierId,
                           SupplierName = s2.SupplierName,
                           Place = p.Place,
                           ModelId = p.ModelId,
                           ModelName = p.ModelName,
                           ColorId = p.ColorId,
                           ColorName = p.ColorName,
                           BrandId = p.BrandId,
                           BrandName = p.BrandName
                       };
            }
        }

        /// <summary>
        /// 查询产品（类别为空时查全部）
        /// </summary>
        public static List<VProduct> GetQueryList(List<int> categoryId, string searchValue)
        {
            var q = ToQuery;
            if (categoryId != null && categoryId.Count > 0)
            {
                q = q.Where(p => categoryId.Contains(p.CategoryId));
            }
            if (searchValue.HasValue())
            {
                q = q.Where(p => p.ProductCode.Contains(searchValue)
                    || p.ProductName.Contains(searchValue)
                    || p.BarCode.Contains(searchValue)
                    || p.Spec.Contains(searchValue)
                    || p.BrandName.Contains(searchValue)
                    || p.ModelName.Contains(searchValue));
            }
            return q.OrderByDescending(p => p.DisplayOrder).ThenBy(p => p.ProductCode).ToList();
        }

        /// <summary>
        /// 选择助手：启用的产品，按类别（含下级类别）与关键字查询
        /// </summary>
        public static List<VProduct> GetHelperDataList(int categoryId, string searchValue)
        {
            List<int> categoryIds = categoryId > 0 ? GetChildCategory(categoryId, ModuleID.ProductCategory) : new List<int>();
            return GetQueryList(categoryIds, searchValue).Where(p => p.Enabled).ToList();
        }

        /// <summary>
        /// 品牌下拉列表
        /// </summary>
        public static List<MyListItem> GetBrandListItem()
        {
            return BaseInfoManager.GetListItem(ModuleID.Brand, true);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public static int Delete(List<int> productId)
        {
            return BaseManager.Delete("TProduct", "ProductId", productId);
        }

        /// <summary>
        /// 取得产品
        /// </summary>
        public static TProduct Get(int productId)
        {
            return DbContextHelper.InsDbContext.TProduct.FirstOrDefault(p => p.ProductId == productId);
        }

        /// <summary>
        /// 产品编号是否已被其他产品使用
        /// </summary>
        public static bool ExistsCode(int productId, string productCode)
        {
            return DbContextHelper.InsDbContext.TProduct.Any(p => p.ProductId != productId && p.ProductCode == productCode);
        }

        /// <summary>
        /// 新增或修改产品（ProductId为0时新增）
        /// </summary>
        public static ReturnInfo Save(TProduct product)
        {
            var db = DbContextHelper.InsDbContext;
            var now = GetServerDateTime();
            var userName = UserManager.CurrentUser.UserName;
            TProduct item;
            if (product.ProductId > 0)
            {
                item = db.TProduct.FirstOrDefault(p => p.ProductId == product.ProductId);
                if (item == null)
                {
                    return new ReturnInfo(-1, "没有找到此产品！");
                }
            }
            else
            {
                item = db.TProduct.Create();
                item.CreatedDt = now;
                item.CreatedUser = userName;
                db.TProduct.Add(item);
            }
            item.ProductCode = product.ProductCode;
            item.ProductName = product.ProductName;
            item.Spec = product.Spec;
            item.ProductUnitName = product.ProductUnitName;
            item.BarCode = product.BarCode;
            item.BuyPrice = product.BuyPrice;
            item.TradePrice = product.TradePrice;
            item.RetailPrice = product.RetailPrice;
            item.WarrantyDays = product.WarrantyDays;
            item.CategoryId = product.CategoryId;
            item.SupplierId = product.SupplierId;
            item.Place = product.Place;
            item.ModelName = product.ModelName;
            item.BrandName = product.BrandName;
            item.Remark = product.Remark;
            item.Enabled = product.Enabled;
            item.UpdatedDt = now;
            item.UpdatedUser = userName;
            int count = db.SaveChanges();
            product.ProductId = item.ProductId;
            return new ReturnInfo(count, "");
        }

        /// <summary>
        /// 产品名称是否已被其他产品使用
        /// </summary>
        public static bool ExistsName(int productId, string productName)
        {
            return DbContextHelper.InsDbContext.TProduct.Any(p => p.ProductId != productId && p.ProductName == productName);
        }

        /// <summary>
        /// 返回一个新的产品编号
        /// </summary>
        public static string GetNewCode(int primaryKeyValue)
        {
            string code = ZalbeRio.Number.NumberManager.GetNewNumber(ZalbeRio.Number.NumberFormat.Custom, string.Empty, ModuleID.Product);
            if (ExistsCode(primaryKeyValue, code))
            {
                code = GetNewCode(primaryKeyValue);
            }
            return code;
        }

        /// <summary>
        /// 新增产品（Excel导入：连同颜色、型号、库存报警一起保存）
        /// </summary>
        public static ReturnInfo Add(TProduct product)
        {
            var db = DbContextHelper.InsDbContext;
            try
            {
                var now = GetServerDateTime();
                var userName = UserManager.CurrentUser.UserName;
                product.CreatedDt = now;
                product.CreatedUser = userName;
                product.UpdatedDt = now;
                product.UpdatedUser = userName;
                db.TProduct.Add(product);
                return new ReturnInfo(db.SaveChanges(), "");
            }
            catch (System.Exception ex)
            {
                db.Entry(product).State = System.Data.Entity.EntityState.Detached;
                return new ReturnInfo(-1, ex.GetError());
            }
        }
    }
}
