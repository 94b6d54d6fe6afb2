/*
 * Shows a dialog for entering or editing one repair-check record for a product serial number. On
 * load it applies defaults, binds the problem combo through DataControlHelper, then overwrites the
 * fields from TestProductManager.Get when a record comes back. Saving checks the problem, reason
 * and solution fields in turn, calls Add when ProblemId is zero or less and Update otherwise,
 * raises DataChanged with a success argument and closes the form. The constructor values stay
 * fixed for the form's lifetime and feed both the load and the save.
 */
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RaldeRel
{
    public class AddRepairCheckFrm : BaseFrm
    {
        /// <summary>
        /// Public delegate field, not an event; the owning form assigns it to hear about saves, and
        /// it stays null if nobody assigns it.
        /// </summary>
        public DataProblemChangedEventHandler DataChanged;

        /// <summary>
        /// A ProblemId of zero or below means a new record; a positive value selects the record to
        /// load and update.
        /// </summary>
        int ProblemId = 0; string SerialNumber, OrderGuid;
        RepairState State;

        /// <summary>
        /// 新增、修改返修检测信息
        /// </summary>
        /// <param name="state">检测所在的流程</param>
        /// <param name="serialNumber">产品流水号</param>
        /// <param name="problemId">检测信息编号，0为新增</param>
        /// <param name="orderGuid">单据标识</param>
        public AddRepairCheckFrm(RepairState state, string serialNumber, int problemId, string orderGuid)
        {
            InitializeComponent();
            State = state;
            SerialNumber = serialNumber;
            ProblemId = problemId;
            OrderGuid = orderGuid;
        }

        private void AddRepairCheckFrm_Load(object sender, EventArgs e)
        {
            this.SetFromInfo(this, "新增、修改返修检测信息", null);//设置标题栏图标
            // Defaults must be set first so LoadData can overwrite the date and fields with stored
            // values.
            LoadDefaultData();
            this.LoadData();
        }

        #region 页面控制事件
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Checks stop at the first empty field and show a message naming that field's label,
            // so nothing is saved until all three fields have text.
            if (!cboProductProblems.Text.HasValue())
            {
                MsgBox(lblTestContent.Text, MsgType.NotEmpty, null);
            }
            else if (cboProductProblems.Text == "")
            {
                MsgBox(lblTestContent.Text, MsgType.NotEmpty, null);
            }
            else if (!txtReasonContent.Text.HasValue())
            {
                MsgBox(lblReasonContent.Text, MsgType.NotEmpty, null);
            }
            else if (!txtResolventContent.Text.HasValue())
            {
                MsgBox(lblResolventContent.Text, MsgType.NotEmpty, null);
            }
            else
            {
                // Example: a form opened with problemId 0 takes the Add branch, and one opened
                // with 15 updates record 15; in both branches the chosen problem's id is read from
                // the combo's Tag, with ToInt(0) supplying 0 when Tag can't be converted.
                if (ProblemId <= 0)
                {
                    //新增
                    TestProductManager.Add(
                        State, SerialNumber,
                        cboProductProblems.Tag.ToInt(0), cboProductProblems.Text,
                        txtReasonContent.Text, txtResolventContent.Text,
                        txtFeeMoney.Value,
                        string.Empty, OrderGuid);

                }
                else
                {
                    //修改
                    TestProductManager.Update(ProblemId,
                        cboProductProblems.Tag.ToInt(0), cboProductProblems.Text,
                        txtReasonContent.Text, txtResolventContent.Text,
                        txtFeeMoney.Value,
                        OrderGuid, string.Empty);
                }

                // Raised only after Add or Update returns, so a subscriber can refresh its list
                // before the dialog closes.
                DataProblemEventArgs args = new DataProblemEventArgs(true, null);
                OnChanged(args);//触发事件
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region 初始化+数据加载
        private void LoadData()
        {
            // When Get returns null, the defaults from LoadDefaultData remain, as for a new
            // record.
            VProductProblemsList Item = TestProductManager.Get(ProblemId);
            if (Item != null)
            {
                this.txtDt.DateTime = Item.UpdatedDt;
                this.cboProductProblems.Tag = Item.ProblemId;
                this.cboProductProblems.Text = Item.TestContent;
                this.txtReasonContent.Text = Item.ReasonContent;
                this.txtResolventContent.Text = Item.ResolventContent;
                // A null stored fee shows as 0.
                this.txtFeeMoney.Value = Item.FeeMoney ?? 0;
            }
        }
        private void LoadDefaultData()
        {
            #region 默认设置
            this.txtDt.SetFormatDate("yyyy-MM-dd");
            // Today's date is only a default; LoadData replaces it with the record's UpdatedDt.
            this.txtDt.DateTime = DateTime.Now;
            DataControlHelper.SetDataGrid(this.cboProductProblems, ModuleID.ProductProblemsHelper, ComboboxEditStyle.SelectOnly, (ButtonPredefines)9);

            #endregion
        }
        #endregion

        #region 从页面获得对象+修改释放
        public override bool PreProcessMessage(ref Message msg)
        {
            // Returning false reports every message as not handled here and skips the base class
            // preprocessing.
            return false;
        }
        #endregion

        #region 自定义事件
        private void OnChanged(DataProblemEventArgs e)
        {
            // The null check keeps a save from throwing when no handler was assigned.
            if (DataChanged != null)
            {
                this.DataChanged(e);
            }
        }
        #endregion

        #region 释放码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRepairCheckFrm));
            this.txtDt = new DevExpress.XtraEditors.DateEdit();
            this.lblFeeDt = new DevExpress.XtraEditors.LabelControl();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtResolventContent = new DevExpress.XtraEditors.MemoEdit();
            this.txtReasonContent = new DevExpress.XtraEditors.MemoEdit();
            this.cboProductProblems = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblResolventContent = new DevExpress.XtraEditors.LabelControl();
            this.lblReasonContent = new DevExpress.XtraEditors.LabelControl();
            this.lblTestContent = new DevExpress.XtraEditors.LabelControl();
            this.txtFeeMoney = new DevExpress.XtraEditors.SpinEdit();
            this.lblFeeMoney = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeMoney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResolventContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReasonContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProductProblems.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDt
            // 
            this.txtDt.EditValue = null;
            this.txtDt.Location = new System.Drawing.Point(86, 26);
            this.txtDt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDt.Name = "txtDt";
            this.txtDt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDt.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDt.Size = new System.Drawing.Size(154, 24);
            this.txtDt.TabIndex = 120;
            // 
            // lblFeeDt
            // 
            this.lblFeeDt.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblFeeDt.Location = new System.Drawing.Point(17, 26);
            this.lblFeeDt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblFeeDt.Name = "lblFeeDt";
            this.lblFeeDt.Size = new System.Drawing.Size(30, 18);
            this.lblFeeDt.TabIndex = 127;
            this.lblFeeDt.Text = "日期:";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(284, 454);
            this.btnNew.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(91, 30);
            this.btnNew.TabIndex = 134;
            this.btnNew.Text = "保存";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(404, 454);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 30);
            this.btnClose.TabIndex = 134;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtFeeMoney);
            this.groupControl1.Controls.Add(this.lblFeeMoney);
            this.groupControl1.Controls.Add(this.txtResolventContent);
            this.groupControl1.Controls.Add(this.txtReasonContent);
            this.groupControl1.Controls.Add(this.cboProductProblems);
            this.groupControl1.Controls.Add(this.lblResolventContent);
            this.groupControl1.Controls.Add(this.lblReasonContent);
            this.groupControl1.Controls.Add(this.lblTestContent);
            this.groupControl1.Controls.Add(this.lblFeeDt);
            this.groupControl1.Controls.Add(this.txtDt);
            this.groupControl1.Location = new System.Drawing.Point(17, 13);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(756, 424);
            this.groupControl1.TabIndex = 135;
            this.groupControl1.Text = "groupControl1";
            // 
            // txtResolventContent
            // 
            this.txtResolventContent.Location = new System.Drawing.Point(86, 232);
            this.txtResolventContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtResolventContent.Name = "txtResolventContent";
            this.txtResolventContent.Size = new System.Drawing.Size(647, 136);
            this.txtResolventContent.TabIndex = 130;
            this.txtResolventContent.UseOptimizedRendering = true;
            // 
            // txtReasonContent
            // 
            this.txtReasonContent.Location = new System.Drawing.Point(86, 103);
            this.txtReasonContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReasonContent.Name = "txtReasonContent";
            this.txtReasonContent.Size = new System.Drawing.Size(647, 121);
            this.txtReasonContent.TabIndex = 130;
            this.txtReasonContent.UseOptimizedRendering = true;
            // 
            // cboProductProblems
            // 
            this.cboProductProblems.Location = new System.Drawing.Point(86, 64);
            this.cboProductProblems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboProductProblems.Name = "cboProductProblems";
            this.cboProductProblems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboProductProblems.Size = new System.Drawing.Size(326, 24);
            this.cboProductProblems.TabIndex = 129;
            // 
            // lblResolventContent
            // 
            this.lblResolventContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblResolventContent.Location = new System.Drawing.Point(17, 232);
            this.lblResolventContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblResolventContent.Name = "lblResolventContent";
            this.lblResolventContent.Size = new System.Drawing.Size(60, 18);
            this.lblResolventContent.TabIndex = 128;
            this.lblResolventContent.Text = "解决办法:";
            // 
            // lblReasonContent
            // 
            this.lblReasonContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblReasonContent.Location = new System.Drawing.Point(17, 103);
            this.lblReasonContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblReasonContent.Name = "lblReasonContent";
            this.lblReasonContent.Size = new System.Drawing.Size(60, 18);
            this.lblReasonContent.TabIndex = 128;
            this.lblReasonContent.Text = "原因分析:";
            // 
            // lblTestContent
            // 
            this.lblTestContent.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTestContent.Location = new System.Drawing.Point(17, 64);
            this.lblTestContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTestContent.Name = "lblTestContent";
            this.lblTestContent.Size = new System.Drawing.Size(60, 18);
            this.lblTestContent.TabIndex = 128;
            this.lblTestContent.Text = "检测结果:";
            // 
            // txtFeeMoney
            // 
            this.txtFeeMoney.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFeeMoney.Location = new System.Drawing.Point(86, 376);
            this.txtFeeMoney.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFeeMoney.Name = "txtFeeMoney";
            this.txtFeeMoney.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFeeMoney.Properties.MaxLength = 8;
            this.txtFeeMoney.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtFeeMoney.Properties.MinValue = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
            this.txtFeeMoney.Size = new System.Drawing.Size(154, 24);
            this.txtFeeMoney.TabIndex = 132;
            // 
            // lblFeeMoney
            // 
            this.lblFeeMoney.Location = new System.Drawing.Point(17, 380);
            this.lblFeeMoney.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblFeeMoney.Name = "lblFeeMoney";
            this.lblFeeMoney.Size = new System.Drawing.Size(30, 18);
            this.lblFeeMoney.TabIndex = 131;
            this.lblFeeMoney.Text = "费用:";
            // 
            // AddRepairCheckFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 499);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRepairCheckFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增、修改返修检测信息";
            this.Load += new System.EventHandler(this.AddRepairCheckFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeMoney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResolventContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReasonContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProductProblems.Properties)).EndInit();
            this.ResumeLayout(false);

        }
      
    
        #endregion

        /// <summary>
        /// Holds designer-created components; it stays null unless one is added, which is why
        /// Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DateEdit txtDt;
        private DevExpress.XtraEditors.LabelControl lblFeeDt;

        private DevExpress.XtraEditors.SimpleButton btnNew;

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit txtResolventContent;
        private DevExpress.XtraEditors.MemoEdit txtReasonContent;
        private DevExpress.XtraEditors.ComboBoxEdit cboProductProblems;
        private DevExpress.XtraEditors.LabelControl lblResolventContent;
        private DevExpress.XtraEditors.LabelControl lblReasonContent;
        private DevExpress.XtraEditors.LabelControl lblTestContent;
        private DevExpress.XtraEditors.SpinEdit txtFeeMoney;
        private DevExpress.XtraEditors.LabelControl lblFeeMoney;

    }
}
