namespace RaldeRel
{
    partial class MyStateFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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

        private void InitializeComponent()
        {
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.lblNextState = new DevExpress.XtraEditors.LabelControl();
            this.cboNextState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPlanCompleteDt = new DevExpress.XtraEditors.LabelControl();
            this.txtPlanCompleteDt = new DevExpress.XtraEditors.DateEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.btnYes = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerialNumber,
            this.colStateName});
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Caption = "流水号";
            this.colSerialNumber.FieldName = "SerialNumber";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 0;
            this.colSerialNumber.Width = 200;
            // 
            // colStateName
            // 
            this.colStateName.Caption = "当前状态";
            this.colStateName.FieldName = "StateName";
            this.colStateName.Name = "colStateName";
            this.colStateName.Visible = true;
            this.colStateName.VisibleIndex = 1;
            this.colStateName.Width = 200;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblState);
            this.pnlBottom.Controls.Add(this.lblNextState);
            this.pnlBottom.Controls.Add(this.cboNextState);
            this.pnlBottom.Controls.Add(this.lblPlanCompleteDt);
            this.pnlBottom.Controls.Add(this.txtPlanCompleteDt);
            this.pnlBottom.Controls.Add(this.lblRemark);
            this.pnlBottom.Controls.Add(this.txtRemark);
            this.pnlBottom.Controls.Add(this.btnYes);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(520, 150);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(20, 12);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(400, 20);
            this.lblState.Text = "转入流程：";
            // 
            // lblNextState
            // 
            this.lblNextState.Location = new System.Drawing.Point(20, 43);
            this.lblNextState.Name = "lblNextState";
            this.lblNextState.Text = "下一流程";
            // 
            // cboNextState
            // 
            this.cboNextState.Location = new System.Drawing.Point(100, 40);
            this.cboNextState.Name = "cboNextState";
            this.cboNextState.Size = new System.Drawing.Size(160, 20);
            this.cboNextState.TabIndex = 0;
            this.cboNextState.SelectedIndexChanged += new System.EventHandler(this.cboNextState_SelectedIndexChanged);
            // 
            // lblPlanCompleteDt
            // 
            this.lblPlanCompleteDt.Location = new System.Drawing.Point(275, 43);
            this.lblPlanCompleteDt.Name = "lblPlanCompleteDt";
            this.lblPlanCompleteDt.Text = "计划完成";
            // 
            // txtPlanCompleteDt
            // 
            this.txtPlanCompleteDt.Location = new System.Drawing.Point(345, 40);
            this.txtPlanCompleteDt.Name = "txtPlanCompleteDt";
            this.txtPlanCompleteDt.Size = new System.Drawing.Size(160, 20);
            this.txtPlanCompleteDt.TabIndex = 1;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(20, 75);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(100, 72);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(405, 20);
            this.txtRemark.TabIndex = 2;
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(320, 108);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(88, 30);
            this.btnYes.TabIndex = 3;
            this.btnYes.Text = "确定";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(417, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MyStateFrm
            // 
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlBottom);
            this.Name = "MyStateFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "转阶段";
            this.Load += new System.EventHandler(this.MyStateFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colStateName;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.LabelControl lblNextState;
        private DevExpress.XtraEditors.ComboBoxEdit cboNextState;
        private DevExpress.XtraEditors.LabelControl lblPlanCompleteDt;
        private DevExpress.XtraEditors.DateEdit txtPlanCompleteDt;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.SimpleButton btnYes;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
