using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.AppFrmEx;
using ZalbeRio.DevControlEx;
using grproLib;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;

namespace RaldeRel
{
    public partial class SendCustomerOrderFrm : BaseOrderFrm
    {
        #region protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 出库单审核 Item的事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ItemClickEventArgs</param>
        protected override void CheckNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (OrderPrimaryKeyValue <= 0)
            {
                return;
            }
            if (!BaseFrm.MsgBox(LocalCommon.AT.T("Do you cancel checked this order?"),
                MsgType.Ask))
            {
                return;
            }
            using (WaitDialog wait = new WaitDialog(DialogType.NoCheck))
            {
                if (!IsAuthorityAndList((string)ModuleID, ActionType.CheckNo, true))
                {
                    return;
                }
                try
                {
                    ReturnInfo ri = OrderCheckNo(OrderPrimaryKeyValue);
                    if (!ri.Success)
                    {
                        BaseFrm.MsgBox(ri.Message.ToString(), MsgType.Msg);
                        return;
                    }
                    if (ri.RecordCount == 1)
                    {
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckNo,
                            LocalCommon.AT.P("Cancel checked order:{0}",
                                txtOrderCode.Text));
                    }
                    LoadOrderItem();
                    SetEditState(EditStatus.View);
                    OnChanged(new DataEventArgs(true));
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException vEx)
                {
                    LogWrite(this, MethodInfo.GetCurrentMethod(), vEx);
                    return;
                }
                catch (Exception eX)
                {
                    LogWrite(this, MethodInfo.GetCurrentMethod(), eX);
                    return;
                }
            }
        }
        #endregion
        #region protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        protected override void PrintView_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList((string)ModuleID, ActionType.Print, true))
            {
                return;
            }
            Print((string)ModuleID, LoadRptData, true, dgv.RowCount);
        }
        #endregion
        #region protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        protected override void Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList((string)ModuleID, ActionType.Print, true))
            {
                return;
            }
            Print((string)ModuleID, LoadRptData, false, dgv.RowCount);
        }
        #endregion

        #region protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        protected override void PrintProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList((string)ModuleID, ActionType.PrintProductGuid, true))
            {
                return;
            }
            Print(ModuleID.ProductGuid, ReportProductGuid,
                LoadReportProductGuidData, true, dgv.RowCount);
        }
        #endregion
        #region protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        protected override void PrintAllProductGuid_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!IsAuthorityAndList((string)ModuleID, ActionType.PrintAllProductGuid, true))
            {
                return;
            }
            Print(ModuleID.ProductGuid, ReportAllProductGuid,
                LoadReportAllProductGuidData, true, dgv.RowCount);
        }
        #endregion
        #region private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 添加方单价格菜单事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void AddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit(0);
        }
        #endregion
        #region private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        /// <summary>
        /// 删除方单价格菜单事件
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ItemClickEventArgs</param>
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            string ids = GridViewHelper.GetStringSelectRowsList(dgv,"BarCode");

            foreach (VSendCustomerOrderDetails item in DetailItems.Where(d=>ids.Contains(d.BarCode.ToString())).ToList())
            {
                DetailItems.Remove(item);
            }
            gcMain.SetDataSource(DetailItems);
            gcMain.RefreshDataSource();
        }
        #endregion
        #region private void btnNewProduct_Click(object sender, EventArgs e)
        private void btnNewProduct_Click(object sender, EventArgs e)
        {
            Edit(0);
        }
        #endregion
        #region protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        protected override void UpdateColumnWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            GridViewExHelper.SaveColumnWidth(dgv, (string)ModuleID);
        }
        #endregion

        #region protected override void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        protected override void CopyToAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            string fieldName = (string)dgv.FocusedColumn.FieldName;
            string val;
            for (int i = 0; i <= dgv.RowCount - 1; i++)
            {
                if (!IsAuthority((string)ModuleID, ActionType.SavePack, true) && fieldName == "CtnNoStart")
                {
                    return;
                }
                else
                {
                    val = Convert.ToString(dgv.GetRowCellValue(dgv.FocusedRowHandle, fieldName)) ?? "";
                }
                dgv.SetRowCellValue(i, fieldName, val);
            }
        } 
        #endregion

        #region protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        protected override void CopyCell_ItemClick(object sender, ItemClickEventArgs e)
        {
            Clipboard.SetDataObject(dgv.FocusedValue);
        } 
        #endregion

        private void cboWarehouse_TextChanged(object sender, EventArgs e)
        {
            if (IsLoadDefaultData)
            {
                DetailItems.Clear();
                gcMain.SetDataSource(DetailItems);
                gcMain.RefreshDataSource();
            }
        }

        #region private void LoadOrderItem()
        private void LoadOrderItem()
        {
            if (OrderPrimaryKeyValue > 0)
            {
                SendCustOrderManager.GetOrder(OrderPrimaryKeyValue, out OrderItem, out DetailItems);
            }
        } 
        #endregion

        #region private void CheckYes(bool allowMsgbox = true)
        private void CheckYes(bool allowMsgbox = true)
        {
            if (IsAuthorityAndList((string)ModuleID, ActionType.CheckYes, true) == false)
            {
                return;
            }
            if (OrderPrimaryKeyValue <= 0)
            {
                return;
            }
            using (WaitDialog wait = new WaitDialog(DialogType.AutoCheck))
            {
                try
                {
                    if (!IsAskCheck())
                    {
                        return;
                    }
                    ReturnInfo ri = OrderCheckYes(OrderPrimaryKeyValue);
                    if (!ri.Success)
                    {
                        BaseFrm.MsgBox(ri.Message.ToString(), MsgType.Msg);
                        return;
                    }
                    if (ri.RecordCount == 1)
                    {
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.CheckYes,
                            LocalCommon.AT.P("Order:{0}({1} detail) had been checked", txtOrderCode.Text,
                                dgv.RowCount));
                    }
                    LoadOrderItem();
                    SetEditState(EditStatus.View);
                    OnChanged(new DataEventArgs(true));
                }
                catch (System.Data.Entity.Validation.DbEntityValidationException vEx)
                {
                    LogWrite(this, MethodInfo.GetCurrentMethod(), vEx);
                    return;
                }
                catch (Exception eX)
                {
                    LogWrite(this, MethodInfo.GetCurrentMethod(), eX);
                    return;
                }
            }
        }
        #endregion

        #region protected override void Edit(int primaryKeyValue = 0)
        protected override void Edit(int primaryKeyValue = 0)
        {
            List<string> ItemCodeList;
            int? CustomerID;
            int? WarehouseID;
            if (cboCustomer.IsNullOrEmpty())
            {
                BaseFrm.MsgBox(LocalCommon.AT.P("{0}cannot empty", lblCustomer.Text, Environment.NewLine)
                    , MsgType.Msg);
                cboCustomer.Focus();
                return;
            }
            if (cboOutWarehouse.IsNullOrEmpty())
            {
                BaseFrm.MsgBox(LocalCommon.AT.P("{0}cannot empty", lblWarehouse.Text, Environment.NewLine)
                    , MsgType.Msg);
                cboOutWarehouse.Focus();
                return;
            }
            CustomerID = cboCustomer.SelectedValue.ToNullInt();
            WarehouseID = cboOutWarehouse.SelectedValue.ToNullInt();

            ItemCodeList = GridViewHelper.GetStringList(dgv, "ItemCode");

            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(ModuleID.SendCustomerOrderHelper,
               CustomerID.Value,
               ObjectType.Customer,
               WarehouseID,
               ItemCodeList);
            frm.DataHasChanged += new OrderDetailsEditEventHandler(AddRow);
            frm.ShowDialog(this);
        }

        #endregion

        #region private void OnChanged(DataEventArgs e)
        private void OnChanged(DataEventArgs e)
        {
            if (awz != null)
                awz(e);
        } 
        #endregion

        #region protected override void SetEditState(EditStatus state)
        protected override void SetEditState(EditStatus state)
        {
            bool? isChecked = null;
            if (OrderItem != null)
                isChecked = OrderItem.CheckState;
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, isChecked);
            switch (state)
            {
                case EditStatus.View:
                    gpTitle.Enabled = true;
                    dgv.OptionsBehavior.Editable = false;
                    btnNewProduct.Visible = false;
                    txtBarCode.Focus();
                    lblBarCodeTip.Visible = false;
                    txtBarCode.Visible = false;
                    break;
                case EditStatus.New:
                    Add();
                    gpTitle.Enabled = false;
                    dgv.OptionsBehavior.Editable = true;
                    btnNewProduct.Visible = true;
                    lblBarCodeTip.Visible = true;
                    txtBarCode.Visible = true;
                    break;
                default:
                    break;
            }
            txtOrderCode.Focus();
        }
        #endregion
    }
}
