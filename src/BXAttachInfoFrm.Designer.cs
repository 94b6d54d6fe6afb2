namespace RaldeRel
{
    partial class BXAttachInfoFrm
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
            this.colImageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWidth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedDt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.picPreview = new DevExpress.XtraEditors.PictureEdit();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview.Properties)).BeginInit();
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
            this.gcMain.Size = new System.Drawing.Size(320, 400);
            this.gcMain.TabIndex = 0;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImageName,
            this.colWidth,
            this.colHeight,
            this.colCreatedDt});
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.dgv_FocusedRowChanged);
            // 
            // colImageName
            // 
            this.colImageName.Caption = "图片名称";
            this.colImageName.FieldName = "ImageName";
            this.colImageName.Name = "colImageName";
            this.colImageName.Visible = true;
            this.colImageName.VisibleIndex = 0;
            this.colImageName.Width = 120;
            // 
            // colWidth
            // 
            this.colWidth.Caption = "宽";
            this.colWidth.FieldName = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.Visible = true;
            this.colWidth.VisibleIndex = 1;
            this.colWidth.Width = 45;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "高";
            this.colHeight.FieldName = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.Visible = true;
            this.colHeight.VisibleIndex = 2;
            this.colHeight.Width = 45;
            // 
            // colCreatedDt
            // 
            this.colCreatedDt.Caption = "上传时间";
            this.colCreatedDt.FieldName = "CreatedDt";
            this.colCreatedDt.Name = "colCreatedDt";
            this.colCreatedDt.Visible = true;
            this.colCreatedDt.VisibleIndex = 3;
            this.colCreatedDt.Width = 100;
            // 
            // picPreview
            // 
            this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPreview.Location = new System.Drawing.Point(320, 0);
            this.picPreview.Name = "picPreview";
            this.picPreview.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picPreview.Size = new System.Drawing.Size(380, 400);
            this.picPreview.TabIndex = 1;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 400);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(700, 40);
            this.pnlButtom.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(605, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BXAttachInfoFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 440);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Name = "BXAttachInfoFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报修附件";
            this.Load += new System.EventHandler(this.BXAttachInfoFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colImageName;
        private DevExpress.XtraGrid.Columns.GridColumn colWidth;
        private DevExpress.XtraGrid.Columns.GridColumn colHeight;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDt;
        private DevExpress.XtraEditors.PictureEdit picPreview;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
