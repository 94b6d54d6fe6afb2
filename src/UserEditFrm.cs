/*
 * Edits one user record in a form: it fills the controls from an existing user or blanks them for
 * a new one, checks the input, and saves it through UserManager. LoadDefaultData fills the gender,
 * shop and department pickers, LoadData copies a VUser into the controls or falls back to Add, and
 * UpdateData reads the controls back, validates them and calls UserManager.Add or Update. The
 * shared state is txtCode.Tag, which holds the user id: zero marks an insert and any other value
 * an update. A successful save is logged with LogWrite and announced through OnChanged; a failed
 * one returns false and leaves the form open.
 */
using ZalbeRio;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ZalbeRio.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace RaldeRel
{
    public class UserEditFrm : BaseCommonEditFrm 
    {

        public UserEditFrm()
       {
          InitializeComponent();
 
            // 窗体控件初始配置
            EditFrmHelper.InitForm(this);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the controls exist before the id is stored;
        /// an id of zero or less makes the Load handler title the form as new.
        /// </summary>
        public UserEditFrm(int id)
            : this()
        {
            PrimaryKeyValue = id;
        }

        protected override string CurrentModuleId => ModuleID.User;

        /// <summary>
        /// The title joins the module title with a mode word chosen by PrimaryKeyValue; for example
        /// an id of 5 gives the edit word and 0 gives the new word.
        /// </summary>
        private void UserEditFrm_Load(object sender, EventArgs e)
        {
            // 窗口标题
            string text = string.Format("{0} - {1}",CurrentModuleItem.Title, PrimaryKeyValue <= 0 ? "新增" : "编辑");
            SetFromInfo(this, text, null);
        }
        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing a message, usually
        /// focusing the field and returning false; it returns true only after the manager call
        /// succeeds and OnChanged has fired.
        /// </summary>
        protected override bool UpdateData()
        {  
            // Add stores the string "0" here and LoadData stores the record's UserId, so this tag
            // alone decides between the insert and update branches below.
            int userId = Utils.ToInt(txtCode.Tag, 0); // 新增时为0
            string code = txtCode.Text;
            string name = txtName.Text;
            string password = txtPassword.Text;

            // Shop defaults to 0 and department to null, but both are rejected below when missing
            // or not positive, so either default ends in the same "not empty" message.
            int? shopId = Utils.ToNullInt(cboShop.Tag, 0); // 所属店铺
            string shopName = cboShop.Text.Trim();
           
            int? departmentId = Utils.ToNullInt(cboDepartment.Tag, null);  //所属部门

            string qq = txtQQ.Text;
            int? gender = ZalbeRio.DevControlEx.ComboBoxEditHelper.GetValueToInt(cboGender, null);
            // When no gender is selected, gender is null and its ToString is the empty string,
            // which ToByte turns into the default 0.
            byte genderValue = Utils.ToByte(gender.ToString(), 0);
            string mobile = txtMobile.Text;
            string tel = txtTel.Text;
            string email = txtEmail.Text;
            string address = txtAddress.Text;
            string postNo = txtPostNo.Text;

            // An empty date editor is saved as 1900-01-01 instead of the editor's DateTime value;
            // entry and dimission dates follow the same rule.
            DateTime birthday = txtBirthday.DateTime;
            if (string.IsNullOrWhiteSpace(txtBirthday.Text))
            {
                birthday = DateTime.Parse("1900-1-1");
            }
            string hometown = txtHometown.Text;
            string contactUser = txtContactUser.Text;

            DateTime entryDt = txtEntryDt.DateTime;
            if (string.IsNullOrWhiteSpace(txtEntryDt.Text))
            {
                entryDt = DateTime.Parse("1900-1-1");
            }
            DateTime dimissionDt = txtDimissionDt.DateTime;
            if (string.IsNullOrWhiteSpace(txtDimissionDt.Text))
            {
                dimissionDt = DateTime.Parse("1900-1-1");
            }
            string idCard = txtIDCard.Text;

            bool isDimission = chkDimission.Checked;
            bool enabled = chkEnabled.Checked;
            string remark = txtRemark.Text;
            bool isRepairUser = chkIsRepairUser.Checked; // 是否为售后人员账号，非店长账号

            if (string.IsNullOrWhiteSpace(name) && !MsgBox(lblUserName.Text, MsgType.NotEmpty, null))
            {
                txtName.Focus(); return false;
            }

            // Department is checked before shop, so with both empty only the department message
            // appears and its picker gets focus.
            if (!departmentId.HasValue || departmentId <= 0)
            {
                MsgBox(lblDepartment.Text, MsgType.NotEmpty, null);
                cboDepartment.Focus(); return false; //部门不能为空
            }

            if (!shopId.HasValue || shopId <= 0)
            {
                MsgBox(lblShop.Text, MsgType.NotEmpty, null);
                cboShop.Focus(); return false; //店铺不能为空
            }

            // Passwords are checked only for a new user; LoadData disables both password boxes for
            // an existing one, and Update takes no password argument.
            if (userId == 0)
            {
                // Both boxes must be filled before they are compared, so one empty box gives the
                // empty-password message rather than the mismatch message.
                if (string.IsNullOrWhiteSpace(txtPassword.Text) || string.IsNullOrWhiteSpace(txtPassword2.Text))
                {
                    MsgBox("密码不能为空", MsgType.Msg, null);
                    return false;
                }
                if (txtPassword.Text != txtPassword2.Text)
                {
                    MsgBox("两次输入的密码不一致。");
                    return false;
                }
            }

            // A code is required unless the auto-code box is both checked and visible; LoadData
            // hides that box, so an existing user always needs a non-empty code here.
            if (!(chkAutoCode.Checked && chkAutoCode.Visible) && string.IsNullOrWhiteSpace(code))
            {
                MsgBox("工  号：", MsgType.NotEmpty, null);
                txtCode.Focus(); return false;
            }

            if (UserManager.ExistsName(userId, name))
            {
                MsgBox("姓名：", MsgType.Exists, null); txtName.Focus(); return false;
            }
            if (UserManager.ExistsCode(PrimaryKeyValue, code))
            {
                MsgBox(code, MsgType.Exists, null); txtCode.Focus(); return false;
            }

            try
            {
                if (userId == 0)
                {
                    #region ==添加==
                    if (UserManager.GetByCode(code) != null)
                    {
                        MsgBox("工号已存在。");
                        txtCode.Focus(); return false;
                    }
                    if (chkAutoCode.Checked)
                    {
                        // With auto code on, the generated code replaces whatever the box held,
                        // and this generated value is what Add stores and LogWrite records.
                        code = UserManager.GetNewCode(PrimaryKeyValue);
                    }

                    // shopId.Value cannot be null here because the shop check above returned false
                    // for a missing shop.
                    UserManager.Add(code, name, password, shopId.Value, shopName, departmentId, qq, mobile, tel, email,
                         address, postNo, genderValue, birthday, hometown, idCard, contactUser, entryDt, isDimission, dimissionDt,
                         remark, enabled, isRepairUser);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.New, code, name);
                    #endregion
                }
                else
                {
                    UserManager.Update(this.PrimaryKeyValue, code, name, shopId.Value, shopName, departmentId, qq, mobile, tel, email,
                         address, postNo, genderValue, birthday, hometown, idCard, contactUser, entryDt, isDimission, dimissionDt,
                         remark, enabled, isRepairUser);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, code, name);
                }
            }
            catch (Exception ex)
            {
                MsgBox(ex.Message);
                return false;
            }
            // Reached only after a successful insert or update, so listeners hear about changes
            // that were actually saved.
            DataEventArgs e = new DataEventArgs(true, null);
            OnChanged(e); // 通知数据已更改。
            return true;
        }

        /// <summary>
        /// Resets every control to a blank new-user state; the "0" tag makes UpdateData take the
        /// insert branch, and the checked auto-code box with the code box disabled means a code is
        /// generated on save.
        /// </summary>
        protected override void Add()
        {
            chkAutoCode.Visible = true;
            chkAutoCode.Checked = true;
            this.txtCode.Enabled = false;
            this.txtCode.Tag = "0";
            this.txtCode.Text = "";
            txtName.Text =  "";
            txtPassword.Text = "";
            txtPassword2.Text = "";
            cboShop.Tag = null;
            cboShop.Text = "";
            this.txtQQ.Text = "";
            this.txtMobile.Text = "";
            this.txtTel.Text = "";
            this.txtEmail.Text = "";
            this.txtAddress.Text = "";
            this.txtPostNo.Text = "";
            cboDepartment.Tag = null;
            cboDepartment.Text = "";
            // Selects the first gender item when the list has any, otherwise clears the selection
            // with -1.
            if (cboGender.Properties.Items.Count > 0)
            {
                cboGender.SelectedIndex = 0;
            }
            else
            {
                cboGender.SelectedIndex = -1;
            }
            this.txtHometown.Text = "";
            this.txtIDCard.Text = "";
            this.txtContactUser.Text = "";

            this.chkDimission.Checked = true;
            this.chkDimission.Checked = false;
            this.txtRemark.Text = "";
            // New users start with the repair-user box checked and the enabled box checked.
            this.chkIsRepairUser.Checked = true;

            chkEnabled.Checked = true;
            txtName.Focus();
        }
        /// <summary>
        /// Fetches the record for PrimaryKeyValue; when none is found, the form falls back to Add,
        /// so an unknown id opens as a blank new user.
        /// </summary>
        protected override void LoadData()
        {
            VUser user = (VUser)UserManager.GetById(PrimaryKeyValue);
            if (user != null)
            {
                // Hiding the auto-code box keeps UpdateData's code check active for existing
                // users, and the disabled code box keeps the stored code unchanged.
                this.chkAutoCode.Visible = false;
                this.txtCode.Enabled = false;
                // The record's id goes into the tag so that UpdateData takes the update branch.
                this.txtCode.Tag = user.UserId;

                this.txtCode.Text = user.UserCode;
                this.txtName.Text = user.UserName;

                this.txtPassword.Enabled = false;
                this.txtPassword2.Enabled = false;

                this.txtQQ.Text = user.QQ;
                this.txtMobile.Text = user.Mobile;
                this.txtTel.Text = user.Tel;
                this.txtEmail.Text = user.Email;
                this.txtAddress.Text = user.Address;
                this.txtPostNo.Text = user.PostNO;

                cboShop.Tag = user.ShopId;
                cboShop.Text = user.ShopName;
                cboDepartment.Tag = user.DepartmentId;
                cboDepartment.Text = user.DepartmentName;

                ZalbeRio.DevControlEx.ComboBoxEditHelper.SetSelectItem(cboGender, (int)user.Gender, 0);

                this.txtHometown.Text = user.Hometown;
                this.txtBirthday.EditValue = user.Birthday;
                this.txtEntryDt.EditValue = user.EntryDt;
                this.txtDimissionDt.EditValue = user.DimissionDt;
 
                this.txtIDCard.Text = user.IDCard;
                this.txtContactUser.Text = user.ContactUser;
               
                chkDimission.Checked = user.IsDimission;
                chkEnabled.Checked = user.Enabled;

                this.txtRemark.Text = user.Remark;
                chkIsRepairUser.Checked = user.IsRepairUser;

                // Shows who created and last updated the record, and when, in the details bar.
                BarHelper.SetEditDetails(barDetails,
                                        user.CreatedUser,
                                        user.CreatedDt,
                                        user.UpdatedUser,
                                        user.UpdatedDt);
                txtName.Focus();
            }
            else
            {
                Add();
            }
        }
        /// <summary>
        /// Fills the pickers before any record is shown: gender items from the Gender enum, a
        /// select-only grid for shops and a select-only tree for departments, each with a delete
        /// button. UpdateData reads the chosen shop and department ids from these pickers' Tag.
        /// </summary>
        protected override void LoadDefaultData()
        {
            List<MyListItem> lstGender = EnumExtensions.GetListItem(Gender.UnKnow);
            ZalbeRio.DevControlEx.ComboBoxEditHelper.LoadData(cboGender, lstGender, "", -1, -1, false);

            DataControlHelper.SetDataGrid(cboShop, ModuleID.ShopHelper, ComboboxEditStyle.SelectOnly, ButtonPredefines.Delete);

            DataControlHelper.SetDataTree(cboDepartment, ModuleID.DepartmentHelper, ComboboxEditStyle.SelectOnly, false,
                     DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, false);

          }
        /// <summary>
        /// Toggling auto code hands the checkbox, code box and name box to
        /// CommonHelper.SetAutoCode, which applies the auto-code setting to them.
        /// </summary>
        private void chkAutoCode_CheckedChanged(object sender, EventArgs e)
        {
            CommonHelper.SetAutoCode(chkAutoCode, txtCode, txtName);
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditFrm));
            this.cboDepartment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.chkDimission = new DevExpress.XtraEditors.CheckEdit();
            this.txtDimissionDt = new DevExpress.XtraEditors.DateEdit();
            this.txtEntryDt = new DevExpress.XtraEditors.DateEdit();
            this.txtBirthday = new DevExpress.XtraEditors.DateEdit();
            this.chkAutoCode = new DevExpress.XtraEditors.CheckEdit();
            this.cboGender = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label21 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.label19 = new DevExpress.XtraEditors.LabelControl();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.label22 = new DevExpress.XtraEditors.LabelControl();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostNo = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtHometown = new DevExpress.XtraEditors.TextEdit();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtIDCard = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblDepartment = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword2 = new DevExpress.XtraEditors.LabelControl();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.label20 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.lblIsRepairUser = new DevExpress.XtraEditors.LabelControl();
            this.chkIsRepairUser = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDimission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimissionDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimissionDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthday.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHometown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsRepairUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.cboDepartment);
            this.gpMain.Controls.Add(this.cboShop);
            this.gpMain.Controls.Add(this.chkIsRepairUser);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.chkDimission);
            this.gpMain.Controls.Add(this.txtDimissionDt);
            this.gpMain.Controls.Add(this.txtEntryDt);
            this.gpMain.Controls.Add(this.txtBirthday);
            this.gpMain.Controls.Add(this.chkAutoCode);
            this.gpMain.Controls.Add(this.cboGender);
            this.gpMain.Controls.Add(this.label21);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.label19);
            this.gpMain.Controls.Add(this.label18);
            this.gpMain.Controls.Add(this.label22);
            this.gpMain.Controls.Add(this.lblIsRepairUser);
            this.gpMain.Controls.Add(this.label16);
            this.gpMain.Controls.Add(this.label15);
            this.gpMain.Controls.Add(this.txtPostNo);
            this.gpMain.Controls.Add(this.label7);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.txtPassword2);
            this.gpMain.Controls.Add(this.txtPassword);
            this.gpMain.Controls.Add(this.txtHometown);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.label9);
            this.gpMain.Controls.Add(this.txtEmail);
            this.gpMain.Controls.Add(this.label8);
            this.gpMain.Controls.Add(this.txtIDCard);
            this.gpMain.Controls.Add(this.label6);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.label5);
            this.gpMain.Controls.Add(this.lblShop);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.lblDepartment);
            this.gpMain.Controls.Add(this.lblPassword2);
            this.gpMain.Controls.Add(this.label12);
            this.gpMain.Controls.Add(this.lblPassword);
            this.gpMain.Controls.Add(this.label20);
            this.gpMain.Controls.Add(this.label4);
            this.gpMain.Controls.Add(this.label3);
            this.gpMain.Controls.Add(this.txtName);
            this.gpMain.Controls.Add(this.lblUserName);
            this.gpMain.Controls.Add(this.txtCode);
            this.gpMain.Controls.Add(this.label1);
            this.gpMain.Size = new System.Drawing.Size(584, 380);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(465, 390);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(356, 390);
            this.btnUpdate.TabIndex = 22;
            // 
            // cboDepartment
            // 
            this.cboDepartment.Location = new System.Drawing.Point(90, 170);
            this.cboDepartment.Name = "cboDepartment";
            this.cboDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDepartment.Size = new System.Drawing.Size(180, 20);
            this.cboDepartment.TabIndex = 5;
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(90, 140);
            this.cboShop.Name = "cboShop";
            this.cboShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShop.Size = new System.Drawing.Size(180, 20);
            this.cboShop.TabIndex = 4;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(375, 290);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "";
            this.chkEnabled.Size = new System.Drawing.Size(15, 19);
            this.chkEnabled.TabIndex = 21;
            // 
            // chkDimission
            // 
            this.chkDimission.Location = new System.Drawing.Point(375, 200);
            this.chkDimission.Name = "chkDimission";
            this.chkDimission.Properties.Caption = "";
            this.chkDimission.Size = new System.Drawing.Size(15, 19);
            this.chkDimission.TabIndex = 74;
            // 
            // txtDimissionDt
            // 
            this.txtDimissionDt.EditValue = null;
            this.txtDimissionDt.Location = new System.Drawing.Point(405, 200);
            this.txtDimissionDt.Name = "txtDimissionDt";
            this.txtDimissionDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDimissionDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDimissionDt.Size = new System.Drawing.Size(150, 20);
            this.txtDimissionDt.TabIndex = 18;
            // 
            // txtEntryDt
            // 
            this.txtEntryDt.EditValue = null;
            this.txtEntryDt.Location = new System.Drawing.Point(375, 170);
            this.txtEntryDt.Name = "txtEntryDt";
            this.txtEntryDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEntryDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEntryDt.Size = new System.Drawing.Size(180, 20);
            this.txtEntryDt.TabIndex = 17;
            // 
            // txtBirthday
            // 
            this.txtBirthday.EditValue = null;
            this.txtBirthday.Location = new System.Drawing.Point(375, 50);
            this.txtBirthday.Name = "txtBirthday";
            this.txtBirthday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBirthday.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtBirthday.Size = new System.Drawing.Size(180, 20);
            this.txtBirthday.TabIndex = 13;
            // 
            // chkAutoCode
            // 
            this.chkAutoCode.Location = new System.Drawing.Point(227, 20);
            this.chkAutoCode.Name = "chkAutoCode";
            this.chkAutoCode.Properties.Caption = "自动";
            this.chkAutoCode.Size = new System.Drawing.Size(54, 19);
            this.chkAutoCode.TabIndex = 73;
            this.chkAutoCode.CheckedChanged += new System.EventHandler(this.chkAutoCode_CheckedChanged);
            // 
            // cboGender
            // 
            this.cboGender.Location = new System.Drawing.Point(375, 20);
            this.cboGender.Name = "cboGender";
            this.cboGender.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboGender.Size = new System.Drawing.Size(180, 20);
            this.cboGender.TabIndex = 12;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(315, 170);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 14);
            this.label21.TabIndex = 44;
            this.label21.Text = "入职日期：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(375, 230);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(180, 20);
            this.txtRemark.TabIndex = 19;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(315, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 14);
            this.label19.TabIndex = 51;
            this.label19.Text = "出生日期：";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(315, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 14);
            this.label18.TabIndex = 42;
            this.label18.Text = "性别：";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(315, 200);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 14);
            this.label22.TabIndex = 40;
            this.label22.Text = "离职：";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(315, 230);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 14);
            this.label16.TabIndex = 39;
            this.label16.Text = "备注：";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(315, 290);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 14);
            this.label15.TabIndex = 38;
            this.label15.Text = "状态：";
            // 
            // txtPostNo
            // 
            this.txtPostNo.Location = new System.Drawing.Point(90, 350);
            this.txtPostNo.Name = "txtPostNo";
            this.txtPostNo.Properties.MaxLength = 10;
            this.txtPostNo.Size = new System.Drawing.Size(180, 20);
            this.txtPostNo.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(30, 350);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 14);
            this.label7.TabIndex = 36;
            this.label7.Text = "邮编：";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(90, 200);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Properties.MaxLength = 20;
            this.txtQQ.Size = new System.Drawing.Size(180, 20);
            this.txtQQ.TabIndex = 6;
            // 
            // txtPassword2
            // 
            this.txtPassword2.Location = new System.Drawing.Point(90, 110);
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword2.Properties.Appearance.Options.UseBackColor = true;
            this.txtPassword2.Properties.MaxLength = 20;
            this.txtPassword2.Properties.UseSystemPasswordChar = true;
            this.txtPassword2.Size = new System.Drawing.Size(180, 20);
            this.txtPassword2.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(90, 80);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtPassword.Properties.Appearance.Options.UseBackColor = true;
            this.txtPassword.Properties.MaxLength = 20;
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // txtHometown
            // 
            this.txtHometown.Location = new System.Drawing.Point(375, 80);
            this.txtHometown.Name = "txtHometown";
            this.txtHometown.Properties.MaxLength = 20;
            this.txtHometown.Size = new System.Drawing.Size(180, 20);
            this.txtHometown.TabIndex = 14;
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(375, 140);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Properties.MaxLength = 10;
            this.txtContactUser.Size = new System.Drawing.Size(180, 20);
            this.txtContactUser.TabIndex = 16;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(90, 320);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 50;
            this.txtAddress.Size = new System.Drawing.Size(180, 20);
            this.txtAddress.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(30, 320);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 14);
            this.label9.TabIndex = 41;
            this.label9.Text = "通讯地址：";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(90, 290);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(180, 20);
            this.txtEmail.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(30, 290);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 14);
            this.label8.TabIndex = 52;
            this.label8.Text = "邮箱地址：";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(375, 110);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Properties.MaxLength = 20;
            this.txtIDCard.Size = new System.Drawing.Size(180, 20);
            this.txtIDCard.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(315, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 14);
            this.label6.TabIndex = 32;
            this.label6.Text = "身份证号：";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(90, 260);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.MaxLength = 20;
            this.txtTel.Size = new System.Drawing.Size(180, 20);
            this.txtTel.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(30, 260);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 33;
            this.label5.Text = "电话：";
            // 
            // lblShop
            // 
            this.lblShop.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShop.Location = new System.Drawing.Point(30, 140);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(48, 14);
            this.lblShop.TabIndex = 35;
            this.lblShop.Text = "所属店铺：";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(90, 230);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 20;
            this.txtMobile.Size = new System.Drawing.Size(180, 20);
            this.txtMobile.TabIndex = 7;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDepartment.Location = new System.Drawing.Point(30, 170);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(48, 14);
            this.lblDepartment.TabIndex = 37;
            this.lblDepartment.Text = "所属部门：";
            // 
            // lblPassword2
            // 
            this.lblPassword2.Location = new System.Drawing.Point(30, 110);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(48, 14);
            this.lblPassword2.TabIndex = 43;
            this.lblPassword2.Text = "确认密码：";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(30, 200);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 14);
            this.label12.TabIndex = 45;
            this.label12.Text = "QQ：";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(30, 80);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(24, 14);
            this.lblPassword.TabIndex = 46;
            this.lblPassword.Text = "密码：";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(315, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(24, 14);
            this.label20.TabIndex = 47;
            this.label20.Text = "籍贯：";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(30, 230);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 14);
            this.label4.TabIndex = 48;
            this.label4.Text = "手机：";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(315, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 14);
            this.label3.TabIndex = 49;
            this.label3.Text = "联系人：";
            // 
            // txtName
            // 
            this.txtName.EditValue = "";
            this.txtName.Location = new System.Drawing.Point(90, 50);
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
            this.txtName.Properties.MaxLength = 50;
            this.txtName.Size = new System.Drawing.Size(180, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblUserName.Location = new System.Drawing.Point(30, 50);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(24, 14);
            this.lblUserName.TabIndex = 50;
            this.lblUserName.Text = "姓名：";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(90, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtCode.Properties.MaxLength = 20;
            this.txtCode.Size = new System.Drawing.Size(135, 20);
            this.txtCode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 31;
            this.label1.Text = "工  号：";
            // 
            // lblIsRepairUser
            // 
            this.lblIsRepairUser.Location = new System.Drawing.Point(315, 260);
            this.lblIsRepairUser.Name = "lblIsRepairUser";
            this.lblIsRepairUser.Size = new System.Drawing.Size(36, 14);
            this.lblIsRepairUser.TabIndex = 38;
            this.lblIsRepairUser.Text = "售后员：";
            // 
            // chkIsRepairUser
            // 
            this.chkIsRepairUser.Location = new System.Drawing.Point(375, 260);
            this.chkIsRepairUser.Name = "chkIsRepairUser";
            this.chkIsRepairUser.Properties.Caption = "";
            this.chkIsRepairUser.Size = new System.Drawing.Size(15, 19);
            this.chkIsRepairUser.TabIndex = 20;
            // 
            // UserEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 454);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserEditFrm";
            this.Text = "UserEditFrm";
            this.Load += new System.EventHandler(this.UserEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDimission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimissionDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDimissionDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthday.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHometown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsRepairUser.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit cboDepartment;
        private DevExpress.XtraEditors.ComboBoxEdit cboShop;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.CheckEdit chkDimission;
        private DevExpress.XtraEditors.DateEdit txtDimissionDt;
        private DevExpress.XtraEditors.DateEdit txtEntryDt;
        private DevExpress.XtraEditors.DateEdit txtBirthday;
        /// <summary>
        /// Visible only in the new-user state set by Add; UpdateData honours its checked state only
        /// while it is visible.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkAutoCode;
        private DevExpress.XtraEditors.ComboBoxEdit cboGender;
        private DevExpress.XtraEditors.LabelControl label21;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl label19;
        private DevExpress.XtraEditors.LabelControl label18;
        private DevExpress.XtraEditors.LabelControl label22;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.TextEdit txtPostNo;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.TextEdit txtQQ;
        private DevExpress.XtraEditors.TextEdit txtPassword2;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtHometown;
        private DevExpress.XtraEditors.TextEdit txtContactUser;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit txtIDCard;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblDepartment;
        private DevExpress.XtraEditors.LabelControl lblPassword2;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl label20;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        /// <summary>
        /// Besides the code text, its Tag carries the user id that UpdateData uses to choose
        /// between insert and update.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.CheckEdit chkIsRepairUser;
        private DevExpress.XtraEditors.LabelControl lblIsRepairUser;

        #endregion
    }
}
