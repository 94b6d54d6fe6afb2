using System.Collections.Generic;
using System.Linq;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 产品查询：按分类（含下级分类）与关键字
    /// </summary>
    public partial class ProductQueryFrm : BaseQueryFrm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductQueryFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载产品分类
        /// </summary>
        protected override void LoadDefaultData()
        {
            base.LoadDefaultData();
            DataControlHelper.SetDataTree(cboCategory, ModuleID.ProductCategoryHelper, ComboboxEditStyle.SelectOnly, false);
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        protected override WBaseEntity GetWItem()
        {
            WProduct item = new WProduct();
            item.Search = txtSearch.Text.Trim();
            item.CategoryId = new List<int>();
            int categoryId = cboCategory.Tag.ToInt(0);
            if (categoryId > 0)
            {
                item.CategoryId.Add(categoryId);
                item.CategoryId.AddRange(BaseCategoryInfoManager.GetAllChildCategoryInfoById(ModuleID.ProductCategory, categoryId).Select(c => c.CategoryId));
            }
            return item;
        }
    }
}
