using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZalbeRio.BLL;
using ZalbeRio.Api.Data;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class StartFrm : BaseFrm
    {
        #region 参数

        private int VersionId; //用于登记的版本(一个程序用户要开通多个版本，可能是与以前的程序兼容，帮助新客户，快速安装原来的程序)
        RepairState CustomStream = null;//当前维修流程 

        #endregion

        #region 控件


        #endregion

        #region 帮助信息

        /***************************系统帮助信息********************************/

        DateTime LastLoadHelpDt = DateTime.MinValue; //最后一次刷新数据时间

        List<DBTopic> HelpItems = null; //帮助标题

        int TopicsTypeId = 0; //根据模块id获取文章主题id

        #region 加载帮助信息

        private void ThreadLoadHelp()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(GetHelp_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadHelp_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        private void btnHelpNumber_Click(object sender, EventArgs e)
        {
            NewsNumberFrm frm = new NewsNumberFrm(NewsType.Help);
            frm.DataChanged += new DataChangedEventHandler(RefreshHelp);
            frm.ShowDialog(this);
        }

        private void btnRefreshHelp_Click(object sender, EventArgs e)
        {
            RefreshHelp(new DataEventArgs(true));
        }

        private void RefreshHelp(DataEventArgs e)
        {
            if (e.Force)
            {
                gbHelp.Controls.Clear();
                picRefreshHelp.Enabled = false;
                gbHelp.Controls.Add(picHelpLoading);
                picHelpLoading.Location = new Point(15, 35);
                ThreadLoadHelp();
            }
        }

        private void LoadHelp_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                throw e.Error;
            LoadHelp();
        }

        private void GetHelp_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            GetHelp();
        }
        //获取网络中的信息
        private void GetHelp()
        {
            try
            {
                int loadHelpCount = (int)ClientSettingDAL.GetObject(JsonConfigType.Setting, SettingName.LoadHelpCount).OrLongTag(6);
                if (loadHelpCount < 6)
                    loadHelpCount = 6;
                if (loadHelpCount > 12)
                    loadHelpCount = 12;
                HelpItems = DataServiceHelper.GetHelps(TopicsTypeId, loadHelpCount);
            }
            catch
            {
            }
        }
        //根据模块id获取文章主题id
        private void GetTopicTypeId(string moduleId)
        {
            int id = 5;
            if (moduleId == EnumModuleId.售后受理管理)
                id = 5;
            else if (moduleId == EnumModuleId.维修报价管理)
                id = 6;
            else if (moduleId == EnumModuleId.客户签回)
                id = 7;
            else if (moduleId == EnumModuleId.超市换货)
                id = 8;
            else if (moduleId == EnumModuleId.来电取消)
                id = 9;
            else if (moduleId == EnumModuleId.内部转寄)
                id = 10;
            TopicsTypeId = id;
        }
        //加载帮助信息
        private void LoadHelp()
        {
            try
            {

                if (this.IsDisposed)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        LoadHelp();
                        return;
                    }));
                }
                else
                {
                    int htop = 0; //上浮距离
                    gbHelp.Controls.Clear();
                    LinkLabel link = new LinkLabel();
                    int x = 10;
                    int y = 18;
                    int h = 25;
                    bool hasItem = true; ;
                    if (HelpItems == null || HelpItems.Count <= 0)
                        hasItem = false;

                    if (hasItem)
                    {
                        foreach (DBTopic item in HelpItems)
                        {
                            link = new LinkLabel();
                            link.Name = "link" + item.Id;
                            if (item.Id > 0)
                            {
                                link.Text = StringEx.Format("{0}.{1}", htop + 1, item.Title);
                            }
                            else
                            {
                                link.Text = item.Title;
                            }

                            link.Tag = item.Id;
                            link.TabStop = true;

                            if (item.JumpMode == 3)
                            {
                                link.LinkColor = CacheData.HighlightColor;
                            }
                            else
                            {
                                link.LinkColor = CacheData.LinkColor;
                            }

                            link.LinkBehavior = LinkBehavior.HoverUnderline;
                            y = h + htop * h;
                            link.Location = new Point(x, y);
                            link.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkHelpClicked);
                            gbHelp.Controls.Add(link);
                            htop++;
                        }
                    }
                    //添加"更多帮助"链接
                    link = new LinkLabel();
                    link.Name = "更多帮助>>";
                    if (hasItem)
                        link.Text = "更多帮助>>";
                    else
                        link.Text = "暂无帮助信息";
                    link.LinkColor = CacheData.RedColor;
                    link.TabStop = true;
                    link.LinkBehavior = LinkBehavior.HoverUnderline;

                    y = h + htop * h;
                    link.Location = new Point(x + 5, y);
                    link.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkMoreHelpClicked);
                    gbHelp.Controls.Add(link);

                    //调整高度
                    gbHelp.Height = y + 30;
                    gbHelp.Controls.Add(picRefreshHelp);
                    picRefreshHelp.Location = new Point(194, 3);
                    picRefreshHelp.Enabled = true;

                    gbHelp.Controls.Add(picHelpNumber);
                    picHelpNumber.Location = new Point(174, 3);
                    picHelpNumber.Enabled = true;
                }
            }
            catch
            {
            }
        }

        // 更多帮助
        private void LinkMoreHelpClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LauncherProcess.Open(ProductItem.HelpUrl);
        }

        //链接文章
        private void LinkHelpClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int intValue;
            intValue = ((LinkLabel)sender).Tag.OrTo(-1);
            if (intValue <= 0)
                return;
            LauncherProcess.Open(StringEx.Format("{0}?id={1}", ProductItem.WebSite, intValue));
            return;
        }

        private void SetHelpLoading()
        {
            if (picHelpLoading != null)
                picHelpLoading.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #endregion

        #endregion

        #region 新闻

        /***************************信息模块********************************/

        DateTime LastLoadNewsDt = DateTime.MinValue; //最后一次刷新数据时间

        List<DBTopic> NewsItems = null; //新闻标题

        #region 加载新闻信息

        private void ThreadLoadNews()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(GetNews_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadNews_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        private void btnNewsNumber_Click(object sender, EventArgs e)
        {
            NewsNumberFrm frm = new NewsNumberFrm(NewsType.News);
            frm.DataChanged += new DataChangedEventHandler(RefreshNews);
            frm.ShowDialog(this);
        }

        private void btnRefreshNews_Click(object sender, EventArgs e)
        {
            RefreshNews(new DataEventArgs(true));
        }

        private void RefreshNews(DataEventArgs e)
        {
            if (e.Force)
            {
                gbNews.Controls.Clear();
                picRefreshNews.Enabled = false;
                gbNews.Controls.Add(picNewsLoading);
                picNewsLoading.Location = new Point(15, 35);
                ThreadLoadNews();
            }
        }

        private void LoadNews_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                throw e.Error;
            LoadNews();
        }

        private void GetNews_DoWork(object sender, DoWorkEventArgs e)
        {
            GetNews();
        }

        //获取网络中的信息
        private void GetNews()
        {
            try
            {
                int loadNewsCount = (int)ClientSettingDAL.GetObject(JsonConfigType.Setting, SettingName.LoadNewsCount).OrLongTag(6);
                if (loadNewsCount < 6)
                    loadNewsCount = 6;
                if (loadNewsCount > 12)
                    loadNewsCount = 12;
                NewsItems = DataServiceHelper.GetNews(5, loadNewsCount);
            }
            catch
            {
            }
        }

        #endregion

        #endregion

    }
}
