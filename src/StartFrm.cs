using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.Common.BaseFrm;
namespace RaldeRel
{
    public partial class StartFrm : BaseFrm
    {
        private void InitHelp()
        {
            LoadHelp();
        }

        private void InitNews()
        {
            LoadNews();
        }

        private bool IsImageFile(string e)
        {
            return IsImageFile(e, picMain.Tag.ToString());
        }
    }
}
