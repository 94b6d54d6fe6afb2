/*
 * Drives a Windows Forms screen for a receive-money order, which has a header and a grid of detail
 * rows, on top of BaseOrderFrm. The constructor picks New or View mode from the id it is given and
 * stores that id in txtOrderCode.Tag. When the id is positive, it loads the header and details
 * through PaymentOrderManager.GetOrder into OrderItem and DetailItems. Detail rows are picked in a
 * modal OrderSelectHelperFrm, whose DataChanged event is routed to AddRow. Saving goes through
 * UpdateData, then approval, then a reset to a new order. A successful delete or approval raises
 * DataChanged so that listening screens can refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using System.Reflection;
using DevExpress.XtraBars;
using System.Data.Entity;
namespace RaldeRel
{
    public partial class ReceiveMoneyOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Raised only through OnChanged, after a successful delete or approval, always with
        /// DataEventArgs(true, null).
        /// </summary>
        public event DataChangedEventHandler DataChanged;
        protected override string PrimaryKeyName
        {
            get { return "OrderId"; }
        }

        /// <summary>
        /// The id lives in txtOrderCode.Tag, and 0 is the fallback given to ToInt. New orders set
        /// Tag to null, and both Delete_ItemClick and CheckYes stop when this value is 0 or less.
        /// </summary>
        protected override int PrimaryKeyValue
        {
            get { return this.txtOrderCode.Tag.ToInt(0); }
        }
        protected override string CurrentModuleId
        {
            get { return ModuleID.ReceiveMoneyOrder; }
        }

        /// <summary>
        /// 当前单据类型
        /// </summary>
        private ObjectType CurrentObjectType;
        /// <summary>
        /// 客户或供应商Id
        /// </summary>
        private int? ObjectId;
        /// <summary>
        /// 现金收款
        /// </summary>
        private BusinessType CurrentBusinessType = BusinessType.Income;

        /// <summary>
        /// Both fields are replaced through the out parameters of PaymentOrderManager.GetOrder.
        /// DetailItems is also reassigned from the grid's DataSource after rows are deleted.
        /// </summary>
        List<VPaymentOrderDetails> DetailItems = new List<VPaymentOrderDetails>();
        VPaymentOrderHeader OrderItem = new VPaymentOrderHeader();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.GroupControl gpTitle;
        private DevExpress.XtraEditors.DateEdit txtOrderDt;
        private DevExpress.XtraEditors.ComboBoxEdit cboObjectName;
        private DevExpress.XtraEditors.ComboBoxEdit cboReceiveMode;
        private DevExpress.XtraEditors.LabelControl lblPayUser;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.LabelControl lblObjectName;
        private DevExpress.XtraEditors.LabelControl lblReceiveMode;
        private DevExpress.XtraEditors.LabelControl lblSummary;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.SpinEdit txtTotalMoney;
        private DevExpress.XtraEditors.LabelControl lblTotalMoney;
        private DevExpress.XtraEditors.LabelControl lblOrderDt;
        private DevExpress.XtraEditors.LabelControl lblOrderTitle;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.TextEdit txtCreatedUser;
        private DevExpress.XtraEditors.LabelControl lblCreatedUser;
        private DevExpress.XtraEditors.ComboBoxEdit cboReceiveUser;
        private DevExpress.XtraEditors.LabelControl lblReceiveUser;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.SimpleButton btnNewProduct;
        private DevExpress.XtraBars.PopupMenu popProduct;
        private DevExpress.XtraEditors.ComboBoxEdit cboPayUser;
        private DevExpress.XtraEditors.ComboBoxEdit cboSummary;
        private DevExpress.XtraEditors.PanelControl pnlButtom;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objectType">采购/销售</param>
        /// <param name="primaryKeyValue">当前单据Id</param>
        /// <param name="objectId">当前单位Id</param>
        public ReceiveMoneyOrderFrm()
            : this(ObjectType.Customer)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objectType">采购/销售</param>
        /// <param name="primaryKeyValue">当前单据Id</param>
        /// <param name="objectId">当前单位Id</param>
        public ReceiveMoneyOrderFrm(ObjectType objectType,int? objectId=null,int primaryKeyValue =0)
        {   
            // The grid handlers can only be attached after InitializeComponent has created dgv and
            // its controls.
            InitializeComponent();
            this.dgv.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.dgv_CustomDrawRowIndicator);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            this.dgv.DoubleClick += new EventHandler(this.gcMain_DoubleClick);
        
      
            this.btnNewProduct.Image = ResImage.AddRow;

            
            this.CurrentObjectType = objectType;
            this.ObjectId = objectId;
            // A primaryKeyValue of 0 means a new, unsaved order with a null Tag. Any other value
            // is kept in Tag and the form opens read-only. For example, (ObjectType.Customer, 5,
            // 12) opens order 12 in View mode.
            if (primaryKeyValue==0)
            {
                this.txtOrderCode.Tag=null;
                this.CurrentEditState=EditStatus.New;
            }
            else
            {
                this.txtOrderCode.Tag =primaryKeyValue;
                this.CurrentEditState=EditStatus.View;
            }

            #region 加载菜单
            BarHelper.LoadNavItems(this.bmMain, this, this.CurrentModuleId);
            BarHelper.LoadBarItem(this.barMain, this.bmMain, this.CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(this.popProduct, this.bmMain, this.CurrentModuleId, BarType.Right);
            #endregion

            // Runs after Tag is set, because GetOrder is given PrimaryKeyValue, which reads Tag
            // back.
            if (primaryKeyValue>0)
            {
                PaymentOrderManager.GetOrder(this.PrimaryKeyValue, out this.OrderItem, out this.DetailItems);
            }
        }

        #region 窗体事件
        private void ReceiveMoneyOrderFrm_Load(object sender, EventArgs e)
        {
            this.LoadCombobox();
            //表格设置
            this.InitGridView(this.dgv, this.CurrentModuleId, true, false);
            // Runs after LoadCombobox and InitGridView, so the New-mode Add call and the read-only
            // switching act on controls that are already populated and configured.
            SetEditState(CurrentEditState);

            #region 设置窗体标题
            this.SetFromInfo(this, this.CurrentModuleItem);
            #endregion
            
        }

        /// <summary>
        /// A double-click opens the detail picker only when the grid has no rows. It does nothing
        /// on a grid that already holds rows.
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.RowCount <= 0)
                this.AddRow_ItemClick(null, null);
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Hands the current edit state to the shared helper, together with the grid and the
            // popup menu, on every mouse press in the grid.
            this.ShowPopMenuProduct(this.CurrentEditState, e, this.bmMain, this.dgv, this.popProduct);
        }
        protected override void dgv_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            this.SetColumnWidth(this.CurrentModuleId, this.tsInfo, e);
        }

        #endregion

        #region 工具栏事件
        /// <summary>
        /// The guards run in order: edit state, saved id, user confirmation, then permission. No
        /// server call is made until all four pass.
        /// </summary>
        protected override void Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.CurrentEditState == EditStatus.None)
            {
                return;
            }
           
            
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            if (!BaseFrm.MsgBox(this.txtOrderCode.Text, MsgType.AskDelete))
            {
                return;
            }

            if (!this.IsAuthorityAndList(this.CurrentModuleId,ActionType.Delete))
            {
                return;
            }

            try
            {
                ReturnInfo ret = PaymentOrderManager.DeleteOrder(this.PrimaryKeyValue);
                // Any positive code counts as success here, whereas CheckYes accepts only a code
                // of 1. After success the form is cleared into New mode and listeners are
                // notified.
                if (ret.Code > 0)
                {//删除成功
                    LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, string.Format("删除{0}:{1}","收款单",this.txtOrderCode.Text));
                    this.SetEditState(EditStatus.New);
                    DataEventArgs args = new DataEventArgs(true, null);
                    this.OnChanged(args);
                    BaseFrm.MsgBox(string.Format("{0}{1}已成功删除。", "收款单", this.txtOrderCode.Text,"成功"), MsgType.Msg);
                }
                else
                {
                    BaseFrm.MsgBox(ret.Message, MsgType.Msg);
                }
            }
            catch(Exception ex)  
            {
                // A failure thrown by the manager is shown to the user and not rethrown, so the
                // form stays in its current state.
                BaseFrm.MsgBox(ex);
            }
        }
       
       

        protected override void CheckYes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
        }

        protected override void Add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SetEditState(EditStatus.New);
        }

        protected override void Update_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Approval runs only when UpdateData reports success. The WaitDialog is disposed as
            // soon as CheckYes returns, and the form is then reset to New whether or not approval
            // succeeded.
            if (this.UpdateData())
            { 
                using (WaitDialog wd = new WaitDialog(DialogType.AutoCheck))
                {
                    this.CheckYes();
                }
                this.SetEditState(EditStatus.New);
            }
       }

        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // The true argument requests a preview. LoadRptData is passed as the callback that
            // supplies the report data, and the grid's row count goes along with it.
            this.Print(this.CurrentModuleId, this.LoadRptData, true, this.dgv.RowCount);
        }

        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.IsAuthorityAndList(this.CurrentModuleId, ActionType.Print))
            {
                return;
            }
            // Same call as the preview, but with false, after the same print permission check.
            this.Print(this.CurrentModuleId, this.LoadRptData, false, this.dgv.RowCount);
        }
       
        #endregion

        #region 明细工具栏事件
        private void AddRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Edit();
        }

        private void DeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> ids = null;
            if (!BaseFrm.MsgBox("确认要删除选中记录吗？", MsgType.Ask))
            {
                return;
            }
            // The selected rows are copied into a list before the loop, so removing items from
            // DetailItems cannot shift the grid indexes being read.
            ids = GridViewHelper.GetStringSelectRowsList(this.dgv, "SerialNumber");
            // BeginUpdate and EndUpdate bracket the removals so the grid redraws once, after all
            // the selected rows are gone.
            this.gcMain.BeginUpdate();
            foreach (VPaymentOrderDetails d in this.dgv.GetSelectedRows().Select(i => (VPaymentOrderDetails)this.dgv.GetRow(i)).ToList())
            {
                DetailItems.Remove(d);
            }
            // The as-cast leaves DetailItems null if the grid's DataSource is not a
            // List<VPaymentOrderDetails>.
            this.DetailItems = this.gcMain.DataSource as List<VPaymentOrderDetails>;

            this.gcMain.EndUpdate();
        }
        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            // The button and the AddRow menu item share the same Edit path, including its customer
            // checks.
            this.Edit();
        }
        #endregion

        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(this.dgv, this.CurrentModuleId);
        }
        #region 业务方法

        /// <summary>
        /// 审核确认
        /// </summary>
        private void CheckYes()
        {
            // Permission is checked before the id. An order that has never been saved, with an id
            // of 0 or less, returns silently without a message.
            if (!this.IsAuthorityAndList(this.CurrentModuleId, ActionType.CheckYes))
            {
                return;
            }
            if (this.PrimaryKeyValue <= 0)
            {
                return;
            }
            ReturnInfo ret = PaymentOrderManager.CheckYesOrder(this.PrimaryKeyValue);
            // Only a code of exactly 1 is treated as approved. On success the action is logged,
            // listeners are notified, and the order is reloaded so the toolbar reflects the new
            // CheckState.
            if (ret.Code == 1)
            {//保存成功
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, string.Format("审核{0}:{1}","收款单", this.txtOrderCode.Text));
                DataEventArgs e = new DataEventArgs(true, null);
                this.OnChanged(e);
                // The reload replaces both OrderItem and DetailItems with the server's copies
                // after approval.
                PaymentOrderManager.GetOrder(this.PrimaryKeyValue, out this.OrderItem, out this.DetailItems);
                this.SetOrderToolBarState(this.bmMain, EditStatus.View, this.OrderItem.CheckState);
            }
            else
            {
                BaseFrm.MsgBox(ret.Message, MsgType.Msg);
            }
        }

        /// <summary>
        /// 触发数据改变事件
        /// </summary>
        /// <param name="e"></param>
        private void OnChanged(DataEventArgs e)
        {
            // The null check keeps the raise from throwing when no handler is subscribed.
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        #endregion

        /// <summary>
        /// 设置编辑状态
        /// </summary>
        /// <param name="state"></param>
        protected override void SetEditState(EditStatus state)
        {
            // CheckState stays null when OrderItem is null, for example if GetOrder produced no
            // header. The toolbar then receives null as the approval state.
            bool? CheckState = null;
            if (this.OrderItem!=null)
            {
                CheckState = this.OrderItem.CheckState ;
            }
            // The state is stored before the toolbar and the controls change, so the popup menu
            // and the other handlers see the new mode.
            this.CurrentEditState = state;
            this.SetOrderToolBarState(this.bmMain,state,CheckState);
            // Only New and View change controls. Any other state updates just the field and the
            // toolbar.
            switch (state)
            {
                case EditStatus.New:
                    // Add runs before the header is unlocked and the grid becomes editable.
                    this.Add();
                    this.gpTitle.SetReadonly(false);
                    this.dgv.OptionsBehavior.Editable = true;
                    this.btnNewProduct.Enabled = true;
                    break;
                case EditStatus.View:
                    this.gpTitle.SetReadonly(true);
                    this.dgv.OptionsBehavior.Editable = false;
                    this.btnNewProduct.Enabled = false;
                    break;
            }
            // Focus returns to the order code field after every state change.
            this.txtOrderCode.Select();
        }

        /// <summary>
        /// 编辑单据
        /// </summary>
        /// <param name="primaryKeyValue"></param>
        protected override void Edit(int primaryKeyValue = 0)
        {
            // The current SerialNumber values are collected from the grid and passed to the picker
            // with the customer id.
            List<string> colNames = GridViewHelper.GetStringList(this.dgv, "SerialNumber");
            // Two checks are needed: the first rejects empty combo text, and the second rejects
            // text that has no positive id in the combo's Tag. Both show the label's Tag in the
            // message and refocus the combo.
            if (!this.cboObjectName.Text.HasValue())
            {
                BaseFrm.MsgBox(string.Format("{0}不能为空。", this.lblObjectName.Tag), MsgType.Msg);
                this.cboObjectName.Focus();
                return;
            }
            
            // The selected customer's id is read from the combo's Tag, with 0 as the fallback.
            // Typed text with no matching id therefore ends up at 0 and is rejected.
            int kid = this.cboObjectName.Tag.ToInt(0);
            if (kid <= 0)
            {
                BaseFrm.MsgBox(string.Format("{0}不能为空。", this.lblObjectName.Tag), MsgType.Msg);
                this.cboObjectName.Focus();
                return;
            }
            // The picker is built with the current object type and the customer id. Rows chosen in
            // it reach this form through AddRow, before ShowDialog returns control.
            OrderSelectHelperFrm f = new OrderSelectHelperFrm(ModuleID.ReceiveMoneyOrderHelper, -1, this.CurrentObjectType, kid, colNames);
            f.DataChanged += new OrderDetailsEditEventHandler(this.AddRow);
            f.ShowDialog(this);            
        }
    }
}
