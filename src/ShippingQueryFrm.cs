using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 物流公司查询
    /// </summary>
    public partial class ShippingQueryFrm : BaseQueryFrm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ShippingQueryFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        protected override WBaseEntity GetWItem()
        {
            WShipCompany item = new WShipCompany();
            item.CompanyCode = txtCompanyCode.Text.Trim();
            item.CompanyName = txtCompanyName.Text.Trim();
            item.ContactUser = txtContactUser.Text.Trim();
            item.Mobile = txtMobile.Text.Trim();
            item.Tel = txtTel.Text.Trim();
            item.Address = txtAddress.Text.Trim();
            MyListItem enabled = cboEnabled.SelectedItem as MyListItem;
            if (enabled != null && enabled.Code.HasValue())
            {
                item.Enabled = enabled.Code == "1";
            }
            return item;
        }

        /// <summary>
        /// 加载下拉框
        /// </summary>
        protected override void LoadDefaultData()
        {
            base.LoadDefaultData();
            DataControlHelper.SetEnabledStyle(cboEnabled, true);
        }
    }
}
