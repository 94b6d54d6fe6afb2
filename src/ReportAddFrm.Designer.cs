namespace RaldeRel
{
    partial class ReportAddFrm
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

        private void InitializeComponent()
        {
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.txtFile = new DevExpress.XtraEditors.ButtonEdit();
            this.lblRptFile = new DevExpress.XtraEditors.LabelControl();
            this.txtModuleID = new DevExpress.XtraEditors.TextEdit();
            this.lblRptName = new DevExpress.XtraEditors.LabelControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblRptTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblPrinter = new DevExpress.XtraEditors.LabelControl();
            this.chkDefaultPrinter = new DevExpress.XtraEditors.CheckEdit();
            this.txtPrinterName = new DevExpress.XtraEditors.TextEdit();
            this.lstPrinter = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrinterName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstPrinter);
            this.groupBox1.Controls.Add(this.chkDefaultPrinter);
            this.groupBox1.Controls.Add(this.txtPrinterName);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.lblPrinter);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Controls.Add(this.lblRptFile);
            this.groupBox1.Controls.Add(this.txtModuleID);
            this.groupBox1.Controls.Add(this.lblRptName);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.lblRptTitle);
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 253);
            this.groupBox1.TabIndex = 0;
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(83, 90);
            this.txtFile.Name = "txtFile";
            this.txtFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtFile.Properties.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(264, 20);
            this.txtFile.TabIndex = 2;
            this.txtFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtFile_ButtonClick);
            // 
            // lblRptFile
            // 
            this.lblRptFile.Location = new System.Drawing.Point(15, 90);
            this.lblRptFile.Name = "lblRptFile";
            this.lblRptFile.Size = new System.Drawing.Size(48, 14);
            this.lblRptFile.TabIndex = 0;
            this.lblRptFile.Text = "报表文件";
            // 
            // txtModuleID
            // 
            this.txtModuleID.Location = new System.Drawing.Point(83, 30);
            this.txtModuleID.Name = "txtModuleID";
            this.txtModuleID.Properties.ReadOnly = true;
            this.txtModuleID.Size = new System.Drawing.Size(264, 20);
            this.txtModuleID.TabIndex = 1;
            // 
            // lblRptName
            // 
            this.lblRptName.Location = new System.Drawing.Point(15, 30);
            this.lblRptName.Name = "lblRptName";
            this.lblRptName.Size = new System.Drawing.Size(48, 14);
            this.lblRptName.TabIndex = 0;
            this.lblRptName.Text = "所属模块";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(83, 60);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(264, 20);
            this.txtTitle.TabIndex = 1;
            // 
            // lblRptTitle
            // 
            this.lblRptTitle.Location = new System.Drawing.Point(15, 60);
            this.lblRptTitle.Name = "lblRptTitle";
            this.lblRptTitle.Size = new System.Drawing.Size(48, 14);
            this.lblRptTitle.TabIndex = 0;
            this.lblRptTitle.Text = "报表名称";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(175, 276);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(87, 27);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "保存";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(288, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblPrinter
            // 
            this.lblPrinter.Location = new System.Drawing.Point(15, 145);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Size = new System.Drawing.Size(60, 14);
            this.lblPrinter.TabIndex = 3;
            this.lblPrinter.Text = "打印机名称";
            // 
            // chkDefaultPrinter
            // 
            this.chkDefaultPrinter.Location = new System.Drawing.Point(83, 120);
            this.chkDefaultPrinter.Name = "chkDefaultPrinter";
            this.chkDefaultPrinter.Properties.Caption = "使用默认打印机";
            this.chkDefaultPrinter.Size = new System.Drawing.Size(264, 19);
            this.chkDefaultPrinter.TabIndex = 5;
            this.chkDefaultPrinter.CheckedChanged += new System.EventHandler(this.chkDefaultPrinter_CheckedChanged);
            // 
            // txtPrinterName
            // 
            this.txtPrinterName.Location = new System.Drawing.Point(83, 145);
            this.txtPrinterName.Name = "txtPrinterName";
            this.txtPrinterName.Properties.ReadOnly = true;
            this.txtPrinterName.Size = new System.Drawing.Size(264, 20);
            this.txtPrinterName.TabIndex = 4;
            // 
            // lstPrinter
            // 
            this.lstPrinter.Location = new System.Drawing.Point(83, 171);
            this.lstPrinter.Name = "lstPrinter";
            this.lstPrinter.Size = new System.Drawing.Size(264, 70);
            this.lstPrinter.TabIndex = 6;
            this.lstPrinter.SelectedIndexChanged += new System.EventHandler(this.lstPrinter_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 171);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "打印机列表";
            // 
            // ReportAddFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 310);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportAddFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表导入";
            this.Load += new System.EventHandler(this.ReportAddFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModuleID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrinterName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPrinter)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.LabelControl lblRptTitle;
        private DevExpress.XtraEditors.LabelControl lblRptFile;
        private DevExpress.XtraEditors.TextEdit txtModuleID;
        private DevExpress.XtraEditors.LabelControl lblRptName;
        private DevExpress.XtraEditors.ButtonEdit txtFile;
        private DevExpress.XtraEditors.CheckEdit chkDefaultPrinter;
        private DevExpress.XtraEditors.LabelControl lblPrinter;
        private DevExpress.XtraEditors.TextEdit txtPrinterName;
        private DevExpress.XtraEditors.ListBoxControl lstPrinter;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
