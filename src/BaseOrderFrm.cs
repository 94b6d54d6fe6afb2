/*
 * Base form for order screens that subclasses extend with shared helpers: toolbar and grid
 * context-menu enabling, grid quantity checks, and barcode-entry feedback. Toolbar items are found
 * by the string names in the constants below, which are passed to BarManagerHelper.
 * SetOrderToolBarState sets the toolbar from an EditStatus and a nullable checked flag. The
 * ShowPopMenuProduct overloads hit-test a right click on the grid, enable or disable menu items,
 * then open the popup at the cursor. The barcode helpers check entered codes against grid columns
 * and report the result through a label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.DevControlEx;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using DevExpress.XtraGrid.Views.Grid;
using CheckState = System.Windows.Forms.CheckState;
namespace RaldeRel {
    /// <summary>
    /// Extends BaseListFrm. SetEditState is an empty virtual hook, and the other members are
    /// protected helpers that subclasses call with their own BarManager, grid view, menu and label
    /// controls.
    /// </summary>
    public class BaseOrderFrm : BaseListFrm {
        /// <summary>
        /// Protected state for subclasses. No method in this class reads or writes these three
        /// fields.
        /// </summary>
        protected string SerialNumber;
        protected CRKType _CRKType;
        protected RepairState State;

        //工具栏按钮名称（由TToolBar生成的按钮名为 barItem_+名称）
        protected const string btnFind = "barItem_Query";
        /// <summary>
        /// The constant names do not always match the item names. For example, btnCheck maps to
        /// barItem_CheckYes, btnEdit to barItem_Cancel and btnCopyLast to barItem_CheckNo, so go by
        /// the string when tracing which button is affected.
        /// </summary>
        protected const string btnCheck = "barItem_CheckYes";
        protected const string btnRegulate = "barItem_Modify";
        protected const string btnSave = "barItem_Update";
        protected const string btnEdit = "barItem_Cancel";
        protected const string btBill = "barItem_Add";
        protected const string btnDelete = "barItem_Delete";
        protected const string btnCopyLast = "barItem_CheckNo";
        protected const string btnChangeProduct = "barItem_Exchange";
        protected const string btnImport = "barItem_Import";
        protected const string btnExit = "barItem_Close";
        protected const string btnPrint = "barItem_Print";
        protected const string btnBillDelete = "barItem_DeleteRow";
        protected const string btnProductDetails = "barItem_ProductDetails";
        protected const string btnComplete = "barItem_Complete";
        protected const string btnBillPrint = "barItem_PrintProductGuid";
        protected const string btnNotRepair = "barItem_NotRepair";
        protected const string btnRepair = "barItem_AddRepairItem";

        public BaseOrderFrm() {
            InitializeComponent();
        }

        private void BaseOrderFrm_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// 设置工具栏状态
        /// </summary>
        /// <param name="state"></param>
        protected virtual void SetEditState(EditStatus state) { }

        /// <summary>
        /// 检查是否含有数量
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        protected bool IsQuantityHas(GridView dgv, string columnName) {
            // An empty grid counts as having no quantity, so an order with no rows fails this
            // check.
            if (dgv.RowCount == 0) {
                return false;
            }
            // Walks the rows in order and stops at the first row whose value is zero or negative;
            // a missing or unreadable value defaults to 0 and also fails. For quantities 3, 0, 5,
            // row 1 is selected and false is returned, so the user sees which row is at fault.
            for (int i = 0; i < dgv.RowCount; i++) {
                if (GridViewHelper.GetIntValue(dgv, i, columnName, 0) <= 0) {
                    dgv.SelectRow(i);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps a three-valued flag to the checkbox state: true gives Checked, false gives
        /// Unchecked, and null gives Indeterminate.
        /// </summary>
        protected void SetCheckBoxState(CheckBox chk, bool? state) {
            switch (state) {
                case true:
                    chk.CheckState = CheckState.Checked;
                    break;
                case false:
                    chk.CheckState = CheckState.Unchecked;
                    break;
                default:
                    chk.CheckState = CheckState.Indeterminate;
                    break;
            }
        }
        /// <summary>
        /// 检查是否存在GUID或条形码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
         [Obsolete("过时了", true)]
        protected bool ExistsGuidOrBarCode(GridView dgv, string value) {
            // Marked Obsolete with error set to true, so any call to this method fails to compile.
            // Within each row, guid is compared before barcode, and the first match in row order
            // ends the search.
            for (int i = 0; i < dgv.RowCount; i++) {
                if (GridViewHelper.GetStringValue(dgv, i, "guid", "") == value) {
                    GridViewHelper.SetRowValue(dgv, i, "guid", true);
                    return true;
                }
                if (GridViewHelper.GetStringValue(dgv, i, "barcode", "") == value) {
                    GridViewHelper.SetRowValue(dgv, i, "barcode", true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取参考订单
        /// </summary>
        /// <param name="productGuid"></param>
        /// <returns></returns>
         [Obsolete("过时了", true)]
        protected VCRKOrderList GetCanOut(string productGuid) {
            //. 取得这件产品
            VCRKOrderList __productOut = StockOrderManager.GetOrderList(productGuid);
            // The checks run in a fixed order: no record found, then no quantity left to ship,
            // then already checked. Each failure shows its own message and returns null, so
            // callers only need a null test.
            if (__productOut == null) {
                MsgBoxEmpty(productGuid, string.Empty);
                return null;
            }
            //判断是否已经出库了
            if (__productOut.Quantity <= 0) {
                // A quantity of zero or below means nothing is left to ship out, so the product is
                // rejected even if it has not been checked.
                BaseFrm.MsgBox(MsgText.ST00038(productGuid,"当前没有可出数量"), MsgType.Msg);
                return null;
            }
            // Only an explicit true rejects here. A false (or null, if the property is nullable)
            // passes through, and the record is returned.
            if (__productOut.CheckState == true) {
                BaseFrm.MsgBox(MsgText.ST00038(productGuid), MsgType.Msg);
                return null;
            }
            return __productOut;
        }

        private void MsgBox(String productGuid, RepairState state, String reslut) {
            // The "原因：" prefix and the reason are added only when the reason is non-empty. An
            // empty reason leaves that part of the message blank.
            BaseFrm.MsgBox(MsgText.ServiceRepair00020(productGuid, state.GetStreamName(), reslut == String.Empty ? "" : ("原因：" + reslut)));
        }

        private void MsgBox(String productGuid, RepairState state) {
            BaseFrm.MsgBox(MsgText.ServiceRepair00024(productGuid,state.GetStreamName()));
        }

        /// <summary>
        /// Reports a product code with no matching record, using the same optional-reason rule as
        /// the other MsgBox overload.
        /// </summary>
        private void MsgBoxEmpty(String productGuid, string reslut) {
            BaseFrm.MsgBox(MsgText.ServiceRepair00023(productGuid, reslut == "" ? "" : ("原因：" + reslut)));
        }

        /// <summary>
        /// 设置订单界面工具栏状态
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="state"></param>
        /// <param name="checkState"></param>
        protected void SetOrderToolBarState(BarManager bm, EditStatus state, bool? checkState) {
            // New and Modify enable Save and Cancel and lock most other buttons. They differ only
            // in that New keeps Exit and Print enabled, while Modify disables them. EditStatus
            // values not listed here leave the toolbar unchanged.
            switch (state) {
                case EditStatus.New:
                    BarManagerHelper.SetEnabledOff(bm, btnFind);
                    BarManagerHelper.SetEnabledOff(bm, btnCheck);
                    BarManagerHelper.SetEnabledOff(bm, btnRegulate);
                    BarManagerHelper.SetEnabledOn(bm, btnSave);
                    BarManagerHelper.SetEnabledOn(bm, btnEdit);
                    BarManagerHelper.SetEnabledOff(bm, btBill);
                    BarManagerHelper.SetEnabledOff(bm, btnDelete);
                    BarManagerHelper.SetEnabledOff(bm, btnCopyLast);
                    BarManagerHelper.SetEnabledOff(bm, btnChangeProduct);
                    BarManagerHelper.SetEnabledOff(bm, btnImport);
                    BarManagerHelper.SetEnabledOn(bm, btnExit);
                    BarManagerHelper.SetEnabledOn(bm, btnPrint);
                    break;
                case EditStatus.View:
                    BarManagerHelper.SetEnabledOn(bm, btnFind);
                    BarManagerHelper.SetEnabledOff(bm, btnSave);
                    BarManagerHelper.SetEnabledOff(bm, btnEdit);
                    BarManagerHelper.SetEnabledOn(bm, btBill);
                    // Null and false both enable Check, Modify and Delete, and true disables them.
                    // CopyLast (barItem_CheckNo) is enabled for null and true but disabled for
                    // false. For example, an order with checkState true can still use CheckNo but
                    // not Delete.
                    if (checkState == null) {
                        BarManagerHelper.SetEnabledOn(bm, btnCheck);
                        BarManagerHelper.SetEnabledOn(bm, btnRegulate);
                        BarManagerHelper.SetEnabledOn(bm, btnDelete);
                        BarManagerHelper.SetEnabledOn(bm, btnCopyLast);
                    } else if ((bool)checkState) {
                        BarManagerHelper.SetEnabledOff(bm, btnCheck);
                        BarManagerHelper.SetEnabledOff(bm, btnRegulate);
                        BarManagerHelper.SetEnabledOff(bm, btnDelete);
                        BarManagerHelper.SetEnabledOn(bm, btnCopyLast);
                    } else {
                        BarManagerHelper.SetEnabledOn(bm, btnCheck);
                        BarManagerHelper.SetEnabledOn(bm, btnRegulate);
                        BarManagerHelper.SetEnabledOn(bm, btnDelete);
                        BarManagerHelper.SetEnabledOff(bm, btnCopyLast);
                    }
                    // These four buttons are enabled in View whatever the check state.
                    BarManagerHelper.SetEnabledOn(bm, btnChangeProduct);
                    BarManagerHelper.SetEnabledOn(bm, btnImport);
                    BarManagerHelper.SetEnabledOn(bm, btnExit);
                    BarManagerHelper.SetEnabledOn(bm, btnPrint);
                    break;
                case EditStatus.Modify:
                    BarManagerHelper.SetEnabledOff(bm, btnFind);
                    BarManagerHelper.SetEnabledOff(bm, btnCheck);
                    BarManagerHelper.SetEnabledOff(bm, btnRegulate);
                    BarManagerHelper.SetEnabledOn(bm, btnSave);
                    BarManagerHelper.SetEnabledOn(bm, btnEdit);
                    BarManagerHelper.SetEnabledOff(bm, btBill);
                    BarManagerHelper.SetEnabledOff(bm, btnDelete);
                    BarManagerHelper.SetEnabledOff(bm, btnCopyLast);
                    BarManagerHelper.SetEnabledOff(bm, btnChangeProduct);
                    BarManagerHelper.SetEnabledOff(bm, btnImport);
                    BarManagerHelper.SetEnabledOff(bm, btnExit);
                    BarManagerHelper.SetEnabledOff(bm, btnPrint);
                    break;
            }
        }

        /// <summary>
        /// 显示右键产品菜单（订单用）
        /// </summary>
        /// <param name="currState"></param>
        /// <param name="e"></param>
        /// <param name="bm"></param>
        /// <param name="dgv"></param>
        /// <param name="menu"></param>
        protected void ShowPopMenuProduct(EditStatus currState, MouseEventArgs e, BarManager bm, GridView dgv, PopupMenu menu) {
            // The menu opens only on a right click while the form is in New. Every other state or
            // button returns without showing anything.
            int index;
            switch (currState) {
                case EditStatus.New:
                    switch (e.Button) {
                        case MouseButtons.Right:

                            // Hit-tests the grid-relative click point. GetRow returns non-null
                            // only when the point falls on a data row, so DeleteRow is enabled
                            // only when a row was clicked.
                            index = dgv.CalcHitInfo(e.Location).RowHandle;
                            if (dgv.GetRow(index) != null) {
                                BarManagerHelper.SetEnabledOn(bm, btnBillDelete);
                            } else {
                                BarManagerHelper.SetEnabledOff(bm, btnBillDelete);
                            }
                            // Uses the screen cursor position rather than e.Location, because
                            // ShowPopup expects screen coordinates and e.Location is relative to
                            // the grid.
                            menu.ShowPopup(bm, System.Windows.Forms.Control.MousePosition);
                            return;
                        default:
                            return;
                    }
                default:
                    return;
            }
        }

        protected void ShowPopMenuProduct(EditStatus currState, MouseEventArgs e, BarManager bm, GridView dgv, PopupMenu menu,
            String currentModuleId)
        {
            int index;
            switch (currState)
            {
                case EditStatus.New:
                    switch (e.Button)
                    {
                        case MouseButtons.Right:

                            index = dgv.CalcHitInfo(e.Location).RowHandle;
                            // In New, a module other than ProductGuid returns before the menu is
                            // shown, so no popup appears at all. The state check below does not
                            // apply this module test.
                            if (!ModuleID.ProductGuid.Equals(currentModuleId))
                            {
                                return;
                            }
                            if (dgv.GetRow(index) != null)
                            {
                                // First disables every item linked into this menu, so only the
                                // items re-enabled below are usable. Any other item added to the
                                // menu stays disabled in this case.
                                foreach (var m in menu.ItemLinks)
                                {
                                    var item = (BarItemLink)m;
                                    BarManagerHelper.SetEnabledOff(bm, item.Item.Name);
                                }
                                BarManagerHelper.SetEnabledOn(bm, btnProductDetails);
                                BarManagerHelper.SetEnabledOn(bm, btnBillDelete);
                                BarManagerHelper.SetEnabledOn(bm, btnDelete);
                                BarManagerHelper.SetEnabledOn(bm, btnComplete);
                                BarManagerHelper.SetEnabledOn(bm, btnBillPrint);
                                BarManagerHelper.SetEnabledOn(bm, btnNotRepair);
                                // AddRepairItem is enabled only when the grid holds more than one
                                // row. With a single row it stays off even though a row was
                                // clicked.
                                if (dgv.RowCount > 1)
                                {
                                    BarManagerHelper.SetEnabledOn(bm, btnRepair);
                                }
                                else
                                {
                                    BarManagerHelper.SetEnabledOff(bm, btnRepair);
                                }
                            }
                            else
                            {
                                // In New, clicking outside any row still allows ProductDetails and
                                // PrintProductGuid but disables the row-specific actions.
                                BarManagerHelper.SetEnabledOn(bm, btnProductDetails);
                                BarManagerHelper.SetEnabledOff(bm, btnBillDelete);
                                BarManagerHelper.SetEnabledOff(bm, btnDelete);
                                BarManagerHelper.SetEnabledOff(bm, btnComplete);
                                BarManagerHelper.SetEnabledOn(bm, btnBillPrint);
                                BarManagerHelper.SetEnabledOff(bm, btnNotRepair);
                                BarManagerHelper.SetEnabledOff(bm, btnRepair);
                            }
                            menu.ShowPopup(bm, System.Windows.Forms.Control.MousePosition);
                            return;
                        default:
                            return;
                    }
                default:
                    // Covers every state other than New. ProductDetails, DeleteRow and
                    // AddRepairItem are always disabled here. Unlike the New branch, this branch
                    // does not reset other items in the menu first, so those keep their earlier
                    // state.
                    switch (e.Button)
                    {
                        case MouseButtons.Right:
                            index = dgv.CalcHitInfo(e.Location).RowHandle;
                            if (dgv.GetRow(index) != null)
                            {
                                BarManagerHelper.SetEnabledOff(bm, btnProductDetails);
                                BarManagerHelper.SetEnabledOff(bm, btnBillDelete);
                                BarManagerHelper.SetEnabledOn(bm, btnDelete);
                                BarManagerHelper.SetEnabledOn(bm, btnComplete);
                                BarManagerHelper.SetEnabledOn(bm, btnBillPrint);
                                BarManagerHelper.SetEnabledOn(bm, btnNotRepair);
                                BarManagerHelper.SetEnabledOff(bm, btnRepair);
                            }
                            else
                            {
                                BarManagerHelper.SetEnabledOff(bm, btnProductDetails);
                                BarManagerHelper.SetEnabledOff(bm, btnBillDelete);
                                BarManagerHelper.SetEnabledOff(bm, btnDelete);
                                BarManagerHelper.SetEnabledOff(bm, btnComplete);
                                // PrintProductGuid stays enabled whether or not a row was hit, as
                                // in the New branch.
                                BarManagerHelper.SetEnabledOn(bm, btnBillPrint);
                                BarManagerHelper.SetEnabledOff(bm, btnNotRepair);
                                BarManagerHelper.SetEnabledOff(bm, btnRepair);
                            }
                            menu.ShowPopup(bm, System.Windows.Forms.Control.MousePosition);
                            return;
                        default:
                            return;
                    }
            }
        }
        /// <summary>
        /// 检查条码或保修码是否存在，如存在报告，不存在直接返回
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="enterCode"></param>
        /// <param name="lbl"></param>
        /// <returns></returns>
        protected bool IsExistsBarCode(GridView dgv, String enterCode, LabelControl lbl) {
            // The barcode column is checked before the guid column, so a code found in both
            // reports the barcode message. Matching is exact on the full string. The label's text
            // is changed but its color is not.
            if (GridViewHelper.GetStringList(dgv, "barcode").Contains(enterCode)) {
                lbl.Text = MsgText.ST00051();
                return true;
            }
            if (GridViewHelper.GetStringList(dgv, "guid").Contains(enterCode)) {
                lbl.Text = MsgText.ST00052();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 条码框为空时返回 true，焦点回到条码框
        /// </summary>
        protected bool IsEmptyBarCode(TextEdit txt, LabelControl lbl) {
            // Whitespace-only input counts as empty. Focus returns to the textbox so the user can
            // scan or type again without clicking.
            if (!string.IsNullOrWhiteSpace(txt.Text)) {
                return false;
            }
            txt.Focus();
            return true;
        }

        /// <summary>
        /// 条码提示
        /// </summary>
        protected void ShowTip(LabelControl lbl, string text) {
            // Resets the color to normal text because ShowErrorTip leaves the label red, and the
            // color would otherwise persist into later messages.
            lbl.ForeColor = System.Drawing.SystemColors.ControlText;
            lbl.Text = text;
        }

        /// <summary>
        /// 条码错误提示（红字）
        /// </summary>
        protected void ShowErrorTip(LabelControl lbl, string text) {
            // Pairs with ShowTip. Both set the color before the text, so a message never appears
            // in the previous color.
            lbl.ForeColor = System.Drawing.Color.Red;
            lbl.Text = text;
        }
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "BaseOrderFrm";
        }

        #endregion
    }
}
