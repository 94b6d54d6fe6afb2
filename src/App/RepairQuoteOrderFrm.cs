using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Common;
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
            if (cboCustomer.IsEmpty(lblCustomer))
                return false;
            if (cboWarehouse.IsEmpty(lblWarehouse))
                return false;
            if (txtOrderDt.IsEmpty(lblOrderDt))
                return false;
            if (txtOrderCode.IsEmpty(lblOrderCode))
                return false;

            int? nextState = ComboBoxEditHelper.GetValueToInt(cboNextState, 0);
            int state = nextState.Value;
            if (state <= 0)
            {
                BaseFrm.MsgBox(string.Format(Properties.Resources.BEGINStream, lblNextStream.Text));
                return false;
            }

            if (dgvRepairInfo.GetCount() <= 0)
            {
                BaseFrm.MsgBox(Properties.Resources.DETAILSEMPTY);
                return false;
            }
            dgvRepairInfo.CloseEditor();

            VRepairQuoteOrderHeader order = new VRepairQuoteOrderHeader();
            order.ID = txtOrderCode.Value().ToInt(0);
            order.OrderCode = txtOrderCode.Text;//单号 
            order.Customer = cboCustomer.Value().ToInt(0);
            order.CustomerName = cboCustomer.Text;
            order.CustomerUser = txtCustomerUser.Text;
            order.CustomerTel = txtCustomerTel.Text;
            order.CustomerAddress = txtCustomerAddress.Text;
            order.Warehouse = cboWarehouse.Value().ToInt(0);//仓库
            order.WarehouseName = cboWarehouse.Text;
            order.OrderUserName = cboOrderUser.Text;
            order.OrderDt = txtOrderDt.DateTime;
            order.Remark = txtDetailsRemark.Text;
            order.PlanCompleteDt = txtPlanCompletedDt.Text.ToDateAndTime();
            order.ProductGuid = txtProductGuid.Text;//序列号
            order.ProductName = cboProduct.Text;
            order.ProductProblems = txtProductProblems.Text;
            order.TestContent = txtTestContent.Text;//检查内容
            order.ResolventContent = txtResolventContent.Text;//解决方案
            order.DetailsRemark = txtDetailsRemark.Text;
            order.Product = cboProduct.Value().ToStr("");
            order.State = state;

            if (!IsVaildDetails())
                return false;

            List<VRepairQuoteOrderDetails> details = new List<VRepairQuoteOrderDetails>();
            ReturnInfo result = new ReturnInfo(1, "");
            if (CurrentEditState == EditStatus.New)
            {
                details = GetDetails();
                order.TotalMoney = details.Sum(M => M.Money) ?? 0;
                result = RepairQuoteOrderManager.AddOrder(order, details);
            }

            if (result.State != 1)
            {
                BaseFrm.MsgBox(result.Message);
                return false;
            }

            txtOrderCode.EditValue = order.ID;
            SetEditState(EditStatus.View);
            BaseFrm.MsgBox(string.Format(Properties.Resources.INSERTStream, order.OrderCode));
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
            if (dgvRepairInfo.GetCount() <= 0)
            {
                BaseFrm.MsgBox(Properties.Resources.NOTFOUNDDETAILSDATA);
                return false;
            }
            #endregion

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
            return dgvRepairInfo.DataSource as List<VRepairQuoteOrderDetails>;
        }



        //数据发声变化
        private void OnChanged(DataEventArgs e)
        {
            if (DataChanged != null)
                DataChanged(e);
        }

        #endregion

        #region 设置控件的状态
        protected override void SetEditState(EditStatus state)
        {
            if (!IsRunMode())
                return;

            bool? checkState = null;
            if (OrderItem != null)
                checkState = OrderItem.CheckState;

            CurrentEditState = state;
            SetOrderToolBarState(bmMain, state, checkState);

            switch (state)
            {
                #region 查看状态
                case EditStatus.View:
                    pnlTitle.Visible = true;
                    gpProduct.Enabled = true;
                    txtOrderDt.SetReadOnly();
                    txtDetailsRemark.SetReadOnly();
                    break;
                #endregion

                #region 新建状态
                case EditStatus.New:
                    pnlTitle.Visible = true;
                    //序列号
                    gpProduct.Enabled = true;
                    txtOrderDt.SetEditable();
                    txtDetailsRemark.SetReadOnly();
                    txtTestContent.ReadOnly = true;
                    txtResolventContent.ReadOnly = true;
                    txtPlanCompletedDt.ReadOnly = CanEditPlanCompleteDt();
                    Add();
                    break;
                #endregion

                #region 编辑状态
                case EditStatus.Modify:
                    pnlTitle.Visible = true;
                    //序列号
                    gpProduct.Enabled = true;
                    txtOrderDt.SetEditable();
                    txtDetailsRemark.SetReadOnly();
                    txtTestContent.ReadOnly = true;
                    txtResolventContent.ReadOnly = true;
                    txtPlanCompletedDt.ReadOnly = CanEditPlanCompleteDt();
                    break;
                #endregion
            }
            txtOrderCode.SetReadOnly();//单号 始终只读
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

            if (!BaseFrm.MsgBox(Properties.Resources.DELFilm, MsgType.Ask, null))
                return;

            dgvRepairInfo.DeleteRow();
        }
        #endregion


        #region 添加不良信息
        private void AddRepairRow(DataProblemEventArgs e)
        {
            if (e.DataChanged)//装载数据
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
            int warehouse = cboWarehouse.Value().ToInt(0);
            int? Customer = cboCustomer.Value().ToInt(0);
            OrderSelectHelperFrm form = new OrderSelectHelperFrm(ModuleID.NotRepairQuoteOrderList, warehouse
                , ObjectType.Customer, Customer, null);
            form.OrderDetailsEdit += AddRow;
            form.Show(this);
        }

        #region 添加行
        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="e"></param>
        private void AddRow(OrderDataEventArgs e)
        {
            if (!e.Changed)
                return;

            List<VFullOrderList> items = e.FullOrderList;
            if (items == null || items.Count() == 0)
                return;
            foreach (var item in items)
            {
                //添加产品
                cboProduct.EditValue = item.CustomerCode;
                cboProduct.Text = item.ProductName;//[产品]
                txtProductProblems.Text = item.ProductProblems;//产品问题

                txtProductGuid.Text = item.ProductGuid;
                txtBarCode.Text = item.BarCode;

                txtDetailsRemark.Text = item.Remark;
                List<VProductProblemsList> problems = TestProductManager.GetList((string)item.CustomerCode
                    , new[] { RepairState.CustomerReturn });
                if (problems != null && problems.Count() > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    //检查内容
                    foreach (var p in problems)
                    {
                        sb.Append(Environment.NewLine + "【" + p.TestContent + "】");
                    }
                    txtTestContent.Text = sb.ToStr("");

                    sb = new StringBuilder();
                    //解决方案
                    foreach (var p in problems)
                    {
                        sb.Append(Environment.NewLine + "【" + p.Resolvent + "】");
                    }
                    txtResolventContent.Text = sb.ToStr("");
                }
            }
        }
        #endregion



        #endregion

        #region 预计完工日期选择下拉框
        private void txtPlanCompletedDt_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DateTimeHelperFrm DateTimeHelperFrm = new DateTimeHelperFrm((txtPlanCompletedDt).Text.ToDateAndTime());

            DateTimeHelperFrm.DataSelect += SetPlanCompletedDt;

            DateTimeHelperFrm.Show();
        }

        private void SetPlanCompletedDt(SelectEventArgs e)
        {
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
            ReportHelper.LoadReportFile(Report, CurrentModuleID);//返修-主表
        }
        #endregion

        #region 打印数据


        #region 主打印
        protected override void ReportFetchRecord()
        {
            var list = RepairQuoteOrderManager.GetList(txtOrderCode.Value().ToInt(0));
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
            DataTable dt =(DataTable) dgvRepairInfo.GetRowValue("Guid", false);
            ReportProductGuid.RepairGood= dt ;
        }
        #endregion
        #region 装载产品
        private void LoadReportProductGuidData()
        {
            ReportHelper.LoadReportFile(ReportProductGuid, ModuleID.ProductGuid);//产品
        }
        #endregion
        #endregion

    }
}
