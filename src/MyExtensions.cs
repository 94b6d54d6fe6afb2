/*
 * Extension helpers for list-query screens: one pair of methods fills a start/end DateEdit range
 * from a DataListShowDateMode, saves the choice per module id through JsonExtensions, reads it
 * back on load, and then optionally calls a reload callback. The other two attach mouse-hover
 * tooltips to controls. LoadDefaultDataListShowDateMode reads the saved mode and passes it to
 * SetDataListShowDateMode, which writes it back, so a stored value is rewritten on each load.
 * InitQueryBarTip walks a panel's child controls, matching each by name and type. It formats and
 * pre-fills date boxes, loads dropdown items and wires hover tooltips, while ShowToolTip wires a
 * single control.
 */
using System;
using DevExpress.XtraEditors;

using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace RaldeRel
{
    /// <summary>
    /// 扩展类
    /// </summary>
    public static class MyExtensions
    {
        /// <summary>
        ///设置查询列表日期模式
        /// </summary>
        public static void SetDataListShowDateMode(this DataListShowDateMode value, string moduleId, DateEdit startDt, DateEdit endDt, LoadEventHandler loadData = null)
        {
            // Only these seven modes move the start date; any other value leaves startDt as it
            // was, while the end date below is still reset to today.
            switch (value)
            {
                case DataListShowDateMode.ThisMonth:
                    startDt.DateTime = DateTimeHelper.ThisMonthStartDt.Value;
                    break;
                case DataListShowDateMode.LastMonth:
                    // This is a rolling 30 days back from the current moment, time of day
                    // included, not the previous calendar month; run at 15:20 on the 31st of a
                    // 31-day month, it starts at 15:20 on the 1st.
                    startDt.DateTime = DateTime.Now.AddDays(-30);
                    break;
                case DataListShowDateMode.ThisWeek:
                    startDt.DateTime = DateTimeHelper.ThisWeekStartDt.Value;
                    break;
                case DataListShowDateMode.LastWeek:
                    // Likewise a rolling seven days back from now, keeping the current time of day
                    // rather than midnight.
                    startDt.DateTime = DateTime.Now.AddDays(-7);
                    break;
                case DataListShowDateMode.ThisYear:
                    startDt.DateTime = DateTimeHelper.ThisYearStartDt.Value;
                    break;
                case DataListShowDateMode.ThisSeason:
                    startDt.DateTime = DateTimeHelper.ThisSeasonStartDt.Value;
                    break;
                case DataListShowDateMode.Today:
                    // Formatting to yyyy-MM-dd and parsing it back drops the time part, giving
                    // today at midnight.
                    startDt.DateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
            }
            // For every mode, including those the switch ignores, the end date becomes today's
            // date with a zero time part.
            endDt.DateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
            //保存配置
            JsonExtensions.Update(JsonConfigType.DataListType, moduleId, value.GetValue().ToString(), "");
            //重新加载数据
            if (null != loadData)
            {
                // The callback runs only after both dates and the saved setting are updated, so it
                // queries with the new range.
                loadData();
            }
        }
        /// <summary>
        ///加载默认的查询列表日期模式
        /// </summary>
        public static void LoadDefaultDataListShowDateMode(string moduleId, DateEdit startDt, DateEdit endDt, LoadEventHandler loadData = null)
        {
            // Reads the mode that SetDataListShowDateMode saved under the same config type and
            // module id; this is null when nothing is stored yet.
            string value = JsonExtensions.Get(JsonConfigType.DataListType, moduleId);
            // The end date is set before branching so both branches get today;
            // SetDataListShowDateMode then sets it again to the same value.
            endDt.DateTime = DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-dd"));  
            if (null != value)
            {
                // The stored text is the enum's GetValue() written as a string; here it is turned
                // back into an int and cast to the enum.
                DataListShowDateMode model = (DataListShowDateMode)value.ToInt(2);
                // Besides filling the dates, this re-saves the same mode and runs loadData, so
                // loading and changing the mode share one path.
                SetDataListShowDateMode(model, moduleId, startDt, endDt, loadData);
            }
            else
            {
                startDt.DateTime = value.ToDateTime();
            }
        }
        /// <summary>
        ///初始化检索框控件的鼠标移动提示
        /// </summary>
        public static void InitQueryBarTip(this PanelControl pnl)
        {
            // One controller is shared by every tooltip wired in this panel; each control gets its
            // own ToolTipControllerEvent carrying its content string and the common title.
            ToolTipController tc = new ToolTipController();
            string title = "检索框";
            ToolTipControllerEvent evt;
            // Only the panel's direct children are visited; controls nested inside other
            // containers are not reached.
            foreach (Control c in pnl.Controls)
            {
                string name = c.Name;
                // All casts are tried up front and each case uses the one for the type it expects,
                // so a control with a known name but a different type gets null and is left
                // untouched.
                DateEdit dt = c as DateEdit;
                TextEdit txt = c as TextEdit;
                CheckedComboBoxEdit drp = c as CheckedComboBoxEdit;
                ComboBoxEdit drpIndustry = c as ComboBoxEdit;
                SimpleButton btnSearch = c as SimpleButton;
                DropDownButton btnOther = c as DropDownButton;
                // Dispatch is by control Name; a name not listed below gets no tooltip and no
                // setup.
                switch (name)
                {
                    case "txtDate":
                        if (dt != null)
                        {
                            dt.SetFormatDate();
                            // txtDate starts at the first day of the month, while txtCreateDate
                            // below starts at today.
                            dt.SetThisMonthFirstDay();
                            evt = new ToolTipControllerEvent(tc, (string)"TxtDateToolTip", title);
                            dt.MouseMove += evt.MouseMove;
                            dt.MouseLeave += evt.MouseLeave;
                        }
                        break;
                    case "txtCreateDate":
                        if (dt != null)
                        {
                            dt.SetFormatDate();
                            dt.SetToday();
                            evt = new ToolTipControllerEvent(tc, (string)"TxtCreateDateToolTip", title);
                            dt.MouseMove += evt.MouseMove;
                            dt.MouseLeave += evt.MouseLeave;
                        }
                        break;
                    case "txtBillCode":
                        if (txt != null)
                        {
                            // The same string serves as the prompt shown in the empty box and as
                            // the hover tooltip content.
                            txt.Properties.NullValuePrompt = "TxtBillCodeToolTip";
                            evt = new ToolTipControllerEvent(tc, (string)"TxtBillCodeToolTip", title);
                            txt.MouseMove += evt.MouseMove;
                            txt.MouseLeave += evt.MouseLeave;
                        }
                        break;
                    case "drpShop":
                        if (drp != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"DrpShopToolTip", title);
                            drp.MouseMove += evt.MouseMove;
                            drp.MouseLeave += evt.MouseLeave;
                            // The shop list is fetched fresh on each call and loaded with the
                            // caption 门店; drp_State below does the same with repair states and 状态.
                            var list = ShopManager.GetListItem(true);
                            drp.LoadData(list, true, "门店", true, false);
                        }
                        break;
                    case "drp_State":
                        if (drp != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"Drp_StateToolTip", title);
                            drp.MouseMove += evt.MouseMove;
                            drp.MouseLeave += evt.MouseLeave;
                            var list = RepairStateManager.GetAllFullListItem(true);
                            drp.LoadData(list, true, "状态", true, false);
                        }
                        break;
                    case "drp_Ownership":
                        if (drpIndustry != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"Drp_OwnershipToolTip", title);
                            drpIndustry.MouseMove += evt.MouseMove;
                            drpIndustry.MouseLeave += evt.MouseLeave;
                            BaseCategoryInfoManager.GetListItem(ModuleID.CustomerArea, false);
                            DataControlHelper.SetDataTree(drpIndustry, ModuleID.CustomerArea, ComboboxEditStyle.SelectOnly, true, ButtonPredefines.Plus, true);
                            // Tag and Text are assigned after SetDataTree has built the tree
                            // dropdown.
                            drpIndustry.Tag = "DrpAreaTag";
                            drpIndustry.Text = "DrpAreaText";
                        }
                        break;
                    case "drpCreateMan":
                        if (drpIndustry != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"DrpCreateManToolTip", title);
                            drpIndustry.MouseMove += evt.MouseMove;
                            drpIndustry.MouseLeave += evt.MouseLeave;
                            BaseCategoryInfoManager.GetListItem(ModuleID.SupplierArea, false);
                            DataControlHelper.SetDataTree(drpIndustry, ModuleID.CustomerArea, ComboboxEditStyle.SelectOnly, true, ButtonPredefines.Plus, true);
                            drpIndustry.Tag = "DrpAreaTag";
                            drpIndustry.Text = "DrpAreaText";
                        }
                        break;
                    case "drp_FNo":
                        if (drp != null)
                        {
                            // drp_FNo and drpFaultDesc only get tooltips; no items are loaded into
                            // them here.
                            evt = new ToolTipControllerEvent(tc, (string)"Drp_FNoToolTip", title);
                            drp.MouseMove += evt.MouseMove;
                            drp.MouseLeave += evt.MouseLeave;
                        }
                        break;
                    case "drpFaultDesc":
                        if (drp != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"DrpFaultDescToolTip", title);
                            drp.MouseMove += evt.MouseMove;
                            drp.MouseLeave += evt.MouseLeave;
                        }
                        break;
                    case "btnSearch":
                        if (btnSearch != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"BtnSearchToolTip", title);
                            btnSearch.MouseMove += evt.MouseMove;
                            btnSearch.MouseLeave += evt.MouseLeave;
                        }
                        break;
                    case "btnOther":
                        if (btnOther != null)
                        {
                            evt = new ToolTipControllerEvent(tc, (string)"BtnOtherToolTip", title);
                            btnOther.MouseMove += evt.MouseMove;
                            btnOther.MouseLeave += evt.MouseLeave;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 显示工具提示
        /// </summary>
        public static void ShowToolTip(this Control c, string content, string title = "")
        {
            // When HasValue reports no title, it falls back to 检索框, the same title InitQueryBarTip
            // uses.
            if (title.HasValue() == false)
            {
                title = "检索框";
            }
            // Each call creates a new controller and adds handlers without removing earlier ones,
            // so calling this twice on one control attaches two sets of tooltip handlers.
            var evt = new ToolTipControllerEvent(new ToolTipController(), content, title);
            c.MouseMove += evt.MouseMove;
            c.MouseLeave += evt.MouseLeave;
        }
    }
}
