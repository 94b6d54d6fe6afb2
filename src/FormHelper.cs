/*
 * Static helpers that open modal dialogs for repair, fee, stage-change and exchange work, plus one
 * routine that fills a countdown column in a grid. Most methods take a serial number from the
 * grid's current row or selected rows, or from an argument, and build a form from it. Where a
 * caller handler is given, it is attached to the form's DataChanged event before the form is
 * shown. ShowDialog blocks, so any refresh written after it runs only once the dialog has closed.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using RaldeRel.Properties;

namespace RaldeRel
{
    public class FormHelper
    {
        #region 681 样品返修

        /// <summary>
        /// 处理产品问题
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="state"></param>
        /// <param name="loadData"></param>
        public static void ShowProductProblem(string serialNumber, RepairState state, LoadEventHandler loadData)
        {
            // An empty serial number shows a message and returns before any form is built, so
            // loadData is not called either.
            if (!serialNumber.HasValue())
            {
                XtraMessageBox.Show(Resources.MsgSerialNumberIsRequired);
                return;
            }
            var frm = new ProductProblemListFrm(serialNumber, state);
            // loadData runs only after the user closes the problem list, whatever they did inside
            // it.
            frm.ShowDialog();
            loadData();
        }

        #endregion

        /// <summary>
        /// 修改弹窗
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="moduleId"></param>
        public static void ShowEditForm(ComboBoxEdit cbo, string moduleId, params ComboBoxEdit[] cboLoadData)
        {
            // The current text is kept here because reloading the items below can replace it. The
            // last line writes it back so the user's choice survives the edit dialog.
            string bwhId = cbo.Text;
            XtraForm frm;

            // Users, Warehouse and ShippingCompany each get their own form. Every other module ID
            // falls back to BaseInfoFrm, which receives the ID itself.
            if (moduleId == ModuleID.Users)
            {
                frm = new UserFrm();
            }
            else if (moduleId == ModuleID.Warehouse)
            {
                frm = new WarehouseFrm();
            }
            else if (moduleId == ModuleID.ShippingCompany)
            {
                frm = new ShippingFrm();
            }
            else
            {
                frm = new BaseInfoFrm(moduleId);
            }

            frm.ShowDialog();
            // Once the dialog closes, the main combo and each extra combo are refilled for the
            // same moduleId, so all of them show that module's current items.
            LoadDataHelper.LoadComboBoxData(cbo, moduleId, true, false);
            if (cboLoadData.Count() > 0)
            {
                for (int i = 0; i < cboLoadData.Length; i++)
                {
                    LoadDataHelper.LoadComboBoxData(cboLoadData[i], moduleId, true, false);
                }
            }
            cbo.Text = bwhId;
        }


        /// <summary>
        /// 显示订单费用弹窗
        /// </summary>
        /// <param name="dgv"></param>
        public static void ShowOrderFeeForm(XtraForm parentFrm, GridView dgv, ObjectType oType)
        {
            // The serial number comes from the grid's current row. Passing parentFrm to ShowDialog
            // makes the fee form owned by the calling window.
            var serialNumber = GridViewHelper.GetStringValue(dgv, "SerialNumber");
            if (!serialNumber.HasValue())
            {
                XtraMessageBox.Show("请先选择要处理的数据");
                return;
            }
            var frm = new ProductPaymentFrm(oType, serialNumber);
            frm.ShowDialog(parentFrm);
        }


        /// <summary>
        /// 显示返修登记弹窗
        /// </summary>
        /// <param name="parentFrm"></param>
        /// <param name="serialNumber"></param>
        /// <param name="refreshData"></param>
        public static void ShowRepairLogForm(XtraForm parentFrm, string serialNumber, DataChangedEventHandler refreshData)
        {
            // The caller's refreshData is wrapped and attached before the dialog opens, so each
            // DataChanged the repair log form raises reaches the caller.
            var frm = new RepairLogFrm(serialNumber);
            frm.DataChanged += new DataChangedEventHandler(refreshData.Invoke);
            frm.ShowDialog(parentFrm);
        }




        /// <summary>
        /// 设置倒计时
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="items"></param>
        /// <param name="states"></param>
        public static void SetCountDownTime(GridView dgv, List<DJSItem> items, params int[] states)
        {
            const string columnFieldName = "RepairLog.CountDown";
            // Each row index from 0 to RowCount - 1 is visited, and its serial number is used to
            // find that row's countdown data.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                var serialNumber = GridViewHelper.GetStringValue(dgv, i, "SerialNumber");
                // The first item with a matching serial number is used. A row with no matching
                // item is skipped and its cell keeps its old value.
                var item = items.Where(e => e.SerialNumber == serialNumber).FirstOrDefault();
                if (item != null)
                {
                    string countDownDateString = string.Empty;
                    bool countDownEnd = false;
                    // There are three cases. A StateId not in states gets RepairCoundownMsg. A
                    // listed state without a planned completion date gets NotFound. Otherwise
                    // DateTimeHelper builds the text. For example, with states {2, 3}, StateId 5
                    // gives RepairCoundownMsg, and StateId 2 with no date gives NotFound. With no
                    // states passed, every matched row gets RepairCoundownMsg.
                    if (!states.Contains(item.StateId))
                    {
                        countDownDateString = Resources.RepairCoundownMsg;
                    }
                    else if (!item.PlanCompleteDt.HasValue)
                    {
                        countDownDateString = Resources.NotFound;
                    }
                    else
                    {
                        countDownDateString = ZalbeRio.Common.DateTimeHelper.GetCountDownDateString(item.PlanCompleteDt, Resources.NotFound, out countDownEnd);
                    }
                    //给倒计时赋值
                    GridViewHelper.SetRowValue(dgv, i, columnFieldName, countDownDateString);
                }
            }
        }

        /// <summary>
        /// 弹出转阶段窗口
        /// </summary>
        /// <param name="dgv"></param>
        public static void ShowToStreamForm(GridView dgv, RepairState parentState, DataChangedEventHandler fun)
        {
            // Maps the serial number of each selected row to its state name. Rows missing either
            // value are skipped. The same serial number on two selected rows makes Dictionary.Add
            // throw.
            Dictionary<string, string> ht = new Dictionary<string, string>();
            var rows = dgv.GetSelectedRows();
            for (int i = 0; i < rows.Length; i++)
            {
                var row = rows[i];
                string snumber = dgv.GetRowCellValue(row, "SerialNumber").ObjToString();
                string sstate = dgv.GetRowCellValue(row, "StateName").ObjToString();
                if (!snumber.HasValue())
                {
                    continue;
                }
                if (!sstate.HasValue())
                {
                    continue;
                }
                ht.Add(snumber, sstate);
            }
            // The form is still opened when no row qualifies, receiving an empty map. fun is
            // attached before ShowDialog so changes made while the form is open reach the caller.
            var frm = new MyStateFrm(parentState, ht);
            frm.DataChanged += new DataChangedEventHandler(fun.Invoke);
            frm.ShowDialog();
        }

        /// <summary>
        /// 供应商退换货
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="fun"></param>
        public static void ShowSupplierReturnExchangeForm(GridView dgv, DataChangedEventHandler fun)
        {
            var serialNumber = GridViewHelper.GetStringValue(dgv, "SerialNumber");
            // The form is built with 0 and the current row's serial number, and its DataChanged is
            // forwarded to fun.
            var frm = new SupplierExchangedReturnOrderFrm(0, serialNumber);
            frm.DataChanged += new DataChangedEventHandler(fun.Invoke);
            frm.ShowDialog();
        }


        /// <summary>
        /// 给客户发换货
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="fun"></param>
        public static void ShowSendCustomerExchangeForm(GridView dgv, DataChangedEventHandler fun)
        {
            var serialNumber = GridViewHelper.GetStringValue(dgv, "SerialNumber");
            // Follows the same pattern as the supplier form: 0 and the current row's serial number
            // go to the customer exchange form, and its DataChanged is forwarded to fun.
            var frm = new SendExchangedCustomerOrderFrm(0, serialNumber);
            frm.DataChanged += new DataChangedEventHandler(fun.Invoke);
            frm.ShowDialog();
        }

       
    }
}
