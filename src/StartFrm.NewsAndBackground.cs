/*
 * Runs the start form's news panel, main background picture and logo placement. News items become
 * a column of link labels inside gbNews that open pages in the browser. The background comes from
 * a saved setting, with a resource named after the industry type as fallback, and double-clicking
 * swaps in a random large image from the industry folder and saves its path. On load the form
 * starts help and news loading, moves the loading and count pictures into their group boxes and
 * shows the background. A timer re-runs news loading, and the logo corner is stored as a number
 * from 0 to 4 and reapplied on resize.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Api.Data;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    public partial class StartFrm : BaseFrm
    {
        private void LoadNews()
        {
            try
            {
                // Calls from a worker thread re-enter this method on the UI thread through Invoke
                // and then return, so the layout runs only on the UI thread. Any exception in the
                // body is swallowed, which leaves the panel as far as it got.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(LoadNews));
                    return;
                }
                // Rows are 25 px apart and row h sits at y = 25 + h*25. With three items the links
                // sit at y 25, 50 and 75, the trailing link at 100, and the box height becomes
                // 130.
                int h = 0;
                gbNews.Controls.Clear();
                var lNews = new LinkLabel();
                var lx = 10;
                var ly = 18;
                const int jj = 25;
                var isZx = true;
                // A null or empty list leaves only the trailing gray label, which then shows the
                // no-information text.
                if (NewsItems == null || NewsItems.Count <= 0)
                    isZx = false;
                if (isZx)
                {
                    foreach (var no in NewsItems)
                    {
                        lNews = new LinkLabel();
                        lNews.Name = "lNews" + no.Tid;
                        lNews.Text = (h + 1) + "." + no.Title;
                        // Tag holds the item id that LinkNewsClicked reads back.
                        lNews.Tag = no.Tid;
                        lNews.AutoSize = true;
                        // Items with Digest equal to 3 are drawn red and all others blue.
                        lNews.LinkColor = no.Digest == 3 ? Color.Red : Color.Blue;
                        lNews.LinkBehavior = LinkBehavior.HoverUnderline;
                        ly = jj + h * jj;
                        lNews.Location = new Point(lx, ly);
                        lNews.LinkClicked += LinkNewsClicked;
                        gbNews.Controls.Add(lNews);
                        h++;
                    }
                }

                // The trailing link always follows the last item, or takes the first row when
                // there are no items.
                lNews = new LinkLabel();
                lNews.Name = "... ...";
                if (isZx)
                    lNews.Text = "点击查看更多信息";
                else
                    lNews.Text = "暂时无任何咨询信息！";
                lNews.LinkColor = Color.Gray;
                lNews.AutoSize = true;
                lNews.LinkBehavior = LinkBehavior.HoverUnderline;
                ly = jj + h * jj;
                lNews.Location = new Point(lx + 5, ly);
                lNews.LinkClicked += LinkMoreNewsClicked;
                gbNews.Controls.Add(lNews);
                gbNews.Height = ly + 30;
                // Controls.Clear above also removed the refresh and count pictures, so they are
                // added back here at fixed spots in the header.
                gbNews.Controls.Add(picRefreshNews);
                picRefreshNews.Location = new Point(194, 3);
                picRefreshNews.Visible = true;
                gbNews.Controls.Add(picNewsNumber);
                picNewsNumber.Location = new Point(174, 3);
                picNewsNumber.Visible = true;
            }
            catch
            {
            }
        }

        private void LinkMoreNewsClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.OpenBrowser(ProductItem.NewsUrl);
        }

        private void LinkNewsClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A Tag that does not convert falls back to -1, and any id of zero or below ignores
            // the click.
            var id = ((LinkLabel) sender).Tag.ToInt(-1);
            if (id <= 0)
                return;
            Utils.OpenBrowser(ProductItem.WebSite + "/Web/Topic.aspx?id=" + id);
        }

        private void SetNewsLoading()
        {
            if (picNewsLoading != null)
            {
                picNewsLoading.Image = Properties.Resources.Loading;
                picNewsLoading.Visible = true;
            }
        }

        private void LoadBackgroundImage()
        {
            // The saved path and an industry-type resource are both handed to SetPicture. The
            // resource lookup uses the type's string name, and the as-cast yields null when no
            // such image exists.
            var value = JsonExtensions.Get(JsonConfigType.Setting, SettingName.BackgroundMainImage);
            var type = ProductItem.CurrentIndustryType;
            var img = Properties.Resources.ResourceManager.GetObject(type.ToString()) as Image;

            picMain.SetPicture(value, img);
            // Tag records the current path so that a double-click can avoid choosing the same file
            // again.
            picMain.Tag = value;
            picMain.Visible = true;
        }

        private void LoadBackgroundImage(DataEventArgs e)
        {
            // Reloads only when the change form reports a real change.
            if (e.Changed)
                LoadBackgroundImage();
        }

        private void tsbtnChangeBackPic_Click(object sender, EventArgs e)
        {
            var frm = new ChangeBackPicFrm(picMain.Width, picMain.Height);
            // The handler is attached before the modal ShowDialog, so changes made inside the
            // dialog refresh the picture at once.
            frm.DataChanged += LoadBackgroundImage;
            frm.ShowDialog();
        }

        private void picMain_DoubleClick(object sender, EventArgs e)
        {
            // GetBackImage also overwrites picMain.Tag with the chosen file. When it returns null,
            // the reload resets Tag to the saved setting, so the save below writes that setting
            // back unchanged.
            var img = GetBackImage(Utils.ObjectToString(picMain.Tag, ""));

            if (img == null)
                LoadBackgroundImage();
            else
                picMain.SetPicture(string.Empty, img);

            CommonHelper.SetDefaultValue(SettingName.BackgroundMainImage, Utils.ObjectToString(picMain.Tag, ""), string.Empty);
        }

        private void gpNav_DoubleClick(object sender, EventArgs e)
        {
            picMain_DoubleClick(null, null);
        }

        private Image GetBackImage(string curImage)
        {
            string dir = null;
            // Candidates are the files in IndustryUrl/Large/<industry type>.
            dir = ProductItem.IndustryUrl + "/Large/" + ProductItem.CurrentIndustryType;
            if (Directory.Exists(dir))
            {
                var files = Directory.GetFiles(dir).ToList();
                // The current file is excluded, and ordering by fresh Guids shuffles the rest, so
                // the first entry is a random different file or null.
                var file = files.Where(i => i != curImage).OrderBy(i => Guid.NewGuid()).FirstOrDefault();
                picMain.Tag = file;
                if (file != null)
                {
                    var img = Image.FromFile(file);
                    // Images smaller than 780 by 470 are rejected; for example, 1000 by 400 fails
                    // on height. Tag still keeps the rejected path.
                    if (img.Width < 780)
                        return null;
                    if (img.Height < 470)
                        return null;
                    return img;
                }
            }
            return null;
        }

        private void StartFrm_Load(object sender, EventArgs e)
        {
            ridVerSelect.SelectedIndex = 2;
            SetFromInfo(this, Text, null);
            ThreadLoadHelp();
            ThreadLoadNews();
            picLogo.SetPicture(ProductItem.IndustryUrl + "/Logo.png", null);
            // Reparenting makes the loading and count pictures draw inside their group boxes.
            picHelpLoading.Parent = gbHelp;
            picHelpNumber.Parent = gbHelp;
            picNewsLoading.Parent = gbNews;
            picNewsNumber.Parent = gbNews;
            LoadBackgroundImage();
            SetLoadDataCompleted();
            ShowTip();
            picHelp.BringToFront();
        }

        private void tmrLoadData_Tick(object sender, EventArgs e)
        {
            var now = DateTime.Now;
            var span = now.Subtract(LastLoadNewsDt);
            // News reloads when the Hours part of the time since LastLoadNewsDt reaches one, and
            // the timestamp is reset before the reload starts.
            if (span.Hours >= 1)
            {
                LastLoadNewsDt = DateTime.Now;
                ThreadLoadNews();
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void btnGrid_Click(object sender, EventArgs e)
        {

        }

        private void SetLogoLocation(int loc)
        {
            // 0 centres the logo, 1 to 4 pin it top-left, top-right, bottom-left and bottom-right,
            // and any other value leaves it where it is. For centring, an 800x600 picture and a
            // 200x100 logo give (300, 250).
            switch (loc)
            {
                case 0:
                    var x = picMain.Width / 2 - picLogo.Width / 2;
                    var y = picMain.Height / 2 - picLogo.Height / 2;
                    picLogo.Location = new Point(x, y);
                    break;
                case 1:
                    picLogo.Location = new Point(0, 0);
                    break;
                case 2:
                    picLogo.Location = new Point(picMain.Width - picLogo.Width, 0);
                    break;
                case 3:
                    picLogo.Location = new Point(0, picMain.Height - picLogo.Height);
                    break;
                case 4:
                    picLogo.Location = new Point(picMain.Width - picLogo.Width, picMain.Height - picLogo.Height);
                    break;
            }
        }

        private void picMain_Resize(object sender, EventArgs e)
        {
            // A missing or unreadable setting falls back to 1, top-left. The position is reapplied
            // because right and bottom placements depend on the current size.
            var loc = JsonExtensions.Get(JsonConfigType.Setting, SettingName.BackgroundMainLogoLocation).ToInt(1);
            SetLogoLocation(loc);
            AutoNavigationPicture();
        }

        private void picMain_Click(object sender, EventArgs e)
        {
        }

        private void 左上ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each corner menu saves its number first and then moves the logo at once. The numbers
            // must match the cases in SetLogoLocation.
            CommonHelper.SetDefaultValue(SettingName.BackgroundMainLogoLocation, "1", "");
            SetLogoLocation(1);
        }

        private void 右上ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonHelper.SetDefaultValue(SettingName.BackgroundMainLogoLocation, "2", "");
            SetLogoLocation(2);
        }

        private void 左下ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonHelper.SetDefaultValue(SettingName.BackgroundMainLogoLocation, "3", "");
            SetLogoLocation(3);
        }

        private void 右下ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonHelper.SetDefaultValue(SettingName.BackgroundMainLogoLocation, "4", "");
            SetLogoLocation(4);
        }

        private void 中心ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonHelper.SetDefaultValue(SettingName.BackgroundMainLogoLocation, "0", "");
            SetLogoLocation(0);
        }

        private void LoadPictureModule()
        {
            // Tags are the keys that picProcess_MouseClick sends to MainFrm.ItemClick. Four come
            // from ModuleID and two are string literals.
            picSLDJ.Tag = ModuleID.SelfRepairOrder_Add;
            picWXBJ.Tag = ModuleID.RepairQuoteOrder;
            picSXCS.Tag = ModuleID.SendSupplierOrder;
            picNBZX.Tag = ModuleID.NotRepairSelfOrderList;
            picCSHH.Tag = "SupplierReturnOrder_Add";
            picKHQH.Tag = "SendCustomerOrder_Add";
        }

        private void picProcess_MouseClick(object sender, MouseEventArgs e)
        {
            var pp = (PictureBox) sender;
            // Only left clicks act, and a picture with an empty tag does nothing. The cast assumes
            // the parent form is a MainFrm.
            if (e.Button == MouseButtons.Left)
                if (pp != null)
                {
                    var key = Utils.ObjectToString(pp.Tag, "");
                    if (string.IsNullOrEmpty(key))
                        return;
                    ((MainFrm) ParentForm).ItemClick(key);
                }
        }

        private void ShowFrm(BaseFrm frm)
        {
            // The form gets the same setup as this form before it is shown modally.
            SetFromInfo(frm, frm.Text, null);
            frm.ShowDialog();
        }

        private void pic_MouseLeave(object sender, EventArgs e)
        {
            // Each time the mouse leaves, the picture moves down by one pixel.
            var pp = (PictureBox) sender;
            var nx = pp.Location.X;
            var ny = pp.Location.Y + 1;
            pp.Location = new Point(nx, ny);
        }
    }
}
