/*
 * Provides the edit dialog for one customer record, used both to add a new customer and to change
 * an existing one. LoadDefaultData sets input limits and fills the dropdown sources, and LoadData
 * then fills the fields from the record found by PrimaryKeyValue. When no record is found,
 * LoadData falls back to Add, which resets every field to blank or default values. UpdateData
 * checks the input, then either adds or updates through CustomerManager, logs the action, calls
 * DataServiceHelper.BXCustomerInfo and raises OnChanged. txtCode.Tag is shared state: it holds the
 * loaded customer id or Lang.AutoCode, and UpdateData reads it to pick the add or update path.
 */
using System;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace RaldeRel
{
    public class CustomerEditFrm : BaseCommonEditFrm
    {
        public CustomerEditFrm()
        {
            InitializeComponent();
        }

        public CustomerEditFrm(int id)
            : base(id)
        {
            InitializeComponent();
        }

        /// <summary>
        ///  当前模块Id
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.Customer; }
        }


        private void CustomerEditFrm_Load(object sender, EventArgs e)
        {
            // The caption is the module title plus an add or edit suffix chosen by the key alone;
            // for example, a key of 0 gives the Lang.Add suffix and a key of 5 gives Lang.Edit.
            string formTitle = string.Format(Lang.FrmTitleSuffix, CurrentModuleItem.Title, PrimaryKeyValue <= 0 ? Lang.Add : Lang.Edit);
            SetFromInfo(this, formTitle, null);
        }

        /// <summary>
        /// 修改客户资料
        /// </summary>
        /// <returns></returns>
        protected override bool UpdateData()
        {
            // All values are read from the controls before any check runs. The combo ids come from
            // each control's Tag through ToInt with a default of 0, while the combo names come
            // from the visible text.
            string code = txtCode.Text;
            // In add mode Add stores Lang.AutoCode in this Tag rather than an id. A loaded record
            // stores its CustomerId here, and only a value above 0 selects the update path below.
            int customerId = txtCode.Tag.ToInt(0);
            string name = txtName.Text;
            int _categoryId = cboCustomerCategory.Tag.ToInt(0);
            int _areaId = cboCustomerArea.Tag.ToInt(0);
            int _sourceId = cboSource.Tag.ToInt(0);
            string _sourceName = cboSource.Text;
            int _typeId = cboType.Tag.ToInt(0);
            string _typeName = cboType.Text;
            string _contactUser = txtContactUser.Text;
            string _mobile = txtMobile.Text;
            string _tel = txtTel.Text;
            string _fax = txtFax.Text;
            string _weixin = txtWeixin.Text;
            string _qq = txtQQ.Text;
            string _webId = txtWebId.Text;
            string _webType = cboWebType.Text;
            string _email = txtEmail.Text;
            string _webSite = txtWebSite.Text;
            string _address = txtAddress.Text;
            string _postNo = txtPostNo.Text;
            bool _enabled = chkEnabled.Checked;
            string _remark = txtRemark.Text;
            bool _isWebBX = chkIsWebBX.Checked;

            // The blank-code check is skipped while auto-code is checked, because the code is
            // generated later. The early return happens only when MsgBox with NotEmpty returns
            // false.
            if (!chkAutoCode.Checked && string.IsNullOrWhiteSpace(code) && !MsgBox(lblCustomerCode.Text, MsgType.NotEmpty))
            {
                txtCode.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(name) && !MsgBox(lblCustomerName.Text, MsgType.NotEmpty))
            {
                txtName.Focus();
                return false;
            }

            // Each required combo is tested through ComboBoxEditHelper with its red label, and the
            // first empty one stops the save.
            if (ComboBoxEditHelper.IsNullOrEmpty(cboCustomerCategory, lblCustomerCategory)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboSource, lblSource)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboType, lblType)) return false;
            if (ComboBoxEditHelper.IsNullOrEmpty(cboCustomerArea, lblCustomerArea)) return false;

            // The uniqueness checks pass the form's key together with the typed value, and any
            // match shows an Exists message and blocks the save. They run before a code is
            // generated, so a generated code is not checked here.
            if (CustomerManager.ExistsCode(PrimaryKeyValue, code))
            {
                MsgBox(code, MsgType.Exists);
                return false;
            }

            if (CustomerManager.ExistsName(PrimaryKeyValue, name))
            {
                MsgBox(name, MsgType.Exists);
                return false;
            }

            // A mobile number is checked only when it has a value, and it goes through ExistsCode
            // with the same key.
            if (_mobile.HasValue() && CustomerManager.ExistsCode(PrimaryKeyValue, _mobile))
            {
                MsgBox(_mobile, MsgType.Exists);
                return false;
            }

            Guid customerGuid;
            try
            {
                // customerId comes from txtCode.Tag, not from PrimaryKeyValue, so the path chosen
                // depends on what LoadData or Add stored there.
                if (customerId <= 0)
                {
                    if (chkAutoCode.Checked)
                    {
                        // GetNewCode runs only on the add path, just before the insert, so the
                        // generated code replaces the empty text read earlier.
                        code = CustomerManager.GetNewCode(PrimaryKeyValue);
                    }

                    // Add returns the new id and Guid through out parameters, and the Guid feeds
                    // the BXCustomerInfo call after the branch.
                    CustomerManager.Add(code, name, _categoryId, _sourceId, _sourceName, _typeId, _typeName,
                    _areaId, _address, _postNo, _contactUser
                    , _mobile, _tel, _fax, _weixin, _qq,
                    _webType, _webId, _email, _webSite, _remark, _enabled, _isWebBX, out customerId, out customerGuid);

                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.New, code, name);
                }
                else
                {
                    // Update is keyed by PrimaryKeyValue and returns the record's Guid through an
                    // out parameter.
                    CustomerManager.Update(PrimaryKeyValue, code, name, _categoryId, _sourceId, _sourceName, _typeId, _typeName,
                   _areaId, _address, _postNo, _contactUser
                   , _mobile, _tel, _fax, _weixin, _qq,
                   _webType, _webId, _email, _webSite, _remark, _enabled, _isWebBX, out customerGuid);

                    LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Modify, code, name);
                }

                // Both branches assign customerGuid before this call. It sits inside the try, so
                // if it throws, the message is shown and false is returned even though the add or
                // update has already run.
                DataServiceHelper.BXCustomerInfo(customerGuid);
            }
            catch (Exception ex)
            {
                MsgBox(ex.Message);
                return false;
            }

            // OnChanged is raised only after every step has succeeded; a validation stop or
            // exception returns false without it.
            OnChanged(new DataEventArgs(true));
            return true;
        }

        /// <summary>
        /// 新增客户资料
        /// </summary>
        protected override void Add()
        {
            // Each combo gets its module's default item, with the id in Tag and the name as text.
            // When there is no default, both Tag and text are cleared, so the required-field check
            // will stop the save until the user picks a value.
            MyListItem _categoryItem = BaseCategoryInfoManager.GetDefaultItem(ModuleID.CustomerCategory);
            if (_categoryItem == null)
            {
                cboCustomerCategory.Tag = null;
                cboCustomerCategory.Text = string.Empty;
            }
            else
            {
                cboCustomerCategory.Tag = _categoryItem.Value;
                cboCustomerCategory.Text = _categoryItem.Name;
            }

            MyListItem itemSource = BaseInfoManager.GetDefaultItem(ModuleID.CustomerSource);
            if (itemSource != null)
            {
                cboSource.Tag = itemSource.Value;
                cboSource.Text = itemSource.Name;
            }
            else
            {
                cboSource.Tag = null;
                cboSource.Text = string.Empty;
            }

            MyListItem itemType = BaseInfoManager.GetDefaultItem(ModuleID.CustomerType);
            if (itemType != null)
            {
                cboType.Tag = itemType.Value;
                cboType.Text = itemType.Name;
            }
            else
            {
                cboType.Tag = null;
                cboType.Text = string.Empty;
            }

            MyListItem categoryItem = BaseCategoryInfoManager.GetDefaultItem(ModuleID.CustomerArea);
            if (categoryItem == null)
            {
                cboCustomerArea.Tag = null;
                cboCustomerArea.Text = string.Empty;
            }
            else
            {
                cboCustomerArea.Tag = categoryItem.Value;
                cboCustomerArea.Text = categoryItem.Name;
            }

            // In add mode the auto-code box is shown and checked, and the code editor is disabled.
            // Tag is set to Lang.AutoCode instead of an id so that UpdateData takes the add path.
            chkAutoCode.Visible = true;
            chkAutoCode.Checked = true;
            txtCode.Enabled = false;
            txtCode.Tag = Lang.AutoCode;
            txtCode.Text = string.Empty;

            txtName.Text = string.Empty;
            txtContactUser.Text = "";
            txtMobile.Text = "";
            txtTel.Text = "";
            txtFax.Text = "";
            txtWeixin.Text = "";
            txtQQ.Text = "";
            txtWebId.Text = "";
            cboWebType.Text = "";
            txtEmail.Text = "";
            txtRemark.Text = "";
            txtAddress.Text = string.Empty;
            txtPostNo.Text = string.Empty;
            chkEnabled.Checked = true;
            txtWebSite.Text = "";

            txtName.Focus();
        }

        /// <summary>
        /// 读取客户资料
        /// </summary>
        protected override void LoadData()
        {
            // A key with no matching record reuses Add, so the dialog opens as a blank
            // new-customer form.
            VCustomer info = CustomerManager.Get(PrimaryKeyValue);
            if (info == null)
            {
                Add();
                return;
            }
            // In edit mode the auto-code box is hidden and the code editor stays disabled, so the
            // code cannot be changed here.
            chkAutoCode.Visible = false;
            txtCode.Enabled = false;
            // The customer id is kept in Tag, and UpdateData reads it to choose Update over Add.
            txtCode.Tag = info.CustomerId;
            txtCode.Text = info.CustomerCode;
            txtName.Text = info.CustomerName;
            cboCustomerCategory.Tag = info.CategoryId;
            cboCustomerCategory.Text = info.CategoryName;
            cboSource.Tag = info.SourceId;
            cboSource.Text = info.SourceName;
            cboType.Tag = info.TypeId;
            cboType.Text = info.TypeName;
            cboCustomerArea.Tag = info.AreaId;
            cboCustomerArea.Text = info.AreaName;
            txtMobile.Text = info.Mobile;
            txtTel.Text = info.Tel;
            txtFax.Text = info.Fax;
            txtWeixin.Text = info.Weixin;
            txtQQ.Text = info.QQ;
            txtWebId.Text = info.WebId;
            cboWebType.Text = info.WebType;
            txtEmail.Text = info.Email;
            txtWebSite.Text = info.WebSite;
            txtAddress.Text = info.Address;
            txtPostNo.Text = info.PostNo;
            chkEnabled.Checked = info.Enabled;
            txtRemark.Text = info.Remark;
            txtContactUser.Text = info.ContactUser;
            chkIsWebBX.Checked = info.IsWebBX;

            // Shows who created and last updated the record, and when, in the details bar.
            BarHelper.SetEditDetails(barDetails, info.CreatedUser, info.CreatedDt
                   , info.UpdatedUser, info.UpdatedDt);

            txtName.Focus();
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        protected override void LoadDefaultData()
        {
            // Limits the code field to numbers and letters and the postal field to integers.
            txtCode.SetLimitEdit(LimitType.LimitNumberAndChar);
            txtPostNo.SetLimitEdit(LimitType.LimitInt);

            // Category and area use tree pickers, while source, type and web type use grid
            // pickers. All of them are select-only with a Redo button.
            cboCustomerCategory.SetDataTree(ModuleID.CustomerCategory, ComboboxEditStyle.SelectOnly, false, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, false);
            cboSource.SetDataGrid(ModuleID.CustomerSourceHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
            cboType.SetDataGrid(ModuleID.CustomerTypeHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
            cboCustomerArea.SetDataTree(ModuleID.CustomerArea, ComboboxEditStyle.SelectOnly, false, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo, false);
            cboWebType.SetDataGrid(ModuleID.WebTypeHelper, ComboboxEditStyle.SelectOnly, DevExpress.XtraEditors.Controls.ButtonPredefines.Redo);
        }


        private void gpMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }
        /// <summary>
        /// Toggling auto-code hands the code and name editors to CommonHelper.SetAutoCode.
        /// </summary>
        private void chkAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            CommonHelper.SetAutoCode(chkAutoCode, txtCode, txtName);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose and when it was created,
            // then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerEditFrm));
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.cboCustomerArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboCustomerCategory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboWebType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAutoCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtWebSite = new DevExpress.XtraEditors.TextEdit();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostNo = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.lblSource = new DevExpress.XtraEditors.LabelControl();
            this.txtWebId = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.txtWeixin = new DevExpress.XtraEditors.TextEdit();
            this.lblWeixin = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerArea = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerCategory = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkIsWebBX = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWebType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeixin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsWebBX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.txtName);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.cboCustomerArea);
            this.gpMain.Controls.Add(this.cboType);
            this.gpMain.Controls.Add(this.cboSource);
            this.gpMain.Controls.Add(this.cboCustomerCategory);
            this.gpMain.Controls.Add(this.cboWebType);
            this.gpMain.Controls.Add(this.chkAutoCode);
            this.gpMain.Controls.Add(this.chkIsWebBX);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.txtWebSite);
            this.gpMain.Controls.Add(this.labelControl1);
            this.gpMain.Controls.Add(this.label16);
            this.gpMain.Controls.Add(this.label15);
            this.gpMain.Controls.Add(this.txtPostNo);
            this.gpMain.Controls.Add(this.label7);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.label10);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.lblType);
            this.gpMain.Controls.Add(this.label9);
            this.gpMain.Controls.Add(this.lblSource);
            this.gpMain.Controls.Add(this.txtWebId);
            this.gpMain.Controls.Add(this.label12);
            this.gpMain.Controls.Add(this.txtWeixin);
            this.gpMain.Controls.Add(this.lblWeixin);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.label11);
            this.gpMain.Controls.Add(this.txtEmail);
            this.gpMain.Controls.Add(this.label8);
            this.gpMain.Controls.Add(this.txtFax);
            this.gpMain.Controls.Add(this.label6);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.label5);
            this.gpMain.Controls.Add(this.lblCustomerArea);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.lblCustomerCategory);
            this.gpMain.Controls.Add(this.label4);
            this.gpMain.Controls.Add(this.label3);
            this.gpMain.Controls.Add(this.lblCustomerName);
            this.gpMain.Controls.Add(this.txtCode);
            this.gpMain.Controls.Add(this.lblCustomerCode);
            this.gpMain.Size = new System.Drawing.Size(571, 320);
            this.gpMain.Paint += new System.Windows.Forms.PaintEventHandler(this.gpMain_Paint);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(465, 330);
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(360, 330);
            this.btnUpdate.TabIndex = 20;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 50);
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 100;
            this.txtName.Size = new System.Drawing.Size(180, 20);
            this.txtName.TabIndex = 1;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(368, 230);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(180, 50);
            this.txtRemark.TabIndex = 18;
            // 
            // cboCustomerArea
            // 
            this.cboCustomerArea.Location = new System.Drawing.Point(368, 80);
            this.cboCustomerArea.Name = "cboCustomerArea";
            this.cboCustomerArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerArea.Size = new System.Drawing.Size(180, 20);
            this.cboCustomerArea.TabIndex = 12;
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(368, 50);
            this.cboType.Name = "cboType";
            this.cboType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboType.Size = new System.Drawing.Size(180, 20);
            this.cboType.TabIndex = 11;
            // 
            // cboSource
            // 
            this.cboSource.Location = new System.Drawing.Point(368, 20);
            this.cboSource.Name = "cboSource";
            this.cboSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSource.Size = new System.Drawing.Size(180, 20);
            this.cboSource.TabIndex = 10;
            // 
            // cboCustomerCategory
            // 
            this.cboCustomerCategory.Location = new System.Drawing.Point(80, 80);
            this.cboCustomerCategory.Name = "cboCustomerCategory";
            this.cboCustomerCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCustomerCategory.Size = new System.Drawing.Size(180, 20);
            this.cboCustomerCategory.TabIndex = 2;
            // 
            // cboWebType
            // 
            this.cboWebType.Location = new System.Drawing.Point(368, 110);
            this.cboWebType.Name = "cboWebType";
            this.cboWebType.Properties.MaxLength = 50;
            this.cboWebType.Size = new System.Drawing.Size(75, 20);
            this.cboWebType.TabIndex = 13;
            // 
            // chkAutoCode
            // 
            this.chkAutoCode.Location = new System.Drawing.Point(224, 20);
            this.chkAutoCode.Name = "chkAutoCode";
            this.chkAutoCode.Properties.Caption = "自动";
            this.chkAutoCode.Size = new System.Drawing.Size(50, 19);
            this.chkAutoCode.TabIndex = 40;
            this.chkAutoCode.CheckedChanged += new System.EventHandler(this.chkAutoCode_CheckedChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(376, 290);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(15, 19);
            this.chkEnabled.TabIndex = 19;
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(368, 200);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Properties.MaxLength = 50;
            this.txtWebSite.Size = new System.Drawing.Size(180, 20);
            this.txtWebSite.TabIndex = 17;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(312, 230);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 14);
            this.label16.TabIndex = 38;
            this.label16.Text = "备注:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(316, 290);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 14);
            this.label15.TabIndex = 37;
            this.label15.Text = "邮箱:";
            // 
            // txtPostNo
            // 
            this.txtPostNo.Location = new System.Drawing.Point(368, 170);
            this.txtPostNo.Name = "txtPostNo";
            this.txtPostNo.Properties.MaxLength = 6;
            this.txtPostNo.Size = new System.Drawing.Size(180, 20);
            this.txtPostNo.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(312, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 14);
            this.label7.TabIndex = 36;
            this.label7.Text = "邮编:";
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(80, 110);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Properties.MaxLength = 10;
            this.txtContactUser.Size = new System.Drawing.Size(180, 20);
            this.txtContactUser.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(312, 200);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 14);
            this.label10.TabIndex = 39;
            this.label10.Text = "网址:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(368, 140);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 100;
            this.txtAddress.Size = new System.Drawing.Size(180, 20);
            this.txtAddress.TabIndex = 15;
            // 
            // lblType
            // 
            this.lblType.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblType.Location = new System.Drawing.Point(312, 50);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(48, 14);
            this.lblType.TabIndex = 34;
            this.lblType.Text = "客户性质:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(312, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "地址:";
            // 
            // lblSource
            // 
            this.lblSource.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSource.Location = new System.Drawing.Point(312, 20);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(48, 14);
            this.lblSource.TabIndex = 20;
            this.lblSource.Text = "客户来源:";
            // 
            // txtWebId
            // 
            this.txtWebId.Location = new System.Drawing.Point(443, 110);
            this.txtWebId.Name = "txtWebId";
            this.txtWebId.Properties.MaxLength = 50;
            this.txtWebId.Size = new System.Drawing.Size(105, 20);
            this.txtWebId.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(312, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 14);
            this.label12.TabIndex = 31;
            this.label12.Text = "网络账号:";
            // 
            // txtWeixin
            // 
            this.txtWeixin.Location = new System.Drawing.Point(80, 230);
            this.txtWeixin.Name = "txtWeixin";
            this.txtWeixin.Properties.MaxLength = 50;
            this.txtWeixin.Size = new System.Drawing.Size(180, 20);
            this.txtWeixin.TabIndex = 7;
            // 
            // lblWeixin
            // 
            this.lblWeixin.Location = new System.Drawing.Point(24, 230);
            this.lblWeixin.Name = "lblWeixin";
            this.lblWeixin.Size = new System.Drawing.Size(36, 14);
            this.lblWeixin.TabIndex = 30;
            this.lblWeixin.Text = "微信号:";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(80, 260);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Properties.MaxLength = 50;
            this.txtQQ.Size = new System.Drawing.Size(180, 20);
            this.txtQQ.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(24, 260);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 14);
            this.label11.TabIndex = 29;
            this.label11.Text = "QQ:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(80, 290);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(180, 20);
            this.txtEmail.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(24, 290);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 14);
            this.label8.TabIndex = 28;
            this.label8.Text = "负责人:";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(80, 200);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.MaxLength = 20;
            this.txtFax.Size = new System.Drawing.Size(180, 20);
            this.txtFax.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 14);
            this.label6.TabIndex = 27;
            this.label6.Text = "传真:";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(80, 170);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.MaxLength = 20;
            this.txtTel.Size = new System.Drawing.Size(180, 20);
            this.txtTel.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 26;
            this.label5.Text = "电话:";
            // 
            // lblCustomerArea
            // 
            this.lblCustomerArea.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerArea.Location = new System.Drawing.Point(312, 80);
            this.lblCustomerArea.Name = "lblCustomerArea";
            this.lblCustomerArea.Size = new System.Drawing.Size(48, 14);
            this.lblCustomerArea.TabIndex = 25;
            this.lblCustomerArea.Text = "客户区域:";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(80, 140);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 20;
            this.txtMobile.Size = new System.Drawing.Size(180, 20);
            this.txtMobile.TabIndex = 4;
            // 
            // lblCustomerCategory
            // 
            this.lblCustomerCategory.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerCategory.Location = new System.Drawing.Point(24, 80);
            this.lblCustomerCategory.Name = "lblCustomerCategory";
            this.lblCustomerCategory.Size = new System.Drawing.Size(48, 14);
            this.lblCustomerCategory.TabIndex = 24;
            this.lblCustomerCategory.Text = "客户类型:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "邮编:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "联系人:";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerName.Location = new System.Drawing.Point(24, 50);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(48, 14);
            this.lblCustomerName.TabIndex = 21;
            this.lblCustomerName.Text = "客户名称:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(80, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtCode.Properties.MaxLength = 20;
            this.txtCode.Size = new System.Drawing.Size(135, 20);
            this.txtCode.TabIndex = 0;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerCode.Location = new System.Drawing.Point(24, 20);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(24, 14);
            this.lblCustomerCode.TabIndex = 35;
            this.lblCustomerCode.Text = "编号:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(428, 290);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 14);
            this.labelControl1.TabIndex = 37;
            this.labelControl1.Text = "禁止后台报修:";
            // 
            // chkIsWebBX
            // 
            this.chkIsWebBX.Location = new System.Drawing.Point(530, 290);
            this.chkIsWebBX.Name = "chkIsWebBX";
            this.chkIsWebBX.Size = new System.Drawing.Size(15, 19);
            this.chkIsWebBX.TabIndex = 19;
            // 
            // CustomerEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 397);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomerEditFrm";
            this.Text = "CustomerEditFrm";
            this.Load += new System.EventHandler(this.CustomerEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCustomerCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWebType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeixin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsWebBX.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
        private DevExpress.XtraEditors.ComboBoxEdit cboType;
        private DevExpress.XtraEditors.ComboBoxEdit cboSource;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cboWebType;
        /// <summary>
        /// Visible only in add mode. When it is checked, UpdateData skips the blank-code check and
        /// asks CustomerManager for a new code.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkAutoCode;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.TextEdit txtWebSite;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.TextEdit txtPostNo;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.LabelControl lblSource;
        private DevExpress.XtraEditors.TextEdit txtWebId;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.TextEdit txtWeixin;
        private DevExpress.XtraEditors.LabelControl lblWeixin;
        private DevExpress.XtraEditors.TextEdit txtQQ;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit txtFax;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl lblCustomerArea;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblCustomerCategory;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        /// <summary>
        /// Its Tag carries the add or update decision described above, and its text is the customer
        /// code sent to CustomerManager.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        /// <summary>
        /// Saved as the _isWebBX flag, and filled from IsWebBX by LoadData. Add does not reset it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkIsWebBX;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        #endregion


    }
}
