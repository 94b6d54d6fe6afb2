using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace RaldeRel
{
    /// <summary>
    /// 资料编辑窗体基类：上部资料框(gpMain)，保存/取消按钮，底部状态栏显示创建人和修改人(barDetails)
    /// </summary>
    public abstract class BaseCommonEditFrm : BaseFrm
    {
        private System.ComponentModel.IContainer components = null;
        private BarManager bmMain;
        private Bar barStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        protected GroupControl gpMain;
        protected SimpleButton btnUpdate;
        protected SimpleButton btnCancel;
        protected BarListItem barDetails;

        /// <summary>
        /// 保存成功后通知打开它的窗体刷新
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        public BaseCommonEditFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 编辑指定的记录，主键为0时新增
        /// </summary>
        public BaseCommonEditFrm(int primaryKeyValue)
            : this()
        {
            PrimaryKeyValue = primaryKeyValue;
        }

        /// <summary>
        /// 窗体加载：先加载默认数据，再按主键读取记录或新增
        /// </summary>
        private void BaseCommonEditFrm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            LoadDefaultData();
            SetLoadDataCompleted();
            if (PrimaryKeyValue > 0)
            {
                LoadData();
            }
            else
            {
                Add();
            }
        }

        /// <summary>
        /// 保存：保存成功后关闭窗口
        /// </summary>
        protected virtual void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!UpdateData())
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 发送数据改变的事件
        /// </summary>
        protected virtual void OnChanged(DataEventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        /// <summary>
        /// 保存资料，成功返回true
        /// </summary>
        protected abstract bool UpdateData();

        /// <summary>
        /// 读取主键对应的资料
        /// </summary>
        protected abstract void LoadData();

        /// <summary>
        /// 新增：清空资料框中的输入
        /// </summary>
        protected virtual void Add()
        {
            foreach (Control ctrl in gpMain.Controls)
            {
                if (ctrl is TextEdit)
                {
                    ctrl.Tag = null;
                    ctrl.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 加载默认数据（下拉框、输入限制等），没有默认数据的窗体不用重载
        /// </summary>
        protected virtual void LoadDefaultData()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barDetails = new DevExpress.XtraBars.BarListItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gpMain = new DevExpress.XtraEditors.GroupControl();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.SuspendLayout();
            // 
            // bmMain
            // 
            this.bmMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.barStatus });
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barDetails });
            this.bmMain.MaxItemId = 1;
            this.bmMain.StatusBar = this.barStatus;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "状态栏";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barDetails) });
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "状态栏";
            // 
            // barDetails
            // 
            this.barDetails.Caption = "详细信息";
            this.barDetails.Id = 0;
            this.barDetails.Name = "barDetails";
            // 
            // barDockControls
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // gpMain
            // 
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpMain.Location = new System.Drawing.Point(0, 0);
            this.gpMain.Name = "gpMain";
            this.gpMain.Size = new System.Drawing.Size(501, 300);
            this.gpMain.TabIndex = 1;
            this.gpMain.Text = "基本信息";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(300, 310);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 26);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "保存(&S)";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(400, 310);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BaseCommonEditFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 370);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseCommonEditFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseCommonEditFrm";
            this.Load += new System.EventHandler(this.BaseCommonEditFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
