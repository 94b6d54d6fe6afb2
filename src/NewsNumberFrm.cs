using System;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// 开始页帮助或新闻的显示条数设置
    /// </summary>
    public partial class NewsNumberFrm : BaseFrm
    {
        private readonly NewsType newsType;

        /// <summary>
        /// 保存后通知开始页重新加载
        /// </summary>
        public event DataChangedEventHandler DataChanged;

        public NewsNumberFrm(NewsType type)
        {
            InitializeComponent();
            newsType = type;
        }

        /// <summary>
        /// 条数对应的设置项
        /// </summary>
        private string SettingKey
        {
            get { return newsType == NewsType.Help ? SettingName.LoadHelpCount : SettingName.LoadNewsCount; }
        }

        private void NewsNumberFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, newsType == NewsType.Help ? "帮助显示条数" : "新闻显示条数", null);
            spnNumber.Value = Utils.ToInt(JsonExtensions.Get(JsonConfigType.Setting, SettingKey), 6);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            CommonHelper.SetDefaultValue(SettingKey, (int)spnNumber.Value);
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
