/*
 * A WinForms tool for loading, previewing and saving per-module text box configuration rows
 * through a DataGridView. On load it fills the module combo from ModuleManager and the table combo
 * with the names of user tables read from sysobjects. Loading a table's fields fills Tables.
 * Preview passes Tables and the module id to TextBoxManager.GetList, binds the result and opens
 * TextEditFrm on that same list. Update deletes the stored rows for loadedModuleId and inserts the
 * grid's list in one transaction, so a load or preview must run first to set both the grid source
 * and loadedModuleId.
 */
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRel
{
    public class TextFrm : Form
    {
        /// <summary>
        /// Field rows from the last btnLoadField_Click; null until then, and btnView_Click does
        /// nothing while it is null or empty.
        /// </summary>
        List<DBTable> Tables;
        /// <summary>
        /// Module id captured when the grid was last filled; btnUpdate_Click deletes by this value
        /// rather than the current combo text, so picking another module after loading does not
        /// change which rows are deleted.
        /// </summary>
        string loadedModuleId;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.DataGridView dgvTable;
        private DevExpress.XtraEditors.SimpleButton btnLoadText;
        private DevExpress.XtraEditors.ComboBoxEdit cboModule;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.DataGridView dgvTextBox;
        private DevExpress.XtraEditors.ComboBoxEdit cboTable;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton btnLoadField;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnView;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tbtnCopy;
        private System.Windows.Forms.ToolStripMenuItem tbtnCut;
        private System.Windows.Forms.ToolStripMenuItem tbtnPaste;

        /// <summary>
        /// Takes the text before the first '-', matching the "Code-Name" items added on load, e.g.
        /// "M01-Sales" gives "M01"; text without '-' is returned whole and empty text gives an
        /// empty string.
        /// </summary>
        string ModuleId { get { return cboModule.Text.Split('-')[0]; } }
        public TextFrm()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills both combos from the database and declares the field grid's columns once; the text
        /// box grid's columns are rebuilt later by InitGrid on each load.
        /// </summary>
        private void TextFrm_Load(object sender, EventArgs e)
        {
            DataGridViewColumn gvcol;

            foreach (var module in ModuleManager.GetAllListItem(true))
            {
                var moduleText = string.Format("{0}-{1}", module.Code, module.Name);
                cboModule.Properties.Items.Add(moduleText);
            }
            ServiceDBEntities context;
            string sql;
            context = (ServiceDBEntities)DbContextHelper.InsDbContext;
            // Type 'U' restricts sysobjects to user tables; each row maps onto Table through its
            // name column.
            sql = "SELECT name FROM sysobjects WHERE type='U' ORDER BY xtype DESC";
            foreach (var tb in context.Database.SqlQuery<Table>(sql))
            {
                cboTable.Properties.Items.Add(tb.name);
            }
            dgvTable.AllowUserToAddRows = false;

            // With automatic columns off only the columns added below appear, each bound through
            // DataPropertyName to a DBTable property; the non-English property names match the
            // column aliases in the field query of btnLoadField_Click.
            dgvTable.AutoGenerateColumns = false;
            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "AllowNull";
            gvcol.DataPropertyName = "AllowNull";
            gvcol.Width = 40;
            dgvTable.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "ControlType";
            gvcol.DataPropertyName = "ControlType";
            gvcol.Width = 20;
            dgvTable.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Name";
            gvcol.DataPropertyName = "字段名";
            gvcol.Width = 100;
            dgvTable.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Height";
            gvcol.DataPropertyName = "Height";
            gvcol.Width = 40;
            dgvTable.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Width";
            gvcol.DataPropertyName = "Width";
            gvcol.Width = 60;
            dgvTable.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Title";
            gvcol.DataPropertyName = "字段说明";
            gvcol.Width = 100;
            dgvTable.Columns.Add(gvcol);
        }

        /// <summary>
        /// Reloads the stored configuration of the selected module into the right-hand grid,
        /// replacing whatever was bound there.
        /// </summary>
        private void btnLoadText_Click(object sender, EventArgs e)
        {
            dgvTextBox.AutoGenerateColumns = false;
            dgvTextBox.AllowUserToAddRows = false;
            dgvTextBox.ColumnHeadersHeight = 40;
            dgvTextBox.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Columns must exist before DataSource is set, because AutoGenerateColumns is off and
            // the grid would otherwise show no columns.
            InitGrid();
            // Captured before the fetch so a later update deletes exactly the module whose rows
            // were shown.
            loadedModuleId = ModuleId;
            var list = TextBoxManager.GetList(loadedModuleId);
            dgvTextBox.DataSource = list;
        }

        /// <summary>
        /// Reads the column list of the table named in cboTable into Tables and binds it to the
        /// left-hand grid.
        /// </summary>
        private void btnLoadField_Click(object sender, EventArgs e)
        {
            var table = cboTable.Text;
            ServiceDBEntities context = (ServiceDBEntities)DbContextHelper.InsDbContext;
            string sql;
            // The {0} placeholder is sent by SqlQuery as a parameter, not pasted into the text;
            // the constant columns give every row 0 and empty-string defaults for the other
            // DBTable properties. An unknown table name makes OBJECT_ID return NULL, so no rows
            // match and Tables ends up empty.
            sql = "SELECT 0 AS [选择], 0 AS [键], [name] AS [字段名], [length] AS [长度], N'' AS [类型], N'' AS [字段说明] FROM SYSCOLUMNS WHERE [id]=OBJECT_ID({0})";
            // ToList runs the query at once, giving btnView_Click a concrete list whose Count it
            // can check.
            Tables = context.Database.SqlQuery<DBTable>(sql, table ?? string.Empty).ToList();
            dgvTable.DataSource = Tables;
        }

        /// <summary>
        /// Needs both a module selection and a non-empty field list; otherwise it returns silently
        /// without touching the grid.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboModule.Text))
            {
                return;
            }
            if (Tables == null || Tables.Count <= 0)
            {
                return;
            }
            dgvTextBox.AutoGenerateColumns = false;
            InitGrid();
            loadedModuleId = ModuleId;
            // ModuleId here equals the loadedModuleId set just above, so a following update
            // deletes the same module these rows were built for.
            dgvTextBox.DataSource = TextBoxManager.GetList(ModuleId, Tables);
            // The preview form receives the very List instance the grid is bound to, as read back
            // from DataSource.
            new TextEditFrm(ModuleId, (List<TTextbox>)dgvTextBox.DataSource).Show();
        }

        /// <summary>
        /// Writes the grid's rows back to the TTextbox table for loadedModuleId.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            var list = (List<TTextbox>)dgvTextBox.DataSource;
            // DataSource is null when neither load nor preview has run, so there is nothing to
            // save.
            if (list == null)
            {
                return;
            }

            ServiceDBEntities context;
            string sql;

            context = (ServiceDBEntities)DbContextHelper.InsDbContext;

            // Each grid item is copied field by field into a new entity created by the context; Id
            // and Remark are not copied. The entities are only queued here, nothing reaches the
            // database until SaveChanges.
            foreach (var item in list)
            {
                var txtObj = context.TTextbox.Create();
                txtObj.AllowNull = item.AllowNull;
                txtObj.BackColor = item.BackColor;
                txtObj.ControlType = item.ControlType;
                txtObj.DefaultText = item.DefaultText;
                txtObj.DefaultValue = item.DefaultValue;
                txtObj.Enabled = item.Enabled;
                txtObj.ForeColor = item.ForeColor;
                txtObj.Height = item.Height;
                txtObj.HelperType = item.HelperType;
                txtObj.Left = item.Left;
                txtObj.LimitType = item.LimitType;
                txtObj.MaxLength = item.MaxLength;
                txtObj.ModuleId = item.ModuleId;
                txtObj.Multiline = item.Multiline;
                txtObj.Name = item.Name;
                txtObj.Readonly = item.Readonly;
                txtObj.Stoped = item.Stoped;
                txtObj.TabIndex = item.TabIndex;
                txtObj.TextAlign = item.TextAlign;
                txtObj.TextIndex = item.TextIndex;
                txtObj.Title = item.Title;
                txtObj.Top = item.Top;
                txtObj.UseSystemPasswordChar = item.UseSystemPasswordChar;
                txtObj.Visible = item.Visible;
                txtObj.Width = item.Width;

                context.TTextbox.Add(txtObj);
            }
            int saved;
            // The raw delete runs first and SaveChanges then inserts the queued entities, both
            // inside one transaction; if either throws, Commit is skipped and disposing the
            // uncommitted EF transaction rolls back, leaving the old rows in place.
            using (var tran = context.Database.BeginTransaction())
            {
                sql = "Delete from TTextBox where ModuleId={0}";
                context.Database.ExecuteSqlCommand(sql, loadedModuleId);
                saved = context.SaveChanges();
                tran.Commit();
            }
            // saved is the number of entities written; with an empty list it is 0, yet the delete
            // was still committed, so the module is left with no rows and the second message is
            // shown.
            if (saved > 0)
            {
                MessageBox.Show("第二步成功了");
            }
            else
            {
                MessageBox.Show("第二步，更新了0个");
            }
        }

        /// <summary>
        /// Clears and re-adds every column so repeated loads do not pile up duplicates; check box
        /// columns are used for the flag properties and text box columns for the rest.
        /// </summary>
        private void InitGrid()
        {
            DataGridViewColumn gvcol;

            dgvTextBox.Columns.Clear();

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Id";
            gvcol.DataPropertyName = "Id";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "ModuleId";
            gvcol.DataPropertyName = "ModuleId";
            gvcol.Width = 60;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Title";
            gvcol.DataPropertyName = "Title";
            gvcol.Width = 60;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Top";
            gvcol.DataPropertyName = "Top";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Left";
            gvcol.DataPropertyName = "Left";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Name";
            gvcol.DataPropertyName = "Name";
            gvcol.Width = 80;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Width";
            gvcol.DataPropertyName = "Width";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Height";
            gvcol.DataPropertyName = "Height";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "TextAlign";
            gvcol.DataPropertyName = "TextAlign";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "TabIndex";
            gvcol.DataPropertyName = "TabIndex";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "TextIndex";
            gvcol.DataPropertyName = "TextIndex";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "MaxLength";
            gvcol.DataPropertyName = "MaxLength";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "HelperType";
            gvcol.DataPropertyName = "HelperType";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "LimitType";
            gvcol.DataPropertyName = "LimitType";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "ControlType";
            gvcol.DataPropertyName = "ControlType";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "DefaultText";
            gvcol.DataPropertyName = "DefaultText";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "Multiline";
            gvcol.DataPropertyName = "Multiline";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "AllowNull";
            gvcol.DataPropertyName = "AllowNull";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "Visible";
            gvcol.DataPropertyName = "Visible";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "Readonly";
            gvcol.DataPropertyName = "Readonly";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "Enabled";
            gvcol.DataPropertyName = "Enabled";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "Stoped";
            gvcol.DataPropertyName = "Stoped";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewCheckBoxColumn();
            gvcol.Name = "UseSystemPasswordChar";
            gvcol.DataPropertyName = "UseSystemPasswordChar";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "BackColor";
            gvcol.DataPropertyName = "BackColor";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "ForeColor";
            gvcol.DataPropertyName = "ForeColor";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "DefaultValue";
            gvcol.DataPropertyName = "DefaultValue";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);

            gvcol = new DataGridViewTextBoxColumn();
            gvcol.Name = "Remark";
            gvcol.DataPropertyName = "Remark";
            gvcol.Width = 40;
            dgvTextBox.Columns.Add(gvcol);
        }

        /// <summary>
        /// The copy, cut and paste menu items act only on dgvTextBox, whatever grid the menu was
        /// opened from.
        /// </summary>
        private void tbtnCopy_Click(object sender, EventArgs e)
        {
            DataGridViewHelper.Copy(dgvTextBox);
        }

        private void tbtnCut_Click(object sender, EventArgs e)
        {
            DataGridViewHelper.Cut(dgvTextBox);
        }

        private void tbtnPaste_Click(object sender, EventArgs e)
        {
            DataGridViewHelper.Paste(dgvTextBox);
        }

        /// <summary>
        /// Wired only to dgvTextBox; a right-click on a header or the row-header strip has index -1
        /// and is ignored, and the menu opens at the screen cursor position.
        /// </summary>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                cmsMain.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns cmsMain, before the base form disposes its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.btnLoadText = new DevExpress.XtraEditors.SimpleButton();
            this.cboModule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.dgvTextBox = new System.Windows.Forms.DataGridView();
            this.cboTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.btnLoadField = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnView = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbtnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtnPaste = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(930, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvTable
            // 
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.Location = new System.Drawing.Point(0, 0);
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowTemplate.Height = 23;
            this.dgvTable.Size = new System.Drawing.Size(430, 437);
            this.dgvTable.TabIndex = 1;
            // 
            // btnLoadText
            // 
            this.btnLoadText.Location = new System.Drawing.Point(585, 20);
            this.btnLoadText.Name = "btnLoadText";
            this.btnLoadText.Size = new System.Drawing.Size(100, 26);
            this.btnLoadText.TabIndex = 4;
            this.btnLoadText.Text = "读取输入框配置";
            this.btnLoadText.Click += new System.EventHandler(this.btnLoadText_Click);
            // 
            // cboModule
            // 
            this.cboModule.Location = new System.Drawing.Point(450, 20);
            this.cboModule.Name = "cboModule";
            this.cboModule.Size = new System.Drawing.Size(121, 20);
            this.cboModule.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(405, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "模块";
            // 
            // dgvTextBox
            // 
            this.dgvTextBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTextBox.Location = new System.Drawing.Point(0, 0);
            this.dgvTextBox.Name = "dgvTextBox";
            this.dgvTextBox.RowTemplate.Height = 23;
            this.dgvTextBox.Size = new System.Drawing.Size(583, 437);
            this.dgvTextBox.TabIndex = 1;
            this.dgvTextBox.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            // 
            // cboTable
            // 
            this.cboTable.Location = new System.Drawing.Point(75, 20);
            this.cboTable.Name = "cboTable";
            this.cboTable.Size = new System.Drawing.Size(121, 20);
            this.cboTable.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(30, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "单据";
            // 
            // btnLoadField
            // 
            this.btnLoadField.Location = new System.Drawing.Point(210, 20);
            this.btnLoadField.Name = "btnLoadField";
            this.btnLoadField.Size = new System.Drawing.Size(80, 26);
            this.btnLoadField.TabIndex = 1;
            this.btnLoadField.Text = "读取字段";
            this.btnLoadField.Click += new System.EventHandler(this.btnLoadField_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnView);
            this.splitContainer1.Panel1.Controls.Add(this.btnLoadField);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.btnClose);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btnUpdate);
            this.splitContainer1.Panel1.Controls.Add(this.btnLoadText);
            this.splitContainer1.Panel1.Controls.Add(this.cboTable);
            this.splitContainer1.Panel1.Controls.Add(this.cboModule);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1017, 491);
            this.splitContainer1.TabIndex = 4;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(315, 20);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(80, 26);
            this.btnView.TabIndex = 2;
            this.btnView.Text = "预览";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(795, 20);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvTable);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvTextBox);
            this.splitContainer2.Size = new System.Drawing.Size(1017, 437);
            this.splitContainer2.SplitterDistance = 430;
            this.splitContainer2.TabIndex = 0;
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnCopy,
            this.tbtnCut,
            this.tbtnPaste});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(101, 70);
            // 
            // tbtnCopy
            // 
            this.tbtnCopy.Name = "tbtnCopy";
            this.tbtnCopy.Size = new System.Drawing.Size(100, 22);
            this.tbtnCopy.Text = "复制";
            this.tbtnCopy.Click += new System.EventHandler(this.tbtnCopy_Click);
            // 
            // tbtnCut
            // 
            this.tbtnCut.Name = "tbtnCut";
            this.tbtnCut.Size = new System.Drawing.Size(100, 22);
            this.tbtnCut.Text = "剪切";
            this.tbtnCut.Click += new System.EventHandler(this.tbtnCut_Click);
            // 
            // tbtnPaste
            // 
            this.tbtnPaste.Name = "tbtnPaste";
            this.tbtnPaste.Size = new System.Drawing.Size(100, 22);
            this.tbtnPaste.Text = "粘贴";
            this.tbtnPaste.Click += new System.EventHandler(this.tbtnPaste_Click);
            // 
            // TextFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 491);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "TextFrm";
            this.Text = "TextFrm";
            this.Load += new System.EventHandler(this.TextFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboModule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTable.Properties)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
