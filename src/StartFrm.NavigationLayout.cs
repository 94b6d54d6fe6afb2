/*
 * Lays out the start form's navigation group and handles its picture buttons.
 * AutoNavigationPicture picks a large or small layout from picMain's height, resizes gpNav, places
 * each picture at fixed coordinates inside it and then centres gpNav in pnlLeft. gpNav's Resize
 * handler keeps the version selector and help picture pinned to the group's right edge. The
 * version radio group uses VersionId as the last accepted index and pushes a confirmed change to
 * the enclosing MainFrm. Pressing a picture records a repair state in CustomStream, which the
 * popup menu item later passes to CustomStreamFrm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeRel
{
    public partial class StartFrm : BaseFrm
    {
        private void pic_MouseEnter(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to PictureBox controls. Each entry
            // moves the picture up one pixel, for example from Y=293 to Y=292.
            PictureBox pic = (PictureBox)sender;
            int x = pic.Location.X;
            int y = pic.Location.Y-1;
            pic.Location = new Point(x,y);
        }

        private void StartFrm_Resize(object sender, EventArgs e)
        {
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // The wait cursor is set before the new StartFrm is built so it shows while the form
            // is created.
            Cursor.Current = Cursors.WaitCursor;
            CommonHelper.CreateMDIForm(new StartFrm());
        }

        /// <summary>
        /// 自动调整是否使用大图标
        /// </summary>
        private void AutoNavigationPicture()
        {
            // A picMain height below 600 selects the 780x470 group with the small coordinates. Any
            // height of 600 or more selects 960x600 with the large ones, so a height of 599 gives
            // the small layout.
            if (picMain.Height < 600)
            {
                gpNav.Size = new Size(780, 470);
                SetNavigationButtonLocation(false);
            }
            else
            {
                gpNav.Size = new Size(960, 600);
                SetNavigationButtonLocation(true);
            }

            // Centring runs last because it reads gpNav's new Width and Height.
            SetNavLocation();
        }

        /// <summary>
        /// 设置导航条的位置
        /// </summary>        
        private void SetNavLocation()
        {
            int x, y;
            // Integer halves centre the group. For example, pnlLeft at 1000x700 with gpNav at
            // 960x600 gives (500-480, 350-300) = (20, 50).
            x = pnlLeft.Width / 2 - gpNav.Width / 2;
            y = pnlLeft.Height / 2 - gpNav.Height / 2;
            gpNav.Location = new Point(x, y);
        }


        /// <summary>
        /// 设置导航按钮的位置
        /// </summary>
        private void SetNavigationButtonLocation(bool big)
        {
            // Each picture is moved into gpNav before its Location is set, so the coordinates are
            // relative to gpNav's client area.
            if (big)
            {
                picSLDJ.Parent = gpNav;
                picSLDJ.Location = new Point(102, 293);
                picWXBJ.Parent = gpNav;
                picWXBJ.Location = new Point(265, 293);
                picSXCS.Parent = gpNav;
                picSXCS.Location = new Point(437, 293);
                picReSend.Parent = gpNav;
                picReSend.Location = new Point(523, 241);
                picCSHH.Parent = gpNav;
                picCSHH.Location = new Point(610, 293);
                picKHQH.Parent = gpNav;
                picKHQH.Location = new Point(778, 293);
                picNBZX.Parent = gpNav;
                picNBZX.Location = new Point(437, 110);
            }
            else
            {
                picSLDJ.Parent = gpNav;
                picSLDJ.Location = new Point(65, 237);
                picWXBJ.Parent = gpNav;
                picWXBJ.Location = new Point(205, 237);
                picSXCS.Parent = gpNav;
                picSXCS.Location = new Point(349, 237);
                picReSend.Parent = gpNav;
                picReSend.Location = new Point(349, 237);
                picCSHH.Parent = gpNav;
                picCSHH.Location = new Point(494, 237);
                picKHQH.Parent = gpNav;
                picKHQH.Location = new Point(637, 237);
                picNBZX.Parent = gpNav;
                picNBZX.Location = new Point(349, 82);
                picReSend.Parent = gpNav;
                picReSend.Location = new Point(422, 194);
            }
        }

        private void picLogo_Click(object sender, EventArgs e)
        {
            OpenOfficialWebSite("");
        }

        private void gpNav_Resize(object sender, EventArgs e)
        {
            // Changing gpNav.Size in AutoNavigationPicture raises this handler, so the selector
            // follows every layout switch and sits flush in the top-right corner.
            gpcVerSelect.Parent = gpNav;
            int x = gpNav.Width - gpcVerSelect.Width;
            int y = 0;
            gpcVerSelect.Location = new Point(x, y);

            // picHelp keeps its Y and sits 45 pixels in from the right edge, for example X=915
            // when the width is 960.
            x = gpNav.Width - 45;
            y = picHelp.Location.Y;
            picHelp.Location = new Point(x, y);
        }

        private void ridVerSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored until IsLoadDataCompleted reports true.
            if (!IsLoadDataCompleted())
                return;

            // Setting SelectedIndex back to VersionId below raises this event again, and this
            // equality check ends that second call without another prompt.
            if (ridVerSelect.SelectedIndex == VersionId)
                return;

            // If the user declines to lose unsaved information, the previous index is restored.
            if (!BaseFrm.MsgBox("切换版本时，将会丢失未保存的信息\r\n\r\n是否继续执行切换？", ZalbeRio.Common.MsgType.Ask, null))
            {
                ridVerSelect.SelectedIndex = VersionId;
                return;
            }

            DevExpress.XtraEditors.Controls.RadioGroupItem txt = (DevExpress.XtraEditors.Controls.RadioGroupItem)ridVerSelect.Properties.Items[ridVerSelect.SelectedIndex];

            if (txt == null)
                return;

            // The item's Value is parsed as a VersionType name or number. Enum.Parse throws
            // ArgumentException when the text matches neither.
            string verType = Convert.ToString(txt.Value);
            ProductItem.VerType = (ZalbeRio.Data.VersionType)Enum.Parse(typeof(ZalbeRio.Data.VersionType), verType);

            // The MainFrm is expected three Parent levels up and applies the new version through
            // ChangeVerType.
            MainFrm main =(MainFrm) this.Parent.Parent.Parent;
            if (main != null)
            {
                main.ChangeVerType();
            }

            // VersionId is updated only after the switch is applied, so it always holds the last
            // accepted index.
            VersionId = ridVerSelect.SelectedIndex;
        }

        private void picCustomerReturn_MouseEnter(object sender, EventArgs e)
        {
            ShowTip();
        }

        private void ShowTip()
        {
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            ShowTip();
        }

        private void btnSetStreamCustom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog receives the repair state that pic_MouseDown most recently stored in
            // CustomStream.
            new CustomStreamFrm(CustomStream).ShowDialog(this);
        }

        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pic;
            if (sender is PictureBox)
            {
                pic = (PictureBox)sender;
            }
            else
            {
                return;
            }

            // A null Tag becomes an empty string, so it falls to the default case along with any
            // unmatched tag and yields Cancel.
            string s = (string)pic.Tag ?? "";

            switch (s)
            {
                case "picSupplierArrive":
                    CustomStream = ZalbeRio.BLL.RepairState.RepairQuote;
                    break;
                case "picRepairRequirement":
                    CustomStream = ZalbeRio.BLL.RepairState.SendCust;
                    break;
                case "picCheckApproval":
                    CustomStream = ZalbeRio.BLL.RepairState.Repairing;
                    break;
                case "picCustomerApproval":
                    CustomStream = ZalbeRio.BLL.RepairState.SendSupplier;
                    break;
                case "picInvoice":
                    CustomStream = ZalbeRio.BLL.RepairState.SupplierReturn;
                    break;
                case "picCustomerReturn":
                    CustomStream = ZalbeRio.BLL.RepairState.CustomerReturn;
                    break;
                default:
                    CustomStream = ZalbeRio.BLL.RepairState.Cancel;
                    break;
            }

            // CustomStream is set on every mouse button, but only a right click opens the popup,
            // so the menu item acts on the picture just pressed.
            if (e.Button == MouseButtons.Right)
            {
                popStreamCustom.ShowPopup(barStreamCustom, Control.MousePosition);
            }
        }

        private void picMain_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void picMain_MouseEnter(object sender, EventArgs e)
        {

        }

    }
}
