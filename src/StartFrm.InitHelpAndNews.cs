using System.Windows.Forms;
using ZalbeRio.Common;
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
            return Utils.IsImageFilename(e);
        }
    }
}
