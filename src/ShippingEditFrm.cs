using System;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 物流公司信息维护
    /// </summary>
    public partial class ShippingEditFrm : BaseCommonEditFrm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleItem">物流公司列表的模块</param>
        /// <param name="id">物流公司ID，0为新增</param>
        public ShippingEditFrm(TModule moduleItem, int id)
            : base(id)
        {
            InitializeComponent();
            if (moduleItem != null)
            {
                Text = moduleItem.MenuTitle;
            }
        }

        /// <summary>
        /// 当前模块号
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.ShippingCompany; }
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override bool UpdateData()
        {
            if (TextEditHelper.IsNullOrEmpty(txtCompanyName, lblCompanyName))
            {
                return false;
            }
            string name = txtCompanyName.Text.Trim();
            if (ShippingManager.ExistsName(PrimaryKeyValue, name))
            {
                BaseFrm.MsgBox(name, MsgType.Exists);
                return false;
            }
            try
            {
                ReturnInfo ri;
                if (PrimaryKeyValue <= 0)
                {
                    ri = ShippingManager.Add(name, txtCompanyCode.Text.Trim(), txtContactUser.Text, txtMobile.Text, txtTel.Text, txtQQ.Text, txtAddress.Text, txtWebSite.Text, txtRemark.Text, chkEnabled.Checked);
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.New, name);
                }
                else
                {
                    ri = ShippingManager.Update(PrimaryKeyValue, name, txtCompanyCode.Text.Trim(), txtContactUser.Text, txtMobile.Text, txtTel.Text, txtQQ.Text, txtAddress.Text, txtWebSite.Text, txtRemark.Text, chkEnabled.Checked);
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.Modify, name);
                }
                if (ri.Code <= 0)
                {
                    BaseFrm.MsgBox("保存物流公司“" + name + "”失败！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox(ex.Message);
                return false;
            }
            OnChanged(new DataEventArgs(true));
            return true;
        }

        /// <summary>
        /// 新增
        /// </summary>
        protected override void Add()
        {
            base.Add();
            chkEnabled.Checked = true;
            txtCompanyName.Focus();
        }

        /// <summary>
        /// 读取物流公司
        /// </summary>
        protected override void LoadData()
        {
            TShippingCompany item = ShippingManager.Get(PrimaryKeyValue);
            if (item == null)
            {
                Add();
                return;
            }
            txtCompanyCode.Text = item.CompanyCode;
            txtCompanyName.Text = item.CompanyName;
            txtContactUser.Text = item.ContactUser;
            txtMobile.Text = item.Mobile;
            txtTel.Text = item.Tel;
            txtQQ.Text = item.QQ;
            txtAddress.Text = item.Address;
            txtWebSite.Text = item.WebSite;
            txtRemark.Text = item.Remark;
            chkEnabled.Checked = item.Enabled;
            BarHelper.SetEditDetails(barDetails, item.CreatedUser, item.CreatedDt, item.UpdatedUser, item.UpdatedDt);
        }
    }
}
