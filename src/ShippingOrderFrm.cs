/*
 * Drives the shipping order form built on BaseOrderFrm. Load fills the top bar and the popProduct
 * menu from the module id, applies the edit state, sets up the grid and fills the combos. Each
 * toolbar handler first runs a permission check. It then calls ShippingOrderManager to delete the
 * order or to check or uncheck it. On success it raises DataChanged so subscribers can refresh.
 * Detail rows live in DetailItems, which is bound to gcMain. The saved order's key is read from
 * txtOrderCode.Tag. SetEditState ties the edit state to the toolbar, grid editing and the
 * add-product button.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using RaldeRel.Properties;

#endregion

namespace RaldeRel
{
    /// <summary>
    ///     发货单
    /// </summary>
    public partial class ShippingOrderFrm : BaseOrderFrm
    {
        //定义一个事件
        public event DataChangedEventHandler DataChanged;

        /// <summary>
        /// Detail rows kept in memory and bound to gcMain; DeleteRow_ItemClick removes entries by
        /// SerialNumber and then rebinds this list.
        /// </summary>
        private List<VShippingOrderDetails> DetailItems;
        /// <summary>
        /// Loaded order header. SetEditState reads its CheckState to pick the toolbar state and
        /// passes null while it is unset. The check handlers reload it after a status change.
        /// </summary>
        private VShippingOrderHeader OrderItem;

        private ObjectType CurrentObjectType;

        private SelectEventArgs SelectItem;

        private IContainer components;
        private BarManager bmMain;
        private Bar barMain;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ComboBoxEdit cboReceiveCompany;
        private LabelControl lblReceiveCompany;
        private TextEdit txtReceiveTel;
        private TextEdit txtReceiveUser;
        private LabelControl lblReceiveTel;
        private LabelControl lblReceiveUser;
        private TextEdit txtOrderCode;
        private LabelControl lblOrderCode;
        private DateEdit txtOrderDt;
        private LabelControl lblOrderDt;
        private TextEdit txtCreatedUser;
        private LabelControl lblCreatedUser;
        private PopupMenu popProduct;
        private GroupControl gpTitle;
        private LabelControl lblOrderTitle;
        private BarStaticItem tsInfo;
        private PanelControl pnlButtom;
        private SimpleButton btnNewProduct;
        private LabelControl lblReceiveAddress;
        private TextEdit txtReceiveAddress;
        private GridControl gcMain;
        private GridView dgv;
        private GroupControl gcSend;
        private LabelControl lblSendTel;
        private TextEdit txtSendUser;
        private TextEdit txtSendAddress;
        private LabelControl lblSendUser;
        private LabelControl lblSendCompany;
        private LabelControl lblSendAddress;
        private TextEdit txtSendTel;
        private GroupControl gcReceive;
        private TextEdit txtRemark;
        private LabelControl lblRemark;
        private TextEdit txtShipOrderCode;
        private LabelControl lblShipOrderCode;
        private ComboBoxEdit cboSendCompany;
        private ComboBoxEdit cboCompanyName;
        private LabelControl lblCompanyName;

        /// <summary>
        ///     当前主键字段
        /// </summary>
        protected override string PrimaryKeyName
        {
            get { return ModuleID.ShippingOrderID; }
        }

        /// <summary>
        ///     当前主键字段的值
        /// </summary>
        protected override int PrimaryKeyValue
        {
            // The key is taken from the Tag of the order-code box, not from its text, with 0
            // passed to ToInt. Delete and both check handlers return early when the value is 0 or
            // less, so an unsaved order is never sent to ShippingOrderManager.
            get { return txtOrderCode.Tag.ToInt(0); }
        }

        /// <summary>
        ///     当前功能的编号
        /// </summary>
        protected override string CurrentModuleId
        {
            get { return ModuleID.ShippingOrder; }
        }

        #region 窗体事件***************************************************

        /// <summary>
        /// Bar items are loaded into barMain and popProduct before SetEditState passes bmMain to
        /// SetOrderToolBarState. The grid and combos are set up afterwards.
        /// </summary>
        private void ShippingOrderFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, CurrentModuleItem);
            BarHelper.LoadNavItems(bmMain, this, CurrentModuleId);
            BarHelper.LoadBarItem(barMain, bmMain, CurrentModuleId, BarType.Top);
            BarHelper.LoadBarItem(popProduct, bmMain, CurrentModuleId, BarType.Right);
            SetEditState(CurrentEditState);
            InitGridView(dgv, CurrentModuleId);
            LoadCombobox();
        }

        /// <summary>
        ///     表格双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void gcMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click only opens the row editor when the grid is empty; with one or more
            // rows it does nothing.
            if (dgv.RowCount <= 0)
            {
                AddRow_ItemClick(null, null);
            }
        }

        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // Hands the mouse-down to ShowPopMenuProduct together with the current edit state, the
            // grid and popProduct.
            ShowPopMenuProduct(CurrentEditState, e, bmMain, dgv, popProduct);
        }

        protected override void dgv_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            // Passes the column change to SetColumnWidth with the tsInfo status item.
            SetColumnWidth(CurrentModuleId, tsInfo, e);
        }

        #endregion 窗体事件***************************************************

        #region 默认按钮菜单事件***************************************************

        protected override void Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form switches to New only after the permission check passes; SetEditState then
            // calls Add().
            if (IsAuthorityAndList(CurrentModuleId, ActionType.New))
            {
                SetEditState(EditStatus.New);
            }
        }

        protected override void Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList(CurrentModuleId, ActionType.Delete))
            {
                return;
            }
            if (PrimaryKeyValue <= 0)
            {
                return;
            }
            // A declined confirmation leaves the order untouched.
            if (
                !MsgBox(
                    Resources.MsgDelete + "编号为:" + txtOrderCode.Text +
                    " 的用户信息吗?删除后数据将无法恢复!",
                    MsgType.AskDelete))
            {
                return;
            }
            try
            {
                // Delete counts any positive Code as success, while the check handlers accept only
                // Code == 1. On success it raises DataChanged, reports, logs and closes the form.
                // Otherwise rt.Message is shown, or the exception is shown through MsgBox, and the
                // form stays open.
                var rt = ShippingOrderManager.DeleteOrder(PrimaryKeyValue);
                if (rt.Code > 0)
                {
                    DataEventArgs e1 = new DataEventArgs(true, null);
                    OnChanged(e1);
                    MsgBox("移出客户 " + txtOrderCode.Text + " 成功!");
                    LogWrite(this, MethodBase.GetCurrentMethod(),
                        ActionType.Delete,
                        "移出客户" + txtOrderCode.Text + "成功");
                    Close();
                }
                else
                {
                    MsgBox(rt.Message);
                }
            }
            catch (Exception ex)
            {
                MsgBox(ex);
            }
        }

        protected override void Update_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form closes only when UpdateData reports success; after a failed update it stays
            // open for correction.
            if (UpdateData())
            {
                Close();
            }
        }

        protected override void CheckYes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsAuthorityAndList(CurrentModuleId, ActionType.CheckYes))
            {
                if (PrimaryKeyValue <= 0)
                {
                    return;
                }
                if (!MsgBox(Resources.MsgCheckYes, MsgType.Ask))
                {
                    return;
                }
                // Only Code == 1 counts as success. The header is then fetched again so
                // SetOrderToolBarState sees the new CheckState before DataChanged is raised.
                var rt = ShippingOrderManager.SetCheckNoOrYes(PrimaryKeyValue, ActionType.CheckYes);
                if (rt.Code == 1)
                {
                    LogWrite(this, MethodBase.GetCurrentMethod(),
                        ActionType.CheckYes,
                        "订单 " + txtOrderCode.Text + "已经审核");
                    OrderItem = ShippingOrderManager.GetOrder(PrimaryKeyValue);
                    SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                    DataEventArgs e1 = new DataEventArgs(true, null);
                    OnChanged(e1);
                }
                else
                {
                    MsgBox(rt.Message);
                }
            }
        }

        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (IsAuthorityAndList(CurrentModuleId, ActionType.CheckNo))
            {
                if (PrimaryKeyValue <= 0)
                {
                    return;
                }
                if (!MsgBox(Resources.MsgCheckNo, MsgType.Ask))
                {
                    return;
                }
                // Mirrors CheckYes_ItemClick with ActionType.CheckNo: on Code == 1 it logs,
                // reloads the header, resets the toolbar for the new CheckState and raises
                // DataChanged.
                var rt = ShippingOrderManager.SetCheckNoOrYes(PrimaryKeyValue, ActionType.CheckNo);
                if (rt.Code == 1)
                {
                    LogWrite(this, MethodBase.GetCurrentMethod(),
                        ActionType.CheckNo,
                        "订单 " + txtOrderCode.Text + "取消审核成功");
                    OrderItem = ShippingOrderManager.GetOrder(PrimaryKeyValue);
                    SetOrderToolBarState(bmMain, EditStatus.View, OrderItem.CheckState);
                    DataEventArgs e1 = new DataEventArgs(true, null);
                    OnChanged(e1);
                }
                else
                {
                    MsgBox(rt.Message);
                }
            }
        }

        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Adds nothing to the base print-preview behaviour.
            base.PrintView_ItemClick(sender, e);
        }

        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Print_ItemClick(sender, e);
        }

        #endregion ***************************************************

        #region 特有的工具栏事件***************************************************

        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same call as btnNewProduct_Click, so the menu item and the button open the same
            // editor.
            Edit(0);
        }

        /// <summary>
        ///     删除订单明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            var view = gcMain.MainView as GridView;
            if (view == null)
            {
                return;
            }
            if (!MsgBox(Resources.MsgDeleteRow, MsgType.Ask))
            {
                return;
            }
            // Selected rows are matched by their SerialNumber strings. ToList copies the matches
            // before removal, because removing from DetailItems while the Where query is still
            // enumerating it would throw.
            var ids = GridViewHelper.GetStringSelectRowsList(dgv, "SerialNumber");
            foreach (VShippingOrderDetails item in DetailItems.Where(p => ids.Contains(p.SerialNumber)).ToList())
            {
                DetailItems.Remove(item);
            }
            // Reassigning and refreshing the data source makes the grid show the shortened list;
            // focus then moves to row handle 1.
            gcMain.DataSource = DetailItems;
            gcMain.RefreshDataSource();
            view.FocusedRowHandle = 1;
        }

        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit(0);
        }

        #endregion ***************************************************

        #region 其他事件***************************************************

        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewHelper.UpdateColumnWidth(dgv, CurrentModuleId);
        }

        /// <summary>
        ///     处理事件
        /// </summary>
        /// <param name="e"></param>
        private void OnChanged(DataEventArgs e)
        {
            // With no subscribers nothing is raised and no exception occurs.
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        /// <summary>
        ///     设置编辑状态
        /// </summary>
        /// <param name="state"></param>
        protected override void SetEditState(EditStatus state)
        {
            // power stays null until an OrderItem is loaded; otherwise the header's CheckState is
            // handed to SetOrderToolBarState.
            bool? power = null;
            if (OrderItem != null)
            {
                power = OrderItem.CheckState;
            }
            // The state is stored before the toolbar and controls change, so later handlers such
            // as dgv_MouseDown read the new value.
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, power);
            // View makes the grid read-only and disables the add-product button. New calls Add()
            // first, then allows editing and enables the button. Any other state changes only the
            // toolbar and the focus.
            switch (state)
            {
                case EditStatus.View:
                    gpTitle.Visible = true;
                    dgv.OptionsBehavior.Editable = false;
                    btnNewProduct.Enabled = false;
                    break;

                case EditStatus.New:
                    Add();
                    gpTitle.Visible = true;
                    dgv.OptionsBehavior.Editable = true;
                    btnNewProduct.Enabled = true;
                    break;
            }
            // Runs for every state, so the order-code box always ends up focused.
            txtOrderCode.Focus();
        }

        #endregion ***************************************************
    }
}
