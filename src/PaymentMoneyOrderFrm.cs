/*
 * Edits or views one payment order in a form. The constructor decides from the order number
 * whether the form opens blank and editable or read-only, keeps that number in txtOrderCode.Tag,
 * and loads the header and detail rows through PaymentOrderManager. The Load handler then applies
 * the edit state, fills the combo boxes and sets up the grid. Delete, print and approve actions
 * first pass the base form's permission check, and detail rows are added through a modal selection
 * form or removed by their SerialNumber. Saving runs UpdateData, then approves and closes the
 * form, and a successful delete or approval raises DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalbeRio.DevControlEx;
using ZalbeRio.Common;
using ZalbeRio.BLL;

namespace RaldeRel
{
    /// <summary>
    /// 付款单
    /// </summary>
    public partial class PaymentMoneyOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// Backing delegate for DataChanged: the accessors below replace it atomically, and
        /// OnChanged invokes it.
        /// </summary>
        private DataChangedEventHandler dataChangedHandler;

        /// <summary>
        /// 信息状态改变
        /// </summary>
        public event DataChangedEventHandler DataChanged
        {
            add
            {
                // Lock-free subscribe: take a snapshot, combine it with the new handler, and swap
                // only if the field still equals the snapshot. Otherwise CompareExchange returns
                // the newer value and the loop retries with it. Example: two threads both read A,
                // and the first stores A+X. The second thread's exchange then sees A+X instead of
                // A, so it retries and stores A+X+Y, and no subscription is lost.
                DataChangedEventHandler current = dataChangedHandler;
                DataChangedEventHandler previous;
                do
                {
                    previous = current;
                    DataChangedEventHandler combined = (DataChangedEventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref dataChangedHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                // Same retry pattern for unsubscribing. If the handler was never added,
                // Delegate.Remove returns the snapshot itself, so the swap succeeds and nothing
                // changes.
                DataChangedEventHandler current = dataChangedHandler;
                DataChangedEventHandler previous;
                do
                {
                    previous = current;
                    DataChangedEventHandler removed = (DataChangedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref dataChangedHandler, removed, previous);
                }
                while (current != previous);
            }
        }

        #region 控件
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
        private DevExpress.XtraEditors.ComboBoxEdit cboPaymentMode;
        private DevExpress.XtraEditors.LabelControl lblPayUser;
        private DevExpress.XtraEditors.TextEdit txtOrderCode;
        private DevExpress.XtraEditors.LabelControl lblOrderCode;
        private DevExpress.XtraEditors.LabelControl lblObjectName;
        private DevExpress.XtraEditors.LabelControl lblPaymentMode;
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
        #endregion

        #region 初始化变量方法
        /// <summary>
        /// Object type given to the constructor; Edit passes it on to the detail selection form.
        /// </summary>
        private ObjectType CurrentObjectType;
        private int? ObjectId;
        private BusinessType CurrentBusinessType;
        private List<VPaymentOrderDetails> DetailItems = new List<VPaymentOrderDetails>();//定义存储订单内容的类
        private VPaymentOrderHeader OrderItem = new VPaymentOrderHeader();//定义存储订单信息的类

        /// <summary>
        /// 按照主键重载对象的信息
        /// </summary>
        protected override string PrimaryKeyName
        {
            get { return "图号"; }
        }

        /// <summary>
        /// 主键值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            // The order number lives in the Tag of the code box. The constructor sets it to null
            // for a new order and to the given number otherwise. Delete and CheckYes do nothing
            // unless this is positive.
            get { return txtOrderCode.Tag.ToInt(0); }
        }

        /// <summary>
        /// 当前模块
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.PaymentMoneyOrder; }
        }


        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="objectType">对象类型</param>
        /// <param name="objectId">对象编号</param>
        /// <param name="primaryKeyValue">单号</param>
        public PaymentMoneyOrderFrm()
            : this(ObjectType.Supplier)
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="objectType">对象类型</param>
        /// <param name="objectId">对象编号</param>
        /// <param name="primaryKeyValue">单号</param>
        public PaymentMoneyOrderFrm(ObjectType objectType, int? objectId = null, int primaryKeyValue = 0)
        {
            // Grid and button handlers are wired after InitializeComponent, because dgv and
            // btnNewProduct exist only from then on.
            InitializeComponent();
            dgv.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(dgv_CustomDrawRowIndicator);
            dgv.MouseDown += dgv_MouseDown;
            dgv.DoubleClick += gcMain_DoubleClick;
            btnNewProduct.Image = ResImage.AddRow;


            CurrentObjectType = objectType;
            ObjectId = objectId;

            // Zero means a new order. Any other value, negative ones included, opens the form in
            // View state, but order data is fetched only when the value is positive.
            if (primaryKeyValue == 0)//定义使用的标志
            {
                txtOrderCode.Tag = null;
                CurrentEditState = EditStatus.New;
            }
            else
            {
                txtOrderCode.Tag = primaryKeyValue;
                CurrentEditState = EditStatus.View;
                
            }
            
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);//加载快捷键
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);//加载顶部工具栏
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);//加载右键工具栏

            //初始化数据并显示订单
            if (primaryKeyValue > 0)
            {
                //根据单号获取订单数据和订单详情
                PaymentOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
            }
        }
        #endregion

        #region 窗口信息
        /// <summary>
        /// 窗体显示的时候
        /// </summary>
        private void PaymentMoneyOrderFrm_Load(object sender, EventArgs e)
        {
            // The edit state is applied before the combo boxes and grid are set up, so in New
            // state Add() runs first.
            SetEditState(CurrentEditState);
            LoadCombobox();
            InitGridView(dgv, CurrentModuleId, true, true);
            SetFromInfo(this, CurrentModuleItem);//设置窗体的信息，包括图标和文字描述。
        }
        #endregion

        #region DataGridView的操作
        /// <summary>
        /// gcMain双击查看详细如果没有数据就新建
        /// </summary>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking acts only on an empty grid, where it starts adding a row; when rows
            // exist it does nothing here.
            if (dgv.RowCount <= 0)
            {
                AddRow_ItemClick(null, null);//如果没有数据就添加新的数据
            }
        }

        /// <summary>
        /// 右键菜单的显示
        /// </summary>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // The current edit state goes to the shared helper together with the mouse event, so
            // the popup depends on whether the order is being edited or viewed.
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgv, popProduct);
        }

        /// <summary>
        /// 当列变动的时候记录列变动的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnWidth(CurrentModuleId, tsInfo, e);
        }
        #endregion

        #region 菜单的操作
        /// <summary>
        /// 删除功能
        /// </summary>
        protected override void Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Delete)) return;//判断是否有权限
            // An order that was never saved has no positive number, so there is nothing to delete.
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            if (BaseFrm.MsgBox(txtOrderCode.Text, MsgType.AskDelete))
            {
                try
                {
                    ReturnInfo ri = PaymentOrderManager.DeleteOrder(PrimaryKeyValue);
                    // Success here is any positive Code, while CheckYes requires exactly 1.
                    // Listeners are notified before the message and the log entry, and then the
                    // form closes. A failure code or an exception only shows a message and leaves
                    // the form open.
                    if (ri.Code > 0)
                    {
                        OnChanged(new DataEventArgs(true));
                        BaseFrm.MsgBox("付款单:" + txtOrderCode.Text + " 已经被删除", MsgType.Msg);
                        this.LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, "付款单:" + txtOrderCode.Text);
                        Close();
                    }
                    else
                    {
                        BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                    }
                }
                catch (Exception ex)
                {
                    BaseFrm.MsgBox(ex);
                }
            }
        }

        /// <summary>
        /// 审核功能
        /// </summary>
        protected override void CheckYes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        
        /// <summary>
        /// 添加功能   //回到添加状态
        /// </summary>
        protected override void Add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetEditState(EditStatus.New);
        }

        /// <summary>
        /// 保存功能
        /// </summary>
        protected override void Update_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Approval runs only after UpdateData reports success. The wait dialog is disposed in
            // finally even if CheckYes throws, and the form closes whether or not the approval
            // succeeded, because CheckYes returns no result.
            if (UpdateData())
            {
                WaitDialog wd = new WaitDialog(DialogType.AutoCheck);
                try
                {
                    this.CheckYes();
                }
                finally
                {
                    wd.Dispose();
                }
                Close();
            }
        }

        /// <summary>
        /// 打印功能
        /// </summary>
        protected override void PrintView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print)) return;
            // Differs from Print_ItemClick only by the true flag. It passes LoadRptData as the
            // report data callback along with the number of selected grid rows.
            Print(CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), true, dgv.GetSelectedRows().Length);
        }

        /// <summary>
        /// 打印功能
        /// </summary>
        protected override void Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Print)) return;
            Print(CurrentModuleId, new LoadRptDataEventHandler(LoadRptData), false, dgv.GetSelectedRows().Length);
        }
        /// <summary>
        /// 增加行
        /// </summary>
        private void AddRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Edit(0);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BaseFrm.MsgBox("确定删除选中行吗？", MsgType.Ask))
            {
                // Selected rows are matched by SerialNumber. DetailItems is rebound to the grid's
                // current list, so removals act on exactly the rows shown.
                var ids = GridViewHelper.GetStringSelectRowsList(dgv, "SerialNumber");
                DetailItems = gcMain.DataSource as List<VPaymentOrderDetails>;
                // ToList copies the matches first, so Remove never changes the list while it is
                // being enumerated. Example: with rows 1, 2 and 3 and rows 1 and 3 selected, only
                // row 2 remains.
                foreach (VPaymentOrderDetails item in DetailItems.Where(s => ids.Contains(s.SerialNumber)).ToList())
                {
                    DetailItems.Remove(item);
                }
                // The same list instance is assigned back, so RefreshDataSource is what makes the
                // grid redraw without the removed rows.
                gcMain.DataSource = DetailItems;
                gcMain.RefreshDataSource();
            }
         }

        /// <summary>
        /// 添加按钮
        /// </summary>
        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit(0);
        }
        /// <summary>
        /// 更新列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void UpdateColumnWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, CurrentModuleId);
        }

        #endregion

        #region 审核生效

        /// <summary>
        /// 审核
        /// </summary>
        private void CheckYes()
        {
            // Without permission this returns silently, and an order without a positive number is
            // not sent for approval.
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.CheckYes)) return;
            if (PrimaryKeyValue > 0)
            {
                ReturnInfo ri = PaymentOrderManager.CheckYesOrder(PrimaryKeyValue);
                if (ri.Code == 1)
                {
                    this.LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.CheckYes, "付款单:" + txtOrderCode.Text);
                    // After approval the header and details are reloaded, so OrderItem.CheckState
                    // reflects the new state before the toolbar switches to View and listeners are
                    // notified.
                    PaymentOrderManager.GetOrder(PrimaryKeyValue, out OrderItem, out DetailItems);
                    SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                    OnChanged(new DataEventArgs(true));
                }
                else
                {
                    BaseFrm.MsgBox(ri.Message, MsgType.Msg);
                    return;
                }
            }
         }

        /// <summary>
        /// 通知信息状态改变
        /// </summary>
        private void OnChanged(DataEventArgs e)
        {
            // The event is raised only when at least one handler is subscribed.
            if (dataChangedHandler != null)
            {
                dataChangedHandler(e);
            }
        }
        #endregion

        #region 订单状态
        /// <summary>
        /// 设置订单编辑状态，生成订单对象
        /// </summary>
        protected override void SetEditState(EditStatus state)
        {
            // The check state is read from the current OrderItem before the state changes. It
            // stays null when OrderItem is null, and the toolbar then receives null.
            bool? checkState = null;
            if (OrderItem != null)
            {
                checkState = OrderItem.CheckState;
            }
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, checkState);
            switch (state)
            {
                case EditStatus.View:
                    gpTitle.Enabled = false;
                    dgv.OptionsBehavior.Editable = false;
                    btnNewProduct.Enabled = false;
                    break;
                // New calls Add() first and then unlocks the header group, grid editing and the
                // add button, whereas View locks all three. Any other EditStatus changes only
                // CurrentEditState and the toolbar.
                case EditStatus.New:
                    //获取订单号
                    Add();
                    gpTitle.Enabled = true;
                    dgv.OptionsBehavior.Editable = true;
                    btnNewProduct.Enabled = true;
                    break;
            }
            txtOrderCode.Focus();
        }
        #endregion

        #region 编辑订单

        /// <summary>
        /// 编辑订单
        /// </summary>
        protected override void Edit(int primaryKeyValue = 0)
        {
            // The counterparty id taken from the Tag must be positive and the combo text
            // non-empty. Otherwise a message is shown, the text is cleared, and no selection form
            // opens.
            int objectId = cboObjectName.Tag.ToInt(0);//客户属性必须选择是先设置客户属性 否则不能保存
            var defects = dgv.GetStringList("SerialNumber");
            if (objectId <= 0 || !cboObjectName.Text.HasValue())
            {
                BaseFrm.MsgBox(lblObjectName.Text + "不能为空", MsgType.Msg);
                cboObjectName.ResetText();//必须要先设置为空值 不要选择可能用户没选到客户
                return;
            }
            // The serial numbers already in the grid are passed to the helper form. AddRow is
            // subscribed before the modal ShowDialog, so rows picked there arrive through AddRow
            // while the dialog is open.
            OrderSelectHelperFrm fm = new OrderSelectHelperFrm(ModuleID.PaymentMoneyOrderHelper, -1, this.CurrentObjectType, objectId, defects);
            fm.DataChanged += new OrderDetailsEditEventHandler(AddRow);
            fm.ShowDialog(this);
        }
        #endregion
    }
}
