using System;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 修改商品信息（条码）
    /// </summary>
    public partial class ProductInfoEditFrm : BaseFrm
    {
        private readonly VCustomerReturnOrderList OrderItem;

        /// <summary>
        /// 修改后刷新调用的窗体
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// 修改商品信息
        /// </summary>
        /// <param name="orderItem">商品所在的返修记录</param>
        public ProductInfoEditFrm(VCustomerReturnOrderList orderItem)
        {
            InitializeComponent();
            OrderItem = orderItem;
        }

        private void ProductInfoEditFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "修改商品信息", null);
            if (OrderItem == null)
            {
                MsgBox("未找到该产品信息");
                Close();
                return;
            }
            txtProductGuid.Text = OrderItem.ProductGuid;
            txtProductName.Text = OrderItem.ProductName;
            txtBarCode.Text = OrderItem.BarCode;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ReturnInfo info = BaseOrderManager.UpdateProductInfo(OrderItem.SerialNumber, txtBarCode.Text.Trim());
            if (info.Code != 1)
            {
                MsgBox(info.Message);
                return;
            }
            LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, OrderItem.ProductGuid);
            if (DataChanged != null)
            {
                DataChanged(new DataEventArgs(true));
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
