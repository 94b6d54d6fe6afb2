/*
 * Runs a start page whose six flow pictures share one click handler, and whose side panels show
 * help and news links fetched in the background. Help and news take the same path: a refresh click
 * or a change in the count dialog clears the group box and shows a loading picture. A
 * BackgroundWorker then fetches the items into a field, and its completion handler builds the
 * links on the UI thread. HelpItems and NewsItems are the state shared between the worker and the
 * UI. TopicsTypeId, set by GetTopicTypeId, picks which help topic is fetched.
 */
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
using ZalbeRio.Common;

namespace RaldeRel
{
    public partial class StartFrm : BaseFrm
    {
        #region 参数

        private int VersionId; //用于登记的版本(一个程序用户要开通多个版本，可能是与以前的程序兼容，帮助新客户，快速安装原来的程序)
        RepairState? CustomStream = null;//当前维修流程 

        #endregion

        #region 控件

        /// <summary>
        /// 开始页：流程图片打开对应的模块，右侧显示帮助与新闻
        /// </summary>
        public StartFrm()
        {
            // Must run before LoadPictureModule and the handler wiring, because the designer code
            // creates the picture boxes used below.
            InitializeComponent();
            LoadPictureModule();
            // All six step pictures route to one handler, so a new step picture only needs adding
            // to this array.
            foreach (PictureBox pic in new[] { picSLDJ, picWXBJ, picSXCS, picNBZX, picCSHH, picKHQH })
            {
                pic.MouseClick += picProcess_MouseClick;
            }
        }

        #endregion

        #region 帮助信息

        /***************************系统帮助信息********************************/

        DateTime LastLoadHelpDt = DateTime.MinValue; //最后一次刷新数据时间

        /// <summary>
        /// Written on the worker thread by GetHelp and read on the UI thread by LoadHelp after
        /// completion; a failed fetch leaves the previous list in place.
        /// </summary>
        List<DBTopic> HelpItems = null; //帮助标题

        /// <summary>
        /// Stays 0 until GetTopicTypeId runs.
        /// </summary>
        int TopicsTypeId = 0; //根据模块id获取文章主题id

        #region 加载帮助信息

