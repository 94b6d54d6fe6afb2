using System;
using System.Windows.Forms;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 客户详情（只读查看客户资料）
    /// </summary>
    public partial class CustomerDetailsFrm : BaseFrm
    {
        private readonly int CustomerId;

        /// <summary>
        /// 查看客户详情
        /// </summary>
        /// <param name="customerId">客户ID</param>
        public CustomerDetailsFrm(int customerId)
        {
            InitializeComponent();
            CustomerId = customerId;
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Customer; }
        }

        private void CustomerDetailsFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "客户详情", null);
            VCustomer customer = CustomerManager.Get(CustomerId);
            if (customer == null)
            {
                MsgBox("找不到客户信息！");
                Close();
                return;
            }
            txtCode.Text = customer.CustomerCode;
            txtName.Text = customer.CustomerName;
            txtContactUser.Text = customer.ContactUser;
            txtMobile.Text = customer.Mobile;
            txtTel.Text = customer.Tel;
            txtWeb.Text = customer.CustomerWebNo;
            txtCategory.Text = customer.CategoryName;
            txtArea.Text = customer.AreaName;
            txtQQ.Text = customer.QQ;
            txtWeixin.Text = customer.Weixin;
            txtEmail.Text = customer.Email;
            txtAddress.Text = customer.Address;
            txtRemark.Text = customer.Remark;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
