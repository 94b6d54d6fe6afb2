/*
 * Saves, edits and prints a single repair quote order from the controls on this form. UpdateData
 * checks the required fields and the next-state choice, then builds a VRepairQuoteOrderHeader from
 * the controls and the detail rows from the grid. It sends them to RepairQuoteOrderManager, adding
 * or updating depending on CurrentEditState, and then raises DataChanged. SetEditState drives
 * which controls are read-only, and UpdateData depends on the CurrentEditState value it stores.
 * Choosing a product fills the product fields and the test and solution text, and replaces the
 * grid's detail list with an empty one. The print handlers fill report data sources either from
 * the manager, keyed by PrimaryKeyValue, or from the product identifier text box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 返修报价单
    /// </summary>
    public partial class RepairQuoteOrderFrm : BaseOrderFrm
    {
        #region 更新数据
        //更新数据
        private bool UpdateData()
        {
            // The four required-field checks run in order and return at the first one that fails,
            // so each save attempt reports at most one missing field.
            if (cboCustomer.IsNullOrEmpty(lblCustomer))
                return false;
            if (cboWarehouse.IsNullOrEmpty(lblWarehouse))
                return false;
            if (txtOrderDt.IsNullOrEmpty(lblOrderDt))
                return false;
            if (txtOrderCode.IsNullOrEmpty(lblOrderCode))
                return false;

            // 0 is passed as the fallback, so a next state that yields 0 or less is treated as not
            // chosen and blocks the save.
            int? nextState = ComboBoxEditHelper.GetValueToInt(cboNextState, 0);
            int state = nextState.Value;
            if (state <= 0)
            {
                BaseFrm.MsgBox(string.Format(Properties.Resources.BEGINStream, lblNextStream.Text));
                return false;
            }

            // An empty detail grid stops the save here; IsVaildDetails repeats this check later
            // with a different message.
            if (dgvRepairInfo.RowCount <= 0)
            {
                BaseFrm.MsgBox(Properties.Resources.DETAILSEMPTY);
                return false;
            }
            // Ends any cell edit in progress so the typed value reaches the bound list before
            // GetDetails reads it.
            dgvRepairInfo.CloseEditor();

            VRepairQuoteOrderHeader order = new VRepairQuoteOrderHeader();
            // The order id is kept in the code box's Tag; ToInt(0) gives 0 when the Tag holds no
            // number.
            order.OrderId = txtOrderCode.Tag.ToInt(0);
            order.OrderCode = txtOrderCode.Text;//单号 
            order.CustomerId = cboCustomer.Tag.ToInt(0);
            order.CustomerName = cboCustomer.Text;
            order.CustomerUser = txtCustomerUser.Text;
            order.CustomerMobile = txtCustomerTel.Text;
            order.CustomerAddress = txtCustomerAddress.Text;
            order.WarehouseId = cboWarehouse.Tag.ToInt(0);//仓库
            order.WarehouseName = cboWarehouse.Text;
            order.OrderUser = cboOrderUser.Text;
            order.OrderDt = txtOrderDt.DateTime;
            order.Remark = txtRemark.Text;
            order.PlanCompleteDt = txtPlanCompletedDt.Text.ToDateAndTime();
            order.ProductGuid = txtProductGuid.Text;//序列号
            order.ProductName = cboProduct.Text;
            order.ProductProblems = txtProductProblems.Text;
            order.TestContent = txtTestContent.Text;//检查内容
            order.ResolventContent = txtResolventContent.Text;//解决方案
            order.DetailRemark = txtDetailsRemark.Text;
            // AddRow stores the chosen item's SerialNumber in the product box's Tag; an empty
            // string is used when the Tag is null.
            order.SerialNumber = cboProduct.Tag.ObjToString("");
            order.NextStateId = state;

            if (!IsVaildDetails())
                return false;

            List<VRepairQuoteOrderDetails> details = new List<VRepairQuoteOrderDetails>();
            // The result starts with Code 1, so an edit state other than New or Modify saves
            // nothing and still goes on to the success steps below.
            ReturnInfo result = new ReturnInfo(1, "");
            if (CurrentEditState == EditStatus.New)
            {
                details = GetDetails();
                // Sum skips null subtotals, so subtotals of 100, null and 50 give a TotalMoney of
                // 150.
                order.TotalMoney = details.Sum(M => M.SubTotalMoney) ?? 0;
                result = RepairQuoteOrderManager.AddOrder(order, details);
            }
            else if (CurrentEditState == EditStatus.Modify)
            {
                details = GetDetails();
                order.TotalMoney = details.Sum(M => M.SubTotalMoney) ?? 0;
                result = RepairQuoteOrderManager.UpdateOrder(order, details);
            }

            // Any code other than 1 counts as a failure: the message is shown and the form keeps
            // its current edit state.
            if (result.Code != 1)
            {
                BaseFrm.MsgBox(result.Message);
                return false;
            }

            // Writes order.OrderId back to the Tag, so a later Modify save sends this id.
            txtOrderCode.Tag = order.OrderId;
            SetEditState(EditStatus.View);
            BaseFrm.MsgBox(string.Format(Properties.Resources.INSERTStream, order.OrderCode));
            // Raises DataChanged with no entity attached so that listeners can refresh.
            OnChanged(new DataEventArgs(true, (WBaseEntity)null));
            return true;
        }

        /// <summary>
        /// 验证明细的可行性
        /// </summary>
        /// <returns></returns>
        bool IsVaildDetails()
        {
            #region 验证明细
            //验证明细
            if (dgvRepairInfo.RowCount <= 0)
            {
                BaseFrm.MsgBox(Properties.Resources.NOTFOUNDDETAILSDATA);
                return false;
            }
            #endregion

            // A value of 0 or less stops the save, and the next-state dropdown is focused and
            // opened to prompt a choice.
            int? nextState = ComboBoxEditHelper.GetValueToInt(cboNextState, 0);
            int state = 0;
            if (nextState <= state)
            {
                BaseFrm.MsgBox(Properties.Resources.NEXTSTATEEMPTY);
                cboNextState.Focus();
                cboNextState.ShowPopup();
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取明细信息
        /// </summary>
        /// <returns></returns>
        List<VRepairQuoteOrderDetails> GetDetails()
        {
            // Returns null when the grid's DataSource is not a List<VRepairQuoteOrderDetails>;
            // AddRow sets the grid to such a list.
            return dgvRepairInfo.DataSource as List<VRepairQuoteOrderDetails>;
        }



        //数据发声变化
        private void OnChanged(DataEventArgs e)
        {
            // Raised only when there are subscribers; with none, nothing happens.
            if (DataChanged != null)
                DataChanged(e);
        }

        #endregion

        #region 设置控件的状态
        protected override void SetEditState(EditStatus state)
        {
            if (DesignMode)
                return;

            // checkState stays null while no OrderItem is loaded, and it is passed to the toolbar
            // in that form.
            bool? checkState = null;
            if (OrderItem != null)
                checkState = OrderItem.CheckState;

            // CurrentEditState is set before the toolbar update and before Add(), and UpdateData
            // later reads it to choose between adding and updating.
            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, checkState);

            switch (state)
            {
                #region 查看状态
                case EditStatus.View:
                    pnlTitle.Visible = true;
                    gpProduct.Enabled = true;
                    txtOrderDt.SetReadonlyOn();
                    txtDetailsRemark.SetReadonlyOn();
                    break;
                #endregion

                #region 新建状态
                case EditStatus.New:
                    pnlTitle.Visible = true;
                    //序列号
                    gpProduct.Enabled = true;
                    txtOrderDt.SetReadonlyOff();
                    txtDetailsRemark.SetReadonlyOn();
                    txtTestContent.ReadOnly = true;
                    txtResolventContent.ReadOnly = true;
                    // The planned completion date can be typed in only when
                    // ConfigManager.RemindType is Custom.
                    txtPlanCompletedDt.ReadOnly = !CanEditPlanCompleteDt();
                    // Add() runs only when the form enters the New state.
                    Add();
                    break;
                #endregion

                #region 编辑状态
                case EditStatus.Modify:
                    pnlTitle.Visible = true;
                    //序列号
                    gpProduct.Enabled = true;
                    txtOrderDt.SetReadonlyOff();
                    txtDetailsRemark.SetReadonlyOn();
                    txtTestContent.ReadOnly = true;
                    txtResolventContent.ReadOnly = true;
                    txtPlanCompletedDt.ReadOnly = !CanEditPlanCompleteDt();
                    break;
                #endregion
            }
            // Runs after the switch, so the order code is read-only in every state.
            txtOrderCode.SetReadonlyOn();//单号 始终只读
        }

        /// <summary>
        /// 期望完成日期是否可直接输入（按自定时间倒计时提醒时才用到期望完成日期）
        /// </summary>
        bool CanEditPlanCompleteDt()
        {
            return ConfigManager.RemindType == (int)RemindType.Custom;
        }
        #endregion



        #region 添加明细
        /// <summary>
        /// 添加明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddDetails_Click(object sender, EventArgs e)
        {
            AddQuoteItemFrm addProductFrm = new AddQuoteItemFrm();
            // LoadData is called whenever the add form raises DataChanged.
            addProductFrm.DataChanged += LoadData;
            addProductFrm.Show(this);
        }
        #endregion

        #region 删除明细
        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteDetails_Click(object sender, EventArgs e)
        {

            // Nothing is deleted unless the user confirms the prompt.
            if (!BaseFrm.MsgBox(Properties.Resources.DELFilm, MsgType.Ask, null))
                return;

            // Deletes the focused row.
            dgvRepairInfo.DeleteRow(dgvRepairInfo.FocusedRowHandle);
        }
        #endregion


        #region 添加不良信息
        private void AddRepairRow(DataProblemEventArgs e)
        {
            // Reloads only when the event reports a change.
            if (e.Changed)//装载数据
                LoadData();
        }
        #endregion
        //添加故障数据
        public void OnRepairChanged(DataEventArgs e)
        {
            if (DataChanged != null) DataChanged(e);
        }
        #region 赋入产品信息
        /// <summary>
        /// 赋入产品信息
        /// </summary>
        /// <param name="e"></param>
        private void AddProductRow(OrderDataEventArgs e)
        {

            if ((e.Changed))//装载数据
                LoadData();
        }
        #endregion
        //数据事件
        public void OnProductChanged(DataEventArgs e)
        {
            if (DataChanged != null) DataChanged(e);
        }
        #region 选择产品
        /// <summary>
        /// 选择产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboProduct_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Missing warehouse or customer Tags become 0 before they are passed to the selection
            // form.
            int warehouse = cboWarehouse.Tag.ToInt(0);
            int? Customer = cboCustomer.Tag.ToInt(0);
            OrderSelectHelperFrm form = new OrderSelectHelperFrm(ModuleID.RepairQuoteOrderHelper, warehouse
                , ObjectType.Customer, Customer, null);
            // AddRow handles the selection form's DataChanged event.
            form.DataChanged += AddRow;
            form.Show(this);
        }

        #region 添加行
        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="e"></param>
        private void AddRow(OrderDataEventArgs e)
        {
            // Each selected item overwrites the same product fields, so when several items come
            // back the last one wins.
            if (!e.Changed)
                return;

            List<VFullOrderList> items = e.FullOrderList;
            if (items == null || items.Count() == 0)
                return;
            foreach (var item in items)
            {
                //添加产品
                cboProduct.Tag = item.SerialNumber;
                cboProduct.Text = item.ProductName;//[产品]
                txtProductProblems.Text = item.ProductProblems;//产品问题

                txtProductGuid.Text = item.ProductGuid;
                txtBarCode.Text = item.BarCode;

                txtDetailsRemark.Text = item.Remark;
                // Fetches the CustomerReturn problem records for the chosen serial number to build
                // the test and solution text.
                List<VProductProblemsList> problems = TestProductManager.GetList(item.SerialNumber
                    , new[] { RepairState.CustomerReturn });
                // When no records are found, the test and solution boxes keep their previous text.
                if (problems != null && problems.Count() > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    //检查内容
                    foreach (var p in problems)
                    {
                        // Each entry starts with a newline and is wrapped in 【】; records "A" and
                        // "B" give newline【A】newline【B】, with a leading line break.
                        sb.Append(Environment.NewLine + "【" + p.TestContent + "】");
                    }
                    txtTestContent.Text = sb.ToString();

                    sb = new StringBuilder();
                    //解决方案
                    foreach (var p in problems)
                    {
                        sb.Append(Environment.NewLine + "【" + p.ResolventContent + "】");
                    }
                    txtResolventContent.Text = sb.ToString();
                }
            }
            // Replaces any detail rows with a new empty list, so details must be added again after
            // a product is chosen.
            gcRepairInfo.DataSource = new List<VRepairQuoteOrderDetails>();//明细
        }
        #endregion



        #endregion

        #region 预计完工日期选择下拉框
        private void txtPlanCompletedDt_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The date picker opens with the current text, parsed as a date, as its starting
            // value.
            DateTimeHelperFrm DateTimeHelperFrm = new DateTimeHelperFrm((txtPlanCompletedDt).Text.ToDateAndTime());

            DateTimeHelperFrm.OnSelectChanged += SetPlanCompletedDt;

            DateTimeHelperFrm.Show();
        }

        private void SetPlanCompletedDt(SelectEventArgs e)
        {
            // A null item or an unchanged selection leaves the text as it is.
            if (e.Item == null)
                return;
            if (!e.Changed)
                return;
            (txtPlanCompletedDt).Text = e.Item.Name;
        }
        #endregion

        #region 重新装载产品数据
        /// <summary>
        /// 重新装载产品数据
        /// </summary>
        protected override void LoadRptData()
        {
            // Loads the report template that belongs to CurrentModuleId.
            ReportHelper.LoadReportFile(Report, CurrentModuleId);//返修-主表
        }
        #endregion

        #region 打印数据


        #region 主打印
        protected override void ReportFetchRecord()
        {
            // Fetches the records for PrimaryKeyValue and converts them to the DataTable that the
            // main report reads.
            var list = RepairQuoteOrderManager.GetList(PrimaryKeyValue);
            DataTable dt = list.ToDataTable();
            Report.RepairGood = dt;
        }
        #endregion
        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        private void ReportFetchCurrentRecordGuid()
        {
            // Uses the identifier in the text box, not a saved record, so unsaved edits are
            // printed.
            DataTable dt = GetProductGuidTable();
            ReportProductGuid.RepairGood= dt ;
        }
        #endregion
        #region 装载产品
        private void LoadReportProductGuidData()
        {
            // The single-identifier report and the all-identifiers report load the same
            // ProductGuid template.
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);//产品
        }

        private void LoadReportAllProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportAllProductGuid, ModuleID.ProductGuid);//产品
        }

        /// <summary>
        /// 打印全部产品标识码（报价单只有一件产品）
        /// </summary>
        private void ReportFetchAllRecordGuid()
        {
            // Fills the all-identifiers report with the same one-row table as the single print.
            ReportAllProductGuid.RepairGood = GetProductGuidTable();
        }

        /// <summary>
        /// 报价单产品的标识码
        /// </summary>
        private DataTable GetProductGuidTable()
        {
            // One string column, ProductGuid; a row is added only when the text box has a value,
            // so an empty box gives a table with no rows.
            DataTable dt = new DataTable();
            dt.Columns.Add("ProductGuid", typeof(string));
            if (txtProductGuid.Text.HasValue())
                dt.Rows.Add(txtProductGuid.Text);
            return dt;
        }
        #endregion
        #endregion

    }
}
