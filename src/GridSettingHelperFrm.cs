using System;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 自定义 Grid 网格：选择模块后设置它的显示列
    /// </summary>
    public partial class GridSettingHelperFrm : BaseFrm
    {
        public GridSettingHelperFrm()
        {
            InitializeComponent();
        }

        private void GridSettingHelperFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "自定义 Grid 网格", null);
            foreach (MyListItem item in ModuleManager.GetAllListItem(true))
            {
                cboModule.Properties.Items.Add(item);
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            MyListItem item = cboModule.SelectedItem as MyListItem;
            if (item == null)
            {
                MsgBox("请选择模块", MsgType.Alarm, cboModule);
                return;
            }
            TModule module = ModuleManager.Get(item.Code);
            new GridFrm(module).ShowDialog(this);
        }
    }
}
