/*
 * Builds and applies database connection strings from JSON settings, an encrypted beta file or a
 * cloud license check, and lays out and styles WinForms grids, including a one-row total grid
 * under a main grid. It also opens module forms by reflection from records returned by
 * ModuleManager, converts list-box items to and from a delimited string, stores default values in
 * the JSON settings and computes planned completion times for repair states. State is shared
 * through the static ProductItem members (BetaInfo, Type, IsConnect) and through the connection
 * held by DbContextHelper. InitDBConnect fills the beta info that SetDBTrialConnect reads, so it
 * needs to run first for the beta credentials to apply.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using ZalbeRio.Data;
using System.Data.SqlClient;
using ZalbeRio.Common;
using DevExpress.XtraGrid.Views.Grid;
using ZalbeRio.BLL;
using ZalbeRio.Api.Data;

namespace RaldeRel
{
    /// <summary>
    /// Every member is static; the class keeps no state of its own and works only through
    /// ProductItem, the managers and the controls passed in.
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// 权限树中菜单节点的图标（CtrlHelper.IcoImages中的键）
        /// </summary>
        public const string EyeImage = nameof(ResImage.view);

        /// <summary>
        /// 权限树中模块（窗体）节点的图标（CtrlHelper.IcoImages中的键）
        /// </summary>
        public const string FormImage = nameof(ResImage.Note);

        #region 数据库操作

        #region 设置数据库连接信息

        /// <summary>
        /// 本地化数据库连接
        /// </summary>
        public static void SetDBLocalDefaultConnect() {
            // Each value is read from the Database section of the JSON config; the (string) cast
            // throws if a stored value is not a string.
            var server = (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBServer);
            var username = (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBUser); ;
            var password = (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBPassword);
            var database = (string)JsonExtensions.Get(JsonConfigType.Database, SettingName.DefaultDBName);
            SetDBConnect(username, password, server, database);
        }

        /// <summary>
        /// 设置试用版数据库连接
        /// </summary>
        public static void SetDBTrialConnect()
        {
            GetPort();
            // When beta info was loaded its server and credentials take precedence; otherwise only
            // the database name comes from ProductItem and the rest is fixed.
            if (ProductItem.BetaInfo != null)
            {
                SetDBConnect(ProductItem.BetaInfo.Database_UserName, ProductItem.BetaInfo.Database_UserPassword, ProductItem.BetaInfo.Database_Server, ProductItem.BetaInfo.Database_Name);
                return;
            }
            SetDBConnect("db_user", "db_password", "db.example", ProductItem.DatabaseName);
        }

        /// <summary>
        /// 设置Beta测试版数据库连接
        /// </summary>
        public static void SetDBBetaConnect() {
            GetPort();
        }

        /// <summary>
        /// 设置数据库连接信息
        /// </summary>
        public static void SetDBConnect(string username, string password, string server = "", string database = "")
        {
            // The format string receives server, database, username and password as placeholders 0
            // to 3 in that order, so the argument order of this method matters to every caller.
            DbContextHelper.ResetConnect(string.Format(DataServiceHelper.connectModel, server, database, username, password));
        }
        /// <summary>
        /// 初始化数据库连接
        /// </summary>
        public static void InitDBConnect()
        {
            if (ProductItem.BetaInfo == null)
            {
                // The file is read only while no beta info is held; a missing or unreadable file
                // yields null, so the lookup is tried again on the next call.
                ProductItem._betaInfo = GetRegeItem(ProductItem.BetaFilePath);
            }
        }
        /// <summary>
        /// 在下拉框中加载本地服务器名称
        /// </summary>
        /// <param name="cboServer"></param>
        public static void LoadServerName(ComboBoxEdit cboServer)
        {
            string[] names;
            string localfix = ".";
            try
            {
                // Found instance names are appended without clearing the list first, so a second
                // call adds duplicate entries.
                names = LocalServerHelper.GetLocalSqlServerNamesWithSqlClientFactory();
                for (int i = 0; i < names.Length; i++)
                {
                    localfix = names[i];
                    cboServer.Properties.Items.Add(localfix);
                }

                // The first instance found becomes the default choice.
                if (cboServer.Properties.Items.Count > 0) cboServer.SelectedIndex = 0;
            }
            catch
            {
                // Any failure in the lookup falls back to typing a default local instance name
                // into the editor; entries added before the failure remain.
                cboServer.Text = ".\\LOCALSQLEXPRESS";
            }
        }
        #endregion

        /// <summary>
        /// 数据表汇总
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="dgvTotal"></param>
        /// <param name="isShowTotalText"></param>
        public static void ShowTotalRow(DataGridView dgvMain, DataGridView dgvTotal, bool isShowTotalText = true)
        {
            // A total grid with no columns is left untouched, and no row is added.
            if (dgvTotal.Columns.Count == 0) return;
            // The main grid keeps only its vertical scrollbar; horizontal scrolling is left to the
            // total grid below it.
            dgvMain.ScrollBars = ScrollBars.Vertical;
            dgvMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvTotal.BorderStyle = BorderStyle.None;
            dgvTotal.ColumnHeadersVisible = false;
            //加载一行
            dgvTotal.Rows.Add(1);
            dgvTotal.CellBorderStyle = DataGridViewCellBorderStyle.Raised;

            //判断最后一列是否可见
            int displayedCount = dgvTotal.DisplayedColumnCount(false);
            int visibleCount = 0;
            foreach (DataGridViewColumn item in dgvTotal.Columns)
            {
                if (item.Visible)
                {
                    visibleCount++;
                }
            }
            int height = 30;
            // When some visible columns don't fit, the grid will show a horizontal scrollbar, so
            // its height grows from 30 to 47 to leave room below the 30-pixel row; for example 8
            // visible columns with 6 fully displayed gives 47.
            if (displayedCount < visibleCount)
            {
                dgvTotal.Rows[0].Height = height;
                dgvTotal.Height = 47;
            }
            else
            {
                dgvTotal.Rows[0].Height = height;
                dgvTotal.Height = height;
            }
            dgvTotal.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            if (isShowTotalText)
            {
                // Only the first visible column whose cell type is exactly DataGridViewTextBoxCell
                // gets the total label; the type-name comparison does not match derived cell
                // types, and the break stops after one column.
                foreach (DataGridViewColumn column in dgvTotal.Columns)
                {
                    string str = column.CellType.ToString();
                    if (column.Visible && str == typeof(DataGridViewTextBoxCell).ToString())
                    {
                        dgvTotal.Rows[0].Cells[column.Index].Value = "合计";
                        break;
                    }
                }
            }
            // The total row is painted the same colour when selected, so clicking it gives no
            // visual change.
            dgvTotal.Rows[0].DefaultCellStyle.BackColor = Color.Wheat;
            dgvTotal.DefaultCellStyle.SelectionBackColor = Color.Wheat;
            dgvTotal.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvTotal.AllowUserToResizeColumns = false;
            dgvTotal.AllowUserToResizeRows = false;
            dgvTotal.BorderStyle = BorderStyle.None;
            dgvTotal.ScrollBars = ScrollBars.Horizontal;
            dgvTotal.ReadOnly = true;
            dgvTotal.AdvancedCellBorderStyle.All = DataGridViewAdvancedCellBorderStyle.Outset;
            dgvTotal.ForeColor = Color.Red;
            dgvTotal.RowsDefaultCellStyle.SelectionForeColor = Color.Red;
        }

        /// <summary>
        /// 设置合计文本框合计值
        /// </summary>
        /// <param name="dgvTotal"></param>
        /// <param name="totalTextbox"></param>
        public static void SetTotalTextbox(DataGridView dgvTotal, string columnName, TextEdit totalTextbox)
        {
            decimal trustee;
            // Works only when the grid holds exactly the one total row; a columnName that is not
            // in the grid makes the Cells indexer throw.
            if (dgvTotal.Rows.Count != 1) return;
            trustee = Utils.ToDecimal(dgvTotal.Rows[0].Cells[columnName].Value, 0);
            totalTextbox.Text = trustee.ToString();
        }
        #endregion

        #region DataGridView操作

        /// <summary>
        /// 获取checkbox选择的行
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="colName">主键</param>
        /// <param name="deleteType">删除方式：false：选中行{默认}，true：显示所有</param>
        /// <returns></returns>
        public static List<int> GetSelectrows(DataGridView dgv, string colName, DeleteType deleteType = DeleteType.SelectedRows)
        {
            // Returns distinct positive IDs in row order; rows whose ID converts to 0 or less are
            // skipped, e.g. IDs 3, 0, 3, 5 with DisplayAll give [3, 5]. The Contains check makes
            // the work grow with the square of the row count.
            List<int> deleteTypelist = new List<int>();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                int id = Utils.ToInt(r.Cells[colName].Value, 0);
                switch (deleteType)
                {
                    case DeleteType.SelectedRows:
                        //选中行
                        if (r.Selected && id > 0 && !deleteTypelist.Contains(id))
                        {
                            deleteTypelist.Add(id);
                        }
                        break;
                    case DeleteType.DisplayAll:
                        //显示所有
                        if (id > 0 && !deleteTypelist.Contains(id))
                        {
                            deleteTypelist.Add(id);
                        }
                        break;
                    default:
                        break;
                }
            }
            return deleteTypelist;
        }
        #endregion

        #region 打开窗体

        /// <summary>
        /// 弹出窗体
        /// </summary>
        /// <param name="frmName">打开窗体名称</param>
        /// <param name="childfrm">panel</param>
        public static void CreateForm(string moduleId, Panel childfrm, bool? showDialog = null, params object[] ps)
        {
            // An unknown module ID shows a message and returns without throwing.
            var model = ModuleManager.Get(moduleId);
            if (model == null)
            {
                MessageBox.Show(string.Format("模块编号【{0}】不存在", moduleId));
                return;
            }
            // With no explicit choice, the module record decides: ShowModel equal to 1 opens the
            // form modally.
            if (showDialog == null) showDialog = model.ShowModel == 1;
            var strClassName = string.Format("{0}.{1}", ProductItem.NameSpace, model.FormName);
            var strAssemblyPath = ProductItem.AssemblyTitle;
            XtraForm frmResult = new XtraForm();
            // FormParameters picks the constructor: None uses the parameterless one and Default
            // passes the module ID. Any other value leaves the empty XtraForm created above, and
            // that blank form is shown.
            var parameter = Utils.ToInt(model.FormParameters);
            try
            {
                switch (parameter)
                {
                    case (int)frmParameter.None:
                        frmResult = (XtraForm)Assembly.Load(strAssemblyPath).CreateInstance(strClassName);
                        break;
                    case (int)frmParameter.Default:
                        // CreateInstance returns null when the class name is not found in the
                        // assembly, and the later Show then throws inside the try.
                        frmResult = (BaseFrm)Assembly.Load(strAssemblyPath).CreateInstance(strClassName, false, BindingFlags.Default, null, new object[] { moduleId }, System.Globalization.CultureInfo.CurrentCulture, null);
                        break;
                    default:
                        break;
                }
                if (showDialog == true)
                {
                    //模态
                    frmResult.ShowDialog();
                    return;
                }

                // TopLevel must be false before a form can be parented to a panel; Fill docking
                // makes it take the whole panel.
                if (childfrm != null)
                {
                    frmResult.TopLevel = false;
                    frmResult.Dock = DockStyle.Fill;
                    frmResult.Parent = childfrm;
                    frmResult.BringToFront();
                }
                frmResult.Show();

            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception holding only the message text; the original
                // exception type and stack trace are not carried over.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 把已创建的窗体作为主窗体的选项卡打开（没有主窗体时直接显示）
        /// </summary>
        /// <param name="frm">要打开的窗体</param>
        public static void CreateMDIForm(Form frm)
        {
            // The first open form that is an MDI container is used. The check against frm keeps a
            // container form from being made its own MDI parent.
            Form parentFrm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);
            if (parentFrm != null && parentFrm != frm)
            {
                frm.MdiParent = parentFrm;
            }
            frm.Show();
        }

        /// <summary>
        /// 创建主窗体
        /// </summary>
        /// <param name="frmName">窗体名称</param>
        /// <param name="parentFrm">主窗体容器</param>
        public static void CreateMDIForm(string moduleId, Form parentFrm, bool? showDialog = null, params object[] ps)
        {
            var model = ModuleManager.Get(moduleId);
            if (model == null)
            {
                MessageBox.Show(string.Format("模块编号【{0}】不存在", moduleId));
                return;
            }
            if (showDialog == null) showDialog = model.ShowModel == 1;
            var strClassName = string.Format("{0}.{1}", ProductItem.NameSpace, model.FormName);
            var strAssemblyPath = ProductItem.AssemblyTitle;
            XtraForm frmResult = new XtraForm();
            var parameter = Utils.ToInt(model.FormParameters);
            // The assembly is loaded outside the try, so a load failure reaches the caller, while
            // errors during creation or showing end in a message box.
            Assembly asm = Assembly.Load(strAssemblyPath);
            try
            {
                switch (parameter)
                {
                    case (int)frmParameter.None:
                        frmResult = (XtraForm)asm.CreateInstance(strClassName);
                        break;
                    case (int)frmParameter.Default:
                        frmResult = (XtraForm)asm.CreateInstance(strClassName, false, BindingFlags.Default, null, new object[] { moduleId }, System.Globalization.CultureInfo.CurrentCulture, null);
                        break;
                    default:
                        break;
                }
                // The module ID is stored on the form's Tag before it is shown, in both modal and
                // non-modal cases.
                frmResult.Tag = moduleId;
                if (showDialog == true)
                {
                    //模态
                    frmResult.ShowDialog();
                    return;
                }
                // Non-modal forms become MDI children of the given parent form.
                frmResult.MdiParent = parentFrm;
                frmResult.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 系统参数

        /// <summary>
        /// 获取复选框状态名称
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetCheckState(object value)
        {
            string str;
            // Lower-casing makes "True" and "TRUE" match as well; any text other than true or
            // false maps to the "all" label.
            str = Utils.ObjectToString(value, "").ToLower();
            var r = "";
            if (str == "true")
                r = "启用";
            else if (str == "false")
                r = "作废";
            else
                r = "全部";
            return r;
        }
        #endregion

        #region 应用窗体

        /// <summary>
        /// 设置复选框标签状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="lbl"></param>
        public static void SetCheckState(bool? state, Label lbl)
        {
            // Tri-state mapping: null gives the "all" label in black, true gives the "enabled"
            // label in green and false gives the "voided" label in red.
            if (state == null)
            {
                lbl.Text = "全部";
                lbl.ForeColor = Color.Black;
                return;
            }
            if (state == true)
            {
                lbl.Text = "启用";
                lbl.ForeColor = Color.Green;
                return;
            }

            lbl.Text = "作废";
            lbl.ForeColor = Color.Red;
        }
        #endregion

        /// <summary>
        /// 列表框保存值
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static string GetValueByListBox(ListBox lst)
        {
            // Each item is written as ";Value.Name" with a leading semicolon, e.g. items (1, A)
            // and (2, B) give ";1.A;2.B". An item of another type in the list makes the foreach
            // cast throw.
            StringBuilder value = new StringBuilder();
            foreach (MyListItem item in lst.Items)
            {
                if (item != null)
                    value.AppendFormat(";{0}.{1}", item.Value, item.Name);
            }
            return value.ToString();
        }

        public static List<MyListItem> GetListItemByListBox(ListBox lst)
        {
            // Items are returned in list order, and null entries are dropped.
            List<MyListItem> values = new List<MyListItem>();
            foreach (MyListItem item in lst.Items)
            {
                if (item != null)
                    values.Add(item);
            }
            return values;
        }

        public static List<MyListItem> GetListItem(string value)
        {
            // The reverse of GetValueByListBox: the empty piece before the leading semicolon is
            // skipped, and Value is renumbered from 1 instead of being parsed. For ";7.A;9.B.C"
            // the second piece splits into three parts and is dropped, giving only (1, A).
            var arr = value.Split(';');
            List<MyListItem> items = new List<MyListItem>();
            int i = 1;
            foreach (var str in arr)
            {
                if (!string.IsNullOrWhiteSpace(str))
                {
                    MyListItem item = new MyListItem();
                    var s = str.Split('.');
                    if (s.Length == 2)
                    {
                        item.Name = s[1].Trim();
                        item.Value = i;
                        items.Add(item);
                        i++;
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 设置录入只读
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="moduleId"></param>
        /// <param name="editstatus"></param>
        public static void SetDataGridViewReadonly(DataGridView dgv, string moduleId, EditStatus editstatus)
        {
            // In the add states each column named in the module's cached grid settings takes that
            // setting's read-only flag, and editable ones are highlighted. Columns not in the
            // settings, and colours of columns that become read-only, are left as they were.
            if (editstatus == EditStatus.AddNew || editstatus == EditStatus.ApplyAdd)
            {
                //新增编辑状态 按列设置只读，可编辑的列标记颜色
                foreach (DBGrid item in GridManager.GetGridSettingByCache(moduleId))
                {
                    if (dgv.Columns.Contains(item.FieldsName))
                    {
                        dgv.Columns[item.FieldsName].ReadOnly = item.Realonly;
                        if (!dgv.Columns[item.FieldsName].ReadOnly)
                            dgv.Columns[item.FieldsName].DefaultCellStyle.BackColor = Color.PapayaWhip;
                    }
                }
            }
            else if (editstatus == default(EditStatus))
            {
                //全部只读 并初始化字段颜色
                foreach (DataGridViewColumn dgc in dgv.Columns)
                {
                    dgc.ReadOnly = true;
                    dgc.DefaultCellStyle.BackColor = Color.White; 
                }
            }
        }

        public static bool ShowErrorMsg(string value)
        {
            // Text containing the connection-failure phrase is replaced by a prompt to check the
            // network; any other text is shown as given.
            if (value.Contains("未能建立连接") && value.Contains("连接"))
            {
                MessageBox.Show("网络未连接，请检查网络连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(value, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The result is always false, which a caller can return directly as its own failure
            // result.
            return false;
        }

        #region 设置连接信息

        /// <summary>
        /// 连接数据库并返回License信息
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <returns>返回True为连接成功</returns>
        public static bool ConnectDB(out string msg)
        {
            try
            {
                msg = string.Empty;
                // Non-cloud products succeed at once with an empty message, without setting a
                // connection or IsConnect.
                if (ProductItem.Type != ProductType.Cloud) return true;
                // The message is set by the verification call; a null result returns false with
                // that message.
                var lisencetypes = DataServiceHelper.LoginVerification(out msg);
                //返回结果为空，则返回错误信息
                if (lisencetypes == null) return false;

                //返回授权信息
                var d = lisencetypes.TimeOut.Subtract(System.DateTime.Now).TotalDays;
                // Remaining days are floored, e.g. 2.7 days left gives 2, while 0.5 days left
                // gives 0 and counts as expired.
                var licenseDay = Convert.ToInt32(Math.Floor(d));
                if (licenseDay <= 0)
                {
                    msg = "注册码已过期，请联系管理员续期！";
                    return false;
                }
                if (licenseDay <= 30)
                {
                    // A warning is set only at 5 days or fewer, or at exactly 10, 20 or 30 days;
                    // 12 days left gives an empty message. Above 30 days the message from
                    // verification is kept. In both cases the method still returns true.
                    if (licenseDay <= 5 || licenseDay == 10 || licenseDay == 20 || licenseDay == 30)
                    {
                        msg = string.Format("注册码即将于{0}天后过期", licenseDay);
                    }
                    else
                    {
                        msg = string.Empty;
                    }
                }

                //加载数据部分
                CommonHelper.SetDBConnect(lisencetypes.DbUser, lisencetypes.DbPassword, lisencetypes.Server, lisencetypes.Database);

                //标记连接成功
                ProductItem.IsConnect = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from SetDBConnect, returns false with its message
                // and leaves IsConnect unchanged.
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 是否是需要映射的版本类型
        /// </summary>
        /// <param name="menuId"></param>
        /// <returns></returns>
        public static bool IsMappingVersionType(int menuId)
        {
            // Simple and Standard versions allow only the menu IDs in their own lists; every other
            // version type allows any menu ID.
            VersionType verType = ProductItem.VerType;
            if (verType == VersionType.Simple)
            {
                if (ProductItem.SimpleMenuIds.Contains(menuId)) return true;
                else return false;
            }
            else if (verType == VersionType.Standard)
            {
                if (ProductItem.StandardMenuIds.Contains(menuId)) return true;
                else return false;
            }
            return true;
        }

        /// <summary>
        /// 设置自动编码样式
        /// </summary>
        /// <param name="chkAuto"></param>
        /// <param name="txtCode"></param>
        /// <param name="txtFocus"></param>
        public static void SetAutoCode(CheckEdit chkAuto, TextEdit txtCode, TextEdit txtFocus)
        {
            // When checked, the code box is cleared, disabled and tinted, and focus moves to the
            // other field; when unchecked, the box is enabled and focused for typing.
            if (chkAuto.Checked)
            {
                txtCode.Text = "";
                txtCode.Enabled = false;
                txtCode.BackColor = SystemColors.Info;
                txtFocus.Focus();
            }
            else
            {
                txtCode.Enabled = true;
                txtCode.BackColor = Color.Transparent;
                txtCode.Focus();
            }
        }

        #endregion

        #region lis接口系统端口号获取
        /// <summary>
        /// 获取系统连接端口
        /// </summary>
        /// <returns></returns>
        public static string GetPort()
        {
            // 9902 is returned when the file is empty or missing, or when its content fails the
            // IP-port check; otherwise the file's text is returned as it is.
            string Port = "9902";
            string strFilePath = String.Format(@"{0}\system\address.config", Application.StartupPath);
            string strPortInfo = FileHelper.Read(strFilePath);
            if (StrExt.HasValue(strPortInfo))
            {
                if (Utils.IsIPPort(strPortInfo))
                {
                    Port = strPortInfo;
                }
            }
            return Port;
        }
        #endregion

        #region 读取测试版信息

        /// <summary>
        /// A missing file returns null directly. A read, decode or deserialisation failure also
        /// gives null, so callers cannot tell a missing file from a corrupt one.
        /// </summary>
        public static BetaItem GetRegeItem(string filePath)
        {
            BetaItem model;
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    return null;
                }
                // The file content is DES-decoded with the beta key and then parsed as JSON into a
                // BetaItem.
                model = JsonHelper.Deserialize<BetaItem>(DES.Decode(FileHelper.Read(filePath), ProductItem.BetaFileKey));
            }
            catch
            {
                model = null;
            }
            return model;
        }
        #endregion

        #region 默认值的设置与获取

        public static void SetDefaultValue(string name, object value, string remark = "")
        {
            string v;
            // Values without content are stored as an empty string; others are stored through
            // ToString, so dates and numbers are saved in the current culture's format.
            if (!StrExt.HasValue(value))
            {
                v = string.Empty;
            }
            else
            {
                v = value.ToString();
            }
            JsonExtensions.Update(JsonConfigType.Setting ,name, v, remark);
        }

        public static void SetDefaultValue(List<CacheSettingItem> items)
        {
            JsonExtensions.Update(JsonConfigType.Setting, items);
        }

        public static string GetDefaultValue(string name)
        {
            // The cast throws when the stored value is not a string.
            return (string)JsonExtensions.Get(JsonConfigType.Setting, name);
        }

        #endregion

        #region 个性化设置

        public static DateTime? GetPlanCompletedDt(int parentStateId, int stateId)
        {
            // The int overloads cast to RepairState without checking the range, so undefined
            // numbers go straight to the lookup.
            return GetPlanCompletedDt((RepairState)parentStateId, (RepairState)stateId);
        }

        public static DateTime? GetPlanCompletedDt(RepairState parentState, RepairState state)
        {
            // The child state record for this parent/state pair supplies RemindHours; with no
            // match there is no planned time.
            var item = RepairStateManager.GetChildrenItem(parentState.GetValue(), state.GetValue());
            if (item == null) return null;
            //计划完成小时数+当前时间即为预计完成时间
            return BaseManager.GetServerDateTime().AddHours(item.RemindHours);
        }

        public static string GetPlanCompletedDtToString(int parentStateId, int stateId)
        {
            return GetPlanCompletedDtToString((RepairState)parentStateId, (RepairState)stateId);
        }

        public static string GetPlanCompletedDtToString(RepairState parentState, RepairState state)
        {
            var d = GetPlanCompletedDt(parentState, state);
            // With no matching state the result is an empty string instead of a formatted date.
            if (!d.HasValue) return string.Empty;
            return d.Value.ToString(CommonFormater.FormatDateTime);
        }
        #endregion
    }
}
