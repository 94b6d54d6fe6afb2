using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 客户退款，供应商还款
    /// </summary>
    public partial class PaymentMoneyOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// 加载事件
        /// </summary>
        protected override void LoadDefaultData()
        {
            string ModuleID = string.Empty;
            switch (CurrentObjectType)
            {
                case ObjectType.Customer: ModuleID = ZalbeRio.BLL.ModuleID.CustomerHelper; break;
                case ObjectType.Supplier: ModuleID = ZalbeRio.BLL.ModuleID.SupplierHelper; break;
            }
            DataControlHelper.SetDataGrid(this.cboObjectName, ModuleID, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboPaymentMode, ZalbeRio.BLL.ModuleID.PaymentModeHelper, ComboboxEditStyle.SelectOnly);
            DataControlHelper.SetDataGrid(this.cboReceiveUser, ZalbeRio.BLL.ModuleID.UserHelper, ComboboxEditStyle.EditAndSelect);
            DataControlHelper.SetDataGrid(this.cboPayUser, ZalbeRio.BLL.ModuleID.UserHelper, ComboboxEditStyle.EditAndSelect);
            DataControlHelper.SetDataGrid(this.cboSummary, ZalbeRio.BLL.ModuleID.PaymentOrderSummaryHelper, ComboboxEditStyle.EditAndSelect);

            this.txtCreatedUser.Text = CreatedNameDV;
            this.lblObjectName.Text = string.Format("{0}：", CurrentObjectType.GetEnumName());
            this.txtOrderDt.SetDateFormat("yyyy-MM-dd");
            this.pnlButtom.Visible = true;
            SetDGVFormat(dgv, 30);
        }
        /// <summary>
        /// 数据加载
        /// </summary>
        protected override void LoadData()
        {
            if (this.CurrentEditState == EditStatus.New)
            {
                return;
            }
            if (OrderItem == null)
            {
                ShowMessage("DetailItems は null ...");
                return;
            }
            this.cboObjectName.Text = OrderItem.ObjectName;
            this.cboObjectName.Tag = OrderItem.ObjectID;
            this.txtOrderDt.DateTime = OrderItem.OrderDate;
            this.txtOrderCode.Text = OrderItem.OrderCode;
            this.cboSummary.Text = OrderItem.Summary;
            this.cboPayUser.Text = OrderItem.PayUser;
            this.cboReceiveUser.Text = OrderItem.ReceiveUser;
            this.txtRemark.Text = OrderItem.Remark;
            this.cboPaymentMode.Text = OrderItem.PaymentMode;
            this.txtTotalMoney.Value = OrderItem.TotalMoney;
            this.txtCreatedUser.Text = OrderItem.CreatedUser;
            this.gcMain.LoadingData(DetailItems);
            this.gcMain.RefreshDataSource();
            IsLoadDefaultData = true;   //防止LoadCombobox追加数据
        }
        /// <summary>
        /// 添加
        /// </summary>
        private void Add()
        {
            this.cboObjectName.FocusToEnd();
            this.txtOrderDt.DateTime = DateTime.Now;
            this.txtOrderCode.FocusToEnd();
            this.txtOrderCode.EditValue = null;
            this.txtOrderCode.Text = ParentMoudle.GetAutoCode(-1);   //自动生成订单号
            this.cboSummary.Text = "";
            this.cboPayUser.FocusToEnd();
            this.cboReceiveUser.FocusToEnd();
            this.txtRemark.Text = "";
            this.cboPaymentMode.FocusToEnd();
            this.txtTotalMoney.Value = decimal.Zero;
            this.txtCreatedUser.Text = CreatedNameDV;
            this.DetailItems.Clear();
            this.gcMain.LoadingData(this.DetailItems);
            this.gcMain.RefreshDataSource();
        }
        /// <summary>
        /// 刷新网格内容
        /// </summary>
        /// <param name="e"></param>
        protected override void RefreshGrid(DataEventArgs e)
        {
            //刷新成功
            if (e.Cancel == false)
            {
                this.LoadCombobox(); //窗体加载选项值
                InitGridView(dgv, this.ModuleID, true, true);
                if (this.CurrentEditState == EditStatus.New)
                {
                    this.dgv.FocusedColumn = this.dgv.Columns[0];
                }
            }
        }
        /// <summary>
        /// 增加网格行
        /// </summary>
        private void AddRow(OrderDataEventArgs e)
        {

            if (e.Changed == false) return;
            List<VFullOrderList> items = e.FullOrderList;
            if (items == null || items.Count <= 0) return;
            foreach (VFullOrderList item in items)
            {
                VPaymentOrderDetails row = new VPaymentOrderDetails();
                row.OrderCode = item.OrderNo;   //单据编号
                row.TotalMoney = item.NotTotalMoney;    //欠款金额
                row.BusinessType = item.BusinessType;   //业务类型
                row.OrderDate = item.OrderDate; //日期
                row.RealTotalMoney = item.RealNotTotalMoney;    //欠款金额

                if (DetailItems.Count >= ProductItem.OrderMaxProductCount)
                {   //判断行数
                    ShowMessage(string.Format("一つの取引は一つの支払い指示、支払い取引商品行が最多{0}行制限", ProductItem.OrderMaxProductCount));
                    return;
                }
                DetailItems.Add(row);
            }
            this.gcMain.LoadingData(DetailItems);
            this.gcMain.RefreshDataSource();
            TotalMoney();
        }
        /// <summary>
        /// 增加主单信息
        /// </summary>
        /// <returns></returns>
        private bool UpdateData()
        {
            if (VaildText(cboObjectName, lblObjectName) == false) return false;
            if (VaildText(cboPayUser, lblPayUser) == false) return false;
            if (VaildText(cboPaymentMode, lblPaymentMode) == false) return false;
            if (VaildText(cboReceiveUser, lblReceiveUser) == false) return false;
            if (VaildText(this.txtOrderDt, this.lblOrderDt) == false) return false;
            if (VaildText(cboSummary, lblSummary) == false) return false;
            if (IsVaildDetails() == false) return false;
            List<VPaymentOrderDetails> items = GetDetails();
            foreach (var row in DetailItems)
            {
                if (row.AccountType == PaymentType.MoneyOut)
                {
                    if ((Convert.ToInt32(row.PaymentMoney) + Convert.ToInt32(row.DelayMoney)) > row.RealTotalMoney)
                    {
                        ShowMessage(String.Format("いずれかの支払い額(返戻金額{0}+遅延損害金{1})が、最大限の金額{2}を超えています", Convert.ToInt32(row.PaymentMoney), Convert.ToInt32(row.DelayMoney), row.RealTotalMoney));
                        return false;
                    }
                }
            }

            decimal totalMoney = 0;
            if (DetailItems != null)
            {
                totalMoney = DetailItems.DefaultIfEmpty().Sum(dr =>
                    dr == null ? decimal.Zero : (dr.PaymentMoney + dr.DelayMoney)
                );
            }
            else
            {
                ShowMessage("データがありません");
                return false;
            }
            if (Convert.ToDecimal(this.txtTotalMoney.Text) == decimal.Zero)
            {
                ShowMessage(lblTotalMoney.Text + "は0で、現在、支払金額が0円で保存できません");
                return false;
            }
            if (MsgBox(this.CurrentObjectType.GetEnumName() + "：【" + cboObjectName.Text + "】、今回の支払額が [" + totalMoney + "]、請求書発行してよろしいですか？", MsgType.Ask))
            {
                VPaymentOrderHeader item = new VPaymentOrderHeader();
                item.PaymentMode = cboPaymentMode.Text;
                item.ObjectName = cboObjectName.Text.Trim();
                item.ObjectType = CurrentObjectType;
                item.OrderCode = this.txtOrderCode.Text.Trim();
                item.OrderDate = txtOrderDt.Text.ToDateTime();
                item.OrderType = CurrentOrderType;
                item.PayUser = cboPayUser.Text;
                item.ReceiveUser = cboReceiveUser.Text;
                item.Remark = txtRemark.Text.Trim();
                item.Summary = this.cboSummary.Text.Trim();
                item.BusinessType = this.CurrentBusinessType;
                item.Status = 0;
                item.TotalMoney = totalMoney;
                ReturnInfo ret = ZalbeRio.BLL.PaymentOrderManager.AddOrder(item, items);

                if (ret.ReturnFlag == 1)
                {
                    DataEventArgs e = new DataEventArgs(true);
                    OnChanged(e);
                    CurrentEditState = EditStatus.View;
                    return true;
                }
                else
                {
                    ShowMessage(ret.ReturnInfomation);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 详情内容是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool IsVaildDetails()
        {
            //判断网格数据
            this.dgv.CloseEditor();
            int i = 0;
            while (i < this.dgv.RowCount)
            {
                if (dgv.GetRowCellDecimal(i, "PosReceive", 0) == decimal.Zero)
                {
                    this.dgv.FocusRowAndCol(i, "PosReceive", "ポス支払額が0以下です。訂正を行った上で再度保存を行ってください。");
                    return false;
                }
                i++;
            }
            return true;
        }
    }
}
