namespace RaldeRel
{
    partial class ProductProblemListFrm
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
            this.colStreamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTestContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReasonContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResolventContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFeeMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedDt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtom = new DevExpress.XtraEditors.PanelControl();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnModify = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 0);
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(784, 352);
            this.gcMain.TabIndex = 0;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv});
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStreamName,
            this.colTestContent,
            this.colReasonContent,
            this.colResolventContent,
            this.colFeeMoney,
            this.colUpdatedUser,
            this.colUpdatedDt});
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            // 
            // colStreamName
            // 
            this.colStreamName.Caption = "流程";
            this.colStreamName.FieldName = "StreamName";
            this.colStreamName.Name = "colStreamName";
            this.colStreamName.Visible = true;
            this.colStreamName.VisibleIndex = 0;
            this.colStreamName.Width = 80;
            // 
            // colTestContent
            // 
            this.colTestContent.Caption = "检测结果";
            this.colTestContent.FieldName = "TestContent";
            this.colTestContent.Name = "colTestContent";
            this.colTestContent.Visible = true;
            this.colTestContent.VisibleIndex = 1;
            this.colTestContent.Width = 140;
            // 
            // colReasonContent
            // 
            this.colReasonContent.Caption = "原因分析";
            this.colReasonContent.FieldName = "ReasonContent";
            this.colReasonContent.Name = "colReasonContent";
            this.colReasonContent.Visible = true;
            this.colReasonContent.VisibleIndex = 2;
            this.colReasonContent.Width = 160;
            // 
            // colResolventContent
            // 
            this.colResolventContent.Caption = "解决办法";
            this.colResolventContent.FieldName = "ResolventContent";
            this.colResolventContent.Name = "colResolventContent";
            this.colResolventContent.Visible = true;
            this.colResolventContent.VisibleIndex = 3;
            this.colResolventContent.Width = 160;
            // 
            // colFeeMoney
            // 
            this.colFeeMoney.Caption = "费用";
            this.colFeeMoney.FieldName = "FeeMoney";
            this.colFeeMoney.Name = "colFeeMoney";
            this.colFeeMoney.Visible = true;
            this.colFeeMoney.VisibleIndex = 4;
            this.colFeeMoney.Width = 70;
            // 
            // colUpdatedUser
            // 
            this.colUpdatedUser.Caption = "登记人";
            this.colUpdatedUser.FieldName = "UpdatedUser";
            this.colUpdatedUser.Name = "colUpdatedUser";
            this.colUpdatedUser.Visible = true;
            this.colUpdatedUser.VisibleIndex = 5;
            this.colUpdatedUser.Width = 70;
            // 
            // colUpdatedDt
            // 
            this.colUpdatedDt.Caption = "登记时间";
            this.colUpdatedDt.FieldName = "UpdatedDt";
            this.colUpdatedDt.Name = "colUpdatedDt";
            this.colUpdatedDt.Visible = true;
            this.colUpdatedDt.VisibleIndex = 6;
            this.colUpdatedDt.Width = 120;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnNew);
            this.pnlButtom.Controls.Add(this.btnModify);
            this.pnlButtom.Controls.Add(this.btnDelete);
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 352);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(784, 48);
            this.pnlButtom.TabIndex = 1;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(388, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(88, 30);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "新增";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(486, 9);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(88, 30);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(584, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(682, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ProductProblemListFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 400);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.pnlButtom);
            this.Name = "ProductProblemListFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "故障登记";
            this.Load += new System.EventHandler(this.ProductProblemListFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtom)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colStreamName;
        private DevExpress.XtraGrid.Columns.GridColumn colTestContent;
        private DevExpress.XtraGrid.Columns.GridColumn colReasonContent;
        private DevExpress.XtraGrid.Columns.GridColumn colResolventContent;
        private DevExpress.XtraGrid.Columns.GridColumn colFeeMoney;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedDt;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnModify;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
