/*
 * Gives the customer return order form a set of static one-line forwarders, each of which performs
 * a single call, property read or property write on a form, control, grid view, report, header
 * record or business manager passed in as an argument. No method keeps state of its own; any state
 * touched lives in the objects handed in or in the static members they read (current user, current
 * warehouse, configuration, form items). Several getters return object where the source member is
 * typed, so a caller casts the result before handing it to a typed forwarder, for example a value
 * from GetCurrentWarehouse before GetWarehouseId. Event forwarders only subscribe, so removing a
 * handler is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    /// <summary>
    /// 客户返修窗体
    /// </summary>
    public partial class CustomerReturnOrderFrm : BaseOrderFrm
    {
        #region 方法
        /// <summary>
        /// Delegate.Combine returns the other argument when one is null and null when both are;
        /// delegates are immutable, so the result must be assigned back to the field.
        /// </summary>
        internal static Delegate CombineDelegate(Delegate first, Delegate second)
        {
            return Delegate.Combine(first, second);
        }

        /// <summary>
        /// Delegate.Remove takes out the last occurrence of the value's invocation list, returns
        /// source unchanged when it is absent, and returns null when nothing is left.
        /// </summary>
        internal static Delegate RemoveDelegate(Delegate source, Delegate value)
        {
            return Delegate.Remove(source, value);
        }

        internal static object GetControlTag(Control control)
        {
            return control.Tag;
        }

        /// <summary>
        /// The fallback value is passed straight to ObjectExt.ToInt; this wrapper adds no checks of
        /// its own.
        /// </summary>
        internal static int ConvertToInt(object value, int defaultValue)
        {
            return ZalbeRio.Common.ObjectExt.ToInt(value, defaultValue);
        }

        /// <summary>
        /// Returns local time, not UTC, so stored dates follow the machine's time zone.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// DesignMode is protected on Component, and only a member of this class can read it
        /// through another instance, which is why this lives in the form's own class. It is
        /// commonly still false inside a constructor, so a check run there can miss design time.
        /// </summary>
        internal static bool IsDesignMode(CustomerReturnOrderFrm form)
        {
            return form.DesignMode;
        }

        /// <summary>
        /// Uses the COM event interface of the report, which takes the handler through a normal +=
        /// subscription.
        /// </summary>
        internal static void AddFetchRecordHandler(_IGridppReportEvents_Event report, _IGridppReportEvents_FetchRecordEventHandler handler)
        {
            report.FetchRecord += handler;
        }

        internal static void AddCustomDrawRowIndicator(GridView view, RowIndicatorCustomDrawEventHandler handler)
        {
            view.CustomDrawRowIndicator += handler;
        }

        internal static void AddTextChanged(Control control, EventHandler handler)
        {
            control.TextChanged += handler;
        }

        internal static object GetAddRowImage()
        {
            return ResImage.AddRow;
        }

        internal static void SetButtonImage(SimpleButton button, System.Drawing.Image image)
        {
            button.Image = image;
        }

        internal static void AddViewMouseDown(BaseView view, MouseEventHandler handler)
        {
            view.MouseDown += handler;
        }

        internal static void AddViewDoubleClick(BaseView view, EventHandler handler)
        {
            view.DoubleClick += handler;
        }

        internal static string GetCurrentModuleId(CustomerReturnOrderFrm form)
        {
            return form.CurrentModuleId;
        }

        /// <summary>
        /// This overload takes a toolbar Bar; the one below takes a PopupMenu. Both go to
        /// BarHelper.LoadBarItem, and the compiler picks the overload from the container type.
        /// </summary>
        internal static void LoadBarItems(Bar bar, BarManager manager, string moduleId, ZalbeRio.Common.BarType barType)
        {
            BarHelper.LoadBarItem(bar, manager, moduleId, barType);
        }

        internal static void LoadPopupMenuItems(PopupMenu menu, BarManager manager, string moduleId, ZalbeRio.Common.BarType barType)
        {
            BarHelper.LoadBarItem(menu, manager, moduleId, barType);
        }

        internal static bool IsRegistered()
        {
            return RegHelper.IsReg();
        }

        internal static object GetMenuTitle(TModule module)
        {
            return module.MenuTitle;
        }

        internal static int GetRemindType()
        {
            return ZalbeRio.Config.ConfigManager.RemindType;
        }

        internal static int GetRemindTypeValue(ZalbeRio.BLL.RemindType remindType)
        {
            return ZalbeRio.BLL.EnumExtensions.GetValue(remindType);
        }

        internal static bool GridViewContains(GridView view, string fieldName)
        {
            return ZalbeRio.DevControlEx.GridViewHelper.Contains(view, fieldName);
        }

        internal static GridColumnCollection GetColumns(ColumnView view)
        {
            return view.Columns;
        }

        /// <summary>
        /// The string indexer looks the column up by field name; SetColumnVisible dereferences
        /// whatever it gets, so a null column there throws NullReferenceException.
        /// </summary>
        internal static GridColumn GetColumn(GridColumnCollection columns, string fieldName)
        {
            return columns[fieldName];
        }

        internal static void SetColumnVisible(GridColumn column, bool visible)
        {
            column.Visible = visible;
        }

        /// <summary>
        /// Static entry point for the instance method SetEditState, so the form must be passed
        /// explicitly.
        /// </summary>
        internal static void ApplyEditState(CustomerReturnOrderFrm form, EditStatus state)
        {
            form.SetEditState(state);
        }

        internal static Keys GetKeyData(KeyEventArgs e)
        {
            return e.KeyData;
        }

        /// <summary>
        /// Control.Focus returns false when the control cannot take focus, such as when it is
        /// hidden or disabled.
        /// </summary>
        internal static bool FocusControl(Control control)
        {
            return control.Focus();
        }

        internal static void SelectAllText(BaseEdit edit)
        {
            edit.SelectAll();
        }

        /// <summary>
        /// RowCount counts rows currently shown by the view, so filtering or grouping changes it.
        /// </summary>
        internal static int GetRowCount(BaseView view)
        {
            return view.RowCount;
        }

        internal static int GetPrimaryKeyValue(CustomerReturnOrderFrm form)
        {
            return form.PrimaryKeyValue;
        }

        internal static string GetControlText(Control control)
        {
            return control.Text;
        }

        /// <summary>
        /// The business call's result comes back as object; cast it to ReturnInfo before reading
        /// Code or Message with the forwarders below.
        /// </summary>
        internal static object DeleteCustomerReturnOrder(int orderId)
        {
            return ZalbeRio.BLL.CustomerReturnOrderManager.DeleteOrder(orderId);
        }

        internal static int GetReturnCode(ZalbeRio.Common.ReturnInfo info)
        {
            return info.Code;
        }

        /// <summary>
        /// string.Concat treats null arguments as empty strings, so ("a", null, "b") yields "ab".
        /// </summary>
        internal static string ConcatText(string first, string second, string third)
        {
            return string.Concat(first, second, third);
        }

        internal static System.Reflection.MethodBase GetCurrentMethodInfo()
        {
            return System.Reflection.MethodBase.GetCurrentMethod();
        }

        internal static string ConcatText(string first, string second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Form.Close raises FormClosing first, and a handler that sets Cancel keeps the form open.
        /// </summary>
        internal static void CloseForm(Form form)
        {
            form.Close();
        }

        internal static object GetReturnMessage(ZalbeRio.Common.ReturnInfo info)
        {
            return info.Message;
        }

        internal static string GetExceptionMessage(Exception ex)
        {
            return ex.Message;
        }

        /// <summary>
        /// Hands back whatever bool CommonHelper.ShowErrorMsg yields.
        /// </summary>
        internal static bool ShowErrorMessage(string message)
        {
            return CommonHelper.ShowErrorMsg(message);
        }

        /// <summary>
        /// Reads the FormItem static member, so every caller gets the same event object.
        /// </summary>
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterEvent()
        {
            return FormItem.UpdateLaterCustomerReturnOrder;
        }

        /// <summary>
        /// Calls the instance click handler directly, passing sender and args unchanged, so it runs
        /// as if the bar item had been clicked.
        /// </summary>
        internal static void InvokeAddItemClick(CustomerReturnOrderFrm form, object sender, ItemClickEventArgs e)
        {
            form.Add_ItemClick(sender, e);
        }

        internal static void InvokePrintItemClick(CustomerReturnOrderFrm form, object sender, ItemClickEventArgs e)
        {
            form.Print_ItemClick(sender, e);
        }

        internal static void CloseWaitDialog(WaitDialog dialog)
        {
            dialog.Close();
        }

        /// <summary>
        /// Takes the same order id as CheckYesOrder and DeleteCustomerReturnOrder and returns the
        /// manager's untyped result.
        /// </summary>
        internal static object CheckNoOrder(int orderId)
        {
            return ZalbeRio.BLL.CustomerReturnOrderManager.CheckNo(orderId);
        }

        internal static void LoadListData(CustomerReturnOrderFrm form)
        {
            form.LoadData();
        }

        /// <summary>
        /// Returns the object bound to the grid, typed object; cast it to the list type before
        /// editing it in place.
        /// </summary>
        internal static object GetDataSource(GridControl grid)
        {
            return grid.DataSource;
        }

        internal static void SetDataSource(GridControl grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }

        /// <summary>
        /// A List&lt;T&gt; data source raises no change notifications, so after changing it in
        /// place (for example with ClearDetails) the grid shows stale rows until this reloads it.
        /// </summary>
        internal static void RefreshGridDataSource(GridControl grid)
        {
            grid.RefreshDataSource();
        }

        internal static void UpdateGridColumnWidth(GridView view, string moduleId)
        {
            GridViewHelper.UpdateColumnWidth(view, moduleId);
        }

        /// <summary>
        /// FocusedColumn can be null when no column has focus, so check it before reading its name
        /// or read-only flag.
        /// </summary>
        internal static GridColumn GetFocusedColumn(ColumnView view)
        {
            return view.FocusedColumn;
        }

        internal static string GetColumnName(GridColumn column)
        {
            return column.Name;
        }

        internal static bool IsColumnReadOnly(GridColumn column)
        {
            return column.ReadOnly;
        }

        internal static object GetFocusedCellValue(ColumnView view)
        {
            return view.FocusedValue;
        }

        internal static object ConvertToString(object value, string defaultValue)
        {
            return ZalbeRio.Common.ObjectExt.ObjToString(value, defaultValue);
        }

        /// <summary>
        /// rowHandle is a grid row handle, which differs from the index in the data source once the
        /// view is sorted, filtered or grouped.
        /// </summary>
        internal static void SetCellValue(ColumnView view, int rowHandle, string fieldName, object value)
        {
            view.SetRowCellValue(rowHandle, fieldName, value);
        }

        internal static object GetFocusedRowValue(ColumnView view)
        {
            return view.GetFocusedValue();
        }

        /// <summary>
        /// SetDataObject with one argument does not keep the data after the application exits, and
        /// Windows clipboard calls need an STA thread.
        /// </summary>
        internal static void CopyToClipboard(object data)
        {
            Clipboard.SetDataObject(data);
        }

        internal static void ClearDetails(List<ZalbeRio.BLL.VCustomerReturnOrderDetails> details)
        {
            details.Clear();
        }

        internal static object CheckYesOrder(int orderId)
        {
            return ZalbeRio.BLL.CustomerReturnOrderManager.CheckYes(orderId);
        }

        /// <summary>
        /// Invoking a null delegate throws NullReferenceException, so check for subscribers before
        /// calling this.
        /// </summary>
        internal static void RaiseDataChanged(DataChangedEventHandler handler, DataEventArgs e)
        {
            handler.Invoke(e);
        }

        /// <summary>
        /// Readonly state is applied by GroupControlHelper; this wrapper only passes the flag
        /// through.
        /// </summary>
        internal static void SetGroupReadonly(GroupControl group, bool readOnly)
        {
            ZalbeRio.DevControlEx.GroupControlHelper.SetReadonly(group, readOnly);
        }

        /// <summary>
        /// GridOptionsBehavior derives from ColumnViewOptionsBehavior, so this result can go
        /// straight into SetEditable.
        /// </summary>
        internal static GridOptionsBehavior GetOptionsBehavior(GridView view)
        {
            return view.OptionsBehavior;
        }

        internal static void SetEditable(ColumnViewOptionsBehavior options, bool editable)
        {
            options.Editable = editable;
        }

        internal static void SetControlVisible(Control control, bool visible)
        {
            control.Visible = visible;
        }

        /// <summary>
        /// RepositoryItemComboBox derives from RepositoryItemButtonEdit, so this result can be
        /// passed to SetTextEditStyle; DisableTextEditor then allows choosing from the list but not
        /// typing.
        /// </summary>
        internal static RepositoryItemComboBox GetComboProperties(ComboBoxEdit edit)
        {
            return edit.Properties;
        }

        internal static void SetTextEditStyle(RepositoryItemButtonEdit properties, TextEditStyles style)
        {
            properties.TextEditStyle = style;
        }

        internal static void SetTextReadonlyOn(TextEdit edit)
        {
            ZalbeRio.DevControlEx.TextEditHelper.SetReadonlyOn(edit);
        }

        /// <summary>
        /// Returns the user as object; cast to TUser before calling GetUserId or GetUserName.
        /// </summary>
        internal static object GetCurrentUser()
        {
            return ZalbeRio.BLL.UserManager.CurrentUser;
        }

        internal static void SetControlTag(Control control, object tag)
        {
            control.Tag = tag;
        }

        internal static void SetControlText(Control control, string text)
        {
            control.Text = text;
        }

        /// <summary>
        /// Returns the warehouse as object; cast to TWarehouse before calling GetWarehouseId or
        /// GetWarehouseName.
        /// </summary>
        internal static object GetCurrentWarehouse()
        {
            return ZalbeRio.BLL.UserManager.CurrentWarehouse;
        }

        internal static int GetWarehouseId(TWarehouse warehouse)
        {
            return warehouse.WarehouseId;
        }

        internal static object GetWarehouseName(TWarehouse warehouse)
        {
            return warehouse.WarehouseName;
        }

        internal static int GetUserId(TUser user)
        {
            return user.UserId;
        }

        internal static object GetUserName(TUser user)
        {
            return user.UserName;
        }

        /// <summary>
        /// The new code is requested per warehouse id, so the id must be known before the code is
        /// generated.
        /// </summary>
        internal static object GetNewOrderCode(int warehouseId)
        {
            return ZalbeRio.BLL.CustomerReturnOrderManager.GetNewOrderCode(warehouseId);
        }

        /// <summary>
        /// Unlike SetTextReadonlyOn, this form takes an extra flag that is passed through to
        /// TextEditHelper unchanged.
        /// </summary>
        internal static void SetTextReadonlyOff(TextEdit edit, bool value)
        {
            ZalbeRio.DevControlEx.TextEditHelper.SetReadonlyOff(edit, value);
        }

        internal static void ShowMessage(string message)
        {
            BaseFrm.MsgBox(message);
        }

        /// <summary>
        /// OrderId is an int, unlike most header fields below, which come back as object.
        /// </summary>
        internal static int GetOrderId(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.OrderId;
        }

        internal static object GetOrderCode(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.OrderCode;
        }

        internal static object GetOrderUser(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.OrderUser;
        }

        internal static object GetCustomerName(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerName;
        }

        internal static int GetCustomerId(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerId;
        }

        /// <summary>
        /// Sets the displayed text and the int value behind it together through ComboBoxEditHelper.
        /// </summary>
        internal static void SetComboTextValue(ComboBoxEdit edit, string text, int value)
        {
            ZalbeRio.DevControlEx.ComboBoxEditHelper.SetTextValue(edit, text, value);
        }

        internal static object GetCustomerUser(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerUser;
        }

        internal static object GetCustomerMobile(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerMobile;
        }

        internal static object GetCustomerWebType(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerWebType;
        }

        internal static object GetCustomerWebId(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerWebId;
        }

        internal static object GetCustomerAddress(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CustomerAddress;
        }

        internal static object GetHeaderWarehouseName(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.WarehouseName;
        }

        internal static int GetHeaderWarehouseId(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.WarehouseId;
        }

        internal static object GetShippingCompanyName(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.ShippingCompanyName;
        }

        internal static object GetShippingOrderCode(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.ShippingOrderCode;
        }

        /// <summary>
        /// OrderDt is a plain DateTime, so a header always yields a date value here.
        /// </summary>
        internal static DateTime GetOrderDate(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.OrderDt;
        }

        internal static object GetCreatedUser(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.CreatedUser;
        }

        internal static object GetRemark(ZalbeRio.BLL.VCustomerReturnOrderHeader header)
        {
            return header.Remark;
        }

        /// <summary>
        /// Customization options control the column header menu actions; the three setters below
        /// switch quick hide, filtering and sorting separately.
        /// </summary>
        internal static GridOptionsCustomization GetOptionsCustomization(GridView view)
        {
            return view.OptionsCustomization;
        }

        internal static void SetAllowQuickHideColumns(GridOptionsCustomization options, bool allow)
        {
            options.AllowQuickHideColumns = allow;
        }

        internal static void SetAllowFilter(GridOptionsCustomization options, bool allow)
        {
            options.AllowFilter = allow;
        }

        internal static void SetAllowSort(GridOptionsCustomization options, bool allow)
        {
            options.AllowSort = allow;
        }

        /// <summary>
        /// Returns the view's menu options object, so changes made to it apply to the view.
        /// </summary>
        internal static GridOptionsMenu GetOptionsMenu(GridView view)
        {
            return view.OptionsMenu;
        }
        #endregion
    }
}
