/*
 * Part of the after-sales form for returning repairs to the manufacturer. It resets a grid row's
 * ID when the order type is changed, maps a numeric return type to the repair state it starts in,
 * and releases the form's designer components.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeRel;
using System.ServiceModel;

namespace RaldeRel
{
    using System.Transactions;
    using DevExpress.Data;
    using DevExpress.XtraCharts;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraEditors;
    using grproLib;

    /// <summary>
    /// 售后发厂商返修订单
    /// </summary>
    public partial class SendCustomerOrderFrm : BaseOrderFrm
    {
        
        /// <summary>
        /// 销售订单类型选择值发生改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only a value change made while the OrderType column is focused clears the row's ID;
            // edits in other columns leave it unchanged.
            if (dgv.FocusedColumn.FieldName == "OrderType")
            {
                dgv.SetFocusedRowCellValue(dgv.Columns["ID"], -1);
            }
        }

        /// <summary>
        /// 根据返修订单类型获取对应的订单状态
        /// </summary>
        /// <param name="returnType">返修订单类型</param>
        /// <returns></returns>
        private ZalbeRio.BLL.RepairState ReturnTypeToRepairState(int returnType)
        {
            // Init is what comes back for any type not matched below.
            ZalbeRio.BLL.RepairState state = ZalbeRio.BLL.RepairState.Init;

            // The number goes through its decimal string, so an undefined number still parses and
            // falls to default, for example Default → SendCust.
            switch ((ZalbeRio.BLL.OrderReturnType)Enum.Parse(typeof(ZalbeRio.BLL.OrderReturnType), returnType + ""))
            {
                case ZalbeRio.BLL.OrderReturnType.Default:
                    {
                        state = ZalbeRio.BLL.RepairState.SendCust;
                        break;
                    }
                case ZalbeRio.BLL.OrderReturnType.Return:
                    {
                        state = ZalbeRio.BLL.RepairState.SendCust_Return;
                        break;
                    }
                default: break;
            }

            return state;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none, and it is disposed only on an
            // explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
