/*
 * Keeps the paging state for a DevExpress BarManager toolbar and builds and updates its navigation
 * items. The constructor rebuilds the bar with refresh, previous, next, page-number, page-info and
 * page-settings items, and the private getters later find the info label and the previous and next
 * buttons by the names given there. A caller sets the page size, assigns TotalCount after loading
 * data, and moves PageIndex with the paging and reset methods. It then calls SetPageInfo and
 * SetPageButton to refresh the caption and the enabled states. TotalPageCount is derived from
 * TotalCount and the page size, so a page size must be set before anything reads it. The class
 * attaches no click handlers to the items it creates.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using ZalbeRio.Common;
using System;
using System.Windows.Forms;

namespace RaldeRel
{
    /// <summary>
    /// BarManager分页助手
    /// </summary>
    public class PageBarHelper
    {
        /// <summary>
        /// 当前页索引
        /// </summary>
        public int PageIndex;

        /// <summary>
        /// Stays zero until one of the SetPageSize overloads runs; both overloads store only
        /// positive values.
        /// </summary>
        private int _pageSize;
        /// <summary> 
        /// 每页记录数
        /// </summary>
        public int PageSize { get { return _pageSize; } }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalCount;

        #region COM组件
        /// <summary>
        /// The manager passed to the constructor; every item getter looks up its item in this
        /// manager by name.
        /// </summary>
        private BarManager Tool;
        
        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPageCount
        {
            get
            {
                // Ceiling division, for example TotalCount 45 with PageSize 20 gives 2 remainder
                // 5, so 3 pages, and TotalCount 0 gives 0 pages; with PageSize still zero the
                // integer division throws.
                int totalPage = 0;
                totalPage = TotalCount / PageSize;
                if (TotalCount % PageSize > 0)
                {
                    totalPage++;
                }

                return totalPage;
            }
        }


        /// <summary>
        /// 获取页信息组件
        /// </summary>
        BarStaticItem PageInfo
        {
            get
            {
                BarStaticItem ret;
                // If no item has this name, a new BarStaticItem that is not on the bar is
                // returned, so caption or visibility changes go nowhere instead of throwing.
                if (Tool.Contains("PageInfo"))
                {
                    ret = (BarStaticItem)Tool.Items["PageInfo"];
                }
                else
                {
                    ret = new BarStaticItem();
                }
                if (ret == null)
                {
                    throw new System.Exception("获取页信息组件出错");
                }
                return ret;
            }
        }

        /// <summary>
        /// 获取上一页按钮组件
        /// </summary>
        BarLargeButtonItem BtnPrev
        {
            get
            {
                BarLargeButtonItem ret;
                // Falls back to a new, unattached button when the name is missing, so enabling or
                // disabling it has no visible effect.
                if (Tool.Contains("BarBtnPrev"))
                {
                    ret = (BarLargeButtonItem)Tool.Items["BarBtnPrev"];
                }
                else
                {
                    ret = new BarLargeButtonItem();
                }
                if (ret == null)
                {
                    throw new System.Exception("获取上一页按钮组件出错");
                }
                return ret;
            }
        }

        /// <summary>
        /// 获取下一页按钮组件
        /// </summary>
        BarLargeButtonItem BtnNext
        {
            get
            {
                BarLargeButtonItem ret;
                // Same lookup as BtnPrev, keyed by the name LoadButton gives the next button.
                if (Tool.Contains("BarBtnNext"))
                {
                    ret = (BarLargeButtonItem)Tool.Items["BarBtnNext"];
                }
                else
                {
                    ret = new BarLargeButtonItem();
                }
                if (ret == null)
                {
                    throw new System.Exception("获取下一页按钮组件出错");
                }
                return ret;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Rebuilding the bar needs both the manager and the bar; only the manager is checked for
        /// null.
        /// </summary>
        public PageBarHelper(BarManager tool, Bar bar)
        {
            if (tool == null)
            {
                throw new Exception("页面工具栏为null");
            }
            else
            {
                this.Tool = tool;
                LoadButton(tool, bar);
                // Page numbers are 1-based; the page size is still zero here, so SetPageSize has
                // to run before TotalPageCount or any method using it.
                this.PageIndex = 1;
            }

        }
        #endregion

        /// <summary>
        /// 设置页信息显示(页码显示 [总页数]/[当前页])
        /// </summary>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">当前页索引</param>
        public void SetPageInfo(int totalPageCount,int pageIndex)
        {
            // With no pages the current page is shown as 0, giving a caption such as "共0页 第0页"
            // whatever index was passed.
            if (totalPageCount > 0)
            {
                string pageInfo = string.Format("共{0}页 第{1}页", totalPageCount, pageIndex);
                this.PageInfo.Caption = pageInfo;
            }
            else { 
                pageIndex = 0;
                this.PageInfo.Caption = string.Format("共{0}页 第{1}页", totalPageCount, pageIndex);
            }
        }

        /// <summary>
        /// 根据页索引控制按钮是否可用
        /// </summary>
        /// <param name="pageIndex">当前页索引</param>
        public void SetPageButton(int pageIndex)
        {
            // With no records both buttons are disabled before TotalPageCount is touched.
            if (TotalCount == 0)
            {
                BtnPrev.Enabled = false;
                BtnNext.Enabled = false;
                return;
            }

            if (TotalPageCount > 1)
            {

                // The states come from the PageIndex field and TotalPageCount, for example with 3
                // pages an index of 3 or more counts as the last page, 1 as the first, and 2 as a
                // middle page.
                if (PageIndex >= TotalPageCount)
                {
                    //最后一页

                    BtnPrev.Enabled = true;
                    BtnNext.Enabled = false;
                }
                else if (PageIndex == 1)
                {
                    //首页

                    BtnPrev.Enabled = false;
                    BtnNext.Enabled = true;
                }
                else
                {
                    //中间页

                    BtnPrev.Enabled = true;
                    BtnNext.Enabled = true;
                }
            }
            else
            {
                // A single page leaves nothing to move to in either direction.
                BtnPrev.Enabled = false;
                BtnNext.Enabled = false;
            }
        }

        /// <summary>
        /// 根据页索引条件判断是否到首页显示
        /// ture:到首页从第一条记录开始显示
        /// false:则从上一页页开始显示
        /// </summary>
        public void PrevPage()
        {
            // Clamps at the first page, for example an index of 1 becomes 0 and is set back to 1.
            PageIndex -= 1;

            if (PageIndex <= 0)
            {
                PageIndex = 1;
            }
        }

        /// <summary>
        /// 根据页索引条件判断是否到末页显示
        /// ture:到末页从第一条记录开始显示
        /// false:则从下一页开始显示
        /// </summary>
        public void NextPage()
        {
            PageIndex += 1;

            // Clamps at the last page, for example with 3 pages an index of 3 becomes 4 and is set
            // back to 3.
            if (PageIndex >= TotalPageCount)
            {
                PageIndex = TotalPageCount;
            }
            // When there are no pages the clamp above yields 0, so the index is raised back to the
            // 1-based minimum.
            if (PageIndex == 0)
            {
                PageIndex = 1;
            }
        }

        /// <summary>
        /// 设置是否显示页码
        /// </summary>
        public void SetInfoVisible(bool visible=true)
        {
            // BarItemVisibility.Never hides the caption without removing the item, so it can be
            // shown again later.
            this.PageInfo.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// 页面设置
        /// </summary>
        public void ShowPageSizeForm(Form frm, string moduleId, DataChangedEventHandler loadData)
        {
            PageSizeFrm pageSizeFrm = new PageSizeFrm(moduleId);
            pageSizeFrm.StartPosition = FormStartPosition.CenterScreen;
            // The caller's loadData is subscribed before ShowDialog blocks, so it can run while
            // the modal dialog is still open.
            pageSizeFrm.DataChanged += new DataChangedEventHandler(loadData);
            pageSizeFrm.ShowDialog(frm);
        }

        /// <summary>
        /// 根据指定的模块Id自动读取配置文件获取每页显示数
        /// </summary>
        /// <param name="moduleId"></param>
        /// <param name="pageSize"></param>
        public void SetPageSize(string moduleId,int pageSize = 20)
        {
            // The default of 20 means the module's config is read only when a caller passes zero
            // or a negative size.
            if (pageSize > 0)
            {
                this._pageSize = pageSize;
            }
            else
            {
                // The value stored for this module under the PageSize config type goes through
                // Utils.ToInt, with 20 as its second argument.
                var _pageSize = Utils.ToInt(JsonExtensions.Get(JsonConfigType.PageSize, moduleId), 20);
                this._pageSize = _pageSize;
            }
            // A new page size changes the page boundaries, so paging restarts from the first page.
            this.PageIndex = 1;
        }

        /// <summary>
        /// 默认每页显示20条记录
        /// </summary>
        /// <param name="pageSize"></param>
        public void SetPageSize(int pageSize = 20)
        {
            if (pageSize > 0)
            {
                this._pageSize = pageSize;
            }
            else
            {
                // Non-positive sizes are replaced by 20, which keeps TotalPageCount from dividing
                // by zero.
                this._pageSize = 20;
            }
            this.PageIndex = 1;
        }

        /// <summary>
        /// 重置起始页码
        /// </summary>
        public void ResetStartPageIndex() {
            this.PageIndex = 1;
        }

        /// <summary>
        /// 重置最后页码
        /// </summary>
        public void ResetLastPageIndex() {
            // With no records TotalPageCount is 0, so the index falls back to page 1.
            this.PageIndex = this.TotalPageCount;
            if (this.PageIndex <= 0) {
                this.ResetStartPageIndex();
            }
        }


        #region 页面导航

        /// <summary>
        /// 首次页面导航工具栏
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="bar"></param>
        void LoadButton(BarManager bm, Bar bar)
        {
            // Clearing the manager removes every item it already held, not only earlier paging
            // items.
            bm.Items.Clear();
            bar.ClearLinks();

            BarLargeButtonItem refresh = new BarLargeButtonItem();
            refresh.Caption = "刷新页面";
            refresh.Name = "BarBtnRefresh";
            refresh.CaptionAlignment = BarItemCaptionAlignment.Right;
            refresh.LargeGlyph = ResImage.First;
            bm.Items.Add(refresh);
            bar.LinksPersistInfo.Add(new LinkPersistInfo(refresh, false));

            BarLargeButtonItem btnPrev1 = new BarLargeButtonItem();
            btnPrev1.Caption = "上一页";
            // The getters look items up by name, so these names must stay in step with BtnPrev,
            // BtnNext and PageInfo.
            btnPrev1.Name = "BarBtnPrev";
            btnPrev1.LargeGlyph = ResImage.Prev;
            btnPrev1.CaptionAlignment = BarItemCaptionAlignment.Right;
            bm.Items.Add(btnPrev1);
            bar.LinksPersistInfo.Add(new LinkPersistInfo(btnPrev1, false));

            BarLargeButtonItem btnNext1 = new BarLargeButtonItem();
            btnNext1.Caption = "下一页";
            btnNext1.Name = "BarBtnNext";
            btnNext1.LargeGlyph = ResImage.Next;
            btnNext1.CaptionAlignment = BarItemCaptionAlignment.Right;
            bm.Items.Add(btnNext1);
            // In DevExpress the second LinkPersistInfo argument starts a new group, so only the
            // next-page link gets a separator drawn before it.
            bar.LinksPersistInfo.Add(new LinkPersistInfo(btnNext1, true));

            BarLargeButtonItem btnLastPage = new BarLargeButtonItem();
            btnLastPage.Caption = "页码";
            btnLastPage.Name = "BarBtnLastPage";
            btnLastPage.LargeGlyph = ResImage.Last;
            btnLastPage.CaptionAlignment = BarItemCaptionAlignment.Right;
            bm.Items.Add(btnLastPage);
            bar.LinksPersistInfo.Add(new LinkPersistInfo(btnLastPage, false));

            BarStaticItem info = new BarStaticItem();
            // This caption is shown until SetPageInfo first runs.
            info.Caption = "共0页 第01页";
            info.Name = "PageInfo";
            bm.Items.Add(info);
            bar.LinksPersistInfo.Add(new LinkPersistInfo(info, false));

            BarLargeButtonItem btnPageSizeFrm = new BarLargeButtonItem();
            btnPageSizeFrm.Caption = "页面设置";
            btnPageSizeFrm.Name = "BarBtnPageSizeFrm";
            btnPageSizeFrm.LargeGlyph = ResImage.Setting;
            btnPageSizeFrm.CaptionAlignment = BarItemCaptionAlignment.Right;
            bm.Items.Add(btnPageSizeFrm);
            bar.LinksPersistInfo.Add(new LinkPersistInfo(btnPageSizeFrm, false));
        }

        #endregion
    }
}
