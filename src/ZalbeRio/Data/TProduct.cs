using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 产品表 实体类
    /// </summary>
    public class TProduct
    {
        /// <summary>
        /// The constructor fills every one-to-many collection, so code can add to them on a new
        /// product without a null check.
        /// </summary>
        public TProduct()
        {
            this.TProductImageMapping = new HashSet<TProductImageMapping>();
            this.TProductProblemsMapping = new HashSet<TProductProblemsMapping>();
            this.TStock = new HashSet<TStock>();
        }
    	public int ProductId{ get; set; } // ProductId (Primary key)
    	public string ProductCode{ get; set; } // ProductCode
    	public string ProductName{ get; set; } // ProductName
    	public string Spec{ get; set; } // Spec
    	public string ProductUnitName{ get; set; } // ProductUnitName
    	public string BarCode{ get; set; } // BarCode
    	/// <summary>
    	/// Prices are decimal, so base-ten amounts such as 0.10 add exactly. Unset prices are zero.
    	/// </summary>
    	public decimal BuyPrice{ get; set; } // BuyPrice
    	public decimal TradePrice{ get; set; } // TradePrice
    	public decimal RetailPrice{ get; set; } // RetailPrice
    	public bool IsStocksAlarm{ get; set; } // IsStocksAlarm
    	public int AlarmQuantity{ get; set; } // AlarmQuantity
    	public bool Enabled{ get; set; } // Enabled
    	public string Remark{ get; set; } // Remark
    	public int CategoryId{ get; set; } // CategoryId
    	public int DisplayOrder{ get; set; } // DisplayOrder
    	/// <summary>
    	/// These non-nullable dates hold DateTime.MinValue until assigned.
    	/// </summary>
    	public System.DateTime CreatedDt{ get; set; } // CreatedDt
    	public System.DateTime UpdatedDt{ get; set; } // UpdatedDt
    	public string CreatedUser{ get; set; } // CreatedUser
    	public string UpdatedUser{ get; set; } // UpdatedUser
    	public int WarrantyDays{ get; set; } // WarrantyDays
    	public int SupplierId{ get; set; } // SupplierId
    	public string Place{ get; set; } // Place
    	public int ModelId{ get; set; } // ModelId
    	public string ModelName{ get; set; } // ModelName
    	/// <summary>
    	/// Only ColorId and BrandId may be null, so a product can have no color or brand. The other
    	/// ids default to zero.
    	/// </summary>
    	public Nullable<int> ColorId{ get; set; } // ColorId
    	public string ColorName{ get; set; } // ColorName
    	public Nullable<int> BrandId{ get; set; } // BrandId
    	public string BrandName{ get; set; } // BrandName
    	public virtual TBaseCategoryInfo TBaseCategoryInfo { get; set; } // Many to one
    	public virtual ICollection<TProductImageMapping> TProductImageMapping { get; set; } // One to many
    	public virtual ICollection<TProductProblemsMapping> TProductProblemsMapping { get; set; } // One to many
    	public virtual ICollection<TStock> TStock { get; set; } // One to many

    }
}
