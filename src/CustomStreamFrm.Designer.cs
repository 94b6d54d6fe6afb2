namespace RaldeRel
{
    partial class CustomStreamFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRemind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemindHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(520, 24);
            this.lblState.Text = "当前状态：";
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.TabIndex = 0;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStateName,
            this.colEnabled,
            this.colIsDefault,
            this.colIsRemind,
            this.colRemindHours,
            this.colDisplayOrder});
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // colStateName
            // 
            this.colStateName.Caption = "下一状态";
            this.colStateName.FieldName = "StateName";
            this.colStateName.Name = "colStateName";
            this.colStateName.OptionsColumn.AllowEdit = false;
            this.colStateName.Visible = true;
            this.colStateName.VisibleIndex = 0;
            this.colStateName.Width = 140;
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "启用";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowEdit = true;
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 1;
            this.colEnabled.Width = 60;
            // 
            // colIsDefault
            // 
            this.colIsDefault.Caption = "默认";
            this.colIsDefault.FieldName = "IsDefault";
            this.colIsDefault.Name = "colIsDefault";
            this.colIsDefault.OptionsColumn.AllowEdit = true;
            this.colIsDefault.Visible = true;
            this.colIsDefault.VisibleIndex = 2;
            this.colIsDefault.Width = 60;
            // 
            // colIsRemind
            // 
            this.colIsRemind.Caption = "提醒";
            this.colIsRemind.FieldName = "IsRemind";
            this.colIsRemind.Name = "colIsRemind";
            this.colIsRemind.OptionsColumn.AllowEdit = true;
            this.colIsRemind.Visible = true;
            this.colIsRemind.VisibleIndex = 3;
            this.colIsRemind.Width = 60;
            // 
            // colRemindHours
            // 
            this.colRemindHours.Caption = "提醒时数";
            this.colRemindHours.FieldName = "RemindHours";
            this.colRemindHours.Name = "colRemindHours";
            this.colRemindHours.OptionsColumn.AllowEdit = true;
            this.colRemindHours.Visible = true;
            this.colRemindHours.VisibleIndex = 4;
            this.colRemindHours.Width = 80;
            // 
            // colDisplayOrder
            // 
            this.colDisplayOrder.Caption = "顺序";
            this.colDisplayOrder.FieldName = "DisplayOrder";
            this.colDisplayOrder.Name = "colDisplayOrder";
            this.colDisplayOrder.OptionsColumn.AllowEdit = true;
            this.colDisplayOrder.Visible = true;
            this.colDisplayOrder.VisibleIndex = 5;
            this.colDisplayOrder.Width = 60;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnUpdate);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(520, 40);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(330, 7);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 26);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "保存";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(420, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CustomStreamFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 320);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.pnlBottom);
            this.Name = "CustomStreamFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置数据流";
            this.Load += new System.EventHandler(this.CustomStreamFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colStateName;
        private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDefault;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRemind;
        private DevExpress.XtraGrid.Columns.GridColumn colRemindHours;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayOrder;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
