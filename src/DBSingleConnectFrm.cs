/*
 * Lets the user pick a SQL Server instance, check that it can be reached, and install the product
 * database on it if it is missing. The load handler fills the server box from the saved JSON
 * setting. The test and OK buttons open a connection or check that the database exists, and save
 * the server name back to that setting. When the database is absent and the user agrees,
 * ThreadCreateDB runs CreateDB on a new thread. CreateDB reports progress through SetStatusInfo
 * and SetEnabled, which hand their work to the UI thread with Invoke.
 */
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DBM;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace RaldeRel
{
    /// <summary>
    /// 数据库独立安装
    /// </summary>
    public class DBSingleConnectFrm : BaseFrm
    {
        public DBSingleConnectFrm()
        {
            InitializeComponent();
        }

        #region 启动
        /// <summary>
        /// 加载
        /// </summary>
        private void DBSingleConnectFrm_Load(object sender, EventArgs e)
        {
            // This is a static setting, so it turns off cross-thread control checks for the whole
            // process, not just this form. The worker thread still sends its status and button
            // updates through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            SetFromInfo(this, "数据库单独安装");
            // Restores the server saved by an earlier successful test or OK click, so the user
            // does not have to retype it.
            cboServer.Text = JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBServer);
            txtDatabase.Text = ProductItem.DatabaseName;
            if (string.IsNullOrWhiteSpace(cboServer.Text))
            {
                // If no server was ever saved, the box starts with this fixed name instead of
                // being empty.
                cboServer.Text = "DEFAULT_SERVER";
            }
            if (string.IsNullOrWhiteSpace(txtDatabase.Text))
            {
                txtDatabase.Text = ProductItem.DatabaseName;
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 测试连接
        /// </summary>
        private void btnTryConnect_Click(object sender, EventArgs e)
        {
            string Server = string.Empty;
            // Whitespace-only input counts as empty, so the box is focused and its text selected
            // for retyping.
            if (string.IsNullOrWhiteSpace(cboServer.Text))
            {
                BaseFrm.MsgBox(lblServer.Text, MsgType.NotEmpty);
                cboServer.Focus();
                cboServer.SelectAll();
                return;
            }
            else
            {
                Server = cboServer.Text.Trim();
            }
            // The test connects to master rather than the product database, so it still succeeds
            // on a server where that database has not been created yet.
            string ConnectionString = string.Format("Server={0};Database=master;User ID=sa;Password=YOUR_PASSWORD", Server);
            Cursor = Cursors.No;
            SqlConnection conn = new SqlConnection(ConnectionString);
            try
            {
                conn.Open();
                // The server name is saved only after Open succeeds, so a server that cannot be
                // reached is never stored as the default.
                JsonExtensions.Update(JsonConfigType.Database, SettingName.DefaultDBServer, Server, "");
                if (new Helper(Server).ExistsDB(ProductItem.DatabaseName))
                {
                    SetStatusInfo("数据库已存在");
                }
                else
                {
                    if (BaseFrm.MsgBox("数据库不存在，是否执行安装数据库程序", MsgType.Ask))
                    {
                        // The creation thread is started and the handler returns at once; the
                        // finally block below then runs while installation continues in the
                        // background.
                        ThreadCreateDB();
                    }
                }
            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox("测试连接失败：" + Environment.NewLine + ex.Message, MsgType.Msg);
            }
            finally
            {
                Cursor = Cursors.Default;
                // Clears the pool for this connection string, so the test connection is dropped
                // instead of being kept for reuse.
                SqlConnection.ClearPool(conn);
                conn.Dispose();
            }
            return;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.No;
            try
            {
                string Server = cboServer.Text.Trim();
                // Unlike the test button, this saves the server before checking anything, and the
                // save stays even if ExistsDB then throws.
                JsonExtensions.Update(JsonConfigType.Database, SettingName.DefaultDBServer, Server, "");
                if (new Helper(Server).ExistsDB(ProductItem.DatabaseName))
                {
                    // The local default connection is set and the form closed only when the
                    // product database already exists on the chosen server.
                    CommonHelper.SetDBLocalDefaultConnect();
                    SetStatusInfo("数据库已正确连接");
                    this.Close();
                }
                else
                {
                    if (BaseFrm.MsgBox("数据库不存在，是否执行安装数据库程序", MsgType.Ask))
                    {
                        ThreadCreateDB();
                        // The log entry is written as soon as the thread starts, before anyone
                        // knows whether creation worked.
                        String txt = String.Format("数据库连接修改：用户{0}-{1}", Server, ProductItem.DatabaseName);
                        //记录修改日志
                        LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, txt);
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                BaseFrm.MsgBox(ex.Message, MsgType.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 数据库建立
        /// <summary>
        /// 启动线程
        /// </summary>
        private void ThreadCreateDB()
        {
            // The thread keeps the default IsBackground value of false, so the process stays alive
            // until CreateDB finishes even if the form is closed.
            new Thread(new ThreadStart(CreateDB)).Start();
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        private void CreateDB()
        {
            try
            {
                SetEnabled(false);
                SetStatusInfo("正在创建数据库");
                // This runs on the worker thread, so the combo box text is read on the UI thread
                // through Invoke.
                string Server = (string)Invoke(new Func<string>(() => cboServer.Text.Trim()));
                Helper dbm = new Helper(Server);
                // Existence is checked again because the database may have appeared between the
                // user's prompt and the start of this thread.
                if (dbm.ExistsDB(ProductItem.DatabaseName))
                {
                    SetStatusInfo("数据库已存在");
                    return;
                }

                //获取数据文件路径
                string DataFilesPath = string.Format(@"{0}\DataFiles", Application.StartupPath);
                string errInfo = string.Empty;
                SetStatusInfo("正在创建数据库");
                dbm.CreateDataBaseTable();
                //服务器创建数据库
                string DatabaseName = "DATABASE_NAME";
                // The && short-circuits, so AddDB runs only when GetAccountByName returns null. If
                // an account is found, the code goes straight to importing the data files.
                if (dbm.GetAccountByName(ProductItem.DatabaseName) == null && !dbm.AddDB(DatabaseName, ProductItem.DatabaseName, true))
                {
                    errInfo = @"添加数据库失败";
                    BaseFrm.MsgBox(errInfo, MsgType.Error);
                }
                else
                {
                    //导入数据库
                    if (!dbm.CreateDatabase(DatabaseName, ProductItem.DatabaseName, DataFilesPath, out errInfo))
                    {
                        BaseFrm.MsgBox(errInfo, MsgType.Error);
                        return;
                    }
                    else
                    {
                        SetStatusInfo("正在创建数据库用户");
                        // The order is user, then views, then tables, all on the product database;
                        // each step runs only after the import above succeeds.
                        dbm.CreateDBUser(ProductItem.DatabaseName, "DATABASE_USER", SettingName.DatabaseUserPassword);
                        SetStatusInfo("正在生成视图");
                        dbm.CreateView(ProductItem.DatabaseName);
                        SetStatusInfo("正在生成表");
                        dbm.CreateTable(ProductItem.DatabaseName);
                        SetStatusInfo("完成创建数据库");
                        JsonExtensions.Update(JsonConfigType.Database, SettingName.DefaultDBServer, Server, "");
                        SetStatusInfo("数据库已正确连接");
                        BaseFrm.MsgBox("数据库安装成功，程序已经可以正常使用", MsgType.Msg);
                    }
                }
            }
            catch (Exception ex)
            {
                SetStatusInfo("数据库安装失败：" + ex.Message);
                BaseFrm.MsgBox(ex.Message, MsgType.Error);
            }
            finally
            {
                // Runs after every path, including early returns and exceptions, so the buttons
                // are always enabled again.
                SetEnabled(true);
            }
        }

        /// <summary>
        /// 设置状态栏提示
        /// </summary>
        private void SetStatusInfo(string value)
        {
            // Invoke is synchronous, so the worker thread waits until the label has been updated
            // before it goes on.
            if (InvokeRequired)
            {
                Invoke(new Action<string>(SetStatusInfo), value);
                return;
            }
            this.tssInfo.Text = value;
            // Refresh repaints the status strip at once, so the message shows even while the UI
            // thread is busy, for example during the server search.
            stus.Refresh();
        }

        /// <summary>
        /// 设置可用状态
        /// </summary>
        private void SetEnabled(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(SetEnabled), enable);
                return;
            }
            // Only the OK, Cancel and test buttons are toggled; the automatic server search button
            // stays enabled during installation.
            this.btnOK.Enabled = enable;
            this.btnCancel.Enabled = enable;
            this.btnTryConnect.Enabled = enable;
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// 自动搜索服务器
        /// </summary>
        private void btnAutoServer_Click(object sender, EventArgs e)
        {
            SetStatusInfo("正在搜索服务器名称");
            // The search runs on the UI thread and blocks the form until it ends; the earlier
            // Refresh makes the first status message visible before that happens.
            CommonHelper.LoadServerName(cboServer);
            SetStatusInfo("搜索服务器名称成功");
        }
        #endregion

        #region 自动生成代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only for an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblServer = new DevExpress.XtraEditors.LabelControl();
            this.lblDatabase = new DevExpress.XtraEditors.LabelControl();
            this.txtDatabase = new DevExpress.XtraEditors.TextEdit();
            this.btnTryConnect = new DevExpress.XtraEditors.SimpleButton();
            this.stus = new System.Windows.Forms.StatusStrip();
            this.tssInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnAutoServer = new DevExpress.XtraEditors.SimpleButton();
            this.cboServer = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabase.Properties)).BeginInit();
            this.stus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboServer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(165, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(255, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(30, 20);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(36, 14);
            this.lblServer.TabIndex = 1;
            this.lblServer.Text = "服务器";
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(30, 60);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(36, 14);
            this.lblDatabase.TabIndex = 1;
            this.lblDatabase.Text = "数据库";
            // 
            // txtDatabase
            // 
            this.txtDatabase.EditValue = "DB_NAME";
            this.txtDatabase.Location = new System.Drawing.Point(90, 60);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Properties.ReadOnly = true;
            this.txtDatabase.Size = new System.Drawing.Size(250, 20);
            this.txtDatabase.TabIndex = 1;
            // 
            // btnTryConnect
            // 
            this.btnTryConnect.Location = new System.Drawing.Point(30, 90);
            this.btnTryConnect.Name = "btnTryConnect";
            this.btnTryConnect.Size = new System.Drawing.Size(80, 26);
            this.btnTryConnect.TabIndex = 2;
            this.btnTryConnect.Text = "测试连接";
            this.btnTryConnect.Click += new System.EventHandler(this.btnTryConnect_Click);
            // 
            // stus
            // 
            this.stus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssInfo});
            this.stus.Location = new System.Drawing.Point(0, 130);
            this.stus.Name = "stus";
            this.stus.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.stus.Size = new System.Drawing.Size(408, 22);
            this.stus.TabIndex = 5;
            this.stus.Text = "stus";
            // 
            // tssInfo
            // 
            this.tssInfo.Name = "tssInfo";
            this.tssInfo.Size = new System.Drawing.Size(68, 17);
            this.tssInfo.Text = "系统信息：";
            // 
            // btnAutoServer
            // 
            this.btnAutoServer.Location = new System.Drawing.Point(340, 20);
            this.btnAutoServer.Name = "btnAutoServer";
            this.btnAutoServer.Size = new System.Drawing.Size(40, 20);
            this.btnAutoServer.TabIndex = 6;
            this.btnAutoServer.Text = "自动";
            this.btnAutoServer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAutoServer.Click += new System.EventHandler(this.btnAutoServer_Click);
            // 
            // cboServer
            // 
            this.cboServer.Location = new System.Drawing.Point(90, 20);
            this.cboServer.Name = "cboServer";
            this.cboServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboServer.Size = new System.Drawing.Size(250, 20);
            this.cboServer.TabIndex = 0;
            // 
            // DBSingleConnectFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 152);
            this.Controls.Add(this.cboServer);
            this.Controls.Add(this.stus);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.btnAutoServer);
            this.Controls.Add(this.btnTryConnect);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBSingleConnectFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库单独安装";
            this.Load += new System.EventHandler(this.DBSingleConnectFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabase.Properties)).EndInit();
            this.stus.ResumeLayout(false);
            this.stus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboServer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Holds designer-created components and stays null when none are registered, which is why
        /// Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.LabelControl lblDatabase;
        private DevExpress.XtraEditors.TextEdit txtDatabase;
        private DevExpress.XtraEditors.SimpleButton btnTryConnect;
        private StatusStrip stus;
        private ToolStripStatusLabel tssInfo;
        private DevExpress.XtraEditors.SimpleButton btnAutoServer;
        private ComboBoxEdit cboServer;
        #endregion
    }
}
