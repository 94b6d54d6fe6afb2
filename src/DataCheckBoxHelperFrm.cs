using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 多选帮助窗体：列出模块的助手数据（TModule.DataSQL），勾选多项
    /// </summary>
    public class DataCheckBoxHelperFrm : BaseHelperFrm
    {
        private CheckedListBox lstItems;

        public DataCheckBoxHelperFrm(string moduleId, string oldText)
            : base(moduleId, oldText)
        {
            InitializeComponent();
        }

        private void DataCheckBoxHelperFrm_Load(object sender, EventArgs e)
        {
            List<string> oldNames = OldText.Split(',').ToList();
            foreach (DBHelperItem item in GridManager.GetHelperDataList(CurrentModuleId))
            {
                lstItems.Items.Add(new MyListItem(item.Value, item.Name), oldNames.Contains(item.Name));
            }
        }

        protected override MyListItem GetSelectedItem()
        {
            List<MyListItem> checkedItems = lstItems.CheckedItems.Cast<MyListItem>().ToList();
            if (checkedItems.Count == 0)
            {
                return null;
            }
            MyListItem items = new MyListItem();
            items.Values = checkedItems.Select(x => x.Value).ToList();
            items.Names = checkedItems.Select(x => x.Name).ToList();
            items.Code = Utils.ConvertListToString(items.Values, ",");
            items.Name = Utils.ConvertListToString(items.Names, ",");
            return items;
        }

        private void InitializeComponent()
        {
            this.lstItems = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // lstItems
            // 
            this.lstItems.CheckOnClick = true;
            this.lstItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstItems.Name = "lstItems";
            this.lstItems.TabIndex = 0;
            // 
            // DataCheckBoxHelperFrm
            // 
            this.Controls.Add(this.lstItems);
            this.Controls.SetChildIndex(this.lstItems, 0);
            this.Name = "DataCheckBoxHelperFrm";
            this.Load += new System.EventHandler(this.DataCheckBoxHelperFrm_Load);
            this.ResumeLayout(false);
        }
    }
}
