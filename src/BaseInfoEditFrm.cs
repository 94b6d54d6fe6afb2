/*
 * Provides a DevExpress dialog for creating or editing one named base-info item within a module,
 * with enabled and default flags. The constructors pass the module id and an optional record id to
 * the base form. LoadData fills the controls from the record found by PrimaryKeyValue and stores
 * its id in txtTitle.Tag. UpdateData reads that Tag to choose between adding and updating. After a
 * successful save, the form resets to a blank entry and raises OnChanged.
 */
using System;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 基础信息编辑窗体
    /// </summary>
    public class BaseInfoEditFrm : BaseSharpEditFrm
    {
        public BaseInfoEditFrm(string moduleId)
            : base(moduleId)
        {
            InitializeComponent();
        }

        public BaseInfoEditFrm(string moduleId, int id)
            : base(moduleId, id)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置数据表的主键字段名称
        /// </summary>
        protected override string PrimaryKeyName
        {
            // The key column name comes from the base form's BasePkId.
            get { return BasePkId; }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseInfoEditFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <returns></returns>
        protected override bool UpdateData()
        {
            string infoName;
            bool enabled, isDefault;
            // Tag holds the InfoId set by LoadData; when it is null (after Add), this yields 0,
            // and the save becomes an insert.
            int infoId = Utils.ToInt(txtTitle.Tag, 0);
            enabled = chkEnabled.Checked;
            isDefault = chkIsDefault.Checked;
            infoName = txtTitle.Text.Trim();
            if (String.IsNullOrWhiteSpace(infoName))
            {
                // A blank name only stops the save when MsgBox returns false.
                if (!MsgBox(lblTitle.Text, MsgType.NotEmpty))
                    return false;
            }
            // The check uses the module id, the current key and the trimmed name; any match aborts
            // the save before the database is written.
            if (BaseInfoManager.ExistsName(CurrentModuleItem.ModuleId, PrimaryKeyValue, infoName))
            {
                MsgBox(infoName, MsgType.Exists);
                return false;
            }

            try
            {
                if (infoId == 0)
                {
                    // New items are created with 0 as the final argument.
                    BaseInfoManager.Add(CurrentModuleItem.ModuleId, infoName, enabled, isDefault, 0);
                    LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.New, "编辑基础信息项成功:" + infoName);
                }
                else
                {
                    BaseInfoManager.Update(infoId, infoName, enabled, isDefault);
                    LogWrite(this, System.Reflection.MethodInfo.GetCurrentMethod(), ActionType.Modify, "编辑基础信息项成功:" + infoName);
                }
            }
            catch (Exception ex)
            {
                // On failure the message is shown, false is returned and the entered values stay
                // on the form.
                MsgBox(ex.Message);
                return false;
            }
            // Clearing happens only after a successful write, so the dialog is ready for the next
            // entry; listeners are then notified through OnChanged.
            Add();

            DataEventArgs e = new DataEventArgs(true, null);
            OnChanged(e);

            return true;
        }

        /// <summary>
        /// 新增
        /// </summary>
        protected override void Add()
        {
            // Clearing Tag makes the next UpdateData insert rather than update.
            txtTitle.Tag = null;
            txtTitle.Text = "";
            chkEnabled.Checked = true;
            chkIsDefault.Checked = false;
            txtTitle.Focus();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            VBaseInfo item =null;
            item = BaseInfoManager.GetBaseInfoById(PrimaryKeyValue);
            // If no record matches the key, the form opens as a blank new entry.
            if (item == null)
            {
                Add();
                return;
            }
            // This id is what UpdateData later reads to update the same record.
            txtTitle.Tag = item.InfoId;
            txtTitle.Text = item.InfoName;
            chkEnabled.Checked = item.Enabled;
            chkIsDefault.Checked = item.IsDefault;
        }

        /// <summary>
        /// 加载默认数据
        /// </summary>
        protected override void LoadDefaultData()
        {
            base.LoadDefaultData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets chkIsDefault to checked, but Add and LoadData overwrite it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseInfoEditFrm));
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkIsDefault = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.chkIsDefault);
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.labelControl1);
            this.gpMain.Controls.Add(this.txtTitle);
            this.gpMain.Controls.Add(this.label3);
            this.gpMain.Controls.Add(this.lblTitle);
            this.gpMain.Size = new System.Drawing.Size(287, 80);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(150, 90);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(45, 90);
            this.btnUpdate.TabIndex = 2;
            // 
            // chkEnabled
            // 
            this.chkEnabled.EditValue = true;
            this.chkEnabled.Location = new System.Drawing.Point(75, 50);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(15, 19);
            this.chkEnabled.TabIndex = 1;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(75, 20);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Properties.MaxLength = 50;
            this.txtTitle.Size = new System.Drawing.Size(180, 20);
            this.txtTitle.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(30, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "状态";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(30, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(24, 14);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "名称";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(195, 50);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "默认";
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.EditValue = true;
            this.chkIsDefault.Location = new System.Drawing.Point(240, 50);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new System.Drawing.Size(15, 19);
            this.chkIsDefault.TabIndex = 1;
            // 
            // BaseInfoEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 155);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "基础信息编辑";
            this.Text = "基础信息编辑";
            this.Load += new System.EventHandler(this.BaseInfoEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.CheckEdit chkIsDefault;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        
    }

}