        private void ThreadLoadHelp()
        {
            // DoWork runs on a pool thread; RunWorkerCompleted comes back on the UI thread when
            // started from it, so LoadHelp can touch controls.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(GetHelp_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadHelp_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        private void btnHelpNumber_Click(object sender, EventArgs e)
        {
            NewsNumberFrm frm = new NewsNumberFrm(NewsType.Help);
            // The dialog triggers a reload only when it reports Changed as true.
            frm.DataChanged += new DataChangedEventHandler(RefreshHelp);
            frm.ShowDialog(this);
        }

        private void btnRefreshHelp_Click(object sender, EventArgs e)
        {
            // Forces a reload by passing Changed as true.
            RefreshHelp(new DataEventArgs(true));
        }

        private void RefreshHelp(DataEventArgs e)
        {
            if (e.Changed)
            {
                // Clear also removes the refresh and count pictures; LoadHelp adds them back and
                // re-enables the refresh picture.
                gbHelp.Controls.Clear();
                picRefreshHelp.Enabled = false;
                gbHelp.Controls.Add(picHelpLoading);
                picHelpLoading.Location = new Point(15, 35);
                ThreadLoadHelp();
            }
        }

        private void LoadHelp_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A worker error is rethrown on the UI thread instead of the links being rebuilt.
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
                // The configured count defaults to 6 and is clamped to 6..12: a setting of 20
                // gives 12, and a setting of 3 gives 6.
                int loadHelpCount = Utils.ToInt(JsonExtensions.Get(JsonConfigType.Setting, SettingName.LoadHelpCount), 6);
                if (loadHelpCount < 6)
                    loadHelpCount = 6;
                if (loadHelpCount > 12)
                    loadHelpCount = 12;
                // Any failure is swallowed, so HelpItems keeps its earlier value, null on the
                // first run.
                HelpItems = DataServiceHelper.GetHelps(TopicsTypeId, loadHelpCount);
            }
            catch
            {
            }
        }
        //根据模块id获取文章主题id
        private void GetTopicTypeId(string moduleId)
        {
            // Starts at 5, the same id as CustomerReturnOrder, so any unmatched module falls back
            // to that topic; SendSupplierOrder gives 10.
            int id = 5;
            if (moduleId == ModuleID.CustomerReturnOrder)
                id = 5;
            else if (moduleId == ModuleID.RepairQuoteOrder)
                id = 6;
            else if (moduleId == ModuleID.SendCustomerOrder)
                id = 7;
            else if (moduleId == ModuleID.SupplierReturnOrder)
                id = 8;
            else if (moduleId == ModuleID.NotRepairSelfOrderList)
                id = 9;
            else if (moduleId == ModuleID.SendSupplierOrder)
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
                    // Removes the old links and the loading picture before the list is redrawn.
                    gbHelp.Controls.Clear();
                    LinkLabel link = new LinkLabel();
                    int x = 10;
                    int y = 18;
                    int h = 25;
                    // With a null or empty list, only the "暂无帮助信息" link is drawn.
                    bool hasItem = true; ;
                    if (HelpItems == null || HelpItems.Count <= 0)
                        hasItem = false;

                    if (hasItem)
                    {
                        foreach (DBTopic item in HelpItems)
                        {
                            link = new LinkLabel();
                            link.Name = "link" + item.Tid;
                            // Only positive Tids get a number, but htop counts every item: if the
                            // first item has Tid 0, the second is shown as "2.".
                            if (item.Tid > 0)
                            {
                                link.Text = string.Format("{0}.{1}", htop + 1, item.Title);
                            }
                            else
                            {
                                link.Text = item.Title;
                            }

                            // LinkHelpClicked reads the Tid back from Tag to build the article
                            // address.
                            link.Tag = item.Tid;
                            link.TabStop = true;

                            // Items with Digest 3 are drawn red; all others are blue.
                            if (item.Digest == 3)
                            {
                                link.LinkColor = Color.Red;
                            }
                            else
                            {
                                link.LinkColor = Color.Blue;
                            }

                            link.LinkBehavior = LinkBehavior.HoverUnderline;
                            // Rows are 25 px apart from y = 25: the first at 25, the second at 50,
                            // the third at 75.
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
                    link.LinkColor = Color.Red;
                    link.TabStop = true;
                    link.LinkBehavior = LinkBehavior.HoverUnderline;

                    // The closing link sits one row below the last item; with six items it lands
                    // at 25 + 6*25 = 175.
                    y = h + htop * h;
                    link.Location = new Point(x + 5, y);
                    link.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkMoreHelpClicked);
                    gbHelp.Controls.Add(link);

                    //调整高度
                    gbHelp.Height = y + 30;
                    gbHelp.Controls.Add(picRefreshHelp);
                    // Re-added at fixed positions in the header, because Clear removed them.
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
            Utils.OpenBrowser(ProductItem.HelpUrl);
        }

        //链接文章
        private void LinkHelpClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int intValue;
            // A missing or unreadable Tag becomes -1, so unnumbered entries (Tid <= 0) open
            // nothing, while Tid 42 opens WebSite?id=42.
            intValue = ((LinkLabel)sender).Tag.ToInt(-1);
            if (intValue <= 0)
                return;
            Utils.OpenBrowser(string.Format("{0}?id={1}", ProductItem.WebSite, intValue));
            return;
        }

        private void SetHelpLoading()
        {
            // Fills the group box with the loading picture when one exists.
            if (picHelpLoading != null)
                picHelpLoading.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #endregion

        #endregion

        #region 新闻

        /***************************信息模块********************************/

        DateTime LastLoadNewsDt = DateTime.MinValue; //最后一次刷新数据时间

        /// <summary>
        /// Filled on the worker thread by GetNews and read after completion; a failed fetch keeps
        /// the previous list.
        /// </summary>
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
            // As with help, the news panel reloads only when the dialog reports Changed as true.
            frm.DataChanged += new DataChangedEventHandler(RefreshNews);
            frm.ShowDialog(this);
        }

        private void btnRefreshNews_Click(object sender, EventArgs e)
        {
            RefreshNews(new DataEventArgs(true));
        }

        private void RefreshNews(DataEventArgs e)
        {
            if (e.Changed)
            {
                // Clearing hides the old links and disables refresh while the worker runs.
                gbNews.Controls.Clear();
                picRefreshNews.Enabled = false;
                gbNews.Controls.Add(picNewsLoading);
                picNewsLoading.Location = new Point(15, 35);
                ThreadLoadNews();
            }
        }

        private void LoadNews_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker error is rethrown on the UI thread instead of the news list being rebuilt.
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
                // Same 6..12 clamp as help, read from its own LoadNewsCount setting.
                int loadNewsCount = Utils.ToInt(JsonExtensions.Get(JsonConfigType.Setting, SettingName.LoadNewsCount), 6);
                if (loadNewsCount < 6)
                    loadNewsCount = 6;
                if (loadNewsCount > 12)
                    loadNewsCount = 12;
                // The news fetch always asks for topic type 5 and does not use TopicsTypeId;
                // errors are swallowed and NewsItems is left unchanged.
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
