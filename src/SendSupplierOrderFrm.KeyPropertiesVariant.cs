/*
 * Overrides two base order form properties: the record key, read from the header's OrderId, and
 * the module id taken from the Modules registry.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using DevExpress.XtraGrid.Columns;

namespace RaldeRel
{
    /// <summary>
    /// 发供方单
    /// </summary>
    public partial class SendSupplierOrderFrm : BaseOrderFrm
    {
        protected override int PrimaryKeyValue

        {

            // Convert.ToInt32 turns a null OrderId into 0 and throws on a non-numeric value.
            get { return Convert.ToInt32(V表头.OrderId); }

        }

        protected override string CurrentModuleId       //使用的模块
        {
            get
            {
                // Read on each access.
                return Modules.发供方单.Id;
            }
        }

    }

}
