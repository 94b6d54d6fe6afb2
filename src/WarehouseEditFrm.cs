using System;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 仓库编辑：新增、修改仓库（编号为空时自动生成）
    /// </summary>
    public partial class WarehouseEditFrm : BaseCommonEditFrm
    {
        /// <summary>
        /// 正在编辑的仓库（窗口中没有的字段保存时原样写回）
        /// </summary>
        private VWarehouse warehouse;

        public WarehouseEditFrm(int id)
            : base(id)
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.Warehouse; }
        }

        private void WarehouseEditFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, string.Format("{0} - {1}", CurrentModuleItem.Title, PrimaryKeyValue <= 0 ? "新增" : "编辑"));
        }

        /// <summary>
        /// 门店下拉框
        /// </summary>
        protected override void LoadDefaultData()
        {
            cboShop.LoadData(UserManager.GetCurrentUserViewShopListItem(), true);
        }

        /// <summary>
        /// 新增：清空输入，默认当前门店、启用
        /// </summary>
        protected override void Add()
        {
            base.Add();
            warehouse = null;
            cboShop.SetSelectItem(UserManager.CurrentShopId);
            spnLPAlarmMinQuantity.Value = 0;
            spnHPAlarmMaxQuantity.Value = 0;
            chkEnabled.Checked = true;
            chkIsDefault.Checked = false;
            txtName.Focus();
        }

        /// <summary>
        /// 读取仓库
        /// </summary>
        protected override void LoadData()
        {
            warehouse = WarehouseManager.Get(PrimaryKeyValue);
            if (warehouse == null)
            {
                Add();
                return;
            }
            txtCode.Text = warehouse.WarehouseCode;
            txtName.Text = warehouse.WarehouseName;
            cboShop.SetSelectItem(warehouse.ShopId);
            txtContactUser.Text = warehouse.ContactUser;
            txtMobile.Text = warehouse.Mobile;
            txtTel.Text = warehouse.Tel;
            txtAddress.Text = warehouse.Address;
            spnLPAlarmMinQuantity.Value = warehouse.LPAlarmMinQuantity;
            spnHPAlarmMaxQuantity.Value = warehouse.HPAlarmMaxQuantity;
            txtRemark.Text = warehouse.Remark;
            chkEnabled.Checked = warehouse.Enabled;
            chkIsDefault.Checked = warehouse.IsDefault;
            barDetails.Caption = string.Format("创建：{0} {1}  修改：{2} {3}", warehouse.CreatedUser, warehouse.CreatedDt, warehouse.UpdatedUser, warehouse.UpdatedDt);
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override bool UpdateData()
        {
            string code = txtCode.Text.Trim();
            string name = txtName.Text.Trim();
            int? shopId = cboShop.GetValueToInt();
            if (!name.HasValue())
            {
                MsgBox(lblName.Text, MsgType.NotEmpty);
                txtName.Focus();
                return false;
            }
            if (!shopId.HasValue || shopId <= 0)
            {
                MsgBox(lblShop.Text, MsgType.NotEmpty);
                cboShop.Focus();
                return false;
            }
            if (WarehouseManager.ExistsName(PrimaryKeyValue, name))
            {
                MsgBox(name, MsgType.Exists);
                txtName.Focus();
                return false;
            }
            if (!code.HasValue())
            {
                code = WarehouseManager.GetNewCode(PrimaryKeyValue);
            }
            else if (WarehouseManager.ExistsCode(PrimaryKeyValue, code))
            {
                MsgBox(code, MsgType.Exists);
                txtCode.Focus();
                return false;
            }

            int typeId = warehouse == null ? 0 : warehouse.WarehouseTypeId;
            int areaId = warehouse == null ? 0 : warehouse.AreaId.GetValueOrDefault();
            string qq = warehouse == null ? "" : warehouse.QQ;
            string fax = warehouse == null ? "" : warehouse.Fax;
            string email = warehouse == null ? "" : warehouse.Email;
            int lp = (int)spnLPAlarmMinQuantity.Value;
            int hp = (int)spnHPAlarmMaxQuantity.Value;
            ReturnInfo info;
            try
            {
                if (PrimaryKeyValue <= 0)
                {
                    info = WarehouseManager.Add(code, name, shopId.Value, typeId, areaId, qq, txtMobile.Text, txtTel.Text, fax,
                        txtContactUser.Text, email, txtAddress.Text, txtRemark.Text, chkEnabled.Checked, chkIsDefault.Checked, lp, hp);
                }
                else
                {
                    info = WarehouseManager.Update(PrimaryKeyValue, code, name, shopId.Value, typeId, areaId, qq, txtMobile.Text, txtTel.Text, fax,
                        txtContactUser.Text, email, txtAddress.Text, txtRemark.Text, chkEnabled.Checked, chkIsDefault.Checked, lp, hp);
                }
            }
            catch (Exception ex)
            {
                MsgBox(ex.Message);
                return false;
            }
            if (info.Code <= 0)
            {
                MsgBox(info.Message.HasValue() ? info.Message : "保存失败！");
                return false;
            }
            LogWrite(this, MethodBase.GetCurrentMethod(), PrimaryKeyValue <= 0 ? ActionType.New : ActionType.Modify, code, name);
            OnChanged(new DataEventArgs(true, null));
            return true;
        }
    }
}
