/*
 * A developer-only window whose buttons open other tool forms, read a hardware dongle ID and
 * optionally copy it to the clipboard, and run a typed SQL statement once a passphrase matches.
 * The designer code builds every control and attaches each click handler and the Load handler, so
 * the handlers below only run after InitializeComponent. The static KDItems list pairs a display
 * label with a code and does not depend on any form instance.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;

#endregion

namespace RaldeRel
{
    /// <summary>
    ///     开发预留窗口
    /// </summary>
    public class DevFrm : BaseFrm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton btnAuth;
        private DevExpress.XtraEditors.SimpleButton btnToolbar;
        private DevExpress.XtraEditors.SimpleButton btnGrid;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnUpdateGrid;
        private DevExpress.XtraEditors.SimpleButton btnGetDogID;
        /// <summary>
        /// Masked with '*'; its exact text decides whether btnExecSql_Click runs the SQL.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnExecSql;
        /// <summary>
        /// Multi-line input whose trimmed text is sent to DatabaseManager.ExecSql.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtSQL;

        public DevFrm()
        {
            // Must run first: it creates the controls and subscribes the click and Load handlers,
            // so without it every field stays null and no handler fires.
            InitializeComponent();
        }

        /// <summary>
        ///     窗体加载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevFrm_Load(
            object sender,
            EventArgs e)
        {
            // Runs on Load, passing this form, a warning that the window is for development
            // testing and must be kept confidential, and null as the third argument.
            SetFromInfo(this,
                 "注意：此窗口用于开发调用测试，需要保密！",
                 null);
        }

        /// <summary>
        ///     自定义网格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGrid_Click(
            object sender,
            EventArgs e)
        {
            // Show is modeless, so each click opens another independent window and this form stays
            // usable; the toolbar and permission buttons below behave the same way.
            new GridSettingHelperFrm().Show();
        }

        /// <summary>
        ///     自定义工具栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToolbar_Click(
            object sender,
            EventArgs e)
        {
            new BarHelperFrm().Show();
        }

        /// <summary>
        ///     更新功能权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAuth_Click(
            object sender,
            EventArgs e)
        {
            new ModuleActionFrm().Show();
        }

        /// <summary>
        ///     桌面图标项配置
        /// </summary>
        public static List<KDItem> KDItems
        {
            get
            {
                // Each get builds a new list, so a caller that changes it does not affect later
                // reads; entries keep this order and repeated labels or codes are not filtered
                // out.
                return new List<KDItem>
                {
                    new KDItem("规格", "hk_3c_norm_ctl"),
                    new KDItem("客户品牌", "sk_cust_brand_ctl"),
                    new KDItem("营业部设置", "bd_sales_depart_ctl"),
                    new KDItem("基础数据/信息账单/客户品牌", "sk_cust_brand_ctl"),
                    new KDItem("账单", "sk_cust_brand_ctl"),
                    new KDItem("账单", "bi_billtask_ctl"),
                    new KDItem("业务单元", "bd_salesunitHome"),
                    new KDItem("物料保质期限", "hk_prod_guarantee_period_ctl"),
                    new KDItem("基础数据/信息账单/物料品牌", "hk_prod_brand_ctl"),
                    new KDItem("地区配置信息", "bd_area_ctl"),
                    new KDItem("基础数据/信息账单/物料子类", "hk_prodsubtype_ctl"),
                    new KDItem("基础数据/信息账单/物料属性", "hk_price_commodity_ctl"),
                    new KDItem("市场参数设置", "hk_marketparame_ctl"),
                    new KDItem("基础数据/信息账单/物料保质期", "hk_prod_guarantee_period_ctl"),
                    new KDItem("内码清空", "da_innercode_ctl"),
                    new KDItem("基础数据/信息账单/市场参数", "基础数据/信息账单/市场参数"),
                    new KDItem("基础数据/信息账单/地区配置", "bd_area_ctl"),
                    new KDItem("图片管理", "picture_manage_ctl"),
                    new KDItem("文档管理", "cm_docmanage_ctl"),
                    new KDItem("基础数据/信息账单/规格", "hk_3c_norm_ctl"),
                    new KDItem("硬件分配详情", "hk_asset_allot"),
                    new KDItem("工程硬件信息", "hk_gcsku_ctl"),
                    new KDItem("基础数据/信息账单/物料型号属性", "hk_prod_model_sales_ctl"),
                    new KDItem("工行产品清单", "da_gh_ctl")
                };
            }
        }

        /// <summary>
        ///     更新 grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateGrid_Click(
            object sender,
            EventArgs e)
        {
        }

        /// <summary>
        ///     获取加密狗ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDogID_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                // Any exception from reading the ID, or from the clipboard call, goes to the catch
                // below instead of escaping the click.
                var id = DogHelper.GetID();
                // The ID is copied only when the Ask-type MsgBox returns true.
                if (MsgBox("狗ID：" + id + "\r\n\r\n是否复制到剪贴板？",
                    MsgType.Ask))
                {
                    // The single-argument overload puts the ID on the clipboard without keeping it
                    // there after the application exits.
                    Clipboard.SetDataObject(id);
                }
            }
            catch (Exception ex)
            {
                // Only the exception's Message is shown; the stack trace is discarded.
                MsgBox("获取狗ID失败！原因：\r\n" + ex.Message);
            }
        }

        /// <summary>
        ///     执行SQL语句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecSql_Click(
            object sender,
            EventArgs e)
        {
            // Exact, case-sensitive comparison with no trimming, so a trailing space in the
            // passphrase fails and the SQL text is never read.
            if (txtPassword.Text != "gz508")
            {
                MsgBox("口令错误！");
                return;
            }
            // Trimming makes a memo holding only whitespace count as empty, and that case returns
            // without any message.
            var sql = txtSQL.Text.Trim();
            if (string.IsNullOrEmpty(sql))
            {
                return;
            }
            // Whatever ExecSql returns is shown as the message. No try/catch here, unlike the
            // dog-ID handler, so anything it throws leaves this handler.
            MsgBox(DatabaseManager.ExecSql(sql));
        }

        protected override void Dispose(
            bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called so the base form releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAuth = new DevExpress.XtraEditors.SimpleButton();
            this.btnToolbar = new DevExpress.XtraEditors.SimpleButton();
            this.btnGrid = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnUpdateGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetDogID = new DevExpress.XtraEditors.SimpleButton();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnExecSql = new DevExpress.XtraEditors.SimpleButton();
            this.txtSQL = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAuth
            // 
            this.btnAuth.Location = new System.Drawing.Point(59, 190);
            this.btnAuth.Name = "btnAuth";
            this.btnAuth.Size = new System.Drawing.Size(177, 50);
            this.btnAuth.TabIndex = 17;
            this.btnAuth.Text = "更新功能权限";
            this.btnAuth.Click += new System.EventHandler(this.btnAuth_Click);
            // 
            // btnToolbar
            // 
            this.btnToolbar.Location = new System.Drawing.Point(59, 116);
            this.btnToolbar.Name = "btnToolbar";
            this.btnToolbar.Size = new System.Drawing.Size(177, 50);
            this.btnToolbar.TabIndex = 15;
            this.btnToolbar.Text = "自定义工具栏";
            this.btnToolbar.Click += new System.EventHandler(this.btnToolbar_Click);
            // 
            // btnGrid
            // 
            this.btnGrid.Location = new System.Drawing.Point(59, 42);
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.Size = new System.Drawing.Size(177, 50);
            this.btnGrid.TabIndex = 16;
            this.btnGrid.Text = "自定义 Grid 网格";
            this.btnGrid.Click += new System.EventHandler(this.btnGrid_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(23, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 36);
            this.label1.TabIndex = 18;
            this.label1.Text = "1、配置好 GridSetting.xml 文件，把公共的代码，\r\n   共享到另一份代码库中";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnGrid);
            this.groupControl1.Controls.Add(this.btnToolbar);
            this.groupControl1.Controls.Add(this.btnAuth);
            this.groupControl1.Location = new System.Drawing.Point(26, 70);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(298, 268);
            this.groupControl1.TabIndex = 19;
            this.groupControl1.Text = "其它功能";
            // 
            // btnUpdateGrid
            // 
            this.btnUpdateGrid.Location = new System.Drawing.Point(85, 357);
            this.btnUpdateGrid.Name = "btnUpdateGrid";
            this.btnUpdateGrid.Size = new System.Drawing.Size(177, 50);
            this.btnUpdateGrid.TabIndex = 20;
            this.btnUpdateGrid.Text = "更新 XtraGrid 皮肤程序集";
            this.btnUpdateGrid.Visible = false;
            this.btnUpdateGrid.Click += new System.EventHandler(this.btnUpdateGrid_Click);
            // 
            // btnGetDogID
            // 
            this.btnGetDogID.Location = new System.Drawing.Point(85, 357);
            this.btnGetDogID.Name = "btnGetDogID";
            this.btnGetDogID.Size = new System.Drawing.Size(177, 50);
            this.btnGetDogID.TabIndex = 21;
            this.btnGetDogID.Text = "获取加密狗ID";
            this.btnGetDogID.Click += new System.EventHandler(this.btnGetDogID_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(370, 316);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(298, 20);
            this.txtPassword.TabIndex = 23;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(342, 72);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(22, 14);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "手工SQL:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(340, 319);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 24;
            this.labelControl2.Text = "口令:";
            // 
            // btnExecSql
            // 
            this.btnExecSql.Location = new System.Drawing.Point(775, 315);
            this.btnExecSql.Name = "btnExecSql";
            this.btnExecSql.Size = new System.Drawing.Size(75, 23);
            this.btnExecSql.TabIndex = 25;
            this.btnExecSql.Text = "执行";
            this.btnExecSql.Click += new System.EventHandler(this.btnExecSql_Click);
            // 
            // txtSQL
            // 
            this.txtSQL.Location = new System.Drawing.Point(370, 69);
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Size = new System.Drawing.Size(480, 240);
            this.txtSQL.TabIndex = 23;
            // 
            // DevFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 670);
            this.Controls.Add(this.btnExecSql);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnGetDogID);
            this.Controls.Add(this.btnUpdateGrid);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSQL);
            this.Name = "DevFrm";
            this.Text = "DevFrm";
            this.Load += new System.EventHandler(this.DevFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQL.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
