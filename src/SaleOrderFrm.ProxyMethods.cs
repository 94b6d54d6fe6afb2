/*
 * Static helpers on the sale order form, each of which takes loosely typed object arguments, casts
 * them to one concrete type and does a single read, write or call. They cover sale product and
 * order detail fields, sale order and customer fields, editor emptiness checks, report loading,
 * and DevExpress bar manager, bar, dock control and editor layout settings. None of them holds
 * state of its own. The casts are the only checks: an argument of another type throws
 * InvalidCastException, while a null passed where a string is expected casts to null and is stored
 * or passed on as null. The helpers impose no order among themselves, so any required call
 * sequence belongs to the caller.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class SaleOrderFrm : BaseOrderFrm
    {
        /// <summary>
        /// The product argument must be a SaleProduct, or the cast throws. The batch number comes
        /// back typed as object, so the caller needs no reference to SaleProduct.
        /// </summary>
        internal static object GetProductBatchNo(object product)
        {
            return ((SaleProduct)product).BatchNo;
        }

        /// <summary>
        /// The details argument must be a VSaleOrderDetails. A value that is not a string throws,
        /// and null is written through as null.
        /// </summary>
        internal static void SetDetailsBatchNo(object details, object value)
        {
            ((VSaleOrderDetails)details).BatchNo = (string)value;
        }

        /// <summary>
        /// DateTime is a struct, so the caller receives a copy, and changing it does not touch the
        /// product.
        /// </summary>
        internal static DateTime GetProductProduceDt(object product)
        {
            return ((SaleProduct)product).ProduceDt;
        }

        /// <summary>
        /// The details argument must be a VSaleOrderDetails. The date is assigned exactly as given,
        /// with no range or default handling here.
        /// </summary>
        internal static void SetDetailsProduceDt(object details, DateTime value)
        {
            ((VSaleOrderDetails)details).ProduceDt = value;
        }

        internal static DateTime GetProductExpirationDate(object product)
        {
            return ((SaleProduct)product).ExpirationDate;
        }

        internal static void SetDetailsExpirationDate(object details, DateTime value)
        {
            ((VSaleOrderDetails)details).ExpirationDate = value;
        }

        /// <summary>
        /// StrExt.HasValue decides what counts as content. This wrapper only adds the object-typed
        /// signature.
        /// </summary>
        internal static bool ValueHasContent(object value)
        {
            return StrExt.HasValue(value);
        }

        internal static object GetProductBarCodeFix(object product)
        {
            return ((SaleProduct)product).BarCodeFix;
        }

        /// <summary>
        /// The format must be a string holding at most the placeholders {0} and {1}. For example,
        /// "{0}-{1}" with "A" and 7 yields "A-7". A format that refers to {2} throws
        /// FormatException, and a null format throws ArgumentNullException.
        /// </summary>
        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static void SetDetailsBarCode(object details, object value)
        {
            ((VSaleOrderDetails)details).BarCode = (string)value;
        }

        /// <summary>
        /// The text must be a string or null. The fallback value is passed straight to Utils.ToInt,
        /// which decides when it is returned.
        /// </summary>
        internal static int ParseInt(object text, int defaultValue)
        {
            return Utils.ToInt((string)text, defaultValue);
        }

        /// <summary>
        /// "42" with width 5 and '0' gives "00042". Text already at or above totalWidth is returned
        /// unchanged, a negative width throws ArgumentOutOfRangeException, and null text throws
        /// NullReferenceException.
        /// </summary>
        internal static object PadLeftText(object text, int totalWidth, char paddingChar)
        {
            return ((string)text).PadLeft(totalWidth, paddingChar);
        }

        internal static object GetProductRemark(object product)
        {
            return ((SaleProduct)product).Remark;
        }

        /// <summary>
        /// Quantity is returned as a plain int. No sign or range check is made here.
        /// </summary>
        internal static int GetProductQuantity(object product)
        {
            return ((SaleProduct)product).Quantity;
        }

        /// <summary>
        /// Both arguments are cast, so the label must be a LabelControl even though only
        /// ComboBoxEditHelper decides what it does with it.
        /// </summary>
        internal static bool IsComboEmpty(object edit, object label)
        {
            return ComboBoxEditHelper.IsNullOrEmpty((ComboBoxEdit)edit, (LabelControl)label);
        }

        /// <summary>
        /// This is the TextEdit counterpart of IsComboEmpty. The result and any use of the label
        /// come from TextEditHelper.IsNullOrEmpty.
        /// </summary>
        internal static bool IsTextEmpty(object edit, object label)
        {
            return TextEditHelper.IsNullOrEmpty((TextEdit)edit, (LabelControl)label);
        }

        /// <summary>
        /// BaseView.CloseEditor ends in-place editing in the grid view passed in. Any active cell
        /// editor is closed before the helper returns.
        /// </summary>
        internal static void CloseViewEditor(object view)
        {
            ((BaseView)view).CloseEditor();
        }

        /// <summary>
        /// This reads static state from UserManager, so the result is whatever warehouse is current
        /// at the moment of the call, typed as object.
        /// </summary>
        internal static object GetCurrentWarehouse()
        {
            return UserManager.CurrentWarehouse;
        }

        /// <summary>
        /// The warehouse must be a TWarehouse. The id is returned by value.
        /// </summary>
        internal static int GetWarehouseId(object warehouse)
        {
            return ((TWarehouse)warehouse).WarehouseId;
        }

        /// <summary>
        /// The order must be a TSaleOrder. The id is assigned as given, with no check that it
        /// matches the warehouse name set through SetOrderWarehouseName.
        /// </summary>
        internal static void SetOrderWarehouseId(object order, int value)
        {
            ((TSaleOrder)order).WarehouseId = value;
        }

        internal static object GetWarehouseName(object warehouse)
        {
            return ((TWarehouse)warehouse).WarehouseName;
        }

        internal static void SetOrderWarehouseName(object order, object value)
        {
            ((TSaleOrder)order).WarehouseName = (string)value;
        }

        /// <summary>
        /// This and the following order setters share one pattern: cast the order to TSaleOrder,
        /// cast string values, and assign one property with no validation.
        /// </summary>
        internal static void SetOrderId(object order, int value)
        {
            ((TSaleOrder)order).OrderId = value;
        }

        internal static void SetOrderCode(object order, object value)
        {
            ((TSaleOrder)order).OrderCode = (string)value;
        }

        internal static void SetOrderCustomerId(object order, int value)
        {
            ((TSaleOrder)order).CustomerId = value;
        }

        internal static void SetOrderCustomerName(object order, object value)
        {
            ((TSaleOrder)order).CustomerName = (string)value;
        }

        internal static void SetOrderCustomerUser(object order, object value)
        {
            ((TSaleOrder)order).CustomerUser = (string)value;
        }

        internal static void SetOrderCustomerMobile(object order, object value)
        {
            ((TSaleOrder)order).CustomerMobile = (string)value;
        }

        internal static void SetOrderCustomerWebType(object order, object value)
        {
            ((TSaleOrder)order).CustomerWebType = (string)value;
        }

        internal static void SetOrderCustomerWebId(object order, object value)
        {
            ((TSaleOrder)order).CustomerWebId = (string)value;
        }

        internal static void SetOrderCustomerAddress(object order, object value)
        {
            ((TSaleOrder)order).CustomerAddress = (string)value;
        }

        internal static void SetOrderUser(object order, object value)
        {
            ((TSaleOrder)order).OrderUser = (string)value;
        }

        /// <summary>
        /// This returns the editor's DateTime property rather than EditValue, so the caller always
        /// gets a DateTime value, never null.
        /// </summary>
        internal static DateTime GetDateEditValue(object edit)
        {
            return ((DateEdit)edit).DateTime;
        }

        internal static void SetOrderDt(object order, DateTime value)
        {
            ((TSaleOrder)order).OrderDt = value;
        }

        internal static void SetOrderRemark(object order, object value)
        {
            ((TSaleOrder)order).Remark = (string)value;
        }

        internal static void SetOrderNO(object order, object value)
        {
            ((TSaleOrder)order).OrderNO = (string)value;
        }

        internal static void SetOrderShippingOrderCode(object order, object value)
        {
            ((TSaleOrder)order).ShippingOrderCode = (string)value;
        }

        internal static int GetOrderId(object order)
        {
            return ((TSaleOrder)order).OrderId;
        }

        internal static object GetOrderCode(object order)
        {
            return ((TSaleOrder)order).OrderCode;
        }

        /// <summary>
        /// This calls the int overload of CustomerManager.Get. GetCustomerByKey calls the string
        /// overload, and the argument type alone picks which lookup runs.
        /// </summary>
        internal static object GetCustomerById(int customerId)
        {
            return CustomerManager.Get(customerId);
        }

        internal static object GetCustomerContactUser(object customer)
        {
            return ((TCustomer)customer).ContactUser;
        }

        internal static object GetCustomerMobile(object customer)
        {
            return ((TCustomer)customer).Mobile;
        }

        internal static object GetCustomerWebType(object customer)
        {
            return ((TCustomer)customer).WebType;
        }

        internal static object GetCustomerWebId(object customer)
        {
            return ((TCustomer)customer).WebId;
        }

        internal static object GetCustomerAddress(object customer)
        {
            return ((TCustomer)customer).Address;
        }

        /// <summary>
        /// The handler must be an OrderDetailsEditEventHandler delegate. This helper only
        /// subscribes it and offers no matching removal.
        /// </summary>
        internal static void AddDataChangedHandler(object form, object handler)
        {
            ((SaleOrderSelectSingleHelperFrm)form).DataChanged += (OrderDetailsEditEventHandler)handler;
        }

        /// <summary>
        /// ShowDialog is modal, so the call blocks until the form closes and then returns its
        /// DialogResult. The owner must implement IWin32Window.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form, object owner)
        {
            return ((XtraForm)form).ShowDialog((System.Windows.Forms.IWin32Window)owner);
        }

        /// <summary>
        /// The report must be a grproLib.GridppReport and the file name a string. The success flag
        /// comes from ReportHelper.LoadReportFile.
        /// </summary>
        internal static bool LoadReport(object report, object fileName)
        {
            return ReportHelper.LoadReportFile((grproLib.GridppReport)report, (string)fileName);
        }

        /// <summary>
        /// This is true only while the editor's in-place text editing is active.
        /// </summary>
        internal static bool IsEditActive(object edit)
        {
            return ((BaseEdit)edit).IsEditorActive;
        }

        /// <summary>
        /// The key is cast to string before the lookup, so a non-string key throws before
        /// CustomerManager is reached.
        /// </summary>
        internal static object GetCustomerByKey(object key)
        {
            return CustomerManager.Get((string)key);
        }

        internal static int GetCustomerId(object customer)
        {
            return ((TCustomer)customer).CustomerId;
        }

        internal static object GetCustomerName(object customer)
        {
            return ((TCustomer)customer).CustomerName;
        }

        internal static void SelectAllText(object edit)
        {
            ((BaseEdit)edit).SelectAll();
        }

        /// <summary>
        /// The target must implement IDisposable. A null target throws NullReferenceException.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// This converts a RuntimeTypeHandle back to its Type through the standard reflection call.
        /// </summary>
        internal static Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// ISupportInitialize expects a matching EndInit once the component's properties have been
        /// set.
        /// </summary>
        internal static void BeginInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// The Properties object is returned as object. Callers cast it back as needed, for example
        /// to reach its button collection through GetEditButtons.
        /// </summary>
        internal static object GetComboProperties(object edit)
        {
            return ((ComboBoxEdit)edit).Properties;
        }

        internal static object GetTextProperties(object edit)
        {
            return ((TextEdit)edit).Properties;
        }

        internal static object GetDateProperties(object edit)
        {
            return ((DateEdit)edit).Properties;
        }

        /// <summary>
        /// The properties must be a RepositoryItemDateEdit, such as the object returned by
        /// GetDateProperties.
        /// </summary>
        internal static object GetCalendarTimeProperties(object properties)
        {
            return ((RepositoryItemDateEdit)properties).CalendarTimeProperties;
        }

        /// <summary>
        /// SuspendLayout defers layout logic until ResumeLayout is called on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static object GetMemoProperties(object edit)
        {
            return ((MemoEdit)edit).Properties;
        }

        internal static void SuspendFormLayout(object form)
        {
            ((XtraForm)form).SuspendLayout();
        }

        internal static object GetManagerBars(object manager)
        {
            return ((BarManager)manager).Bars;
        }

        /// <summary>
        /// The items must be an array typed as Bar or a subclass, through array covariance. A plain
        /// object[] throws even if every element is a Bar.
        /// </summary>
        internal static void AddBars(object bars, object items)
        {
            ((Bars)bars).AddRange((Bar[])items);
        }

        internal static object GetDockControls(object manager)
        {
            return ((BarManager)manager).DockControls;
        }

        /// <summary>
        /// This returns the index that BarDockControls.Add reports for the newly added control.
        /// </summary>
        internal static int AddDockControl(object dockControls, object dockControl)
        {
            return ((BarDockControls)dockControls).Add((BarDockControl)dockControl);
        }

        /// <summary>
        /// The form argument can be any WinForms Control, not only a form.
        /// </summary>
        internal static void SetManagerForm(object manager, object form)
        {
            ((BarManager)manager).Form = (System.Windows.Forms.Control)form;
        }

        internal static object GetManagerItems(object manager)
        {
            return ((BarManager)manager).Items;
        }

        internal static void AddBarItems(object barItems, object items)
        {
            ((BarItems)barItems).AddRange((BarItem[])items);
        }

        internal static void SetMainMenu(object manager, object bar)
        {
            ((BarManager)manager).MainMenu = (Bar)bar;
        }

        /// <summary>
        /// MaxItemId is the bar manager's running item id counter. Ids assigned through SetItemId
        /// are expected to stay within it.
        /// </summary>
        internal static void SetMaxItemId(object manager, int value)
        {
            ((BarManager)manager).MaxItemId = value;
        }

        internal static void SetStatusBar(object manager, object bar)
        {
            ((BarManager)manager).StatusBar = (Bar)bar;
        }

        internal static void SetBarName(object bar, object value)
        {
            ((Bar)bar).BarName = (string)value;
        }

        internal static void SetDockCol(object bar, int value)
        {
            ((Bar)bar).DockCol = value;
        }

        internal static void SetDockRow(object bar, int value)
        {
            ((Bar)bar).DockRow = value;
        }

        /// <summary>
        /// This sets where the bar docks. SetCanDockStyle controls which sides it may move to
        /// afterwards.
        /// </summary>
        internal static void SetBarDockStyle(object bar, BarDockStyle value)
        {
            ((Bar)bar).DockStyle = value;
        }

        /// <summary>
        /// The returned BarOptions object is the one that SetMultiLine, SetUseWholeRow,
        /// SetAllowQuickCustomization and SetDrawDragBorder expect.
        /// </summary>
        internal static object GetBarOptions(object bar)
        {
            return ((Bar)bar).OptionsBar;
        }

        internal static void SetMultiLine(object options, bool value)
        {
            ((BarOptions)options).MultiLine = value;
        }

        internal static void SetUseWholeRow(object options, bool value)
        {
            ((BarOptions)options).UseWholeRow = value;
        }

        internal static void SetBarText(object bar, object value)
        {
            ((Bar)bar).Text = (string)value;
        }

        internal static void SetCanDockStyle(object bar, BarCanDockStyle value)
        {
            ((Bar)bar).CanDockStyle = value;
        }

        internal static object GetLinksPersistInfo(object bar)
        {
            return ((Bar)bar).LinksPersistInfo;
        }

        /// <summary>
        /// The items must be a LinkPersistInfo array. The links are added to the bar's persisted
        /// link list in array order.
        /// </summary>
        internal static void AddLinks(object links, object items)
        {
            ((LinksInfo)links).AddRange((LinkPersistInfo[])items);
        }

        internal static void SetAllowQuickCustomization(object options, bool value)
        {
            ((BarOptions)options).AllowQuickCustomization = value;
        }

        internal static void SetDrawDragBorder(object options, bool value)
        {
            ((BarOptions)options).DrawDragBorder = value;
        }

        internal static void SetBarVisible(object bar, bool value)
        {
            ((Bar)bar).Visible = value;
        }

        internal static void SetItemCaption(object item, object value)
        {
            ((BarItem)item).Caption = (string)value;
        }

        /// <summary>
        /// The item's Id is assigned directly, with no check against other items on the same
        /// manager.
        /// </summary>
        internal static void SetItemId(object item, int value)
        {
            ((BarItem)item).Id = value;
        }

        internal static void SetItemName(object item, object value)
        {
            ((BarItem)item).Name = (string)value;
        }

        /// <summary>
        /// The item must be a BarStaticItem. Other BarItem types throw on the cast.
        /// </summary>
        internal static void SetStaticTextAlignment(object item, StringAlignment value)
        {
            ((BarStaticItem)item).TextAlignment = value;
        }

        internal static void SetCausesValidation(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).CausesValidation = value;
        }

        /// <summary>
        /// The dock control must be a BarDockControl. Its Dock value decides which edge of the form
        /// it fills.
        /// </summary>
        internal static void SetDockControlDock(object dockControl, System.Windows.Forms.DockStyle value)
        {
            ((BarDockControl)dockControl).Dock = value;
        }

        internal static void SetDockControlLocation(object dockControl, Point value)
        {
            ((BarDockControl)dockControl).Location = value;
        }

        internal static void SetDockControlSize(object dockControl, Size value)
        {
            ((BarDockControl)dockControl).Size = value;
        }

        internal static object GetLabelAppearance(object label)
        {
            return ((LabelControl)label).Appearance;
        }

        /// <summary>
        /// Together with GetLabelAppearance and SetForeColor, this lets a caller turn a label's
        /// text red.
        /// </summary>
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// The appearance must be an AppearanceObject, such as the one GetLabelAppearance returns.
        /// </summary>
        internal static void SetForeColor(object appearance, Color value)
        {
            ((AppearanceObject)appearance).ForeColor = value;
        }

        internal static void SetControlLocation(object control, Point value)
        {
            ((System.Windows.Forms.Control)control).Location = value;
        }

        internal static void SetControlName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((System.Windows.Forms.Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }

        /// <summary>
        /// The menu manager must implement IDXMenuManager. The editor uses it for its context
        /// menus.
        /// </summary>
        internal static void SetMenuManager(object edit, object menuManager)
        {
            ((BaseEdit)edit).MenuManager = (IDXMenuManager)menuManager;
        }

        /// <summary>
        /// The properties must derive from RepositoryItemButtonEdit. This is true of combo box and
        /// date editor properties, but not of a plain TextEdit's properties.
        /// </summary>
        internal static object GetEditButtons(object properties)
        {
            return ((RepositoryItemButtonEdit)properties).Buttons;
        }

        /// <summary>
        /// The items must be an EditorButton array. The buttons are appended after any the editor
        /// already has.
        /// </summary>
        internal static void AddEditButtons(object buttons, object items)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])items);
        }
    }
}
