/*
 * Shows and extends the repair log of one item, keyed by the serial number passed to the
 * constructor. LoadDefaultData fills the read-only customer and product boxes from that serial
 * number's return order, and fills the quick-input list from saved log entries. LoadData binds
 * that serial number's log list to the grid. Picking a quick-input entry appends its text to the
 * memo, and the modify button checks permission and length, adds the memo as a new entry, then
 * reloads the grid. Closing the form raises DataChanged with a true flag to any subscribers.
 */
namespace RaldeRel
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using ZalbeRio.BLL;
    using ZalbeRio.Common;
    using ZalbeRio.DevControlEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class RepairLogFrm : BaseListFrm
    {
        /// <summary>
        /// Backing delegate for DataChanged; it stays null until a handler subscribes, and
        /// OnChanged checks for that.
        /// </summary>
        private DataChangedEventHandler DataChanged_;
        /// <summary>
        /// Set once in the constructor; the grid load, the return-order lookup and every added
        /// entry use it as the key.
        /// </summary>
        private string SerialNumber;
        private IContainer components = null;
        private LabelControl lblCustomerName;
        private TextEdit txtCustomerName;
        private TextEdit txtProductGuid;
        private LabelControl lblProductGuid;
        private TextEdit txtProductName;
        private SimpleButton btnUpdate;
        private MemoEdit txtContent;
        private LabelControl labelControl1;
        private GroupControl gpContent;
        private GridControl gcMain;
        private GridView dgv;
        private SimpleButton btnClose;
        private ComboBoxEdit cboRepairLogAdd;
        private LabelControl labelControl2;

        public event DataChangedEventHandler DataChanged
        {
            add
            {
                // Lock-free subscribe: if another thread swaps the delegate between the read and
                // the compare-exchange, the loop retries with the newer value so no handler is
                // lost.
                DataChangedEventHandler dataChanged = this.DataChanged_;
                DataChangedEventHandler comparand;
                do
                {
                    comparand = dataChanged;
                    DataChangedEventHandler handler = (DataChangedEventHandler) Delegate.Combine(comparand, value);
                    dataChanged = Interlocked.CompareExchange<DataChangedEventHandler>(ref this.DataChanged_, handler, comparand);
                }
                while (dataChanged != comparand);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove instead of Combine.
                DataChangedEventHandler dataChanged = this.DataChanged_;
                DataChangedEventHandler comparand;
                do
                {
                    comparand = dataChanged;
                    DataChangedEventHandler handler = (DataChangedEventHandler) Delegate.Remove(comparand, value);
                    dataChanged = Interlocked.CompareExchange<DataChangedEventHandler>(ref this.DataChanged_, handler, comparand);
                }
                while (dataChanged != comparand);
            }
        }

        /// <summary>
        /// 商品的维修日志
        /// </summary>
        /// <param name="serialNumber">商品序列号</param>
        public RepairLogFrm(string serialNumber)
        {
            this.InitializeComponent();
            this.SerialNumber = serialNumber;
        }

        protected override string CurrentModuleId
        {
            get
            {
                return ModuleID.RepairLog;
            }
        }

        protected override string PrimaryKeyName
        {
            get
            {
                return "LogId";
            }
        }

        protected override int PrimaryKeyValue
        {
            get
            {
                // LogId of the focused grid row, with 0 passed as the fallback.
                return this.dgv.GetIntValue(this.PrimaryKeyName, 0);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!base.IsAuthority(this.CurrentModuleId, ActionType.Modify, true))
            {
                return;
            }
            // Returns without saving when the check on the memo reports it empty.
            if (this.txtContent.IsNullOrEmpty(this.gpContent.Text))
            {
                return;
            }
            // Entries longer than 200, as measured by StrExt.GetLength, are refused with a message
            // before anything reaches RepairLogManager.
            if (StrExt.GetLength(this.txtContent.Text) > 200)
            {
                BaseFrm.MsgBox(Lang.SRMsg_ContentOutOfRange);
                return;
            }
            ReturnInfo info = RepairLogManager.Add(this.SerialNumber, this.txtContent.Text, LogType.Default);
            // Code 1 marks success; the grid is reloaded before the memo is cleared, so the new
            // entry is visible while the input box resets.
            if (info.Code == 1)
            {
                this.LoadData();
                BaseFrm.MsgBox("操作成功");
                this.txtContent.Text = "";
                this.txtContent.Focus();
            }
            else
            {
                BaseFrm.MsgBox(Lang.SRMsg_OperateFail + info.Message);
            }
        }

        private void cboRepairLogAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            MyListItem selectedItem = (MyListItem) this.cboRepairLogAdd.SelectedItem;
            // No item is selected, so there is nothing to append.
            if (selectedItem == null)
            {
                return;
            }
            // Existing text is kept and joined with a comma, e.g. memo "A" plus pick "B" gives
            // "A,B".
            if (StrExt.HasValue(this.txtContent.Text))
            {
                this.txtContent.Text = this.txtContent.Text + "," + selectedItem.Name;
            }
            else
            {
                this.txtContent.Text = selectedItem.Name;
            }
            // Sends the picked item's Value to RepairLogManager after its text is added.
            RepairLogManager.UpdateDisplayOrder(selectedItem.Value);
            this.txtContent.Select();
            this.txtContent.Focus();
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Stores the new column width under this form's module id.
            base.SetColumnWidth(this.CurrentModuleId, e);
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RepairLogFrm));
            this.lblCustomerName = new LabelControl();
            this.txtCustomerName = new TextEdit();
            this.txtProductGuid = new TextEdit();
            this.lblProductGuid = new LabelControl();
            this.txtProductName = new TextEdit();
            this.btnUpdate = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.txtContent = new MemoEdit();
            this.gpContent = new GroupControl();
            this.gcMain = new GridControl();
            this.dgv = new GridView();
            this.btnClose = new SimpleButton();
            this.cboRepairLogAdd = new ComboBoxEdit();
            this.labelControl2 = new LabelControl();
            this.txtCustomerName.Properties.BeginInit();
            this.txtProductGuid.Properties.BeginInit();
            this.txtProductName.Properties.BeginInit();
            this.txtContent.Properties.BeginInit();
            ((ISupportInitialize) this.gpContent).BeginInit();
            this.gpContent.SuspendLayout();
            ((ISupportInitialize) this.gcMain).BeginInit();
            ((ISupportInitialize) this.dgv).BeginInit();
            this.cboRepairLogAdd.Properties.BeginInit();
            base.SuspendLayout();
            this.lblCustomerName.Location = new Point(0x11d, 50);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new Size(0x30, 14);
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.Text = "fsdgsdgfd";
            this.txtCustomerName.Location = new Point(0x159, 50);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.ReadOnly = true;
            this.txtCustomerName.Size = new Size(0xa5, 20);
            this.txtCustomerName.TabIndex = 0;
            this.txtCustomerName.TabStop = false;
            this.txtProductGuid.Location = new Point(90, 50);
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.Properties.ReadOnly = true;
            this.txtProductGuid.Size = new Size(0xa5, 20);
            this.txtProductGuid.TabIndex = 1;
            this.txtProductGuid.TabStop = false;
            this.lblProductGuid.Location = new Point(30, 0x35);
            this.lblProductGuid.Name = "lblProductGuid";
            this.lblProductGuid.Size = new Size(0x24, 14);
            this.lblProductGuid.TabIndex = 0;
            this.lblProductGuid.Text = "料   号";
            this.txtProductName.Location = new Point(90, 20);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Properties.ReadOnly = true;
            this.txtProductName.Size = new Size(420, 20);
            this.txtProductName.TabIndex = 2;
            this.txtProductName.TabStop = false;
            this.btnUpdate.ImageIndex = 0;
            this.btnUpdate.Location = new Point(0x1b3, 0x16d);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(80, 0x17);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "修改(&M)";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.labelControl1.Location = new Point(30, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x30, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "返修物料";
            this.txtContent.Dock = DockStyle.Fill;
            this.txtContent.Location = new Point(2, 0x16);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new Size(0x191, 0x2e);
            this.txtContent.TabIndex = 0;
            this.txtContent.UseOptimizedRendering = true;
            this.gpContent.Controls.Add(this.txtContent);
            this.gpContent.Location = new Point(15, 360);
            this.gpContent.Name = "gpContent";
            this.gpContent.Size = new Size(0x195, 70);
            this.gpContent.TabIndex = 10;
            this.gpContent.Text = "返修记录";
            this.gcMain.Cursor = Cursors.Default;
            this.gcMain.Location = new Point(15, 0x55);
            this.gcMain.MainView = this.dgv;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new Size(510, 260);
            this.gcMain.TabIndex = 11;
            this.gcMain.ViewCollection.AddRange(new BaseView[] { this.dgv });
            this.dgv.GridControl = this.gcMain;
            this.dgv.Name = "dgv";
            this.btnClose.Location = new Point(0x1b3, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 0x17);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "退出(&C)";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.cboRepairLogAdd.Location = new Point(0x4b, 440);
            this.cboRepairLogAdd.Name = "cboRepairLogAdd";
            this.cboRepairLogAdd.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboRepairLogAdd.Properties.DropDownRows = 0x10;
            this.cboRepairLogAdd.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cboRepairLogAdd.Size = new Size(0x159, 20);
            this.cboRepairLogAdd.TabIndex = 0x11;
            this.cboRepairLogAdd.SelectedIndexChanged += new EventHandler(this.cboRepairLogAdd_SelectedIndexChanged);
            this.labelControl2.Location = new Point(15, 0x1bb);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0x30, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "快速输入";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x21e, 470);
            base.Controls.Add(this.txtProductName);
            base.Controls.Add(this.lblCustomerName);
            base.Controls.Add(this.cboRepairLogAdd);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblProductGuid);
            base.Controls.Add(this.gcMain);
            base.Controls.Add(this.txtProductGuid);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.txtCustomerName);
            base.Controls.Add(this.gpContent);
            base.Controls.Add(this.btnUpdate);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) manager.GetObject("$Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "RepairLogFrm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "返修记录";
            base.FormClosed += new FormClosedEventHandler(this.RepairLogFrm_FormClosed);
            base.Load += new EventHandler(this.RepairLogFrm_Load);
            this.txtCustomerName.Properties.EndInit();
            this.txtProductGuid.Properties.EndInit();
            this.txtProductName.Properties.EndInit();
            this.txtContent.Properties.EndInit();
            ((ISupportInitialize) this.gpContent).EndInit();
            this.gpContent.ResumeLayout(false);
            ((ISupportInitialize) this.gcMain).EndInit();
            ((ISupportInitialize) this.dgv).EndInit();
            this.cboRepairLogAdd.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void LoadData()
        {
            List<VRepairLog> dataSource = RepairLogManager.GetList(this.SerialNumber);
            this.gcMain.DataSource = dataSource;
            // Refresh is called after the assignment so the grid redraws even when the new list
            // replaces an earlier one.
            this.gcMain.RefreshDataSource();
            this.txtContent.Select();
            this.txtContent.Focus();
        }

        protected override void LoadDefaultData()
        {
            VCustomerReturnOrderList returnOrder = CustomerReturnOrderManager.GetList(this.SerialNumber);
            // If the serial number has no return order, the user is told and the form closes
            // without filling the fields or the quick-input list.
            if (returnOrder == null)
            {
                BaseFrm.MsgBox(Lang.SRMsg_NoInContent);
                this.Close();
                return;
            }
            this.txtCustomerName.Text = returnOrder.CustomerName;
            this.txtProductGuid.Text = returnOrder.ProductGuid;
            this.txtProductName.Text = returnOrder.ProductName;
            // Calls the integer overload of GetList, not the serial-number one used in LoadData;
            // each returned log becomes a quick-input item built from its LogId and Content.
            foreach (VRepairLog log in RepairLogManager.GetList(0x10))
            {
                this.cboRepairLogAdd.Properties.Items.Add(new MyListItem(log.LogId, log.Content));
            }
        }

        private void OnChanged(bool changed = true)
        {
            // The second argument of DataEventArgs is always null here; only the flag varies.
            DataEventArgs args = new DataEventArgs(changed, null);
            if (this.DataChanged_ != null)
            {
                this.DataChanged_(args);
            }
        }

        private void RepairLogFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Fires on every close, whether or not an entry was added.
            this.OnChanged(true);
        }

        private void RepairLogFrm_Load(object sender, EventArgs e)
        {
            base.SetFromInfo(this, Lang.SRGrid_RepairLog, null);
            // Sets up the grid for this module id before the user works with it.
            base.InitGridView(this.dgv, this.CurrentModuleId, true, true);
        }

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves the grid's current column widths under this module id.
            GridViewHelper.UpdateColumnWidth(this.dgv, this.CurrentModuleId);
        }
    }
}
