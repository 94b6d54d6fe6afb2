namespace RaldeRel
{
    partial class ExcelDataImportFrm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.剪切ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbtnOpenFile = new System.Windows.Forms.ToolStripButton();
            this.tbtnReload = new System.Windows.Forms.ToolStripButton();
            this.tbtnEditFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnCheck = new System.Windows.Forms.ToolStripButton();
            this.tbtnImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.picHeader = new System.Windows.Forms.PictureBox();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.chkAutoCode = new DevExpress.XtraEditors.CheckEdit();
            this.lblAutoCode = new DevExpress.XtraEditors.LabelControl();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.pgr = new System.Windows.Forms.ProgressBar();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssInfo});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tssInfo
            // 
            this.tssInfo.Name = "tssInfo";
            this.tssInfo.Text = "就绪";
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.剪切ToolStripMenuItem,
            this.复制ToolStripMenuItem1,
            this.粘贴ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.删除行ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.cmsMain.Name = "cmsMain";
            // 
            // 剪切ToolStripMenuItem
            // 
            this.剪切ToolStripMenuItem.Name = "剪切ToolStripMenuItem";
            this.剪切ToolStripMenuItem.Text = "剪切";
            this.剪切ToolStripMenuItem.Click += new System.EventHandler(this.剪切ToolStripMenuItem_Click);
            // 
            // 复制ToolStripMenuItem1
            // 
            this.复制ToolStripMenuItem1.Name = "复制ToolStripMenuItem1";
            this.复制ToolStripMenuItem1.Text = "复制";
            this.复制ToolStripMenuItem1.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // 粘贴ToolStripMenuItem
            // 
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.Text = "粘贴";
            this.粘贴ToolStripMenuItem.Click += new System.EventHandler(this.粘贴ToolStripMenuItem_Click);
            // 
            // 删除行ToolStripMenuItem
            // 
            this.删除行ToolStripMenuItem.Name = "删除行ToolStripMenuItem";
            this.删除行ToolStripMenuItem.Text = "删除行";
            this.删除行ToolStripMenuItem.Click += new System.EventHandler(this.删除行ToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.spcMain);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolBar);
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(900, 560);
            // 
            // toolBar
            // 
            this.toolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnOpenFile,
            this.tbtnReload,
            this.tbtnEditFile,
            this.toolStripSeparator3,
            this.tbtnCheck,
            this.tbtnImport,
            this.toolStripSeparator1,
            this.tbtnHelp,
            this.toolStripSeparator2,
            this.tbtnClose,
            this.toolStripSeparator4});
            this.toolBar.Name = "toolBar";
            // 
            // tbtnOpenFile
            // 
            this.tbtnOpenFile.Name = "tbtnOpenFile";
            this.tbtnOpenFile.Text = "打开文件";
            this.tbtnOpenFile.Click += new System.EventHandler(this.tbtnOpenFile_Click);
            // 
            // tbtnReload
            // 
            this.tbtnReload.Name = "tbtnReload";
            this.tbtnReload.Text = "重新载入";
            this.tbtnReload.Click += new System.EventHandler(this.tbtnReload_Click);
            // 
            // tbtnEditFile
            // 
            this.tbtnEditFile.Name = "tbtnEditFile";
            this.tbtnEditFile.Text = "编辑文件";
            this.tbtnEditFile.Click += new System.EventHandler(this.tbtnEditFile_Click);
            // 
            // tbtnCheck
            // 
            this.tbtnCheck.Name = "tbtnCheck";
            this.tbtnCheck.Text = "验证";
            this.tbtnCheck.Click += new System.EventHandler(this.tbtnCheck_Click);
            // 
            // tbtnImport
            // 
            this.tbtnImport.Name = "tbtnImport";
            this.tbtnImport.Text = "导入";
            this.tbtnImport.Click += new System.EventHandler(this.tbtnImport_Click);
            // 
            // tbtnHelp
            // 
            this.tbtnHelp.Name = "tbtnHelp";
            this.tbtnHelp.Text = "帮助";
            this.tbtnHelp.Click += new System.EventHandler(this.tbtnHelp_Click);
            // 
            // tbtnClose
            // 
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Text = "关闭";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcMain.IsSplitterFixed = true;
            this.spcMain.Name = "spcMain";
            this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spcMain.Panel1.Controls.Add(this.picHeader);
            this.spcMain.Panel2.Controls.Add(this.dgv);
            this.spcMain.Panel2.Controls.Add(this.pgr);
            this.spcMain.Size = new System.Drawing.Size(900, 500);
            this.spcMain.SplitterDistance = 80;
            // 
            // picHeader
            // 
            this.picHeader.Controls.Add(this.lblTitle);
            this.picHeader.Controls.Add(this.lblFileName);
            this.picHeader.Controls.Add(this.txtFileName);
            this.picHeader.Controls.Add(this.chkAutoCode);
            this.picHeader.Controls.Add(this.lblAutoCode);
            this.picHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHeader.Name = "picHeader";
            this.picHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.picHeader_Paint);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 18);
            this.lblTitle.Text = "从Excel文件导入数据：第一行为列名，选择文件后先验证再导入。";
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(12, 40);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(70, 14);
            this.lblFileName.Text = "Excel文件：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(85, 37);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(480, 20);
            this.txtFileName.TabIndex = 0;
            // 
            // chkAutoCode
            // 
            this.chkAutoCode.Location = new System.Drawing.Point(590, 38);
            this.chkAutoCode.Name = "chkAutoCode";
            this.chkAutoCode.Size = new System.Drawing.Size(20, 19);
            this.chkAutoCode.TabIndex = 1;
            this.chkAutoCode.CheckedChanged += new System.EventHandler(this.chkAutoCode_CheckedChanged);
            // 
            // lblAutoCode
            // 
            this.lblAutoCode.Location = new System.Drawing.Point(612, 40);
            this.lblAutoCode.Name = "lblAutoCode";
            this.lblAutoCode.Size = new System.Drawing.Size(160, 14);
            this.lblAutoCode.Text = "导入时自动生成系统编号";
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.TabIndex = 2;
            this.dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // pgr
            // 
            this.pgr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgr.Name = "pgr";
            this.pgr.Size = new System.Drawing.Size(900, 18);
            this.pgr.Step = 1;
            this.pgr.Visible = false;
            // 
            // timerLoad
            // 
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // ExcelDataImportFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "ExcelDataImportFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据导入助手";
            this.Load += new System.EventHandler(this.ExcelDataImportFrm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmsMain.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel2.ResumeLayout(false);
            this.spcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
