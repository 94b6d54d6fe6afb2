using System;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 销售单增加产品：数量、单价、批号、条码（前缀 + 起始号，按数量逐个递增）
    /// </summary>
    public partial class AddSaleOrderProductFrm : BaseFrm
    {
        private readonly SaleProduct Product;

        /// <summary>
        /// 确定后把产品交给销售单
        /// </summary>
        public event OrderDetailsEditEventHandler DataChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="product">选中的产品（默认数量、单价等）</param>
        public AddSaleOrderProductFrm(SaleProduct product)
        {
            InitializeComponent();
            Product = product;
        }

        private void AddSaleOrderProductFrm_Load(object sender, EventArgs e)
        {
            txtProductCode.Text = Product.ProductCode;
            txtProductName.Text = Product.ProductName;
            txtProductCode.SetReadonlyOn();
            txtProductName.SetReadonlyOn();
            txtQuantity.Text = Product.Quantity.ToString();
            txtPrice.Text = Product.Price.ToString("0.##");
            txtBatchNo.Text = Product.BatchNo;
            txtBarCodeFix.Text = Product.BarCodeFix;
            txtBarCode.Text = Product.BarCode;
            txtSaleDt.DateTime = Product.SaleDt > DateTime.MinValue ? Product.SaleDt : DateTime.Now;
            txtProduceDt.DateTime = Product.ProduceDt > DateTime.MinValue ? Product.ProduceDt : DateTime.Now;
            txtExpirationDate.DateTime = Product.ExpirationDate > DateTime.MinValue ? Product.ExpirationDate : DateTime.Now.AddYears(1);
            txtRemark.Text = Product.Remark;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int quantity = txtQuantity.Text.ToInt(0);
            if (quantity <= 0)
            {
                BaseFrm.MsgBox(lblQuantity.Text + "必须大于0");
                txtQuantity.Focus();
                return;
            }
            Product.Quantity = quantity;
            Product.Price = txtPrice.Text.ToDecimal();
            Product.BatchNo = txtBatchNo.Text.Trim();
            Product.BarCodeFix = txtBarCodeFix.Text.Trim();
            Product.BarCode = txtBarCode.Text.Trim();
            Product.SaleDt = txtSaleDt.DateTime;
            Product.ProduceDt = txtProduceDt.DateTime;
            Product.ExpirationDate = txtExpirationDate.DateTime;
            Product.Remark = txtRemark.Text.Trim();
            if (DataChanged != null)
            {
                DataChanged(new OrderDataEventArgs(true, Product));
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
