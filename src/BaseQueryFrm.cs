/*
 * A base query dialog. On load it sets the title, locks the window size, then positions the three
 * buttons and wires their clicks, and prepares the combo and date editors inside gpMain according
 * to their names. Query, by button or F5, packs GetWItem's result into a DataEventArgs with
 * Changed set and raises DataChanged through OnChanged. Clear, by button or F6, empties the
 * editors in gpMain, and Cancel, by button, Escape or F9, closes the form. Derived forms place
 * their editors in gpMain and override GetWItem, because the base version returns null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using System.ComponentModel;

namespace RaldeRel
{
    /// <summary>
    /// 查询基类窗口
    /// </summary>
    public class BaseQueryFrm : BaseFrm
    {
        public BaseQueryFrm()
        {
            // This must run before Load, because SetButtonStyle and LoadDefaultData walk the
            // controls it creates.
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        protected DevExpress.XtraEditors.GroupControl gpMain;
        protected DevExpress.XtraEditors.SimpleButton btnClear;
        protected DevExpress.XtraEditors.SimpleButton btnQuery;
        protected DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// 点击查询按钮后事件
        /// </summary>
        public event DataChangedEventHandler DataChanged;
        
        
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void BaseQueryFrm_Load(Object sender, EventArgs e)
        {
            this.SetFromInfo(this, "查询窗口", ResImage.Query32);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            //大小不可变
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;

            // Button clicks are wired in SetButtonStyle, not in InitializeComponent, so until Load
            // runs only the shortcut keys reach the handlers.
            SetButtonStyle();
            LoadDefaultData();
        }

        /// <summary>
        /// 按下快捷键
        /// </summary>
        private void BaseQueryFrm_KeyDown(Object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+F5 or Ctrl+Escape match no case. KeyPreview
            // lets these keys reach the form even while an editor has focus.
            switch (e.KeyData)
            {
                case Keys.Escape:
                case Keys.F9:
                    // The handlers ignore sender and e, so passing null is enough.
                    this.btnCancel_Click(null, null);
                    break;

                case Keys.F5:
                    this.btnQuery_Click(null, null);
                    break;

                case Keys.F6:
                    this.btnClear_Click(null, null);
                    break;
            }
        }
        #region 按钮响应

        /// <summary>
        /// 点击清除按钮
        /// </summary>
        protected void btnClear_Click(Object sender, EventArgs e)
        {
            this.ClearQuery();
        }

        /// <summary>
        /// 点击查询按钮
        /// </summary>
        /// <remarks>
        /// 触发事件 "点击查询按钮后事件"
        /// </remarks>
        protected void btnQuery_Click(Object sender, EventArgs e)
        {
            DataEventArgs args = new DataEventArgs();
            // Changed is always true here, so subscribers can treat every query as a request to
            // refresh.
            args.Changed = true;//刷新数据
            // Item may be null when a derived form does not override GetWItem.
            args.Item = this.GetWItem();
            this.OnChanged(args);
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        protected void btnCancel_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 获取输入的信息对象
        /// </summary>
        protected virtual WBaseEntity GetWItem()
        {
            // The base form has no query fields of its own, so it returns no conditions.
            return null;
        }

        /// <summary>
        /// 点击查询按钮后事件 "点击查询按钮后事件"
        /// </summary>
        protected virtual void OnChanged(DataEventArgs e)
        {
            //发送数据改变的事件
            if (this.DataChanged != null)
            {
                // Every subscriber gets the same args object, and the dialog stays open after the
                // query.
                this.DataChanged(e);
            }
        }
        #endregion

        /// <summary>
        /// 清除查询条件
        /// </summary>
        protected virtual void ClearQuery()
        {
            // Only direct children of gpMain are cleared. Editors nested in another container
            // inside it keep their values. Tag is reset along with Text.
            foreach (object ctrl in this.gpMain.Controls)
            {
                //查询相关组件
                if (ctrl is TextEdit)
                {
                    TextEdit textEdit = (TextEdit)ctrl;
                    textEdit.Tag = null;
                    textEdit.Text = string.Empty;
                }
                else if (ctrl is ComboBoxEdit)
                {
                    ComboBoxEdit cmbEdit = (ComboBoxEdit)ctrl;
                    cmbEdit.Tag = null;
                    cmbEdit.Text = string.Empty;
                }
                else if (ctrl is SpinEdit)
                {
                    SpinEdit spinEdit = (SpinEdit)ctrl;
                    spinEdit.Tag = null;
                    spinEdit.Text = string.Empty;
                }
                else if (ctrl is DateEdit)
                {
                    DateEdit dtEdit = (DateEdit)ctrl;
                    dtEdit.Tag = null;
                    dtEdit.Text = string.Empty;
                }
            }

        }

        private void SetButtonStyle()
        {
            foreach (Object ctrl in this.Controls)
            {
                if (ctrl is SimpleButton)
                {
                    SimpleButton btn = (SimpleButton)ctrl;
                    // This overrides the size and position set in InitializeComponent. Buttons are
                    // found by their Name, not by their field.
                    btn.Height = 27;
                    // All buttons share one top edge, 27 + 42 pixels above the form's outer
                    // height. For a height of 340, top = 340 - 27 - 42 = 271.
                    int top = this.Height - btn.Height - 42;
                    string btnName = (string)btn.Name;
                    switch (btnName)
                    {
                        case "btnQuery":
                            btn.Width = 80;
                            // Query's left edge is Width - 195 and its right edge is Width - 115.
                            // Cancel starts at Width - 105, which leaves a 10-pixel gap between
                            // the two buttons.
                            btn.Location = new Point(this.Width - btn.Width - 115, top);
                            // Handlers are added each time this method runs, and only Load calls
                            // it.
                            btn.Click += new System.EventHandler(this.btnQuery_Click);
                            break;

                        case "btnClear":
                            btn.Width = 60;
                            btn.Location = new Point(10, top);
                            btn.Click += new System.EventHandler(this.btnClear_Click);
                            break;
                        case "btnCancel":
                            btn.Width = 80;
                            btn.Location = new Point(this.Width - btn.Width - 25, top);
                            btn.Click += new System.EventHandler(this.btnCancel_Click);
                            break;
                    }

                }
            }
        }


        /// <summary>
        /// 下半部输入控件模式
        /// </summary>
        protected virtual void LoadDefaultData()
        {
            // Only direct children of gpMain are set up. An override can replace or extend this
            // setup.
            foreach (Control control in this.gpMain.Controls)
            {

                if (control is ComboBoxEdit)
                {
                    ComboBoxEdit c = (ComboBoxEdit)control;
                    InitComboboxEdit(c);
                }
                else if (control is DateEdit)
                {
                    DateEdit c = (DateEdit)control;
                    InitDateEdit(c);
                }

            }
        }

        /// <summary>
        /// 加载日期输入框
        /// </summary>
        private void InitDateEdit(DateEdit c)
        {
            // Both formats use yyyy-MM-dd, so the date looks the same while it is shown and while
            // it is edited.
            c.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            c.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            c.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            c.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            // Only editors whose names start with "str" get a default value. For example,
            // strDateBeg gets the first day of the month, strDateEnd gets today, and an editor
            // named dtX stays empty.
            if (c.Name.StartsWith("str"))
            {
                if (c.Name.EndsWith("Beg"))
                {
                    c.SetThisMonthFirstDay();
                }
                else
                {
                    c.SetToday();
                }
            }
        }

        /// <summary>
        /// 加载下拉选择框
        /// </summary>
        private void InitComboboxEdit(ComboBoxEdit c)
        {
            
            string strUrl = string.Empty;
            // The name prefix picks the data source, and the prefixes are checked in this order,
            // so the first matching prefix wins.
            if (c.Name.StartsWith(CtrlPreFix.ComboBox))
            {
                strUrl = "字典信息表/查询字典";
                DataControlHelper.SetDataGrid(c, strUrl, ComboboxEditStyle.SelectOnly, ButtonPredefines.Combo);
            }
            else if (c.Name.StartsWith(CtrlPreFix.BasicQueryEdit))
            {
                // Replace removes every occurrence of the prefix. The rest of the name becomes the
                // SearchSql value: prefix plus "Dept" gives "自定义数据集/查询数据集?SearchSql=Dept".
                strUrl = c.Name.Replace(CtrlPreFix.BasicQueryEdit, string.Empty);
                strUrl = string.Format("自定义数据集/查询数据集?SearchSql={0}", strUrl);
                DataControlHelper.SetDataGrid(c, strUrl, ComboboxEditStyle.SelectOnly, ButtonPredefines.Combo);
            }
            else if (c.Name.StartsWith(CtrlPreFix.TreeList))
            {
                // For tree lists, the rest of the name is passed directly as the URL.
                strUrl = c.Name.Replace(CtrlPreFix.TreeList, string.Empty);
                DataControlHelper.SetDataTree(c, strUrl, ComboboxEditStyle.SelectOnly, true, ButtonPredefines.Combo, false);
            }
            else
            {
                // Without a known prefix, the name must equal one of these two values exactly; any
                // other combo box is left as it is.
                string strName = c.Name;
                if (strName == CtrlPreFix.EnabledComboBox)
                {
                    DataControlHelper.SetEnabledStyle(c, true);
                }
                else if (strName == CtrlPreFix.DyComboBox)
                {
                    DataControlHelper.SetCheckStyle(c, true);
                }
            }

        }


        /// <summary>
        /// 重载资源释放方法
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Managed resources are released only on an explicit Dispose, not when the finalizer
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 查询输入框初始化
        /// </summary> 
        private void InitializeComponent()
        {
            this.gpMain = new DevExpress.XtraEditors.GroupControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpMain.Location = new System.Drawing.Point(0, 0);
            this.gpMain.Name = "gpMain";
            this.gpMain.Size = new System.Drawing.Size(331, 262);
            this.gpMain.ShowCaption = false;
            this.gpMain.TabIndex = 24;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 268);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 23);
            this.btnClear.TabIndex = 23;
            this.btnClear.Text = ">清除(F6)";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(153, 268);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 23);
            this.btnQuery.TabIndex = 21;
            this.btnQuery.Text = "查询(F5)";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(239, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消(F9)>";
            // 
            // BaseQueryFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 297);
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseQueryFrm";
            this.Text = "查询窗口_基类";
            this.Load += new System.EventHandler(this.BaseQueryFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseQueryFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
