using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.Api.Data;

namespace RaldeRel
{
    /// <summary>
    /// 报修单的附件（报修图片）：列表、预览，双击查看大图
    /// </summary>
    public partial class BXAttachInfoFrm : BaseFrm
    {
        private readonly Guid OrderGuid;
        private List<BXImage> Images;

        /// <summary>
        /// 查看报修单的附件
        /// </summary>
        /// <param name="orderGuid">报修单</param>
        public BXAttachInfoFrm(Guid orderGuid)
        {
            InitializeComponent();
            OrderGuid = orderGuid;
        }

        private void BXAttachInfoFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "报修附件", null);
            Images = BXManager.GetImageList(OrderGuid);
            gcMain.DataSource = Images;
            ShowPreview();
        }

        /// <summary>
        /// 当前行的图片
        /// </summary>
        private Image FocusedImage
        {
            get
            {
                BXImage item = dgv.GetFocusedRow() as BXImage;
                if (item == null || item.Image == null || item.Image.Length == 0)
                {
                    return null;
                }
                using (MemoryStream ms = new MemoryStream(item.Image))
                {
                    return new Bitmap(Image.FromStream(ms));
                }
            }
        }

        private void ShowPreview()
        {
            picPreview.Image = FocusedImage;
        }

        private void dgv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            ShowPreview();
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            Image image = FocusedImage;
            if (image == null)
            {
                MsgBox(ConstMsg.New_MSG_ImageNotExists);
                return;
            }
            new BXPhotoDetailsFrm(image).ShowDialog(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
