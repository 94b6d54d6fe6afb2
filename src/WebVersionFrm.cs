using DevExpress.XtraEditors;

namespace RaldeRel
{
    /// <summary>
    /// 网络版说明
    /// </summary>
    public partial class WebVersionFrm : XtraForm
    {
        public WebVersionFrm()
        {
            InitializeComponent();
        }
    }
}
