using System;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 产品资料维护
    /// </summary>
    public partial class ProductEditFrm : BaseCommonEditFrm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">产品ID，0为新增</param>
        public ProductEditFrm(int id)
            : base(id)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前模块号
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.Product; }
        }

        /// <summary>
        /// 加载产品分类
        /// </summary>
        protected override void LoadDefaultData()
        {
            DataControlHelper.SetDataTree(cboCategory, ModuleID.ProductCategoryHelper, ComboboxEditStyle.SelectOnly, false);
        }

        /// <summary>
        /// 新增：默认分类、有效
        /// </summary>
        protected override void Add()
        {
            base.Add();
            var item = BaseCategoryInfoManager.GetDefaultItem(ModuleID.ProductCategory);
            if (item != null)
            {
                cboCategory.Tag = item.Value;
                cboCategory.Text = item.Name;
            }
            txtBuyPrice.Text = "0";
            txtTradePrice.Text = "0";
            txtRetailPrice.Text = "0";
            txtWarrantyDays.Text = "0";
            chkEnabled.Checked = true;
            txtProductCode.Focus();
        }

        /// <summary>
        /// 读取产品
        /// </summary>
        protected override void LoadData()
        {
            TProduct item = ProductManager.Get(PrimaryKeyValue);
            if (item == null)
            {
                Add();
                return;
            }
            txtProductCode.Text = item.ProductCode;
            txtProductName.Text = item.ProductName;
            TBaseCategoryInfo category = BaseCategoryInfoManager.GetCategoryInfoById(item.CategoryId);
            cboCategory.Tag = item.CategoryId;
            cboCategory.Text = category != null ? category.CategoryName : string.Empty;
            txtSpec.Text = item.Spec;
            txtProductUnitName.Text = item.ProductUnitName;
            txtBarCode.Text = item.BarCode;
            txtBuyPrice.Text = item.BuyPrice.ToString("0.##");
            txtTradePrice.Text = item.TradePrice.ToString("0.##");
            txtRetailPrice.Text = item.RetailPrice.ToString("0.##");
            txtWarrantyDays.Text = item.WarrantyDays.ToString();
            txtBrandName.Text = item.BrandName;
            txtModelName.Text = item.ModelName;
            txtPlace.Text = item.Place;
            txtRemark.Text = item.Remark;
            chkEnabled.Checked = item.Enabled;
            BarHelper.SetEditDetails(barDetails, item.CreatedUser, item.CreatedDt, item.UpdatedUser, item.UpdatedDt);
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override bool UpdateData()
        {
            if (TextEditHelper.IsNullOrEmpty(txtProductCode, lblProductCode) || TextEditHelper.IsNullOrEmpty(txtProductName, lblProductName))
            {
                return false;
            }
            if (ComboBoxEditHelper.IsNullOrEmpty(cboCategory, lblCategory))
            {
                return false;
            }
            string code = txtProductCode.Text.Trim();
            if (ProductManager.ExistsCode(PrimaryKeyValue, code))
            {
                BaseFrm.MsgBox(code, MsgType.Exists);
                return false;
            }
            TProduct item = new TProduct();
            item.ProductId = PrimaryKeyValue;
            item.ProductCode = code;
            item.ProductName = txtProductName.Text.Trim();
            item.CategoryId = cboCategory.Tag.ToInt(0);
            item.Spec = txtSpec.Text;
            item.ProductUnitName = txtProductUnitName.Text;
            item.BarCode = txtBarCode.Text.Trim();
            item.BuyPrice = txtBuyPrice.Text.ToDecimal();
            item.TradePrice = txtTradePrice.Text.ToDecimal();
            item.RetailPrice = txtRetailPrice.Text.ToDecimal();
            item.WarrantyDays = txtWarrantyDays.Text.ToInt(0);
            item.BrandName = txtBrandName.Text;
            item.ModelName = txtModelName.Text;
            item.Place = txtPlace.Text;
            item.Remark = txtRemark.Text;
            item.Enabled = chkEnabled.Checked;
            try
            {
                ReturnInfo ri = ProductManager.Save(item);
                if (ri.Code <= 0)
                {
                    BaseFrm.MsgBox("保存产品“" + item.ProductName + "”失败！");
                    return false;
                }
                LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), PrimaryKeyValue > 0 ? ActionType.Modify : ActionType.New, code, item.ProductName);
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox(ex.Message);
                return false;
            }
            OnChanged(new DataEventArgs(true));
            return true;
        }
    }
}
