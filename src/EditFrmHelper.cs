using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RaldeRel
{
    /// <summary>
    /// 编辑窗体的控件初始配置
    /// </summary>
    public static class EditFrmHelper
    {
        /// <summary>
        /// 窗体控件初始配置：日期输入框按年月日显示和输入
        /// </summary>
        public static void InitForm(Control frm)
        {
            foreach (Control ctrl in frm.Controls)
            {
                DateEdit dtEdit = ctrl as DateEdit;
                if (dtEdit != null)
                {
                    dtEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    dtEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
                    dtEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    dtEdit.Properties.EditFormat.FormatString = "yyyy-MM-dd";
                }
                InitForm(ctrl);
            }
        }
    }
}
