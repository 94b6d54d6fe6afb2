using System;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 列表每页显示记录数设置（按模块保存到 PageSize.config）
    /// </summary>
    public partial class PageSizeFrm : BaseFrm
    {
        private readonly string moduleId;

        /// <summary>
        /// 保存后通知列表重新加载
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        public PageSizeFrm(string moduleId)
        {
            InitializeComponent();
            this.moduleId = moduleId;
        }

        private void PageSizeFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "页面设置", null);
            spnPageSize.Value = Utils.ToInt(JsonConfigType.PageSize.Get(moduleId), 20);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            JsonConfigType.PageSize.Update(moduleId, ((int)spnPageSize.Value).ToString(), "每页显示的记录数");
            if (DataChanged != null)
                DataChanged(new DataEventArgs(true));
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
