/*
 * Edit form for one category of a module: it shows the category name, its parent category, and the
 * enabled and default flags, and saves them through BaseCategoryInfoManager. State lives in
 * control tags: txtTitle.Tag holds the category id being edited, and cboParent.Tag holds the
 * chosen parent id, with 0 meaning no parent. LoadData fills the controls from the stored record,
 * or falls back to Add's blank state. UpdateData validates the input, adds or updates the record,
 * writes a log entry, then clears the form through Add and raises the changed event.
 */
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
namespace RaldeRel
{
    /// <summary>
    /// 模块 类别 编辑窗体类
    /// </summary>
    public partial class BaseCategoryInfoEditFrm : BaseSharpCategoryEditFrm
    {
        /// <summary>
        /// Builds the form for a module with no record id or parent id passed to the base form.
        /// </summary>
        public BaseCategoryInfoEditFrm(string moduleId)
            : base(moduleId)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the record id and parent id on to the base form, for editing a record or adding
        /// under a known parent.
        /// </summary>
        public BaseCategoryInfoEditFrm(string moduleId, int id, int parentId)
            : base(moduleId, id, parentId)
        {
            InitializeComponent();
        }

        #region 事件处理

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseCategoryInfoEditFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "基础类别");
        }  
        #endregion
        /// <summary>
        /// Returns false and keeps the form as it is when validation, the duplicate check or the
        /// save fails; returns true only after the record has been stored.
        /// </summary>
        protected override bool UpdateData()
        {
            // The id comes from the tag that LoadData sets; a tag of 0 means the save goes through
            // the add branch.
            int iCategoryId = txtTitle.Tag.ToInt();
            int parentID = 0;
            if (cboParent.Tag != null)
            {
                parentID = cboParent.Tag.ToInt();
            }           
            string strName = txtTitle.Text.Trim();
            bool bIsDefault = chkIsDefault.Checked; //是否缺省
            bool bEnabled = chkEnabled.Checked;   //是否启用
            #region 验证数据有效性
            if (ZalbeRio.DevControlEx.TextEditHelper.IsNullOrEmpty(txtTitle, this.lblCategory))
            {
                return false;
            }
            // The duplicate check gets the module, parent id, current id and name; when it reports
            // a match, the user sees an exists message and nothing is saved.
            if (!BaseCategoryInfoManager.ExistsName(this.CurrentModuleId, parentID, iCategoryId, strName))
            {
            }
            else
            {
                BaseFrm.MsgBox(strName, MsgType.Exists);//已存在
                return false;
            }   
            #endregion
            try
            {
                // Example: after LoadData sets the tag to 15, this goes to Update(15, ...); after
                // Add clears the form, it goes to Add.
                if (iCategoryId == 0)
                {
                    BaseCategoryInfoManager.Add(this.CurrentModuleId, strName, parentID, bEnabled, bIsDefault);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.New, "类别名称：" + strName);
                }
                else
                {
                    BaseCategoryInfoManager.Update(iCategoryId, strName, parentID, bEnabled, bIsDefault);
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, "类别名称：" + strName);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the manager or the logging is shown as its message and
                // reported as a failed save.
                BaseFrm.MsgBox(ex.Message);
                return false;
            }
            // Clears the form so another category can be entered under the same parent, then tells
            // listeners with a true flag that the data changed.
            Add();
            DataEventArgs args = new DataEventArgs(true, null);
            OnChanged(args);//刷新父窗体              
            return true;
        }

        /// <summary>
        /// 添加事件处理
        /// </summary>
        protected override void Add()
        {
            cboParent.Properties.ReadOnly = false;
            chkIsDefault.Checked = false;
            chkEnabled.Checked = true;
            txtTitle.Text = "";
            txtTitle.Tag = null;
            this.cboParent.Text = string.Empty;
            this.cboParent.Tag = 0;
            // Fills in the parent only when the form was given one and the lookup finds it;
            // otherwise the parent stays empty with tag 0.
            if (ParentId > 0)
            {
                TBaseCategoryInfo parent = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoById(ParentId);
                if (parent!=null)
                {
                    cboParent.Tag = parent.CategoryId;
                    cboParent.Text = parent.CategoryName;
                }
            }
            else
            {
                cboParent.Tag = 0;
            }
            txtTitle.Focus();//设置焦点
        }
        /// <summary>
        /// 装载数据
        /// </summary>
        protected override void LoadData()
        {         
            // A missing record turns the form into add mode instead of showing empty edit fields.
            TBaseCategoryInfo info = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoById(PrimaryKeyValue);
            if (info == null)
            {
                Add();
                return;
            }
            txtTitle.Tag = info.CategoryId;
            txtTitle.Text = info.CategoryName;
            chkIsDefault.Checked = info.IsDefault;
            chkEnabled.Checked = info.Enabled;
            if (info.ParentId > 0)
            {
                // The parent's id and name come from the record itself, so the combo shows the
                // current parent without its own lookup.
                cboParent.Tag = info.ParentId;
                cboParent.Text = info.ParentName;
            }
            else
            {
                cboParent.Tag = 0;
                cboParent.Text = string.Empty;
            }
        }
        /// <summary>
        /// 初始化根分类为默认节点
        /// </summary>
        protected override void LoadDefaultData()
        {
            // Fills the parent combo with this module's category tree, selection only, so the tag
            // and text set elsewhere match an entry in it.
            DataControlHelper.SetDataTree(this.cboParent, this.CurrentModuleId,
                    ComboboxEditStyle.SelectOnly, false, (DevExpress.XtraEditors.Controls.ButtonPredefines)9, false);
        }
        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseCategoryInfoEditFrm));
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.cboParent = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblParent = new DevExpress.XtraEditors.LabelControl();
            this.chkIsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.chkEnabled);
            this.gpMain.Controls.Add(this.chkIsDefault);
            this.gpMain.Controls.Add(this.txtTitle);
            this.gpMain.Controls.Add(this.cboParent);
            this.gpMain.Controls.Add(this.lblCategory);
            this.gpMain.Controls.Add(this.lblParent);
            this.gpMain.Size = new System.Drawing.Size(301, 112);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(165, 118);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(60, 118);
            this.btnUpdate.TabIndex = 2;
            // 
            // txtTitle
            // 
            this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtTitle.Location = new System.Drawing.Point(90, 50);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Properties.MaxLength = 50;
            this.txtTitle.Size = new System.Drawing.Size(180, 20);
            this.txtTitle.TabIndex = 1;
            // 
            // cboParent
            // 
            this.cboParent.Location = new System.Drawing.Point(90, 20);
            this.cboParent.Name = "cboParent";
            this.cboParent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboParent.Size = new System.Drawing.Size(180, 20);
            this.cboParent.TabIndex = 0;
            // 
            // lblCategory
            // 
