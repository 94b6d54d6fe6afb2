namespace RaldeRel
{
    partial class RepairStateInfoFrm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStreamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCustomInfo = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomInfo = new DevExpress.XtraEditors.MemoEdit();
            this.lblTags = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcMain.Location = new System.Drawing.Point(0, 0);
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(420, 400);
            this.gcMain.TabIndex = 0;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStreamName,
            this.colStateName,
            this.colCustomInfo});
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            // 
            // colStreamName
            // 
            this.colStreamName.Caption = "流程";
            this.colStreamName.FieldName = "StreamName";
            this.colStreamName.Name = "colStreamName";
            this.colStreamName.Visible = true;
            this.colStreamName.VisibleIndex = 0;
            this.colStreamName.Width = 90;
            // 
            // colStateName
            // 
            this.colStateName.Caption = "状态";
            this.colStateName.FieldName = "StateName";
            this.colStateName.Name = "colStateName";
            this.colStateName.Visible = true;
            this.colStateName.VisibleIndex = 1;
            this.colStateName.Width = 90;
            // 
            // colCustomInfo
            // 
            this.colCustomInfo.Caption = "自定义信息";
            this.colCustomInfo.FieldName = "CustomInfo";
            this.colCustomInfo.Name = "colCustomInfo";
            this.colCustomInfo.Visible = true;
            this.colCustomInfo.VisibleIndex = 2;
            this.colCustomInfo.Width = 200;
            // 
            // lblCustomInfo
            // 
            this.lblCustomInfo.Location = new System.Drawing.Point(432, 12);
            this.lblCustomInfo.Name = "lblCustomInfo";
            this.lblCustomInfo.Size = new System.Drawing.Size(72, 14);
            this.lblCustomInfo.TabIndex = 1;
            this.lblCustomInfo.Text = "自定义信息：";
            // 
            // txtCustomInfo
            // 
            this.txtCustomInfo.Location = new System.Drawing.Point(432, 34);
            this.txtCustomInfo.Name = "txtCustomInfo";
            this.txtCustomInfo.Properties.MaxLength = 500;
            this.txtCustomInfo.Size = new System.Drawing.Size(256, 240);
            this.txtCustomInfo.TabIndex = 2;
            // 
            // lblTags
            // 
            this.lblTags.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTags.Location = new System.Drawing.Point(432, 284);
            this.lblTags.Name = "lblTags";
            this.lblTags.Size = new System.Drawing.Size(256, 100);
            this.lblTags.TabIndex = 3;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnSave);
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 400);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(700, 40);
            this.pnlButtom.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(515, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(605, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RepairStateInfoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 440);
            this.Controls.Add(this.lblTags);
            this.Controls.Add(this.txtCustomInfo);
            this.Controls.Add(this.lblCustomInfo);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Name = "RepairStateInfoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "状态自定义信息";
            this.Load += new System.EventHandler(this.RepairStateInfoFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colStreamName;
        private DevExpress.XtraGrid.Columns.GridColumn colStateName;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomInfo;
        private DevExpress.XtraEditors.LabelControl lblCustomInfo;
        private DevExpress.XtraEditors.MemoEdit txtCustomInfo;
        private DevExpress.XtraEditors.LabelControl lblTags;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
