/*
 * Static helpers on the order form that each forward one member access or one library call. They
 * read header, list-row, repair-state, customer and order fields; write detail-row and order
 * fields; set grid customization and menu flags; and reach DevExpress editor properties,
 * bar-manager collections and report objects. None holds state or calls another, so they can be
 * used in any order, and each acts only on its own arguments. Those that read or write a member of
 * their argument dereference it directly, so a null argument raises NullReferenceException. Those
 * that pass arguments to static helpers leave null handling to those helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SendExchangedCustomerOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// NoInlining keeps this and every helper below as its own call rather than letting the JIT
        /// fold it into the caller. This one returns the header's ShippingOrderCode exactly as
        /// stored, with no trimming or lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetHeaderShippingOrderCode(VSendCustomerOrderHeader header)
        {
            return header.ShippingOrderCode;
        }

        /// <summary>
        /// The four warehouse getters from here on return the outbound and inbound names and ids
        /// straight from the header view, so a name and its id come from the same header instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetHeaderOutWarehouseName(VSendCustomerOrderHeader header)
        {
            return header.OutWarehouseName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeaderOutWarehouseId(VSendCustomerOrderHeader header)
        {
            return header.OutWarehouseId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetHeaderInWarehouseName(VSendCustomerOrderHeader header)
        {
            return header.InWarehouseName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeaderInWarehouseId(VSendCustomerOrderHeader header)
        {
            return header.InWarehouseId;
        }

        /// <summary>
        /// Returns the carrier name as stored on the header; an empty or null value passes through
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetHeaderShippingCompanyName(VSendCustomerOrderHeader header)
        {
            return header.ShippingCompanyName;
        }

        /// <summary>
        /// Pass the object returned here to SetAllowQuickHideColumns, SetAllowFilter or
        /// SetAllowSort, which each write one flag on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GridOptionsCustomization GetCustomizationOptions(GridView view)
        {
            return view.OptionsCustomization;
        }

        /// <summary>
        /// Writes only AllowQuickHideColumns and leaves every other customization option as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowQuickHideColumns(GridOptionsCustomization options, bool value)
        {
            options.AllowQuickHideColumns = value;
        }

        /// <summary>
        /// Sets the filter flag to exactly the given value; calling it twice with the same value
        /// has no further effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowFilter(GridOptionsCustomization options, bool value)
        {
            options.AllowFilter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowSort(GridOptionsCustomization options, bool value)
        {
            options.AllowSort = value;
        }

        /// <summary>
        /// Returns the menu options object that SetEnableColumnMenu expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GridOptionsMenu GetMenuOptions(GridView view)
        {
            return view.OptionsMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(GridOptionsMenu options, bool value)
        {
            options.EnableColumnMenu = value;
        }

        /// <summary>
        /// Hands the editor to DateEditHelper.SetToday; what counts as today is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateToday(DateEdit edit)
        {
            DateEditHelper.SetToday(edit);
        }

        /// <summary>
        /// The format string goes to DateEditHelper.SetFormatDate unchanged, so any validation of
        /// it happens in that helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateFormat(DateEdit edit, string format)
        {
            DateEditHelper.SetFormatDate(edit, format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlignment(TextEdit edit, HorzAlignment alignment)
        {
            TextEditHelper.SetTextAlignment(edit, alignment);
        }

        /// <summary>
        /// Assigns IndicatorWidth directly with no range check on width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(GridView view, int width)
        {
            view.IndicatorWidth = width;
        }

        /// <summary>
        /// The flag is inverted: readOnly true gives Enabled false, which in WinForms also disables
        /// every child control of the panel, and false re-enables them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelReadonly(PanelControl panel, bool readOnly)
        {
            panel.Enabled = !readOnly;
        }

        /// <summary>
        /// Returns the Changed flag carried by the event arguments, letting a handler skip work
        /// when nothing was modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDataChanged(DataEventArgs args)
        {
            return args.Changed;
        }

        /// <summary>
        /// Returns the list's Count; an empty list gives 0 and a null list throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFullOrderCount(List<VFullOrderList> items)
        {
            return items.Count;
        }

        /// <summary>
        /// Converts the enum member to its int through EnumExtensions.GetValue, the form in which
        /// state ids are compared and stored on detail rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateValue(RepairState state)
        {
            return EnumExtensions.GetValue(state);
        }

        /// <summary>
        /// Returns object, so the caller must cast the result to the type RepairStateManager
        /// produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildrenDefaultState(int stateId)
        {
            return RepairStateManager.GetChildrenDefaultState(stateId);
        }

        /// <summary>
        /// Returns the name from EnumExtensions.GetStreamName typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepairStateStreamName(RepairState state)
        {
            return EnumExtensions.GetStreamName(state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDetailsCount(List<VSendCustomerOrderDetails> items)
        {
            return items.Count;
        }

        /// <summary>
        /// string.Concat treats each null argument as empty, so ("SO", 12, null) gives "SO12" and
        /// three nulls give an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ConcatValues(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Pairs with SetDetailsProductGuid: the getters on VFullOrderList and the setters on
        /// VSendCustomerOrderDetails let one order row's values be copied field by field into a
        /// detail row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetOrderProductGuid(VFullOrderList item)
        {
            return item.ProductGuid;
        }

        /// <summary>
        /// Returns the state id of a VRepairState row as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateId(VRepairState state)
        {
            return state.StateId;
        }

        /// <summary>
        /// Reads the remind flag on a repair state; SetDetailsIsRemind below writes a flag of the
        /// same name on a detail row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRepairStateIsRemind(VRepairState state)
        {
            return state.IsRemind;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsIsRemind(VSendCustomerOrderDetails details, bool value)
        {
            details.IsRemind = value;
        }

        /// <summary>
        /// Takes the time from BaseManager.GetServerDateTime rather than DateTime.Now, so dates set
        /// this way follow the server clock, not the workstation's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetServerDateTime()
        {
            return BaseManager.GetServerDateTime();
        }

        /// <summary>
        /// RemindHours is returned as stored; no conversion to a TimeSpan or date happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateRemindHours(VRepairState state)
        {
            return state.RemindHours;
        }

        /// <summary>
        /// Returns the serial number of the order row for copying onto a detail row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetOrderSerialNumber(VFullOrderList item)
        {
            return item.SerialNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsSerialNumber(VSendCustomerOrderDetails details, string value)
        {
            details.SerialNumber = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsProductGuid(VSendCustomerOrderDetails details, string value)
        {
            details.ProductGuid = value;
        }

        /// <summary>
        /// ProductId is an int here, read from the order row, while ProductGuid above is a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOrderProductId(VFullOrderList item)
        {
            return item.ProductId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsProductId(VSendCustomerOrderDetails details, int value)
        {
            details.ProductId = value;
        }

        /// <summary>
        /// Sets only ProductName; ProductId and ProductGuid are written by their own setters, so a
        /// caller must set all three to keep them consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsProductName(VSendCustomerOrderDetails details, string value)
        {
            details.ProductName = value;
        }

        /// <summary>
        /// Returns the default item for the given type string from BaseInfoManager, typed as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultBaseItem(string itemType)
        {
            return BaseInfoManager.GetDefaultItem(itemType);
        }

        /// <summary>
        /// RetrievalMode is stored as a plain int with no check against any enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsRetrievalMode(VSendCustomerOrderDetails details, int value)
        {
            details.RetrievalMode = value;
        }

        /// <summary>
        /// Stores the retrieve date as given; pairing it with GetServerDateTime keeps it on the
        /// server clock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsRetrieveDt(VSendCustomerOrderDetails details, DateTime value)
        {
            details.RetrieveDt = value;
        }

        /// <summary>
        /// Bar code and invoice number getters and setters below copy these two strings from an
        /// order row to a detail row unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetOrderBarCode(VFullOrderList item)
        {
            return item.BarCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsBarCode(VSendCustomerOrderDetails details, string value)
        {
            details.BarCode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetOrderInvoiceNo(VFullOrderList item)
        {
            return item.InvoiceNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsInvoiceNo(VSendCustomerOrderDetails details, string value)
        {
            details.InvoiceNo = value;
        }

        /// <summary>
        /// Converts the return-type enum to its int, the form SetDetailsReturnType stores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetReturnTypeValue(OrderReturnType returnType)
        {
            return EnumExtensions.GetValue(returnType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsReturnType(VSendCustomerOrderDetails details, int value)
        {
            details.ReturnType = value;
        }

        /// <summary>
        /// Writes the feedback text unchanged, including null or empty values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsFeedbackContent(VSendCustomerOrderDetails details, string value)
        {
            details.FeedbackContent = value;
        }

        /// <summary>
        /// Stores the state id, for example one obtained from GetRepairStateValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetailsStateId(VSendCustomerOrderDetails details, int value)
        {
            details.StateId = value;
        }

        /// <summary>
        /// Returns Count of a string list; null throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(List<string> items)
        {
            return items.Count;
        }

        /// <summary>
        /// Passes both the combo box and its label to ComboBoxEditHelper.IsNullOrEmpty and returns
        /// that helper's answer unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComboBoxNullOrEmpty(ComboBoxEdit edit, LabelControl label)
        {
            return ComboBoxEditHelper.IsNullOrEmpty(edit, label);
        }

        /// <summary>
        /// Calls CloseEditor on the view so any open in-place cell editor is closed before its rows
        /// are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseViewEditor(BaseView view)
        {
            view.CloseEditor();
        }

        /// <summary>
        /// The order setters from here on copy values into a TSendCustomerOrder one property at a
        /// time, so no setter validates or derives another field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCode(TSendCustomerOrder order, string value)
        {
            order.OrderCode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderInWarehouseId(TSendCustomerOrder order, int value)
        {
            order.InWarehouseId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderInWarehouseName(TSendCustomerOrder order, string value)
        {
            order.InWarehouseName = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderOutWarehouseId(TSendCustomerOrder order, int value)
        {
            order.OutWarehouseId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderOutWarehouseName(TSendCustomerOrder order, string value)
        {
            order.OutWarehouseName = value;
        }

        /// <summary>
        /// Writes OrderId directly; GetOrderId further down reads the same property back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderId(TSendCustomerOrder order, int value)
        {
            order.OrderId = value;
        }

        /// <summary>
        /// The customer setters from here on take the values the customer getters further down
        /// return from a TCustomer, one property each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerId(TSendCustomerOrder order, int value)
        {
            order.CustomerId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerName(TSendCustomerOrder order, string value)
        {
            order.CustomerName = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerUser(TSendCustomerOrder order, string value)
        {
            order.CustomerUser = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerMobile(TSendCustomerOrder order, string value)
        {
            order.CustomerMobile = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerWebType(TSendCustomerOrder order, string value)
        {
            order.CustomerWebType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerWebId(TSendCustomerOrder order, string value)
        {
            order.CustomerWebId = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderCustomerAddress(TSendCustomerOrder order, string value)
        {
            order.CustomerAddress = value;
        }

        /// <summary>
        /// Records the order user string as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderUser(TSendCustomerOrder order, string value)
        {
            order.OrderUser = value;
        }

        /// <summary>
        /// Returns the editor's DateTime value, which SetOrderDt can store on the order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetDateEditValue(DateEdit edit)
        {
            return edit.DateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderDt(TSendCustomerOrder order, DateTime value)
        {
            order.OrderDt = value;
        }

        /// <summary>
        /// The remark is stored as passed; trimming, if wanted, is left to TrimText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderRemark(TSendCustomerOrder order, string value)
        {
            order.Remark = value;
        }

        /// <summary>
        /// Removes leading and trailing whitespace, so "  AB12 " becomes "AB12"; a null string
        /// throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimText(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// Stores the shipping order code on the order, for example a value already passed through
        /// TrimText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOrderShippingOrderCode(TSendCustomerOrder order, string value)
        {
            order.ShippingOrderCode = value;
        }

        /// <summary>
        /// Reads back OrderId, for example after an order has been filled in and saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOrderId(TSendCustomerOrder order)
        {
            return order.OrderId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetOrderCode(TSendCustomerOrder order)
        {
            return order.OrderCode;
        }

        /// <summary>
        /// Reads an int cell through GridViewHelper.GetIntValue; defaultValue is handed through to
        /// that helper unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridIntValue(GridView view, int rowHandle, string fieldName, int defaultValue)
        {
            return GridViewHelper.GetIntValue(view, rowHandle, fieldName, defaultValue);
        }

        /// <summary>
        /// Passes the row handle and field name to GridViewHelper.MsgBox along with the message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowGridMessage(GridView view, int rowHandle, string fieldName, string message)
        {
            GridViewHelper.MsgBox(view, rowHandle, fieldName, message);
        }

        /// <summary>
        /// Returns ObjectExt.IsDate's verdict on value; the value itself is not converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDateValue(object value)
        {
            return ObjectExt.IsDate(value);
        }

        /// <summary>
        /// Looks the customer up by id and returns it as object, so a caller must cast it to
        /// TCustomer before using the getters below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomer(int customerId)
        {
            return CustomerManager.Get(customerId);
        }

        /// <summary>
        /// The customer getters from here on return the stored strings unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerName(TCustomer customer)
        {
            return customer.CustomerName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerContactUser(TCustomer customer)
        {
            return customer.ContactUser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerMobile(TCustomer customer)
        {
            return customer.Mobile;
        }

        /// <summary>
        /// Tel is a separate field from Mobile; both are exposed so a caller can choose or fall
        /// back between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerTel(TCustomer customer)
        {
            return customer.Tel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerWebType(TCustomer customer)
        {
            return customer.WebType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerWebId(TCustomer customer)
        {
            return customer.WebId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCustomerAddress(TCustomer customer)
        {
            return customer.Address;
        }

        /// <summary>
        /// Returns ReportHelper.LoadReportFile's success flag; a false result means the report
        /// should not be filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LoadReportFile(GridppReport report, string fileName)
        {
            return ReportHelper.LoadReportFile(report, fileName);
        }

        /// <summary>
        /// Fills the report from the given DataTable through Utility.FillRecordToReport, normally
        /// after LoadReportFile has returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillRecordToReport(IGridppReport report, DataTable table)
        {
            Utility.FillRecordToReport(report, table);
        }

        /// <summary>
        /// Returns object from GridViewHelper.GetDataTableSelectRowsList; selectedOnly is passed
        /// through to choose between selected and all rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowsTable(GridView view, string fieldName, bool selectedOnly)
        {
            return GridViewHelper.GetDataTableSelectRowsList(view, fieldName, selectedOnly);
        }

        /// <summary>
        /// Fetches a header by order id and returns it as object; a caller casts it to its header
        /// type before using the header getters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderHeader(int orderId)
        {
            return SendCustOrderManager.GetOrderHeader(orderId);
        }

        /// <summary>
        /// Disposes through the interface; a null argument throws, and the object must not be used
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(IDisposable disposable)
        {
            disposable.Dispose();
        }

        /// <summary>
        /// Turns a runtime type handle, such as one from typeof, back into its Type object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// BeginInit opens an ISupportInitialize batch; the caller must call EndInit on the same
        /// component once setup is done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(ISupportInitialize component)
        {
            component.BeginInit();
        }

        /// <summary>
        /// The property getters from here on return each editor's Properties so its repository
        /// settings can be configured.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RepositoryItemComboBox GetComboBoxProperties(ComboBoxEdit edit)
        {
            return edit.Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RepositoryItemTextEdit GetTextEditProperties(TextEdit edit)
        {
            return edit.Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RepositoryItemDateEdit GetDateEditProperties(DateEdit edit)
        {
            return edit.Properties;
        }

        /// <summary>
        /// Reaches the time editor settings of a date editor's calendar through its properties
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RepositoryItemTimeEdit GetCalendarTimeProperties(RepositoryItemDateEdit properties)
        {
            return properties.CalendarTimeProperties;
        }

        /// <summary>
        /// SuspendLayout holds layout logic until a matching ResumeLayout is called on the same
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(Control control)
        {
            control.SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RepositoryItemMemoEdit GetMemoEditProperties(MemoEdit edit)
        {
            return edit.Properties;
        }

        /// <summary>
        /// Same suspension for the form itself, which likewise needs ResumeLayout afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(XtraForm form)
        {
            form.SuspendLayout();
        }

        /// <summary>
        /// Returns the manager's Bars collection for AddBars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bars GetBars(BarManager manager)
        {
            return manager.Bars;
        }

        /// <summary>
        /// Adds the whole array of bars in one AddRange call, keeping their order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBars(Bars bars, Bar[] items)
        {
            bars.AddRange(items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarDockControls GetDockControls(BarManager manager)
        {
            return manager.DockControls;
        }

        /// <summary>
        /// Returns whatever BarDockControls.Add returns for the added dock control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddDockControl(BarDockControls dockControls, BarDockControl dockControl)
        {
            return dockControls.Add(dockControl);
        }

        /// <summary>
        /// Assigns the control that the bar manager attaches its bars and dock controls to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetManagerForm(BarManager manager, Control form)
        {
            manager.Form = form;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarItems GetBarItems(BarManager manager)
        {
            return manager.Items;
        }

        /// <summary>
        /// Adds all bar items in one AddRange call on the manager's Items collection, which
        /// GetBarItems supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBarItems(BarItems barItems, BarItem[] items)
        {
            barItems.AddRange(items);
        }
    }
}
