/*
 * Wires a large bar button so that clicking it opens a help page in the browser for the module ID
 * given at construction. On each click the handler asks ModuleManager for that module's help URL.
 * A blank result falls back to a localized template filled with the product website, and with no
 * module ID the website itself is opened.
 */
using ZalbeRio.BLL;
using DevExpress.XtraBars;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 菜单功能模块项的单击事件处理
    /// </summary>
    public class BarItemEvent
    {
        /// <summary>
        /// Set once by the constructor and read on every click, so one instance serves exactly one
        /// module.
        /// </summary>
        private string CurrentModuleId = "";     //当前模块ID号     

        /// <summary>
        /// 菜单单击事件构造函数
        /// </summary>
        /// <param name="moduleId">当前模块ID号</param>
        public BarItemEvent(string moduleId)
        {
            CurrentModuleId = moduleId;
        }

        /// <summary>
        /// 设置菜单模块按钮的单击事件
        /// </summary>
        /// <param name="btn">被单击的菜单按钮</param>
        public void SetClick(BarLargeButtonItem btn)
        {
            // Each call adds another handler, so calling SetClick twice on the same button opens
            // the page twice per click.
            btn.ItemClick += new ItemClickEventHandler(ItemHelp_ItemClick);
        }

        /// <summary>
        ///打开功能帮助的URL
        /// </summary>
        /// <param name="sender">必须BarItem类下的对象</param>
        /// <param name="e">ItemClickEventArgs类</param>
        private void ItemHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            string HelpUrl;
            if (CurrentModuleId.HasValue())
            {
                HelpUrl = ModuleManager.GetHelpUrl(CurrentModuleId);
                // A blank or whitespace-only URL falls back to the localized help-URL template,
                // with ProductItem.WebSite as format argument {0}.
                if (string.IsNullOrWhiteSpace(HelpUrl))
                    HelpUrl = string.Format(ExStr.Get("UI_Module_HelpURL"), ProductItem.WebSite);
            }
            else
                HelpUrl = ProductItem.WebSite;
            // Every branch above assigns HelpUrl, so exactly one URL is opened per click.
            Utils.OpenBrowser(HelpUrl);
        }
    }
}
