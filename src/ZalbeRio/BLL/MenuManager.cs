/*
 * Reads the navigation tree from the shared database context: enabled main menus, the enabled
 * groups of one menu and the enabled modules of one group, each sorted by display order. Callers
 * pass a menu's id to GetGroup and a group's id to GetModule. GetModuleByCacheMenuId reads
 * ModuleManager's cached list instead of the database.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using System.Windows.Forms;

namespace ZalbeRio.BLL
{
    public class MenuManager : BaseManager
    {
        /// <summary>
        ///     获取主菜单
        /// </summary>
        /// <returns></returns>
        public static List<TMainMenu> GetMenu()
        {
            return DbContextHelper.InsDbContext.TMainMenu.Where(peMenu => peMenu.Enabled == true).OrderBy(peMenu => peMenu.DisplayOrder).ToList();
        }

        /// <summary>
        ///     获取菜单分组
        /// </summary>
        /// <returns></returns>
        public static List<TMenuGroup> GetGroup(int menuId)
        {
            return DbContextHelper.InsDbContext.TMenuGroup.Where(peGroup => peGroup.Enabled == true && peGroup.MenuId == menuId).OrderBy(peGroup => peGroup.DisplayOrder).ToList();
        }

        public static List<TModule> GetModule(int groupId)
        {
            var db = DbContextHelper.InsDbContext;
            // The join sorts by the link's DisplayOrder, giving each group its own module order; a
            // module linked twice to one group is returned twice.
            return (from e in db.TModule
                    join g in db.TGroupModule
                        on e.ModuleId equals g.ModuleId
                    select new { e, g }).OrderBy(m => m.g.DisplayOrder)
                    .Where(e => e.e.Enabled == true && e.g.GroupId == groupId)
                    .Select(e => e.e).ToList();
        }

        public static List<TModule> GetModuleByCacheMenuId(int menuId)
        {
            // No Enabled filter here, so disabled modules in the cache are included.
            return ModuleManager.GetCacheList().Where(e => e.MenuId == menuId).ToList();
        }
    }
}
