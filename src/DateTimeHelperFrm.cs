/*
 * A dialog that picks a date-time, either typed into the picker or computed as the current time
 * plus an amount of days, hours or minutes, and shows a live countdown to it. Load fills the unit
 * list and default amount, then restores any value given to the constructor. Changing the amount
 * or unit recomputes the picker through SetTime. A one-second timer keeps the clock and
 * remaining-time labels current. Confirming raises OnSelectChanged with the chosen time as text,
 * clearing raises it with an empty name, and both close the form.
 */
namespace RaldeRel
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using ZalbeRio.Common;
    using ZalbeRio.DevControlEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DateTimeHelperFrm : BaseFrm
    {
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl lblDJS;
        private SimpleButton btnAddRemind;
        private SimpleButton btnCloseRemind;
        private GroupControl gpTitle;
        private DevExpress.XtraEditors.LabelControl lblCurDt;
        private DevExpress.XtraEditors.LabelControl label25;
        private DevExpress.XtraEditors.LabelControl label24;
        private DateTimePicker txtRemindDt;
        private DevExpress.XtraEditors.LabelControl label22;
        private ComboBoxEdit cboUnit;
        private SpinEdit txtAddTime;
        /// <summary>
        /// Enabled in InitializeComponent with a 1000 ms interval, so SetStatus runs about once a
        /// second for the form's whole life.
        /// </summary>
        private Timer tmrRemind;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private SimpleButton btnClose;
        /// <summary>
        /// Optional starting value. LoadData writes it into the picker after the defaults, so it
        /// replaces the computed time.
        /// </summary>
        private DateTime? OldDateTime;

        public event DataSelectEventHandler OnSelectChanged;

        public DateTimeHelperFrm(DateTime? oldValue = null)
        {
            this.InitializeComponent();
            this.OldDateTime = oldValue;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnCloseRemind_Click(object sender, EventArgs e)
        {
            // An empty Name tells the subscriber that the value was cleared, not picked.
            MyListItem aItem = new MyListItem {
                Name = string.Empty
            };
            this.OnChanged(new SelectEventArgs(true, aItem));
            base.Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Uses the same pattern as the picker's CustomFormat, so the text the subscriber gets
            // matches what was shown.
            MyListItem aItem = new MyListItem {
                Name = this.txtRemindDt.Value.ToString("yyyy-MM-dd HH:mm:ss")
            };
            this.OnChanged(new SelectEventArgs(true, aItem));
            base.Close();
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetTime();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DateTimeHelperFrm_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyData = e.KeyData;
            // KeyPreview is set, so the form sees these keys before the focused control. F5
            // confirms, and Esc or F9 cancels. The click handlers ignore their arguments, which is
            // why nulls are passed.
            if (keyData == Keys.F5)
            {
                this.btnSelect_Click(null, null);
            }
            else if ((keyData == Keys.Escape) || (keyData == Keys.F9))
            {
                this.btnCancel_Click(null, null);
            }
        }

        private void DateTimeHelperFrm_Load(object sender, EventArgs e)
        {
            base.SetFromInfo(this, "计算工具", ResImage.Clock32);
            this.LoadDefaultData();
            // LoadData must run after LoadDefaultData. Otherwise the default amount would
            // recompute the picker and overwrite the restored value.
            this.LoadData();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DateTimeHelperFrm));
            this.tmrRemind = new System.Windows.Forms.Timer(this.components);
            this.gpTitle = new DevExpress.XtraEditors.GroupControl();
            this.lblDJS = new DevExpress.XtraEditors.LabelControl();
            this.lblCurDt = new DevExpress.XtraEditors.LabelControl();
            this.label25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label24 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemindDt = new System.Windows.Forms.DateTimePicker();
            this.label22 = new DevExpress.XtraEditors.LabelControl();
            this.cboUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtAddTime = new DevExpress.XtraEditors.SpinEdit();
            this.btnCloseRemind = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRemind = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize) this.gpTitle).BeginInit();
            this.gpTitle.SuspendLayout();
            ((ISupportInitialize) this.cboUnit.Properties).BeginInit();
            ((ISupportInitialize) this.txtAddTime.Properties).BeginInit();
            base.SuspendLayout();
            this.tmrRemind.Enabled = true;
            this.tmrRemind.Interval = 0x3e8;
            this.tmrRemind.Tick += new EventHandler(this.tmrRemind_Tick);
            this.gpTitle.Controls.Add(this.lblDJS);
            this.gpTitle.Controls.Add(this.lblCurDt);
            this.gpTitle.Controls.Add(this.label25);
            this.gpTitle.Controls.Add(this.labelControl1);
            this.gpTitle.Controls.Add(this.label24);
            this.gpTitle.Controls.Add(this.txtRemindDt);
            this.gpTitle.Controls.Add(this.label22);
            this.gpTitle.Controls.Add(this.cboUnit);
            this.gpTitle.Controls.Add(this.txtAddTime);
            this.gpTitle.Location = new Point(15, 10);
            this.gpTitle.Name = "gpTitle";
            this.gpTitle.ShowCaption = false;
            this.gpTitle.Size = new Size(360, 140);
            this.gpTitle.TabIndex = 106;
            this.lblDJS.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblDJS.Appearance.ForeColor = Color.Red;
            this.lblDJS.Location = new Point(0x96, 0x65);
            this.lblDJS.Name = "lblDJS";
            this.lblDJS.Size = new Size(0x7a, 0x10);
            this.lblDJS.TabIndex = 0;
            this.lblDJS.Text = "剩余0天0时30分10秒";
            this.lblCurDt.Location = new Point(0x4b, 20);
            this.lblCurDt.Name = "lblCurDt";
            this.lblCurDt.Size = new Size(0x76, 14);
            this.lblCurDt.TabIndex = 107;
            this.lblCurDt.Text = "2017-02-21 20:30:00";
            this.label25.Location = new Point(15, 20);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x30, 14);
            this.label25.TabIndex = 103;
            this.label25.Text = "辅助计算";
            this.labelControl1.Location = new Point(15, 0x65);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x60, 14);
            this.labelControl1.TabIndex = 104;
            this.labelControl1.Text = "加上的时间长度";
            this.label24.Location = new Point(15, 0x36);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x30, 14);
            this.label24.TabIndex = 104;
            this.label24.Text = "当前时间";
            this.txtRemindDt.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.txtRemindDt.Location = new Point(0x4b, 0x36);
            this.txtRemindDt.Name = "txtRemindDt";
            this.txtRemindDt.ShowUpDown = true;
            this.txtRemindDt.Size = new Size(270, 0x16);
            this.txtRemindDt.TabIndex = 4;
            this.label22.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label22.Location = new Point(203, 0x13);
            this.label22.Name = "label22";
            this.label22.Size = new Size(8, 0x10);
            this.label22.TabIndex = 105;
            this.label22.Text = "天";
            this.cboUnit.Location = new Point(0x11e, 0x12);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboUnit.Properties.Items.AddRange(new object[] { "天", "时", "分" });
            this.cboUnit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cboUnit.Size = new Size(0x3b, 20);
            this.cboUnit.TabIndex = 3;
            this.cboUnit.SelectedIndexChanged += new EventHandler(this.cboUnit_SelectedIndexChanged);
            this.txtAddTime.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtAddTime.Location = new Point(0xda, 0x12);
            this.txtAddTime.Name = "txtAddTime";
            this.txtAddTime.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.SpinUp) });
            this.txtAddTime.Properties.MaxValue = 999999M;
            this.txtAddTime.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtAddTime.Size = new Size(0x44, 20);
            this.txtAddTime.TabIndex = 2;
            this.txtAddTime.ValueChanged += new EventHandler(this.txtAddTime_ValueChanged);
            this.btnCloseRemind.Location = new Point(15, 160);
            this.btnCloseRemind.Name = "btnCloseRemind";
            this.btnCloseRemind.Size = new Size(0x2e, 0x1b);
            this.btnCloseRemind.TabIndex = 0;
            this.btnCloseRemind.TabStop = false;
            this.btnCloseRemind.Text = "清空";
            this.btnCloseRemind.Click += new EventHandler(this.btnCloseRemind_Click);
            this.btnAddRemind.Location = new Point(0xc3, 160);
            this.btnAddRemind.Name = "btnAddRemind";
            this.btnAddRemind.Size = new Size(80, 0x1b);
            this.btnAddRemind.TabIndex = 5;
            this.btnAddRemind.Text = "确定(F5)";
            this.btnAddRemind.Click += new EventHandler(this.btnSelect_Click);
            this.btnClose.Location = new Point(0x127, 160);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 0x1b);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消(Esc)";
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(390, 0xc1);
            base.Controls.Add(this.gpTitle);
            base.Controls.Add(this.btnCloseRemind);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnAddRemind);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "DateTimeHelperFrm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "辅助计算";
            base.Load += new EventHandler(this.DateTimeHelperFrm_Load);
            base.KeyDown += new KeyEventHandler(this.DateTimeHelperFrm_KeyDown);
            ((ISupportInitialize) this.gpTitle).EndInit();
            this.gpTitle.ResumeLayout(false);
            this.gpTitle.PerformLayout();
            ((ISupportInitialize) this.cboUnit.Properties).EndInit();
            ((ISupportInitialize) this.txtAddTime.Properties).EndInit();
            base.ResumeLayout(false);
        }

        private void LoadData()
        {
            if (this.OldDateTime.HasValue)
            {
                // Assigns through Text, so the picker parses the formatted string back into its
                // value.
                this.txtRemindDt.Text = this.OldDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            this.SetStatus();
        }

        private void LoadDefaultData()
        {
            this.txtRemindDt.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.txtRemindDt.Format = DateTimePickerFormat.Custom;
            this.txtRemindDt.ShowUpDown = true;
            List<MyListItem> list = new List<MyListItem> {
                new MyListItem(1, "天"),
                new MyListItem(2, "时"),
                new MyListItem(3, "分")
            };
            ComboBoxEditHelper.LoadData(this.cboUnit, list, "", -1, -1, false);
            this.cboUnit.SelectedIndex = 0;
            this.txtAddTime.Value = 30M;
        }

        private void OnChanged(SelectEventArgs e)
        {
            // With no subscriber, confirming or clearing only closes the form.
            if (this.OnSelectChanged != null)
            {
                this.OnSelectChanged(e);
            }
        }

        private void SetRemind(bool add)
        {
        }

        private void SetStatus()
        {
            this.lblCurDt.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            DateTime time = this.txtRemindDt.Value;
            TimeSpan span = time.Subtract(DateTime.Now);
            // A target at or before now shows the "time is up" text instead of a countdown.
            if (span.TotalMilliseconds <= 0.0)
            {
                this.lblDJS.Text = "时间已经到了";
            }
            else
            {
                // Only minutes and seconds are zero-padded. For example, 1 day 2 h 5 min 9 s
                // remaining gives 剩余1天2时05分09秒.
                this.lblDJS.Text = string.Format("剩余{0}天{1}时{2}分{3}秒", new object[] { span.Days, span.Hours, span.Minutes.ToString().PadLeft(2, '0'), span.Seconds.ToString().PadLeft(2, '0') });
            }
        }

        private void SetTime()
        {
            decimal num = 0M;
            // Converts the amount to minutes by unit index: 0 for days (×60×24), 1 for hours
            // (×60), 2 for minutes. The default of 30 days gives 43200. Any other index leaves 0,
            // so the picker is set to now.
            int selectedIndex = this.cboUnit.SelectedIndex;
            if (selectedIndex != 0)
            {
                if (selectedIndex == 1)
                {
                    num = this.txtAddTime.Value * 60M;
                }
                else if (selectedIndex == 2)
                {
                    num = this.txtAddTime.Value;
                }
            }
            else
            {
                num = (this.txtAddTime.Value * 60M) * 24M;
            }
            double d = Convert.ToDouble(num);
            // Counts from DateTime.Now, so each recalculation discards any time typed into the
            // picker by hand.
            this.txtRemindDt.Value = DateTime.Now.AddMinutes(d);
        }

        private void tmrRemind_Tick(object sender, EventArgs e)
        {
            this.SetStatus();
        }

        private void txtAddTime_ValueChanged(object sender, EventArgs e)
        {
            this.SetTime();
        }
    }
}
