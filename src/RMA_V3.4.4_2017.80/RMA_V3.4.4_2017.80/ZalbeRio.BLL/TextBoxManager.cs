namespace ZalbeRio.BLL
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using ZalbeRio.Data;

    public class TextBoxManager
    {
        public static List<TTextbox> GetList(string moduleId)
        {
            return DbContextHelper.InsDbContext.TTextbox.Where(p => p.ModuleId == moduleId).ToList();
        }

        public TextBoxManager()
        {
        }

    }
}