#pragma warning disable CS0618 // 类型或成员已过时
            this.lblCategory.Appearance.ForeColor = System.Drawing.Color.Red;
#pragma warning restore CS0618 // 类型或成员已过时
            this.lblCategory.Location = new System.Drawing.Point(30, 50);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(48, 14);
            this.lblCategory.TabIndex = 4;
            this.lblCategory.Text = "分类名称";
            // 
            // lblParent
            // 
#pragma warning disable CS0618 // 类型或成员已过时
            this.lblParent.Appearance.ForeColor = System.Drawing.Color.Red;
#pragma warning restore CS0618 // 类型或成员已过时
            this.lblParent.Location = new System.Drawing.Point(30, 20);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(24, 14);
            this.lblParent.TabIndex = 5;
            this.lblParent.Text = "父类";
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.Location = new System.Drawing.Point(220, 76);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Properties.Caption = "缺省";
            this.chkIsDefault.Size = new System.Drawing.Size(50, 19);
            this.chkIsDefault.TabIndex = 6;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(90, 76);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "启用";
            this.chkEnabled.Size = new System.Drawing.Size(50, 19);
            this.chkEnabled.TabIndex = 6;
            // 
            // BaseCategoryInfoEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 177);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseCategoryInfoEditFrm";
            this.Text = "BaseCategoryInfoEditFrm";
            this.Load += new System.EventHandler(this.BaseCategoryInfoEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 所需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its Tag carries the category id used by UpdateData; its text is limited to 50
        /// characters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTitle;
        /// <summary>
        /// Its Tag carries the parent category id, 0 for none.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboParent;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.LabelControl lblParent;
        private DevExpress.XtraEditors.CheckEdit chkIsDefault;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        #endregion

    }
}
