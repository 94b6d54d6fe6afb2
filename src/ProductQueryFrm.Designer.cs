namespace RaldeRel
{
    partial class ProductQueryFrm
    {
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cboCategory;


        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.cboCategory = new DevExpress.XtraEditors.ComboBoxEdit();

            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // gpMain
            // 

            this.gpMain.Controls.Add(this.lblSearch);
            this.gpMain.Controls.Add(this.txtSearch);
            this.gpMain.Controls.Add(this.lblCategory);
            this.gpMain.Controls.Add(this.cboCategory);
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(30, 23);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "关键字：";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(100, 20);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 20);
            this.txtSearch.TabIndex = 0;
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(30, 53);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "产品分类：";
            // 
            // cboCategory
            // 
            this.cboCategory.Location = new System.Drawing.Point(100, 50);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboCategory.Size = new System.Drawing.Size(200, 20);
            this.cboCategory.TabIndex = 1;
            // 
            // ProductQueryFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ProductQueryFrm";
            this.Text = "产品查询";
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategory.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
