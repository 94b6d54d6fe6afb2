using System.Windows.Forms;
using DevExpress.XtraTab;

namespace RaldeRel
{
    /// <summary>
    /// 左侧分类树的列表窗体基类：切换分类页时重新加载分类树，点击分类节点时按分类查询列表
    /// </summary>
    public abstract class BaseLeftTreeListFrm : BaseListFrm
    {
        /// <summary>
        /// 切换左侧分类页
        /// </summary>
        protected abstract void tab_SelectedPageChanged(object sender, TabPageChangedEventArgs e);

        /// <summary>
        /// 点击左侧分类树节点
        /// </summary>
        protected abstract void tvwLeft_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e);
    }
}
