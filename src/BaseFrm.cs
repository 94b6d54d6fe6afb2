/*
 * Base WinForms form that other screens inherit for shared dialog, logging, permission and
 * grid-handling behavior. Static MsgBox overloads route plain text, SqlException numbers and
 * general exceptions to DevExpress message boxes, and the Ask kinds return the user's OK choice.
 * DeleteRows and UpdateEnabled read the selected ids from a DataGridView, confirm through MsgBox,
 * run caller-supplied delegates and then reload. Record-changing helpers feed LogWrite, which
 * writes one audit entry both to the database log and to a data service. Permission checks go
 * through UserManager, and ProcessCmdKey turns Enter into Tab for most focused controls.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using ZalbeRio.Api.Data;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldeRel;

namespace RaldeRel
{
    /// <summary>
    /// Subclasses override CurrentModuleId and PrimaryKeyName to bind the shared helpers to their
    /// own module and record.
    /// </summary>
    public class BaseFrm : XtraForm
    {
        protected RepairState repairState;
        /// <summary>
        /// Set only by SetLoadDataCompleted and read by IsLoadDataCompleted; nothing here resets it
        /// to false.
        /// </summary>
        protected bool IsLoadDefaultData;

        /// <summary>
        /// Static switch shared by every form; while true, LogWrite returns at once and writes no
        /// audit entry.
        /// </summary>
        public static bool IsDeveloper = false;
        protected string currentModuleId = ZalbeRio.BLL.ModuleID.Product;
        protected virtual string CurrentModuleId
        {
            get { return currentModuleId; }
        }
        protected TModule moduleItem = new TModule();
        /// <summary>
        /// Each get re-reads the module from ModuleManager when CurrentModuleId has a value;
        /// otherwise it returns the last fetched item or the initial empty TModule.
        /// </summary>
        protected TModule CurrentModuleItem
        {
            get
            {
                if (CurrentModuleId.HasValue())
                {
                    moduleItem = ModuleManager.Get(CurrentModuleId);
                }
                return moduleItem;
            }
        }

        private int primaryKeyValue = 0;

        protected virtual int PrimaryKeyValue
        {
            get { return primaryKeyValue; }
            set { primaryKeyValue = value; }
        }
        protected virtual string PrimaryKeyName { get { return string.Empty; } }

        protected EditStatus CurrentEditState;

        /// <summary>
        /// GetCurrentMethod runs in the static initializer, so the logger is named after BaseFrm
        /// and every subclass shares it.
        /// </summary>
        protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static string MsgMsgTitle = "提示";
        private static string MsgAskTitle = "询问";
        private static string MsgAlarmTitle = "警告";
        private static string MsgErrorTitle = "错误";
        /// <summary>
        /// These three templates are passed through string.Format by MsgBox; as "{0}" they show the
        /// caller's text unchanged.
        /// </summary>
        private static string AskDelete = "{0}";
        private static string NotEmpty = "{0}";
        private static string Exists = "{0}";

        private IContainer components = null;

        public BaseFrm()
        {
            InitializeComponent();
        }
        private void BaseFrm_Load(object sender, EventArgs e)
        {
        }

        protected void SetLoadDataCompleted()
        {
            IsLoadDefaultData = true;
        }
        protected bool IsLoadDataCompleted()
        {
            return IsLoadDefaultData;
        }


        public static string LoginDatabaseName;


        /// <summary>
        /// Both audit outcome texts map to red; any other value, including null, maps to black.
        /// </summary>
        public Color GetCheckStateForeColor(string state)
        {
            if (state == "审核成功")
            {
                return Color.Red;
            }
            else if (state == "审核失败")
            {
                return Color.Red;
            }
            return Color.Black;
        }

        protected void ShowDataHelperFrm(HelperEventHandler fun, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Hides each Label child of the sender and draws its text straight onto the picture box
        /// graphics, at the label's position shifted by the picture box's own Left and Top.
        /// </summary>
        protected virtual void picHeader_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pic = null;
            var mainHeader = sender as PictureBox;
            if (mainHeader != null)
            {
                pic = mainHeader;
            }


            IEnumerator ie = pic.Controls.GetEnumerator();
            while (ie.MoveNext())
            {
                Control c = (Control)ie.Current;

                if (c is Label)
                {
                    var lb = (Label)c;
                    lb.Visible = false;
                    e.Graphics.DrawString(lb.Text, lb.Font, new SolidBrush(lb.ForeColor), new RectangleF(lb.Left - pic.Left, lb.Top - pic.Top, lb.Width, lb.Height));
                }
            }
        }

        /// <summary>
        /// These handlers only hand the key event to ValidHelper, which decides which characters
        /// pass.
        /// </summary>
        protected void LimitInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidHelper.LimitInt(e);
        }

        protected void LimitDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidHelper.LimitNum(e);
        }
        protected void LimitNumAndChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            ValidHelper.LimitNumAndChar(e);
        }

        /// <summary>
        /// Only Ask and AskDelete can return true, and only when the user clicks OK; every other
        /// kind returns false. When txt is given it receives focus after the box closes, whatever
        /// the type.
        /// </summary>
        public static bool MsgBox(string msg, MsgType MT, Control txt = null)
        {
            if (MT == MsgType.Msg)
            {
                XtraMessageBox.Show(msg, MsgMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MT == MsgType.Exists)
            {
                XtraMessageBox.Show(string.Format(Exists, msg), MsgMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MT == MsgType.NotEmpty)
            {
                XtraMessageBox.Show(string.Format(NotEmpty, msg), MsgMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MT == MsgType.Ask)
            {
                if (XtraMessageBox.Show(msg, MsgAskTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    return true;
                }
            }
            else if (MT == MsgType.AskDelete)
            {
                if (XtraMessageBox.Show(string.Format(AskDelete, msg), MsgAskTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    return true;
                }
            }
            else if (MT == MsgType.Alarm)
            {
                XtraMessageBox.Show(msg, MsgAlarmTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (MT == MsgType.Error)
            {
                XtraMessageBox.Show(msg, MsgErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (txt != null)
            {
                txt.Focus();
                txt.Select();
            }
            return false;
        }

        public static void MsgBox(string msg)
        {
            MsgBox(msg, MsgType.Msg);
        }

        /// <summary>
        /// Known error numbers get a fixed message: 547 reports that related data blocks the
        /// delete, 53 lists connection checks, and 18456 and 4060 report login and permission
        /// problems. Any other number falls to default and shows the number plus a shortened
        /// message through GetErrorInfo.
        /// </summary>
        public static void MsgBox(SqlException exception)
        {
            switch (exception.Number)
            {
                case 547:
                    MsgBox("无法删除，相关的数据没有被删除!");
                    return;
                default:
                    MsgBox(GetErrorInfo(exception), MsgType.Error);
                    break;
                case 18452:
                    MsgBox("Error: 18452");
                    return;
                case 18456:
                    MsgBox("数据库错误: 18456,使用账户登录失败!请联系系统管理员!");
                    return;
                case 4060:
                    MsgBox("无法使用当前用户登录数据库,请检查用户权限!");
                    return;
                case 53:
                    MsgBox(string.Concat("无法连接到服务器，请检查：", Environment.NewLine, "1.网络畅通！2.服务器 3.端口（从1433到65535）"));
                    return;
            }
        }

        public static void MsgBox(Exception exception)
        {
            MsgBox(GetExceptionInfo(exception), MsgType.Error);
        }

        /// <summary>
        /// Keeps at most the first 50 characters of the message; for example, a 120-character
        /// message is cut to its first 50, while a 30-character one is kept whole.
        /// </summary>
        private static string GetErrorInfo(object sqlexception)
        {
            var exception = (SqlException)sqlexception;
            string exmessage;
            if (exception.Message.Length < 50)
            {
                exmessage = exception.Message;
            }
            else
            {
                exmessage = exception.Message.Substring(0, 50);
            }
            string errorinfo = string.Format("数据库错误: {0}{1}异常信息：{2}", exception.Number, Environment.NewLine, exmessage);
            return errorinfo;
        }
        /// <summary>
        /// Applies the same 50-character cut as GetErrorInfo but adds no error number.
        /// </summary>
        private static string GetExceptionInfo(object exception)
        {
            var ex = (Exception)exception;
            string exmessage;
            if (ex.Message.Length < 50)
            {
                exmessage = ex.Message;
            }
            else
            {
                exmessage = ex.Message.Substring(0, 50);
            }
            return "异常信息：" + exmessage;
        }

        /// <summary>
        /// KeyData includes modifier keys, so a registered F5 does not fire for Ctrl+F5. The
        /// handler is invoked with null sender and args.
        /// </summary>
        protected void ExecuteKeyDownEvent(ButtonClickEventHandler fun, KeyEventArgs e, Keys keyData)
        {
            if (e.KeyData == keyData)
            {
                fun(null, null);
            }
        }

        /// <summary>
        /// Uses the application logo unless a bitmap is given, which is converted to a 32 by 32
        /// icon. The title prefers AliasTitle and falls back to MenuTitle when the alias is empty.
        /// </summary>
        protected void SetFromInfo(XtraForm frm, TModule moduleItem, Bitmap image = null)
        {
            if (image == null)
            {
                frm.Icon = ResImage.logo;
            }
            else
            {
                frm.Icon = ZalbeRio.Common.Utils.BitmapToIcon(image, 32, 32, true);
            }

            if (moduleItem.AliasTitle.HasValue())
            {
                frm.Text = moduleItem.AliasTitle;
            }
            else
            {
                frm.Text = moduleItem.MenuTitle;
            }
        }

        /// <summary>
        /// The title is set before the icon, and icon failures are swallowed, so a bad bitmap still
        /// leaves the title in place.
        /// </summary>
        protected void SetFromInfo(XtraForm frm, string title, Bitmap image = null)
        {

            frm.Text = title;

            try
            {
                if (image == null)
                {
                    frm.Icon = ResImage.logo;
                }
                else
                {
                    frm.Icon = ZalbeRio.Common.Utils.BitmapToIcon(image, 32, 32, true);
                }
            }
            catch
            {
            }
        }

        protected void ShowDateHelperFrm(DataSelectEventHandler fun)
        {

        }
        protected void ShowDateHelperFrm(DateSelectEventHandler fun, KeyEventArgs e)
        {
        }

        protected void ShowDataHelperFrm(DataSelectEventHandler fun, string moduleId, string value = "", string Name = "")
        {
        }
        protected void ShowDataCheckedBoxListHelperFrm(DataSelectEventHandler fun, string moduleId, string value = "", string Name = "")
        {
        }

        protected void ShowDataTreeHelperFrm(DataSelectEventHandler fun, string moduleId, bool multiple = false)
        {
        }

        /// <summary>
        /// Maps the sender's name to a text box by swapping its first three characters for "txt",
        /// e.g. "btnCustomer" becomes "txtCustomer". The search covers all nested controls; when
        /// nothing matches, the result is null.
        /// </summary>
        protected TextEdit GetHelpNameTextBoxByButton(Control Ctrl, object sender)
        {
            var name = ((Button)sender).Name;
            string helperName = "txt" + name.Substring(3);
            return (TextEdit)Ctrl.Controls.Find(helperName, true).FirstOrDefault();
        }
        protected TextEdit GetHelpNameTextBoxByCheckBox(Control Ctrl, object sender)
        {

            var name = ((CheckBox)sender).Name;
            string helperName = "txt" + name.Substring(3);
            return (TextEdit)Ctrl.Controls.Find(helperName, true).FirstOrDefault();
        }
        /// <summary>
        /// Builds Tag and Text with the same template. Tag carries the value(s) and Text the
        /// display name(s); any old content goes into the bracketed slot. Example: single item,
        /// Value 5, cleared Tag gives "5=[]:ValueTextID,ValueTextID.state=[0]:1". With Value 0 the
        /// name slot stays empty, giving "0=[]:,.state=[0]:1".
        /// </summary>
        protected virtual void LoadHelperData(SelectEventArgs e, TextEdit txt, bool multiple = false, bool clearOldData = true)
        {
            if (clearOldData)
            {
                txt.Tag = null;
                txt.Text = string.Empty;
            }
            string name = "";
            if (e.Item == null)
            {
                // A null item returns here, so with clearOldData the box is left empty and without
                // it the old content remains.
                return;
            }
            if (multiple)
            {
                // In multiple mode, Values and Names are each joined with commas, and the name
                // slot is filled only when at least one value exists.
                if (e.Item.Values.Count > 0)
                {
                    name = "ValueTextID";
                }
                txt.Tag = string.Format("{2}=[{0}]:{1},{1}.state=[0]:1", txt.Tag, name, ZalbeRio.Common.Utils.ConvertListToString(e.Item.Values, ",")).Trim();
                txt.Text = string.Format("{2}=[{0}]:{1},{1}.state=[0]:1", txt.Text, name, ZalbeRio.Common.Utils.ConvertListToString(e.Item.Names, ",")).Trim();
            }
            else
            {
                if (e.Item.Value > 0)
                {
                    name = "ValueTextID";
                }
                txt.Tag = string.Format("{2}=[{0}]:{1},{1}.state=[0]:1", txt.Tag, name, e.Item.Value).Trim();
                txt.Text = string.Format("{2}=[{0}]:{1},{1}.state=[0]:1", txt.Text, name, e.Item.Name).Trim();
            }

        }
        protected virtual void LoadHelperDate(DateHelperArgs e, TextEdit txt)
        {
            txt.Text = e.Value;

        }

        /// <summary>
        /// With several rows the prompt shows only the count; with exactly one it shows the current
        /// row's name cell; with none it warns and returns false. After OK it runs delFun, logs,
        /// then calls loadFun. An exception from either step becomes the result of
        /// CommonHelper.ShowErrorMsg.
        /// </summary>
        protected bool DeleteRows(System.Windows.Forms.DataGridView dgv, string idColName, string nameColName, DeleteRowsEventHandler delFun, LoadEventHandler loadFun, DeleteType deleteType = DeleteType.SelectedRows)
        {
            var ids = CommonHelper.GetSelectrows(dgv, idColName, deleteType);
            string msg;
            int recordCount = ids.Count;
            var name = "";
            if (recordCount > 1)
            {
                msg = "确定要删除这 " + ids.Count + " 条记录吗?";
            }
            else if (recordCount == 1)
            {
                // Reads the name from CurrentRow rather than from the selected id, so it relies on
                // the single selected row being the current one.
                name = dgv.CurrentRow.Cells[nameColName].Value.ToString();
                msg = "确定要删除 ‘" + name + "’ 吗?";
            }
            else
            {
                MsgBox("请选择要操作的记录！");
                return false;
            }

            if (!MsgBox(msg, MsgType.Ask))
            {
                return false;
            }
            try
            {
                delFun(ids);
                // In the multi-row case name is still empty, so the remark holds only the count,
                // e.g. "删除 '' 的记录,共3条".
                string remark = string.Format("删除 '{0}' 的记录,共{1}条", name, ids.Count);
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Delete, remark);
                loadFun();
                return true;
            }
            catch (Exception ex)
            {
                return CommonHelper.ShowErrorMsg(ex.Message);

            }
        }
        /// <summary>
        /// Follows the DeleteRows flow, choosing the verb from enabled. Unlike DeleteRows it has no
        /// exception handling and writes no log entry.
        /// </summary>
        protected bool UpdateEnabled(System.Windows.Forms.DataGridView dgv, string idColName, string nameColName, bool enabled, UpdateEnabledEventHandler updateEnabledFun, LoadEventHandler loadFun)
        {
            var ids = CommonHelper.GetSelectrows(dgv, idColName, DeleteType.SelectedRows);
            string msg;
            string newName = enabled ? "使用" : "停用";
            int recordCount = ids.Count;
            if (recordCount > 1)
            {
                msg = string.Format("确定要{0}选中的记录吗?", newName);
            }
            else if (recordCount == 1)
            {
                var name = dgv.CurrentRow.Cells[nameColName].Value.ToString();
                msg = string.Format("确定要{0} '{1}' 吗?", newName, name);
            }
            else
            {
                MsgBox("请选择要操作的记录！");
                return false;
            }

            if (!MsgBox(msg, MsgType.Ask))
            {
                return false;
            }
            updateEnabledFun(ids, enabled);
            loadFun();
            return true;
        }
        /// <summary>
        /// Right button only. Each given menu item is disabled when there is no current row and
        /// enabled otherwise; the menu then opens at the cursor's screen position.
        /// </summary>
        protected void dgv_MouseDown(System.Windows.Forms.DataGridView dgv, ContextMenuStrip cmsMain, MouseEventArgs e, params ToolStripMenuItem[] tsmi)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (dgv.CurrentRow == null)
            {
                if (tsmi != null)
                {
                    for (int i = 0; i < tsmi.Length; i++)
                    {
                        tsmi[i].Enabled = false;
                    }
                }
            }
            else
            {
                if (tsmi != null)
                {
                    for (int i = 0; i < tsmi.Length; i++)
                    {
                        tsmi[i].Enabled = true;
                    }
                }
            }
            cmsMain.Show(MousePosition.X, MousePosition.Y);

        }

        /// <summary>
        /// 扩展dgv.CellClick,点右键preselect弹出菜单框时，使右键点击的那行预先选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Header clicks have a negative row or column index and are ignored. Clicking a row
            // other than the current one clears the old selection first; clicking the current row
            // adds to the existing selection.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.RowIndex != (dgv.CurrentRow == null ? -1 : dgv.CurrentRow.Index))
                {
                    dgv.ClearSelection();
                }
                dgv.Rows[e.RowIndex].Selected = true;
                dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }
        /// <summary>
        /// Returns the UserManager result as-is and only adds a warning box when access is denied
        /// and showMsgBox is true.
        /// </summary>
        protected bool IsAuthority(string moduleId, ActionType actionType, bool showMsgBox = true)
        {
            bool r = UserManager.IsAuthority(moduleId, actionType);
            if (!r && showMsgBox)
            {
                MsgBox("您没有该操作权限");
            }
            return r;

        }

        /// <summary>
        /// Appends "_list" unless already present, so "Module_Shop" and "Module_Shop_list" check
        /// the same permission.
        /// </summary>
        protected bool IsAuthorityAndList(string moduleId, ActionType actionType, bool showMsgBox = true)
        {
            var id = moduleId;
            if (!id.EndsWith("_list"))
            {
                id = id + "_list";
            }
            bool r = UserManager.IsAuthority(id, actionType);
            if (!r && showMsgBox)
            {
                MsgBox("您没有该操作权限");
            }
            return r;
        }

        /// <summary>
        /// Client products gather the real IP, public IP and workstation inside a try; if any step
        /// throws, the remaining fields keep their earlier values. A public IP over 20 characters
        /// or a workstation over 50 becomes "-", and the remark is cut to 200. Other product types
        /// record only the real IP.
        /// </summary>
        public void LogWrite(XtraForm frm, MethodBase methodName, ActionType actionType, string remark = "")
        {
            if (IsDeveloper)
            {
                return;
            }
            DBHardware dbHardware = HardwareManager.Get();
            int userID = -1;
            if (UserManager.CurrentUser != null)
            {
                userID = UserManager.CurrentUser.UserId;
            }
            string formName = frm.Name;
            string formTitle = frm.Text;
            string funName = methodName.Name;
            string machine = dbHardware.MachineName;
            string ipReal = string.Empty;
            string ip = string.Empty;
            string workStation = string.Empty;
            if (ProductItem.Type == ZalbeRio.Data.ProductType.Client)
            {
                try
                {
                    ipReal = Utils.GetRealIP();
                    ip = dbHardware.IPAddress_Public;
                    if (ip.Length > 20)
                    {
                        ip = "-";
                    }
                    workStation = dbHardware.IPAddress_Place;
                    if (workStation.Length > 50)
                    {
                        workStation = "-";
                    }
                    remark = Utils.CutString(string.Format("{0}", remark), 200);
                }
                catch
                {
                }
            }
            else
            {
                ipReal = Utils.GetRealIP();
            }
            string mac = dbHardware.MacAddress;
            // Writes first to LogDBManager, then to the data service. In the service record
            // WorkStation holds the machine name and Ip the public address. Any failure in either
            // write is swallowed, so logging never interrupts the calling operation.
            try
            {
                LogDBManager.Add(userID, formTitle, formName, funName, machine, ipReal, ip, workStation, mac, actionType, remark);
                ZalbeRio.Api.Data.DBAction log = new ZalbeRio.Api.Data.DBAction();
                log.FormName = formName;
                log.FormTitle = formTitle;
                log.FunctionName = funName;
                log.WorkStation = machine;
                log.Ip = ip;
                log.Mac = mac;
                log.Remark = remark;
                log.ActionTypeId = actionType.GetValue();

                log.ModuleId = this.CurrentModuleId.ObjToString("");

                DataServiceHelper.UserAction(log);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Joins code and name as "code:name" to form the remark.
        /// </summary>
        public void LogWrite(XtraForm frm, MethodBase methodName, ActionType actionType, string code, string name)
        {

            var remark = string.Format("{0}:{1}", code, name);
            LogWrite(frm, methodName, actionType, remark);
        }

        /// <summary>
        /// Requires the Table permission for the module, then opens a GridFrm owned by this form
        /// and forwards its DataChanged event to refreshGrid.
        /// </summary>
        protected void ShowToTable(TModule moduleItem, DataChangedEventHandler refreshGrid, bool isAuthority = true)
        {
            if (!IsAuthority(moduleItem.ModuleId, ActionType.Table))
            {
                return;
            }
            var frm = new GridFrm(moduleItem);
            frm.DataChanged += new DataChangedEventHandler(refreshGrid);
            frm.Show(this);

        }
        /// <summary>
        /// A null or blank url falls back to the product website.
        /// </summary>
        protected void OpenOfficialWebSite(string url = "")
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                Utils.OpenBrowser(ProductItem.WebSite);
            }
            else
            {
                Utils.OpenBrowser(url);
            }
        }

        /// <summary>
        /// Only direct children of the group are visited, not nested ones. Text edits get ReadOnly,
        /// and the other listed kinds are disabled when readOnly is true. Each control passed in
        /// ctrls then gets the opposite state, so readOnly true locks the group while leaving those
        /// controls editable.
        /// </summary>
        protected void SetControlReadonly(GroupControl gb, bool readOnly, params BaseControl[] ctrls)
        {
            foreach (Control item in gb.Controls)
            {
                if (item is TextEdit)
                {
                    ((TextEdit)item).Properties.ReadOnly = readOnly;
                }
                else if (item is SimpleButton)
                {
                    ((SimpleButton)item).Enabled = !readOnly;
                }
                else if (item is SpinEdit)
                {
                    ((SpinEdit)item).Enabled = !readOnly;
                }
                else if (item is ComboBoxEdit)
                {
                    ((ComboBoxEdit)item).Enabled = !readOnly;
                }
                else if (item is DateEdit)
                {
                    ((DateEdit)item).Enabled = !readOnly;
                }

            }
            if (ctrls != null)
            {
                foreach (BaseControl item in ctrls)
                {
                    if (item is TextEdit)
                    {
                        ((TextEdit)item).Properties.ReadOnly = !readOnly;
                    }
                    else if (item is SimpleButton)
                    {
                        ((SimpleButton)item).Enabled = readOnly;
                    }
                    else if (item is SpinEdit)
                    {
                        ((SpinEdit)item).Enabled = readOnly;
                    }
                    else if (item is ComboBoxEdit)
                    {
                        ((ComboBoxEdit)item).Enabled = readOnly;

                    }
                    else if (item is DateEdit)
                    {
                        ((DateEdit)item).Enabled = readOnly;
                    }
                }
            }
        }

        /// <summary>
        /// The clicked button's Tag is the help key passed to ModuleManager.GetHelpUrl. With no
        /// help URL, the fixed prefix is joined to the product website.
        /// </summary>
        protected void ButtonHelper_Click(object sender, EventArgs e)
        {
            var url = ModuleManager.GetHelpUrl(((ToolStripButton)sender).Tag.ToString());
            if (string.IsNullOrWhiteSpace(url))
            {
                url = ("上架产品销售/" + ProductItem.WebSite);
            }
            OpenOfficialWebSite(url);
        }

        /// <summary>
        /// Reads the saved skin name and removes any "LiquidSky" text from it. When no name is
        /// saved, returns the DevExpress default skin currently in use.
        /// </summary>
        public static string CurrentSkinName
        {
            get
            {
                string skinName = JsonExtensions.Get(JsonConfigType.Setting, SettingName.SkinName);
                if (skinName.HasValue())
                {
                    return skinName.Replace("LiquidSky", string.Empty);
                }
                return DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            }

        }

        /// <summary>
        /// Returning false for Up and Down lets those keys reach the focused control as ordinary
        /// input. Buttons, tree views, grids and rich-edit controls keep default key handling, so
        /// Enter keeps its usual meaning there; everywhere else Enter is replaced by a Tab
        /// keystroke that moves focus to the next control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                return false;
            }
            if (ActiveControl is Button
                || ActiveControl is TreeView
                || ActiveControl is DataGridView
                || ActiveControl is DevExpress.XtraRichEdit.RichEditControl)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Applies the same Enter-to-Tab rule for callers that handle keys themselves; true means
        /// the key was consumed.
        /// </summary>
        public bool KeyPressEnter(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks every table and column pair mapped to the module and stops at the first one
        /// BaseManager rejects, showing a message and returning false. A module with no mapping
        /// yields an empty set, so the check passes.
        /// </summary>
        protected bool IsCanDelete(System.Collections.Generic.List<int> ids, string moduleId, string destTableNameCHZ = "")
        {
            Dictionary<string, string> tableNames = GetTableNameByModuleId(moduleId);
            foreach (var item in tableNames)
            {
                var q = ZalbeRio.BLL.BaseManager.IsCanDelete(ids, item.Key, item.Value);
                if (!q)
                {
                    MsgBox(string.Format("主键 , 您没有添加该数据到 ‘{0}’ 的权限!", destTableNameCHZ));
                    return false;
                }
                else
                {
                    continue;
                }
            }
            return true;
        }

        /// <summary>
        /// Each value is a comma-joined list of referencing columns. Plain and "_list" module ids
        /// map to the same tables, and the distribution module is checked against two tables.
        /// </summary>
        private Dictionary<string, string> GetTableNameByModuleId(string moduleId)
        {
            var q = new Dictionary<string, string>();
            switch (moduleId)
            {
                case "Moudle_QualityCenter":
                    q.Add("i_Case", "QualityCenterID,FlashFactoryID");
                    break;
                case "Moudle_QualityCenter_list":
                    q.Add("i_Case", "QualityCenterID,FlashFactoryID");
                    break;
                case "Module_FlashFactory_list":
                    q.Add("i_Case", "QualityCenterID,FlashFactoryID");
                    break;
                case "Module_ChannelWorkerAssign_list":
                    q.Add("i_Case", "ChannelWorkerID,Worker_ID_Help");
                    break;
                case "Module_FlashMaterial_list":
                    q.Add("i_Product", "FlashMaterialID");
                    break;
                case "Module_Order_Distribution_list":
                    q.Add("i_OrderManager", "WorkID");
                    q.Add("v_ord_Query_dispatchAll", "WorkID");
                    break;
                case "Moudle_RepairCaseDescription":
                    q.Add("i_SupplierRepairWorkSheet_Detail", "RepairCaseDescriptionID");
                    break;
                case "Moudle_RepairCaseDescription_list":
                    q.Add("i_SupplierRepairWorkSheet_Detail", "RepairCaseDescriptionID");
                    break;
                case "Moudle_RepairMaterial":
                    q.Add("i_RepairWorkSheet_Detail_Product", "RepairMaterialID");
                    q.Add("i_SupplierRepairWorkSheet_Detail", "RepairMaterialID");
                    break;
                case "Moudle_RepairMaterial_list":
                    q.Add("i_RepairWorkSheet_Detail_Product", "RepairMaterialID");
                    q.Add("i_SupplierRepairWorkSheet_Detail", "RepairMaterialID");
                    break;
                case "Moudle_Shop":
                    q.Add("i_OrderManager", "ShopID");
                    break;
                case "Moudle_Shop_list":
                    q.Add("i_OrderManager", "ShopID");
                    break;
            }
            return q;
        }

        /// <summary>
        /// A stored count other than -1 is returned at once. Otherwise the count is computed by
        /// code, with unknown codes giving 0, saved for the current shop as text, and then read
        /// back by calling this method again. Example: "NotAssignWorkCount" with no stored value
        /// computes 7, stores "7", and the second call returns the stored value.
        /// </summary>
        protected int GetUpdateTotalCount(string code)
        {
            int shopId = UserManager.CurrentShopId;
            int count = SystemManager.GetUpdateData(code);
            if (count != -1)
            {
                return count;
            }
            count = 0;
            int? id = null;
            switch (code)
            {
                case "NotAssignWorkCount":
                    count = OrderHelperManager.GetNotAssignWorkCount();
                    break;
                case "NotSendCustomerCount":
                    count = OrderHelperManager.GetNotSendCustomerCount();
                    break;
                case "CanRepairSelfCount":
                    count = OrderHelperManager.GetCanRepairSelfCount(id);
                    break;
                case "CanSendCustomerCount":
                    count = OrderHelperManager.GetCanSendCustomerCount(id);
                    break;
                case "CanSendSupplierCount":
                    count = OrderHelperManager.GetCanSendSupplierCount(id);
                    break;
                case "CanSupplierRetunCount":
                    count = OrderHelperManager.GetCanSupplierRetunCount(id);
                    break;
            }
            SystemManager.UpdateData(shopId, code, count.ObjToString("0"));
            return GetUpdateTotalCount(code);
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 426);
            this.Name = "BaseFrm";
            this.Text = "BaseFrm";
            this.Load += new System.EventHandler(this.BaseFrm_Load);
            this.ResumeLayout(false);
        }
    }
}
