/*
 * Edit form for one trading-partner record, built on BaseCommonEditFrm. LoadDefaultData fills the
 * area combo. LoadData reads the record for PrimaryKeyValue through ShopManager and fills every
 * control; if no record comes back it falls back to Add, which clears the controls. UpdateData
 * checks the input, inserts or updates through ShopManager, writes a log entry and raises
 * OnChanged. Two control tags carry state between these methods: txtShopCode.Tag holds the record
 * id, with 0 meaning a new record, and cboShopArea.Tag holds the selected area id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using DevExpress.XtraEditors.Controls;

namespace RaldeRel
{
    /// <summary>
    /// 往来单位信息维护
    /// </summary>
    public class ShopEditFrm : BaseCommonEditFrm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl lblName;
        /// <summary>
        /// Its Tag holds the loaded ShopId, or 0 once Add has run, and UpdateData uses that value
        /// to choose between insert and update.
        /// </summary>
        private TextEdit txtShopCode;
        private LabelControl lblCode;
        private TextEdit txtShopName;
        /// <summary>
        /// Its Tag holds the area id that UpdateData saves, so it must be set whenever the text is
        /// set.
        /// </summary>
        private ComboBoxEdit cboShopArea;
        private LabelControl lblArea;
        private CheckEdit chkAutoCode;
        private CheckEdit chkEnabled;
        private TextEdit txtRemark;
        private LabelControl label16;
        private LabelControl label15;
        private TextEdit txtPostNo;
        private LabelControl label7;
        private TextEdit txtWebSite;
        private LabelControl label10;
        private TextEdit txtAddress;
        private LabelControl label9;
        private TextEdit txtQQ;
        private LabelControl label1;
        private TextEdit txtEmail;
        private LabelControl label8;
        private TextEdit txtFax;
        private LabelControl label6;
        private TextEdit txtTel;
        private LabelControl label5;
        private TextEdit txtMobile;
        private LabelControl label4;
        private LabelControl label3;
        private TextEdit txtContactUser;

        #region === 构造和析构 ===

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShopEditFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">指定记录的主键，负数为添加新记录</param>
        public ShopEditFrm(int id)
            : base(id)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region === 属性 ===

        /// <summary>
        /// 当前模块号
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.Shop; }
        }
        #endregion

        #region === 重载方法 ===

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <returns>返回成功或失败</returns>
        protected override bool UpdateData()
        {
            // 常规，只验证、提取数据，记录更改日志
            string code = txtShopCode.Text;
            // 0 is the fallback, so a Tag that Add set to 0 or left empty makes the save below an
            // insert.
            int shopId = Utils.ToInt(txtShopCode.Tag, 0);
            string name = txtShopName.Text;
            string contactUser = txtContactUser.Text;
            // The nullable result is later read with .Value, so the combo check below must pass
            // before this value is used.
            int? areaId = ObjectExt.ToInt(cboShopArea.Tag, 0);
            string mobile = txtMobile.Text;
            string tel = txtTel.Text;
            string fax = txtFax.Text;
            string qq = txtQQ.Text;
            string email = txtEmail.Text;
            string webSite = txtWebSite.Text;
            string address = txtAddress.Text;
            string postNo = txtPostNo.Text;
            bool enabled = chkEnabled.Checked;
            string remark = txtRemark.Text;

            // A code is required only when automatic coding is off. Validation stops here only
            // when MsgBox returns false.
            if (chkAutoCode.Checked == false && string.IsNullOrWhiteSpace(code))
            {
                if (!BaseFrm.MsgBox(lblCode.Text, MsgType.NotEmpty))
                {
                    txtShopCode.Focus();
                    return false;
                }
            }

            if (TextEditHelper.IsNullOrEmpty(txtShopName, lblName) == true)
            {
                return false;
            }

            if (ComboBoxEditHelper.IsNullOrEmpty(cboShopArea, lblArea) == true)
            {
                return false;
            }

            // With automatic coding on, code can still be empty at this point, because the
            // generated code is assigned only inside the try below.
            if (ShopManager.ExistsCode(this.PrimaryKeyValue, code))
            {
                BaseFrm.MsgBox(code, MsgType.Exists);
                return false;
            }

            try
            {
                // The choice uses the id from the Tag, not PrimaryKeyValue. For example, Add sets
                // Tag to 0, which gives an insert; LoadData sets Tag to dr.ShopId, such as 15,
                // which gives Update(PrimaryKeyValue, ...).
                if (shopId == 0)
                {
                    if (chkAutoCode.Checked == true)
                    {
                        // The code is generated after every check has passed and inside the try,
                        // so a failure here is reported like a failed insert.
                        code = ShopManager.GetNewCode(this.PrimaryKeyValue);    //自动编号
                    }
                    ShopManager.Add(code, name, qq, areaId.Value, address, postNo, contactUser, mobile, tel, fax, email, webSite, remark, enabled);

                    // The log gets the final code, which is the generated one when automatic
                    // coding is on.
                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.New, code, name);
                }
                else
                {
                    ShopManager.Update(this.PrimaryKeyValue, code, name, qq, areaId.Value, address, postNo, contactUser, mobile, tel, fax, email, webSite, remark, enabled);

                    LogWrite(this, System.Reflection.MethodBase.GetCurrentMethod(), ActionType.Modify, code, name);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the manager or the log shows its message and returns false,
                // so OnChanged is not raised for a failed save.
                BaseFrm.MsgBox(ex.Message);
                return false;
            }

            //通知其他用户
            DataEventArgs e = new DataEventArgs(true);
            // This is reached only after a successful insert or update, so listeners hear only
            // about saved data.
            OnChanged(e);
            return true;
        }

        /// <summary>
        /// 添加
        /// </summary>
        protected override void Add()
        {
            // The area combo starts at the configured default item. When there is none, its tag
            // and text are cleared so that the required-field check in UpdateData flags it.
            var item = BaseCategoryInfoManager.GetDefaultItem(ModuleID.ShopArea);
            if (item != null)
            {
                this.cboShopArea.Tag = item.Value;
                this.cboShopArea.Text = item.Name;
            }
            else
            {
                this.cboShopArea.Tag = null;
                this.cboShopArea.EditValue = "";
            }

            // For a new record the code is generated, so the code box is disabled. Setting Checked
            // raises chkAutoCode_CheckedChanged only if the box was unchecked before.
            this.chkAutoCode.Visible = true;
            this.chkAutoCode.Checked = true;
            this.txtShopCode.Enabled = false;
            // Tag 0 marks the form as adding, which UpdateData reads to choose the insert path.
            this.txtShopCode.Tag = 0;
            this.txtShopCode.EditValue = "";
            this.txtShopName.EditValue = ""; //清空
            txtContactUser.EditValue = "";
            txtMobile.EditValue = "";
            txtTel.EditValue = "";
            txtQQ.EditValue = "";
            txtFax.EditValue = "";
            this.txtEmail.EditValue = "";
            txtWebSite.EditValue = "";
            txtAddress.EditValue = "";
            txtPostNo.EditValue = "";
            this.chkEnabled.Checked = true;
            this.txtRemark.EditValue = "";

            this.txtShopName.Focus();
        }

        /// <summary>
        /// 装载数据
        /// </summary>
        protected override void LoadData()
        {
            // A null result, for example when the key is negative for a new record, turns the form
            // into add mode instead of loading.
            var dr = (VShop)ShopManager.Get(this.PrimaryKeyValue);
            if (dr == null)
            {
                this.Add();
                return;
            }

            // An existing record keeps its code: the auto-code option is hidden and the code box
            // stays disabled.
            this.chkAutoCode.Visible = false;
            this.txtShopCode.Enabled = false;
            this.txtShopCode.Tag = dr.ShopId;
            this.txtShopCode.EditValue = dr.ShopCode;
            this.txtShopName.EditValue = dr.ShopName;
            this.txtMobile.EditValue = dr.Mobile;
            this.txtContactUser.EditValue = dr.ContactUser;
            // The record must carry an area id here, since .Value is read. The name goes into the
            // text and the id into the tag.
            ComboBoxEditHelper.SetTextValue(this.cboShopArea, dr.AreaName, dr.AreaId.Value);
            this.txtTel.EditValue = dr.Tel;
            this.txtQQ.EditValue = dr.QQ;
            this.txtFax.EditValue = dr.Fax;
            this.txtEmail.EditValue = dr.Email;
            this.txtWebSite.EditValue = dr.WebSite;
            this.txtAddress.EditValue = dr.Address;
            this.txtPostNo.EditValue = dr.PostNo;
            this.chkEnabled.Checked = dr.Enabled;
            this.txtRemark.EditValue = dr.Remark;

            // Shows who created and last updated the record, and when, in the details bar.
            BarHelper.SetEditDetails(barDetails, dr.CreatedUser, dr.CreatedDt, dr.UpdatedUser, dr.UpdatedDt);

            this.txtShopName.Focus();
        }

        /// <summary>
        /// 装载默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            // 装载数据
            //<1>.自定义资料
            DataControlHelper.SetDataTree(cboShopArea, ModuleID.ShopArea,
                ComboboxEditStyle.SelectOnly, false);    //自定义分类
        }
        #endregion

        #region === 事件 ===

        private void ShopEditFrm_Load(object sender, EventArgs e)
        {
            // A key of 0 or below gives the module title followed by 添加; any positive key gives
            // 修改.
            string caption = string.Format("{0} {1}", CurrentModuleItem.Title, (this.PrimaryKeyValue <= 0 ? "添加" : "修改"));
            SetFromInfo(this, caption, null);
        }
        #endregion

        #region === Designer生成 ===

        /// <summary>
        /// Runs when the auto-code box is toggled and lets CommonHelper.SetAutoCode adjust the code
        /// box together with the name box.
        /// </summary>
        private void chkAutoCode_CheckedChanged(object sender, System.EventArgs e)
        {
            CommonHelper.SetAutoCode(chkAutoCode, txtShopCode, txtShopName);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopEditFrm));
            this.cboShopArea = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblArea = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.txtPostNo = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtWebSite = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.txtQQ = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtShopCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtShopName = new DevExpress.XtraEditors.TextEdit();
            this.txtContactUser = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShopArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.cboShopArea);
            this.gpMain.Controls.Add(this.lblArea);
            this.gpMain.Controls.Add(this.chkAutoCode);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.txtRemark);
            this.gpMain.Controls.Add(this.label16);
            this.gpMain.Controls.Add(this.label15);
            this.gpMain.Controls.Add(this.txtPostNo);
            this.gpMain.Controls.Add(this.label7);
            this.gpMain.Controls.Add(this.txtWebSite);
            this.gpMain.Controls.Add(this.label10);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.label9);
            this.gpMain.Controls.Add(this.txtQQ);
            this.gpMain.Controls.Add(this.label1);
            this.gpMain.Controls.Add(this.txtEmail);
            this.gpMain.Controls.Add(this.label8);
            this.gpMain.Controls.Add(this.txtFax);
            this.gpMain.Controls.Add(this.label6);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.label5);
            this.gpMain.Controls.Add(this.txtShopName);
            this.gpMain.Controls.Add(this.txtContactUser);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.label4);
            this.gpMain.Controls.Add(this.label3);
            this.gpMain.Controls.Add(this.lblName);
            this.gpMain.Controls.Add(this.txtShopCode);
            this.gpMain.Controls.Add(this.lblCode);
            this.gpMain.Size = new System.Drawing.Size(571, 265);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(460, 278);
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(355, 278);
            this.btnUpdate.TabIndex = 15;
            // 
            // cboShopArea
            // 
            this.cboShopArea.Location = new System.Drawing.Point(80, 80);
            this.cboShopArea.Name = "cboShopArea";
            this.cboShopArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboShopArea.Size = new System.Drawing.Size(180, 20);
            this.cboShopArea.TabIndex = 2;
            // 
            // lblArea
            // 
            this.lblArea.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblArea.Location = new System.Drawing.Point(24, 80);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(48, 14);
            this.lblArea.TabIndex = 41;
            this.lblArea.Text = "单位分类";
            // 
            // chkAutoCode
            // 
            this.chkAutoCode.Location = new System.Drawing.Point(224, 20);
            this.chkAutoCode.Name = "chkAutoCode";
            this.chkAutoCode.Properties.Caption = "自动生成代码";
            this.chkAutoCode.Size = new System.Drawing.Size(48, 19);
            this.chkAutoCode.TabIndex = 27;
            this.chkAutoCode.CheckedChanged += new System.EventHandler(this.chkAutoCode_CheckedChanged);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(360, 170);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(17, 19);
            this.chkEnabled.TabIndex = 14;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(360, 140);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.MaxLength = 500;
            this.txtRemark.Size = new System.Drawing.Size(180, 20);
            this.txtRemark.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(304, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 14);
            this.label16.TabIndex = 26;
            this.label16.Text = "备注";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(304, 170);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 14);
            this.label15.TabIndex = 25;
            this.label15.Text = "邮编";
            // 
            // txtPostNo
            // 
            this.txtPostNo.Location = new System.Drawing.Point(360, 110);
            this.txtPostNo.Name = "txtPostNo";
            this.txtPostNo.Properties.MaxLength = 6;
            this.txtPostNo.Size = new System.Drawing.Size(180, 20);
            this.txtPostNo.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(304, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 14);
            this.label7.TabIndex = 28;
            this.label7.Text = "座机";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(360, 50);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Properties.MaxLength = 50;
            this.txtWebSite.Size = new System.Drawing.Size(180, 20);
            this.txtWebSite.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(304, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 14);
            this.label10.TabIndex = 23;
            this.label10.Text = "网址";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(360, 80);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 50;
            this.txtAddress.Size = new System.Drawing.Size(180, 20);
            this.txtAddress.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(304, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 14);
            this.label9.TabIndex = 14;
            this.label9.Text = "地址";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(80, 230);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Properties.MaxLength = 50;
            this.txtQQ.Size = new System.Drawing.Size(180, 20);
            this.txtQQ.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 230);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 14);
            this.label1.TabIndex = 21;
            this.label1.Text = "职务";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(360, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Properties.MaxLength = 50;
            this.txtEmail.Size = new System.Drawing.Size(180, 20);
            this.txtEmail.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(304, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 14);
            this.label8.TabIndex = 20;
            this.label8.Text = "电子邮箱";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(80, 200);
            this.txtFax.Name = "txtFax";
            this.txtFax.Properties.MaxLength = 20;
            this.txtFax.Size = new System.Drawing.Size(180, 20);
            this.txtFax.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 14);
            this.label6.TabIndex = 19;
            this.label6.Text = "传真";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(80, 170);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.MaxLength = 20;
            this.txtTel.Size = new System.Drawing.Size(180, 20);
            this.txtTel.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 18;
            this.label5.Text = "座机";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(80, 140);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 20;
            this.txtMobile.Size = new System.Drawing.Size(180, 20);
            this.txtMobile.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 14);
            this.label4.TabIndex = 17;
            this.label4.Text = "手机";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 14);
            this.label3.TabIndex = 16;
            this.label3.Text = "联系人";
            // 
            // lblName
            // 
            this.lblName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblName.Location = new System.Drawing.Point(24, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(24, 14);
            this.lblName.TabIndex = 15;
            this.lblName.Text = "名称";
            // 
            // txtShopCode
            // 
            this.txtShopCode.Location = new System.Drawing.Point(80, 20);
            this.txtShopCode.Name = "txtShopCode";
            this.txtShopCode.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.txtShopCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtShopCode.Properties.MaxLength = 20;
            this.txtShopCode.Size = new System.Drawing.Size(135, 20);
            this.txtShopCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCode.Location = new System.Drawing.Point(24, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(24, 14);
            this.lblCode.TabIndex = 24;
            this.lblCode.Text = "代码";
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(80, 50);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Properties.MaxLength = 20;
            this.txtShopName.Size = new System.Drawing.Size(180, 20);
            this.txtShopName.TabIndex = 1;
            // 
            // txtContactUser
            // 
            this.txtContactUser.Location = new System.Drawing.Point(80, 110);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Properties.MaxLength = 20;
            this.txtContactUser.Size = new System.Drawing.Size(180, 20);
            this.txtContactUser.TabIndex = 4;
            // 
            // ShopEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 339);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShopEditFrm";
            this.Text = "ShopEditFrm";
            this.Load += new System.EventHandler(this.ShopEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboShopArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactUser.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
