/*
 * Edits one supplier record. LoadDefaultData binds the category, type and area pickers. LoadData
 * fills the controls from SupplierManager.Get, or falls back to Add, which resets them for a new
 * entry. UpdateData reads every control, validates the required fields and code uniqueness, then
 * adds or updates through SupplierManager, writes a log entry and raises OnChanged. The code
 * textbox's Tag carries the record id and each picker's Tag carries the selected item's id; Add
 * sets the code Tag to "0" and LoadData sets it to SupplierId, which decides the add-or-update
 * branch.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
using System.Windows.Forms;
using System.Reflection;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class SupplierEditFrm : BaseCommonEditFrm
    {
        public SupplierEditFrm()
        {
            InitializeComponent();
        }

        public SupplierEditFrm(int id)
            : base(id)
        {
            InitializeComponent();
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.Supplier;
            }
        }


        private void SupplierEditFrm_Load(object sender, EventArgs e)
        {
            // The suffix "增加" (add) is chosen when PrimaryKeyValue is zero or negative, otherwise
            // "修改" (modify); for example a form opened with id 0 shows the module title followed
            // by "增加".
            string strTitle = string.Format("{0}{1}", this.CurrentModuleItem.Title, this.PrimaryKeyValue <= 0 ? "增加" : "修改");
            SetFromInfo(this, strTitle);
        }


        protected override bool UpdateData()
        {
            string code;
            int key;

            string name, remark, typename;
            int areaid, typeid, categoryid;
            string mobile, tel, fax, email, qq, contactuser, webisite, address, postno;
            bool enabled;

            DataEventArgs args;

            //编号
            code = (string)txtSupplierCode.Text;
            // The Tag falls back to 0, and that 0 selects the add branch below, so only a Tag set
            // by LoadData leads to an update.
            key = Utils.ToInt(txtSupplierCode.Tag, 0);

            //名称
            name = (string)txtSupplierName.Text;

            //类型
            typeid = ObjectExt.ToInt(cboSupplierType.Tag, 0);
            typename = (string)cboSupplierType.Text;

            //类别
            categoryid = Utils.ToInt(cboSupplierCategory.Tag, 0);

            //地区
            areaid = Utils.ToInt(cboSupplierArea.Tag, 0);

            contactuser = (string)txtContactUser.Text;
            mobile = (string)txtMobile.Text;
            tel = (string)txtTel.Text;
            fax = (string)txtFax.Text;
            email = (string)txtEmail.Text;
            qq = (string)txtQQ.Text;

            //网址
            webisite = (string)txtWebSite.Text;
            //地址
            address = (string)txtAddress.Text;
            //邮编
            postno = (string)txtPostNo.Text;

            enabled = chkEnabled.Checked;

            remark = (string)this.txtRemark.Text;

            // A code is required only when automatic numbering is off; if MsgBox returns true,
            // validation carries on despite the empty code.
            if (!chkAutoCode.Checked && string.IsNullOrWhiteSpace(code))
            {
                if (!MsgBox("请输入编号！", MsgType.NotEmpty))
                {
                    return false;
                }
            }

            // Required pickers are checked in this order and the first empty one stops the save,
            // so the user is told about one missing field at a time.
            if (txtSupplierName.IsNullOrEmpty(lblSupplierName))
            {
                return false;
            }

            if (cboSupplierType.IsNullOrEmpty(lblSupplierType))
            {
                return false;
            }

            if (cboSupplierArea.IsNullOrEmpty(lblSupplierArea))
            {
                return false;
            }

            if (cboSupplierCategory.IsNullOrEmpty(lblSupplierCategory))
            {
                return false;
            }

            // For a new record with automatic numbering, code is still the box's text here,
            // because the generated code is only fetched after this check.
            if (SupplierManager.ExistsCode(this.PrimaryKeyValue, code))
            {
                MsgBox(code, MsgType.Exists);
                return false;
            }

            try
            {
                if (key == 0)
                {
                    // The new code is requested only after every validation has passed.
                    if (chkAutoCode.Checked)
                    {
                        code = (string)SupplierManager.GetNewCode(this.PrimaryKeyValue);
                    }
                    SupplierManager.Add(code, name, categoryid, areaid, typeid, typename, address, postno, contactuser, mobile, tel, fax, email, qq, webisite, remark, enabled);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.New, code, name);
                }
                else
                {
                    // The update targets PrimaryKeyValue, not the id read from the Tag, so both
                    // must refer to the same record.
                    SupplierManager.Update(this.PrimaryKeyValue, code, name, categoryid, areaid, typeid, typename, address, postno, contactuser, mobile, tel, fax, email, qq, webisite, remark, enabled);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, code, name);

                }
            }
            catch (Exception exp)
            {
                MsgBox(exp.Message);
                return false;
            }

            // Listeners are notified only after a successful add or update.
            args = new DataEventArgs(true);

            OnChanged(args);

            return true;
        }

        protected override void Add()
        {
            MyListItem itemCategory, itemArea, itemType;

            //类别
            itemCategory = (MyListItem)BaseCategoryInfoManager.GetDefaultItem(ModuleID.SupplierCategory);
            // With no default item the Tag is null, which UpdateData reads as id 0 through its
            // ToInt fallback.
            if (itemCategory == null)
            {
                this.cboSupplierCategory.Tag = null;
                this.cboSupplierCategory.Text = "";
            }
            else
            {
                this.cboSupplierCategory.Tag = itemCategory.Value;
                this.cboSupplierCategory.Text = itemCategory.Name;
            }

            //地区
            itemArea = (MyListItem)BaseCategoryInfoManager.GetDefaultItem(ModuleID.SupplierArea);
            if (itemArea == null)
            {
                this.cboSupplierArea.Tag = null;
                this.cboSupplierArea.Text = "";
            }
            else
            {
                this.cboSupplierArea.Tag = itemArea.Value;
                this.cboSupplierArea.Text = itemArea.Name;
            }

            //类型
            itemType = (MyListItem)BaseInfoManager.GetDefaultItem(ModuleID.SupplierType);
            if (itemType == null)
            {
                this.cboSupplierType.Tag = null;
                this.cboSupplierType.Text = "";
            }
            else
            {
                this.cboSupplierType.Tag = itemType.Value;
                this.cboSupplierType.Text = itemType.Name;
            }

            //编号产生方式
            this.chkAutoCode.Visible = true;
            this.chkAutoCode.Checked = true;

            this.txtSupplierCode.Enabled = false;

            //编号
            this.txtSupplierCode.Tag = "0";
            this.txtSupplierCode.Text = "";

            //名称
            this.txtSupplierName.Text = "";

            //联系人
            this.txtContactUser.Text = "";
            //移动电话
            this.txtMobile.Text = "";
            //办公电话
            this.txtTel.Text = "";
            //QQ
            this.txtQQ.Text = "";
            //传真
            this.txtFax.Text = "";
            //邮箱
            this.txtEmail.Text = "";
            //网址
            this.txtWebSite.Text = "";
            //地址
            this.txtAddress.Text = "";
            //邮编
            this.txtPostNo.Text = "";

            this.chkEnabled.Checked = true;

            //备注
            this.txtRemark.Text = "";


            this.txtSupplierCode.Focus();
        }

        protected override void LoadData()
        {
            VSupplier item;
            item = SupplierManager.Get(this.PrimaryKeyValue);
            // When no supplier matches PrimaryKeyValue, the form is reset as a new entry, and a
            // later save takes the add branch because Add sets the Tag to "0".
            if (item == null)
            {
                this.Add();
                return;
            }

            //编号
            this.txtSupplierCode.Tag = item.SupplierId;
            this.txtSupplierCode.Text = item.SupplierCode;
            //名称
            this.txtSupplierName.Text = item.SupplierName;
            //类别
            this.cboSupplierCategory.Text = item.CategoryName;
            this.cboSupplierCategory.Tag = item.CategoryId;


            //类型
            this.cboSupplierType.Text = item.TypeName;
            this.cboSupplierType.Tag = item.TypeId;

            //地区
            this.cboSupplierArea.Text = item.AreaName;
            this.cboSupplierArea.Tag = item.AreaId;




            //编号产生方式
            this.chkAutoCode.Visible = false;
            this.txtSupplierCode.Enabled = false;

            this.chkEnabled.Checked = item.Enabled;

            //移动电话
            this.txtMobile.Text = item.Mobile;
            //办公电话
            this.txtTel.Text = item.Tel;
            //传真
            this.txtFax.Text = item.Fax;
            //邮箱
            this.txtEmail.Text = item.Email;
            //QQ
            this.txtQQ.Text = item.QQ;
            //联系人
            this.txtContactUser.Text = item.ContactUser;
            //网址
            this.txtWebSite.Text = item.WebSite;
            //地址
            this.txtAddress.Text = item.Address;
            //邮编
            this.txtPostNo.Text = item.PostNo;
            //备注
            this.txtRemark.Text = item.Remark;



            // Shows who created and last updated the record, and when.
            BarHelper.SetEditDetails(this.barDetails, item.CreatedUser, item.CreatedDt, item.UpdatedUser, item.UpdatedDt);

            this.txtSupplierName.Focus();

        }

        protected override void LoadDefaultData()
        {
            // Category and area are bound as trees and type as a grid, all select-only with a
            // delete button; this runs before the base implementation.
            DataControlHelper.SetDataTree(cboSupplierCategory, ModuleID.SupplierCategory, ComboboxEditStyle.SelectOnly, false, ButtonPredefines.Delete, false);
            DataControlHelper.SetDataGrid(cboSupplierType, ModuleID.SupplierTypeHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Delete);
            DataControlHelper.SetDataTree(cboSupplierArea, ModuleID.SupplierArea, ComboboxEditStyle.SelectOnly, false, ButtonPredefines.Delete, false);
            base.LoadDefaultData();

        }


        private void chkAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling automatic numbering is delegated to CommonHelper, which receives the
            // checkbox, the code box and the name box.
            CommonHelper.SetAutoCode(chkAutoCode, this.txtSupplierCode, this.txtSupplierName);
        }
    }
}
