using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 把选中的设置复制到其它模块
    /// </summary>
    public partial class GridModuleIdFrm : BaseFrm
    {
        private readonly MType type;
        private readonly List<int> sourceIds;
        private readonly string sourceModuleId;

        public GridModuleIdFrm(MType type, List<int> sourceIds, string sourceModuleId)
        {
            InitializeComponent();
            this.type = type;
            this.sourceIds = sourceIds;
            this.sourceModuleId = sourceModuleId;
        }

        private void GridModuleIdFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, string.Format("复制到其它模块（已选 {0} 项）", sourceIds.Count), null);
            foreach (MyListItem item in ModuleManager.GetAllListItem(true).Where(i => i.Code != sourceModuleId))
            {
                cboModule.Properties.Items.Add(item);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            MyListItem target = cboModule.SelectedItem as MyListItem;
            if (target == null)
            {
                MsgBox("请选择模块", MsgType.Alarm, cboModule);
                return;
            }
            if (sourceIds.Count == 0)
            {
                MsgBox("请先选择选项！");
                return;
            }
            if (type == MType.Bar)
            {
                List<VToolBarList> items = sourceIds.Select(id => ToolBarManager.Get(id)).Where(i => i != null).ToList();
                foreach (var group in items.GroupBy(i => i.BarType))
                {
                    ToolBarManager.Add(target.Code, group.Key, group.Select(i => new TToolBarFormMapping { TId = i.TId }).ToList());
                }
            }
            MsgBox("复制成功", MsgType.Msg);
            Close();
        }
    }
}
