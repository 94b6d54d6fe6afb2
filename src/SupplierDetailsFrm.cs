using System;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 厂商详情（只读查看厂商资料）
    /// </summary>
    public partial class SupplierDetailsFrm : BaseFrm
    {
        private readonly int SupplierId;

        /// <summary>
        /// 查看厂商详情
        /// </summary>
        /// <param name="supplierId">厂商ID</param>
        public SupplierDetailsFrm(int supplierId)
        {
            InitializeComponent();
            SupplierId = supplierId;
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Supplier; }
        }

        private void SupplierDetailsFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "厂商详情", null);
            VSupplier supplier = SupplierManager.Get(SupplierId);
            if (supplier == null)
            {
                MsgBox("找不到厂商信息！");
                Close();
                return;
            }
            txtCode.Text = supplier.SupplierCode;
            txtName.Text = supplier.SupplierName;
            txtContactUser.Text = supplier.ContactUser;
            txtMobile.Text = supplier.Mobile;
            txtTel.Text = supplier.Tel;
            txtFax.Text = supplier.Fax;
            txtCategory.Text = supplier.CategoryName;
            txtArea.Text = supplier.AreaName;
            txtQQ.Text = supplier.QQ;
            txtEmail.Text = supplier.Email;
            txtWebSite.Text = supplier.WebSite;
            txtPostNo.Text = supplier.PostNo;
            txtAddress.Text = supplier.Address;
            txtRemark.Text = supplier.Remark;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
