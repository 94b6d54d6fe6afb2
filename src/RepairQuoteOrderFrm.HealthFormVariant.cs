/*
 * Implements the repair quote order window's behaviour: deleting and saving an order, filling it
 * from a chosen customer return order, retitling the window per tab, following the repair state,
 * copying health-form test data into the grid and building the print preview. The check handler
 * and the save handler each rebuild the order header from the same input controls. The check
 * handler stops at the first failing rule and reports it through e.ProblemInfo. The save handler
 * sends the header and the detail grid's rows to RepairQuoteOrderManager. The print panel is built
 * once and kept in gcPrintable.Printable until a reset is asked for.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace RaldeRel
{
    /// <summary>
    /// 报修单管理窗口
    /// </summary>
    public partial class RepairQuoteOrderFrm : BaseOrderFrm
    {



        /// <summary>
        /// 删除单据
        /// </summary>
        protected override void DeleteOrder()
        {
            // A key of zero or below means no saved order is loaded, so there is nothing to delete
            // and the user only gets a message.
            int orderId = PrimaryKeyValue;
            if (orderId <= 0)
            {
                BaseFrm.MsgBox(DevMessages.NoData);
                return;
            }

            // On success the deletion is logged with the order id and number, then the window
            // closes; on failure the error is shown and the window stays open.
            ReturnInfo info = RepairQuoteOrderManager.DeleteOrder(orderId);
            if (info.Code == 0)
            {
                LogHelper.WriteUserLog(MethodInfo.GetCurrentMethod(), "删除报修单", orderId + "," + txtNo.Text);
                this.Close();
            }
            else
            {
                CommonHelper.ShowErrorMsg(info.Message);
            }
        }


        #region 窗口控制

        /// <summary>
        /// Exposes the shared FormItem.UpdateLaterRepairQuoteOrder event statically, so callers can
        /// reach it without an instance of this window.
        /// </summary>
        public static UpdateLaterEvent UpdateLaterEvent
        {
            get { return FormItem.UpdateLaterRepairQuoteOrder; }
        }






        #endregion


        #region 通用事件

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseOrderFrm_SaveOrder(object sender, DataProblemEventArgs e)
        {
            // Builds the same header as the save handler so the rules below test exactly what
            // would be saved; the extra false argument is the only difference between the two
            // calls.
            VRepairQuoteOrderHeader orderHeader = (VRepairQuoteOrderHeader)ManageHelper.GetEntityFromUI(new VRepairQuoteOrderHeader(), txtOrderNo2, ckIsTemporary, dtTestDate, dtHandleDate,
                txtRemark, cboOrderStates, nudOrderVer, false);
            // The customer id is kept in the name box's Tag, and -1 is used when no id can be read
            // from it or from txtOrderId.
            orderHeader.OrderId = ob.TO_INT(txtOrderId, -1);
            orderHeader.OrderCode = txtNo.Text;
            orderHeader.CustomerId = ob.TO_INT(txtCustomerName.Tag, -1);
            orderHeader.CustomerName = txtCustomerName.Text;
            orderHeader.CustomerUser = txtCustomerUser.Text;
            orderHeader.CustomerMobile = txtCustomerMobile.Text;
            orderHeader.CustomerAddress = txtCustomerAddre.Text;


            //客户信息
            if (!ValidateHelper.IsPlantNumber(orderHeader.CustomerName))
            {
                // Each rule sets ProblemInfo and returns at once, so only the first failing field
                // is reported: company name, then contact, then mobile presence, then mobile
                // format.
                e.ProblemInfo = ValidateHelper.GetPlantNumberErr("公司名称");
                return;
            }
            if (StringHelper.IsNullOrEmpty(orderHeader.CustomerUser))
            {
                e.ProblemInfo = "联系人不能为空";
                return;
            }
            if (StringHelper.IsNullOrEmpty(orderHeader.CustomerMobile))
            {
                e.ProblemInfo = "手机号码不能为空";
                return;
            }
            // The emptiness check comes first so an empty mobile number gets the "cannot be empty"
            // text rather than a format error.
            if (!ValidateHelper.IsMobile(orderHeader.CustomerMobile))
            {
                e.ProblemInfo = ValidateHelper.GetMobileErr("手机号码");
                return;
            }

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseOrderFrm_SaveOrderData(object sender, EventArgs e)
        {
            VRepairQuoteOrderHeader orderHeader = (VRepairQuoteOrderHeader)ManageHelper.GetEntityFromUI(new VRepairQuoteOrderHeader(), txtOrderNo2, ckIsTemporary, dtTestDate, dtHandleDate,
                txtRemark, cboOrderStates, nudOrderVer);
            orderHeader.OrderId = ob.TO_INT(txtOrderId, -1);
            orderHeader.OrderCode = txtNo.Text;
            orderHeader.CustomerId = ob.TO_INT(txtCustomerName.Tag, -1);
            orderHeader.CustomerName = txtCustomerName.Text;
            orderHeader.CustomerUser = txtCustomerUser.Text;
            orderHeader.CustomerMobile = txtCustomerMobile.Text;
            orderHeader.CustomerAddress = txtCustomerAddre.Text;
            // The detail rows are taken from the grid's data source as a list of
            // VRepairQuoteOrderDetail, and that list is sent with the header.
            List<VRepairQuoteOrderDetail> dt = (List<VRepairQuoteOrderDetail>)gvDetail.DataSource;

            //保存报修单
            ReturnInfo info = (ReturnInfo)SaveDataHelper.SaveOrder("开始保存报修单", "保存报修单成功", "保存报修单失败",
                RepairQuoteOrderManager.SaveOrderData(orderHeader, dt));
            // Only a zero code counts as success; the form then switches to edit state, notifies
            // DataChanged listeners, logs the id and number, and pushes the order id and code to
            // FormItem.QuoteOrder_UpdateNo.
            if (info.Code == 0)
            {
                SetEditState(EditStatus.Edit);
                if (this.DataChanged != null) DataChanged(this, new DataChangedEventArgs());
                LogHelper.WriteUserLog(MethodInfo.GetCurrentMethod(), "保存报修单", txtOrderId.Text + "," + txtNo.Text);
                FormItem.QuoteOrder_UpdateNo(orderHeader.OrderId, orderHeader.OrderCode);
            }
            else
            {
                CommonHelper.ShowErrorMsg(info.Message);
            }
        }

        /// <summary>
        /// 标签页切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The selected page's Name is read through a reflection helper and compared as a
            // string; any page other than the product and health-form pages gets the plain title.
            if (ob.GetPorpertyValue(xtraTabControl1.SelectedTabPage, "Name").ToStr() == "tabPageProduct")
            {
                this.Text = string.Format("返修报价单 - 商品 - {0}", this.CurrentModuleId);
            }
            else if (ob.GetPorpertyValue(xtraTabControl1.SelectedTabPage, "Name").ToStr() == "tabPageHealthForm")
            {
                this.Text = string.Format("返修报价单 - 体检表 - {0}", this.CurrentModuleId);
            }
            else
            {
                this.Text = string.Format("返修报价单 - {0}", this.CurrentModuleId);
            }
        }

        #endregion


        #region 返品单列表选择

        /// <summary>
        /// 还鲜单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFreshFruitOrder_Click(object sender, EventArgs e)
        {
            // Lists customer return orders filtered by the text now in the customer name box, then
            // shows them in a modal picker.
            object value = CustomerReturnOrderManager.GetList(txtCustomerName.Text);
            OrderSelectHelperFrm frm = new OrderSelectHelperFrm(value, tabFreshFruitOrder.Text);
            // Runs when a return order is picked: it copies the customer, contact, mobile, address
            // and warehouse into the header controls, and resets the next-operation list from the
            // repair state looked up by the DictData.QIAN_STATE_YC key.
            frm.DataChanged += new OrderDetailsEditEventHandler((VCustomerReturnOrderList returnOrder) =>
            {
                this.txtCustomerName.Text = returnOrder.CustomerName;
                this.txtCustomerName.Tag = returnOrder.CustomerId;
                this.txtCustomerUser.Text = returnOrder.CustomerUser;
                this.txtCustomerMobile.Text = returnOrder.CustomerMobile;
                this.txtCustomerAddre.Text = returnOrder.CustomerAddress;

                this.cboWarehouseName2.SetTextValue(returnOrder.WarehouseName, returnOrder.WarehouseId);
                LoadNextState(ProductStateManager.GetRepairState(DictData.QIAN_STATE_YC));

                // The product fields are written into the first row of the grid's edit data, so
                // that data must hold at least one row when a pick is made.
                object obj = GetGridViewEditData(gvDetail)[0];

                ob.SetPorpertyValue(obj, "ProductGuid", returnOrder.ProductGuid);
                ob.SetPorpertyValue(obj, "BarCode", returnOrder.BarCode);
                ob.SetPorpertyValue(obj, "SerialNumber", returnOrder.SerialNumber);
                ob.SetPorpertyValue(obj, "ProductName", returnOrder.ProductName);
                ob.SetPorpertyValue(obj, "ProductProblems", returnOrder.ProductProblems);
                ob.SetPorpertyValue(obj, "Remark", returnOrder.DetailsRemark);

                // Focus then moves to gcOrderCode, so the user goes on editing the filled row from
                // that column.
                gvDetail.SetFocusedValue(obj);
                gvDetail.FocusedColumn = this.gcOrderCode;
            });
            frm.ShowDialog(this);

        }

        #endregion


        #region 产品分类

        /// <summary>
        /// 行更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The product type text box and the combo mirror each other: a selection copies the
            // combo's value into the text, and leaving the text box copies the text back.
            TxtContent.Text = ob.TO_STR(cboProductType2.GetEditValue());
        }

        /// <summary>
        /// 文本更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtpProductType_Leave(object sender, EventArgs e)
        {
            cboProductType2.Text = TxtContent.Text;
        }

        #endregion

        #region 当前状态
        private void cboOrderStates_EditValueChanged(object sender, EventArgs e)
        {
            // A state change filters the resolution types to that state, e.g. state name X gives
            // the filter ProductState='X', then reloads the allowed next operations.
            RepairState repairState = ProductStateManager.GetRepairState(cboOrderStates.GetEditValue().ToStr());
            ResolventTypeBindder.Filter = string.Format("ProductState='{0}'", repairState.GetStateName());

            LoadNextState(repairState);
        }

        /// <summary>
        /// 加载下一步操作状态
        /// </summary>
        /// <param name="currState"></param>
        private void LoadNextState(RepairState currState)
        {
            cboNextOperate.LoadNextStateData(currState);
        }

        #endregion

        #region 数量改变事件
        protected override void ViewRowCountChangedEvent()
        {
            if (colNum3.SummaryItem != null)
            {
                // An empty detail grid resets the quantity box to zero instead of reading a total.
                if (ob.TO_INT(gvDetail.RowCount) <= 0)
                {
                    nudOrderVer.SetIntValue(0);
                    return;
                }
                // Otherwise the quantity box takes the grid's integer value for the field bound to
                // the summary of colNum3.
                nudOrderVer.SetIntValue(gvDetail.GetIntValue(colNum3.SummaryItem.FieldName));
            }

            nudOrderVer.SetIntValue(gvDetail.GetIntValue(colNum3.SummaryItem.FieldName));

        }
        #endregion

        #region 体检表 批量复制数据
        /// <summary>
        /// 选择产品检测数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyProductTestData_Click(object sender, EventArgs e)
        {
            // Copying needs existing health-form rows; without them the user gets an error and
            // nothing changes.
            if (!gvHealthForm.IsGridViewHasEditData())
            {
                CommonHelper.ShowErrorMsg(DevMessages.NoData);
                return;
            }

            List<VProductProblemsList> products = (gvHealthForm.GetGridViewData<VProductProblemsList>());
            StringBuilder strIds = new StringBuilder();
            StringBuilder strContent = new StringBuilder();
            foreach (var item in products)
            {
                strContent.AppendFormat(" {0}:{1}", item.TestContent, item.ResolventContent);
            }
            // For each selected detail row, strIds records the order ids already handled as "id,"
            // entries; prefixing a comma lets a whole-id match work, e.g. ids 12 and 15 give
            // ",12,15," which contains ",15," but not ",1,".
            foreach (RepairQuoteOrderDetail item in gvDetail.GetGridViewSelectedData<RepairQuoteOrderDetail>())
            {
                string orderId = ob.ObjToString(item.OrderId, "-1");
                if (("," + strIds.ToString()).Contains("," + orderId + ","))
                    continue;

                // Appends the health-form data from RepairQuoteOrderManager.CopyHealthFormData to
                // gvHealthForm, with OrderId, OrderCode and OrderDt set from the selected row.
                ManageHelper.CopyGridViewData(gvHealthForm, RepairQuoteOrderManager.CopyHealthFormData(),
                    new string[] { "OrderId", "OrderCode","OrderDt" }, new object[] { item.OrderId, item.OrderCode ,item.OrderDt});

                strIds.AppendFormat("{0},", orderId);

                // Focus goes to the last health-form row after each copy, so the view ends on the
                // newest data.
                GridViewHelper.FocusedRow(gvHealthForm, gvHealthForm.RowCount - 1);
            }

            MsgTip.ShowTopTip(TipIcon.Success, "复制成功", "复制完成");
            // The log entry lists the copied order ids as the comma-terminated string gathered in
            // strIds.
            LogHelper.WriteUserLog(MethodInfo.GetCurrentMethod(), "复制检测数据", strIds.ToString());
        }
        #endregion

        #region 打印清单

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintOrderViewPreview_Click(object sender, EventArgs e)
        {
            e.PreviewButton();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintOrderView_Click(object sender, EventArgs e)
        {
            e.PrintButton();
        }


        #endregion

        #region excel打印

        /// <summary>
        /// 设置打印Grid参数
        /// </summary>
        /// <param name="printHelper"></param>
        private void SetPrintGridParameter(DevExpress.XtraPrinting.PrintableComponentLink printHelper)
        {
            printHelper.PaperKind = System.Drawing.Printing.PaperKind.A4;       //设置纸张类型
            printHelper.Landscape = false;                                      //是否横向打印
            // The Margins constructor takes left, right, top and bottom in hundredths of an inch.
            printHelper.Margins = new System.Drawing.Printing.Margins(30, 15, 25, 20);  //设置打印边距
        }




        /// <summary>
        /// 初始化打印
        /// </summary>
        private void InitPrintable(bool isReset = false)
        {
            // Without a reset the panel already stored in gcPrintable is reused, so later form
            // edits show up only when isReset is true.
            if (!isReset && gcPrintable.Printable != null)
                return;

            //加载主体内容
            VRepairQuoteOrderHeader orderHeader = (VRepairQuoteOrderHeader)ManageHelper.GetEntityFromUI(new VRepairQuoteOrderHeader(), lblOrderNo, txtNo, lblDate, lblTestDate, lblCustomerName, txtCustomerName,
                lblCustomerName, lblCustomerUser, txtCustomerUser, lblCustomerMobile, txtCustomerMobile, lblCustomerAddre, txtCustomerAddre,
                lblRemark, txtRemark, lblSign01, lblOrderUser, lblSign02, lblSign03, lblSign04, lblSign05);

            // The header fields come from the labels and text boxes, while the order user is the
            // current user name and CustomerAddress2 joins name, contact and address into one
            // print line.
            orderHeader.OrderUser = UserName;
            orderHeader.OrderId = ob.TO_INT(txtOrderId, -1);
            orderHeader.CustomerName = txtCustomerName.Text;
            orderHeader.CustomerUser = txtCustomerUser.Text;
            orderHeader.CustomerAddress2 = string.Format("{0}    {1}    地址：{2}", orderHeader.CustomerName, orderHeader.CustomerUser, orderHeader.CustomerAddress);

            DevPrintablePanel panel = new DevPrintablePanel();
            panel.SetBandData<VRepairQuoteOrderHeader>(orderHeader);

            //加载商品列表
            List<VRepairQuoteOrderDetail> details = RepairQuoteOrderManager.GetViewDetailList<VRepairQuoteOrderDetail>(orderHeader.OrderId);
            // The totals bar shows the product count and the actual fee from lblNum3 and
            // lblActFee, with the fixed note, the "共计：" label and the "￥" sign.
            panel.SetTotalBarData(new object[] { lblNum3, lblActFee }, panel, details, "商品数量", "注：以上款项将在售后到司确认并挂单后转账。", "共计：", "￥");

            panel.SetGridBarData(gcPrintable, gvPrintable, details, colPrintableRowNo, colPrintableBarCode, colPrintableProductName
                , colPrintableProductNum, colPrintableProductStates, colPrintableSerialNumber, colPrintableProductPrice, colPrintableRemark);

            panel.Initialize();
            // Paper size, orientation and margins are applied only once the panel has finished
            // loading, through PrintLoadComplete.
            panel.PrintLoadComplete += (p) =>
            {
                SetPrintGridParameter(gcPrintable.Printable as DevExpress.XtraPrinting.PrintableComponentLink);
            };

            gcPrintable.Printable = panel;//此句不能省略，否则打印面板不更新

        }

        #endregion

    }
}
