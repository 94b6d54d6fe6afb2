using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 表格帮助窗体：列出模块的助手数据（TModule.DataSQL），按名称、编号或拼音查找，选中一项
    /// </summary>
    public class DataHelperFrm : BaseHelperFrm
    {
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private List<DBHelperItem> AllItems;

        public DataHelperFrm(string moduleId, string oldText)
            : base(moduleId, oldText)
        {
            InitializeComponent();
        }

        private void DataHelperFrm_Load(object sender, EventArgs e)
        {
            AllItems = GridManager.GetHelperDataList(CurrentModuleId);
            LoadData();
            int index = AllItems.FindIndex(x => x.Name == OldText);
            if (index >= 0)
            {
                dgv.FocusedRowHandle = index;
            }
        }

        /// <summary>
        /// 按查找内容显示数据
        /// </summary>
        private void LoadData()
        {
            string search = txtSearch.Text.Trim();
            gc.DataSource = search.Length == 0 ? AllItems : AllItems.Where(x =>
                (x.Name ?? "").Contains(search) || (x.Code ?? "").Contains(search)
                || (x.PingYin ?? "").IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(sender, e);
        }

        protected override MyListItem GetSelectedItem()
        {
            DBHelperItem item = dgv.GetFocusedRow() as DBHelperItem;
            if (item == null)
            {
                return null;
            }
            return new MyListItem(item.Value, item.Name) { Code = item.Value.ToString() };
        }

        private void InitializeComponent()
        {
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.dgv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.NullValuePrompt = "输入名称、编号或拼音查找";
            this.txtSearch.Size = new System.Drawing.Size(344, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.MainView = this.dgv;
            this.gc.Name = "gc";
            this.gc.TabIndex = 1;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.dgv });
            // 
            // dgv
            // 
            this.dgv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colName, this.colCode, this.colRemark });
            this.dgv.GridControl = this.gc;
            this.dgv.Name = "dgv";
            this.dgv.OptionsBehavior.Editable = false;
            this.dgv.OptionsView.ShowGroupPanel = false;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 150;
            // 
            // colCode
            // 
            this.colCode.Caption = "编号";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 80;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 2;
            this.colRemark.Width = 100;
            // 
            // DataHelperFrm
            // 
            this.Controls.Add(this.gc);
            this.Controls.Add(this.txtSearch);
            this.Controls.SetChildIndex(this.txtSearch, 0);
            this.Controls.SetChildIndex(this.gc, 0);
            this.Name = "DataHelperFrm";
            this.Load += new System.EventHandler(this.DataHelperFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
