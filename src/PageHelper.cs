/*
 * Keeps paging state for a list whose controls sit on a WinForms ToolStrip: the current page, the
 * page size, the total record count and the page count derived from them. It finds a label and two
 * buttons on the strip by key, then updates the label's text and the buttons' enabled state.
 * Callers set the page size with SetPageSize before reading TotalPageCount, assign TotalCount, and
 * move between pages with PrevPage, NextPage or the reset methods. Afterwards, SetPageInfo and
 * SetPageButton refresh the strip.
 */
using System;
using System.Windows.Forms;

namespace RaldeRel
{
    public class PageHelper
    {
        public int PageIndex = 1;
        /// <summary>
        /// Starts at 0 and changes only through SetPageSize.
        /// </summary>
        private int _pageSize = 0;
        public int PageSize
        {
            get
            {
                return _pageSize;
            }
        }
        public int TotalCount = 0;
        /// <summary>
        /// Rounds up: 45 records at 20 per page gives 45/20 = 2 with remainder 5, so 3 pages. If
        /// SetPageSize was never called, PageSize is 0 and the integer division throws
        /// DivideByZeroException.
        /// </summary>
        public int TotalPageCount
        {
            get
            {
                int totalPageCount = 0;
                totalPageCount = (int)(TotalCount / PageSize);
                if ((TotalCount % PageSize) > 0)
                {
                    totalPageCount++;
                }
                return totalPageCount;
            }
        }
        private ToolStripLabel PageInfo
        {
            get
            {
                // When the strip has no item with this key, a new label that is not on the strip
                // is returned, so changes made to it are not shown.
                ToolStripLabel item = new ToolStripLabel();
                if (Tool.Items.ContainsKey("item_PageIndex"))
                {
                    item = (ToolStripLabel)Tool.Items["item_PageIndex"];
                    if (item == null)
                    {
                        throw new Exception("請先進行初始化操作!");
                    }
                }
                return item;
            }
        }
        private ToolStripButton BtnPrev
        {
            get
            {
                ToolStripButton item = new ToolStripButton();
                if (Tool.Items.ContainsKey("item_btnPrev"))
                {
                    item = (ToolStripButton)Tool.Items["item_btnPrev"];
                    if (item == null)
                    {
                        throw new Exception("請先進行初始化操作!");
                    }
                }
                return item;
            }
        }
        private ToolStripButton BtnNext
        {
            get
            {
                ToolStripButton item = new ToolStripButton();
                if (Tool.Items.ContainsKey("item_btnNext"))
                {
                    item = (ToolStripButton)Tool.Items["item_btnNext"];
                    if (item == null)
                    {
                        throw new Exception("請先進行初始化操作!");
                    }
                }
                return item;
            }
        }
        private ToolStrip Tool;

        /// <summary>
        /// A null strip is rejected at once, so Tool is never null when the lookups run.
        /// </summary>
        public PageHelper(ToolStrip tool)
        {
            if (tool != null)
            {
                Tool = tool;
            }
            else
            {
                throw new Exception("tool为空");
            }
        }
        public void SetPageInfo(int totalPageCount, int pageIndex)
        {
            if (totalPageCount <= 0)
            {
                // With no pages the label shows index 0 instead of the caller's value.
                pageIndex = 0;
            }
            // Argument order is swapped in the format string so that it reads current/total, e.g.
            // [2/3].
            string pageInfomation = string.Format("當前頁 [{1}/{0}] ", totalPageCount, pageIndex);
            PageInfo.Text = pageInfomation;
        }
        public void SetPageButton(int pageIndex)
        {
            // Decides from the PageIndex field and TotalPageCount; the pageIndex argument is not
            // read. With 3 pages and PageIndex 3, both buttons are enabled first, then Next is
            // turned off.
            if (TotalPageCount <= 1)
            {
                BtnPrev.Enabled = false;
                BtnNext.Enabled = false;
            }
            if (TotalCount == 0)
            {
                BtnPrev.Enabled = false;
                BtnNext.Enabled = false;
            }
            else if (TotalPageCount > 1)
            {
                BtnPrev.Enabled = true;
                BtnNext.Enabled = true;
            }
            else
            {
                BtnPrev.Enabled = false;
                BtnNext.Enabled = false;
            }
            // Returns early, so on page 1 only Prev is disabled even if that page is also the
            // last.
            if (PageIndex == 1)
            {
                BtnPrev.Enabled = false;
                return;
            }
            if (PageIndex >= TotalPageCount)
            {
                BtnNext.Enabled = false;
                return;
            }
        }
        public void PrevPage()
        {
            PageIndex--;
            if (PageIndex <= 0)
            {
                PageIndex = 1;
            }
        }
        public void NextPage()
        {
            PageIndex++;
            // Clamps to the last page. With zero records TotalPageCount is 0, so the next check
            // lifts the index back to 1.
            if (PageIndex >= TotalPageCount)
            {
                PageIndex = TotalPageCount;
            }
            if (PageIndex == 0)
            {
                PageIndex = 1;
            }
        }
        public void SetInfoVisible(bool visible = true)
        {
            PageInfo.Visible = visible;
        }
        public void ShowPageSizeForm(Form frm, string moduleId, DataChangedEventHandler loadData)
        {
            // Opens the page-size dialog modally, owned by frm; loadData runs whenever the dialog
            // raises DataChanged.
            PageSizeFrm pagesizefrm = new PageSizeFrm(moduleId);
            pagesizefrm.DataChanged += new DataChangedEventHandler(loadData);
            pagesizefrm.ShowDialog(frm);
        }
        public void SetPageSize(int pageSize = 20)
        {
            _pageSize = pageSize;
            // Changing the size invalidates the old position, so paging restarts at page 1.
            PageIndex = 1;
        }
        public void ResetStartPageIndex()
        {
            PageIndex = 1;
        }
        public void ResetLastPageIndex()
        {
            PageIndex = TotalPageCount;
            // With no records the last page is 0, so it falls back to page 1.
            if (PageIndex <= 0)
            {
                ResetStartPageIndex();
            }
        }
    }
}
