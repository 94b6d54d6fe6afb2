/*
 * Static internal helpers for SystemSettingFrm. Each one takes its arguments as object, casts them
 * to one WinForms, DevExpress or application type, and performs a single property read or write,
 * event subscription or library call. Every method carries NoInlining, so the JIT keeps each one a
 * separate call rather than merging its body into the caller. The helpers chain through returned
 * objects: a Get*Properties call yields an editor's repository item, which is passed back into
 * setters such as SetRepositoryItemReadOnly or SetMaxLength, and GetControls or GetTabPages feed
 * AddControl and AddTabPages. A wrong runtime type makes a cast throw InvalidCastException, while
 * null passes a reference cast and fails only when a member is touched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class SystemSettingFrm : BaseFrm
    {
        /// <summary>
        /// Forwards to RuntimeLoader.Initialize with no arguments and no result; any exception it
        /// throws reaches the caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            RuntimeLoader.Initialize();
        }
        /// <summary>
        /// Returns a constant, but because NoInlining keeps the call real, a caller branching on it
        /// gets the value at run time rather than as a constant the JIT could fold away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }
        /// <summary>
        /// Counterpart of ReturnTrue; the same NoInlining reasoning keeps false from being folded
        /// into the caller's branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckForIllegalCrossThreadCalls(bool value)
        {
            // Control.CheckForIllegalCrossThreadCalls is static, so the value set here governs
            // every control in the process, not only this form; with false, touching a control
            // from a non-UI thread is no longer reported by an InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int id)
        {
            // Looks up an entry by integer id through StringDecoder and returns it typed as
            // object, so callers cast the result themselves.
            return StringDecoder.GetString(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSettingImage()
        {
            // Returns the Setting32 member of ResImage as object; callers cast it to the image
            // type they assign.
            return ResImage.Setting32;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonEditProperties(object edit)
        {
            // Returns the ButtonEdit's Properties, a RepositoryItem, so it can serve as the item
            // argument of SetRepositoryItemReadOnly, SetTextEditStyle or GetEditorButtons.
            return ((DevExpress.XtraEditors.ButtonEdit)edit).Properties;
        }
        /// <summary>
        /// Accepts any RepositoryItem, such as the result of GetButtonEditProperties or
        /// GetTextEditProperties, and the ReadOnly flag then applies to the editor owning those
        /// properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemReadOnly(object item, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).ReadOnly = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxSelectedIndex(object comboBox, int index)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).SelectedIndex = index;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentModuleId(object form)
        {
            // SystemSettingFrm derives from BaseFrm, so this form itself can be passed; the value
            // comes back as object whatever its declared type.
            return ((BaseFrm)form).CurrentModuleId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetSpinEditValue(object spinEdit)
        {
            // Returns decimal, the same type SetSpinEditValue takes, so a read and a later write
            // need no conversion.
            return ((DevExpress.XtraEditors.SpinEdit)spinEdit).Value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxValueToString(object comboBox, object defaultValue)
        {
            // The default is cast to string before ComboBoxEditHelper.GetValueToString runs, so a
            // non-string default throws InvalidCastException without the helper being called.
            return ZalbeRio.DevControlEx.ComboBoxEditHelper.GetValueToString((DevExpress.XtraEditors.ComboBoxEdit)comboBox, (string)defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ObjectToString(object value, object defaultValue)
        {
            return ZalbeRio.Common.ObjectExt.ObjToString(value, (string)defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComboBoxSelectedIndex(object comboBox)
        {
            // Pairs with SetComboBoxSelectedIndex for saving and restoring a choice as an integer
            // position.
            return ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).SelectedIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UpdateConfig(object key, object value)
        {
            // Only the key is cast; the value passes through as object, so ConfigManager.Update
            // receives whatever type the caller boxed, for example a bool from GetCheckEditChecked
            // or a decimal from GetSpinEditValue.
            return ZalbeRio.Config.ConfigManager.Update((string)key, value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCheckEditChecked(object checkEdit)
        {
            return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasValue(object value)
        {
            // The value goes to StrExt.HasValue uncast, so any object, not only a string, can be
            // tested.
            return ZalbeRio.Common.StrExt.HasValue(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidApi(object api)
        {
            // Casts the argument to string and returns the verdict of SettingHelper.IsVaildApi
            // unchanged.
            return SettingHelper.IsVaildApi((string)api);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object message)
        {
            // Shows the text through the static BaseFrm.MsgBox; a non-string argument throws at
            // the cast rather than being converted.
            BaseFrm.MsgBox((string)message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // Together with GetCompletedError this can turn a background failure into text for
            // ShowMessage or FormatString.
            return ((Exception)exception).Message;
        }
        /// <summary>
        /// Close raises the form's closing events; a form shown modally through ShowFormDialog is
        /// only hidden by closing and still needs DisposeObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridCache()
        {
            // Calls GridManager.ClearCache with no arguments; ClearLoginUserCache below does the
            // same for LoginUserManager.
            ZalbeRio.BLL.GridManager.ClearCache();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLoginUserCache()
        {
            ZalbeRio.BLL.LoginUserManager.ClearCache();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1)
        {
            // Formats with exactly two arguments, e.g. "{0}:{1}" with 8 and "x" gives "8:x"; a
            // null format throws ArgumentNullException and a placeholder above {1} throws
            // FormatException.
            return string.Format((string)format, arg0, arg1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool OpenBrowser(object url)
        {
            // Returns the bool that Utils.OpenBrowser reports for the given address.
            return ZalbeRio.Common.Utils.OpenBrowser((string)url);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextEditProperties(object textEdit)
        {
            return ((DevExpress.XtraEditors.TextEdit)textEdit).Properties;
        }
        /// <summary>
        /// Enabled propagates in WinForms, so false here also disables every child of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTextEditEmpty(object textEdit, object label)
        {
            // The label is handed to TextEditHelper.IsNullOrEmpty alongside the editor it belongs
            // to; a label that is not a LabelControl throws InvalidCastException.
            return ZalbeRio.DevControlEx.TextEditHelper.IsNullOrEmpty((DevExpress.XtraEditors.TextEdit)textEdit, (DevExpress.XtraEditors.LabelControl)label);
        }
        /// <summary>
        /// Folder selection runs in three steps: this sets the prompt, ShowCommonDialog blocks
        /// until the user closes the dialog, and GetFolderDialogSelectedPath is meaningful only
        /// when that call returned DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFolderDialogDescription(object dialog, object description)
        {
            ((FolderBrowserDialog)dialog).Description = (string)description;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            // Accepts any CommonDialog, not only FolderBrowserDialog, and returns its modal
            // result, OK on confirmation and Cancel when dismissed.
            return ((CommonDialog)dialog).ShowDialog();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFolderDialogSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats a null operand as empty, so ConcatStrings("abc", null) returns
            // "abc"; a non-string object still throws at its cast.
            return string.Concat((string)first, (string)second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue(object key)
        {
            // Casts the key to string and returns CommonHelper.GetDefaultValue's result as object.
            return CommonHelper.GetDefaultValue((string)key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StrToInt(object value, int defaultValue)
        {
            // Parses through StrExt.ToInt with the supplied default; UtilsToInt below does the
            // same through the separate Utils.ToInt.
            return ZalbeRio.Common.StrExt.ToInt((string)value, defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal IntToDecimal(int value)
        {
            // Implicit int-to-decimal widening is exact for every int, so 30 becomes 30m with no
            // rounding, ready for SetSpinEditValue or SetSpinMaxValue.
            return value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSpinEditValue(object spinEdit, decimal value)
        {
            ((DevExpress.XtraEditors.SpinEdit)spinEdit).Value = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UtilsToInt(object value, int defaultValue)
        {
            return ZalbeRio.Common.Utils.ToInt((string)value, defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigValueToString(object key)
        {
            // Reads the config entry as a string through ConfigManager with the key alone and no
            // default.
            return ZalbeRio.Config.ConfigManager.GetValueToString((string)key);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetConfigValueToBool(object key, bool defaultValue)
        {
            // The default travels with the key into ConfigManager.GetValueToBool; the result can
            // seed SetCheckEditChecked.
            return ZalbeRio.Config.ConfigManager.GetValueToBool((string)key, defaultValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditChecked(object checkEdit, bool value)
        {
            ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrWhiteSpace(object value)
        {
            // A null argument passes the string cast and yields true, as do "" and "   "; only a
            // non-string object throws.
            return string.IsNullOrWhiteSpace((string)value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMessageAttachmentMaxSize()
        {
            // Reads the static MessageAttachmentMaxSize property as an int, with no key or
            // default.
            return ZalbeRio.Config.ConfigManager.MessageAttachmentMaxSize;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAutoRepairSelfCheck()
        {
            return ZalbeRio.Config.ConfigManager.AutoRepairSelfCheck;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterCustomerReturnOrder()
        {
            // Each of the seven accessors from here on returns the matching UpdateLater member of
            // FormItem unchanged, typed as UpdateLaterEvent.
            return FormItem.UpdateLaterCustomerReturnOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterSendSupplierOrder()
        {
            return FormItem.UpdateLaterSendSupplierOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterSupplierReturnOrder()
        {
            return FormItem.UpdateLaterSupplierReturnOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterSendCustomerOrder()
        {
            return FormItem.UpdateLaterSendCustomerOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterRepairQuoteOrder()
        {
            return FormItem.UpdateLaterRepairQuoteOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterRKOrder()
        {
            return FormItem.UpdateLaterRKOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ZalbeRio.Common.UpdateLaterEvent GetUpdateLaterCKOrder()
        {
            return FormItem.UpdateLaterCKOrder;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxEditProperties(object comboBox)
        {
            // Returns the RepositoryItemComboBox behind a ComboBoxEdit, which GetComboBoxItems
            // then reads for AddComboBoxItems.
            return ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).Properties;
        }
        /// <summary>
        /// The item must be a RepositoryItemButtonEdit, such as a ButtonEdit's Properties;
        /// properties of a plain TextEdit fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object item, DevExpress.XtraEditors.Controls.TextEditStyles style)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)item).TextEditStyle = style;
        }
        /// <summary>
        /// BackgroundWorker use follows a fixed order: attach DoWork and RunWorkerCompleted with
        /// these two helpers, then call RunWorkerAsync, since DoWork starts on a pool thread right
        /// after RunWorkerAsync and a handler attached later may miss it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoWork(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRunWorkerCompleted(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }
        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the same worker is still busy, so
        /// a second run must wait for RunWorkerCompleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunWorkerAsync(object worker, object argument)
        {
            ((BackgroundWorker)worker).RunWorkerAsync(argument);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCompletedError(object args)
        {
            // Error is null when DoWork returned normally and holds the thrown exception
            // otherwise, so check it before using any result.
            return ((AsyncCompletedEventArgs)args).Error;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SynProductState(object state)
        {
            // Casts to DBSynProductState and returns DataServiceHelper.SynProductState's result as
            // object.
            return DataServiceHelper.SynProductState((ZalbeRio.Api.Data.DBSynProductState)state);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object value, object separators)
        {
            // For example "a,b,,c" split on ',' gives four parts, one of them empty; a null value
            // throws NullReferenceException, while a null separator array splits on white space.
            return ((string)value).Split((char[])separators);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsNotEqual(object first, object second)
        {
            // String inequality compares contents ordinally and case-sensitively: "A" and "a"
            // differ, two nulls are equal, and null differs from "".
            return (string)first != (string)second;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid GetPStateId(object state)
        {
            // PStateId comes back as a Guid value, whereas GetProductGuid below returns its field
            // as object.
            return ((ZalbeRio.Api.Data.DBSynProductState)state).PStateId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UpdateIsUpload(object id)
        {
            // The id is cast to string, so a boxed Guid such as GetPStateId's result must be
            // converted by the caller first or the cast throws.
            return ZalbeRio.BLL.SynManager.UpdateIsUpload((string)id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductGuid(object state)
        {
            return ((ZalbeRio.Api.Data.DBSynProductState)state).ProductGuid;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            // Shows the XtraForm modally over the owner and returns when it closes; closing does
            // not dispose a modal form, so DisposeObject is still needed afterwards.
            return ((DevExpress.XtraEditors.XtraForm)form).ShowDialog((IWin32Window)owner);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }
        /// <summary>
        /// ISupportInitialize expects a matching EndInit once the batch of property settings is
        /// done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }
        /// <summary>
        /// SuspendLayout nests, so layout resumes only after as many ResumeLayout calls as
        /// suspensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckEditProperties(object checkEdit)
        {
            // Returns the CheckEdit's repository item, the target of SetCheckEditCaption.
            return ((DevExpress.XtraEditors.CheckEdit)checkEdit).Properties;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpinEditProperties(object spinEdit)
        {
            // Returns the RepositoryItemSpinEdit that SetSpinMaxValue and SetSpinMinValue expect.
            return ((DevExpress.XtraEditors.SpinEdit)spinEdit).Properties;
        }
        /// <summary>
        /// Same as SuspendControlLayout but typed to XtraForm, so a plain control throws
        /// InvalidCastException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object form)
        {
            ((DevExpress.XtraEditors.XtraForm)form).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }
        /// <summary>
        /// TabIndex orders keyboard focus among siblings, and only controls whose TabStop is true
        /// take part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabStop(object control, bool value)
        {
            ((Control)control).TabStop = value;
        }
        /// <summary>
        /// Each Add* helper uses +=, so calling it twice with the same handler subscribes it twice
        /// and the handler runs twice per event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }
        /// <summary>
        /// Docking is laid out in reverse z-order of the parent's Controls, so the order of
        /// AddControl calls decides which docked control claims an edge first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }
        /// <summary>
        /// SelectedTabPage refers to a page of the control's TabPages, which GetTabPages and
        /// AddTabPages fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabPage(object tabControl, object tabPage)
        {
            ((DevExpress.XtraTab.XtraTabControl)tabControl).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)tabPage;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPages(object tabControl)
        {
            return ((DevExpress.XtraTab.XtraTabControl)tabControl).TabPages;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTabPages(object tabPages, object pages)
        {
            ((DevExpress.XtraTab.XtraTabPageCollection)tabPages).AddRange((DevExpress.XtraTab.XtraTabPage[])pages);
        }
        /// <summary>
        /// Adding a control to the returned collection through AddControl makes this control its
        /// parent and removes it from any previous parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageSize(object tabPage, Size size)
        {
            ((DevExpress.XtraTab.XtraTabPage)tabPage).Size = size;
        }
        /// <summary>
        /// Returns the EditorButtonCollection that AddEditorButtons appends to in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object item)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)item).Buttons;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object buttons, object items)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)buttons).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])items);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object item)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)item).Items;
        }
        /// <summary>
        /// Items are plain objects, so values of any type can be appended to the combo's list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object items, object values)
        {
            ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).AddRange((object[])values);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckEditCaption(object item, object caption)
        {
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)item).Caption = (string)caption;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }
        /// <summary>
        /// TextEdit, ComboBoxEdit, SpinEdit and CheckEdit all derive from BaseEdit, so this setter
        /// serves each of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object edit, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValue = value;
        }
        /// <summary>
        /// Text alignment is set through a chain: this appearance feeds GetAppearanceOptions for
        /// SetUseTextOptions and GetTextOptions for SetHAlignment; the alignment takes effect only
        /// while UseTextOptions is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object item)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)item).Appearance;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Options;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).TextOptions;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object textOptions, DevExpress.Utils.HorzAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxLength(object item, int maxLength)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)item).MaxLength = maxLength;
        }
        /// <summary>
        /// Takes decimal, matching IntToDecimal's output, so integer limits read from configuration
        /// can be applied directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSpinMaxValue(object item, decimal value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)item).MaxValue = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSpinMinValue(object item, decimal value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit)item).MinValue = value;
        }
        /// <summary>
        /// Subscribes on the ButtonEdit itself, not its Properties, so pass the editor here rather
        /// than the result of GetButtonEditProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtonClick(object edit, object handler)
        {
            ((DevExpress.XtraEditors.ButtonEdit)edit).ButtonClick += (DevExpress.XtraEditors.Controls.ButtonPressedEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }
        /// <summary>
        /// Casts to LinkLabel rather than Control, so only link labels are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object comboBox, object handler)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }
        /// <summary>
        /// PageVisible hides the page's tab header while the page stays in the control's TabPages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisible(object tabPage, bool value)
        {
            ((DevExpress.XtraTab.XtraTabPage)tabPage).PageVisible = value;
        }
        /// <summary>
        /// The cast accepts forms and user controls; AutoScaleDimensions records the design-time
        /// scale that automatic scaling compares with the current one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }
    }
}
