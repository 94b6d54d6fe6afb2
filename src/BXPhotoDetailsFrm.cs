/*
 * Shows one image in a picture editor that fills a form: the constructor stores the image and the
 * Load handler assigns it after setting the form's info. Double-clicking the picture switches
 * between maximized and normal window state, and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Photo;

namespace RaldeRel
{
    public class BXPhotoDetailsFrm : BaseFrm
    {
        private Image BXImage;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit picDetails;

        /// <summary>
        /// 查看报修图片
        /// </summary>
        /// <param name="image">报修图片</param>
        public BXPhotoDetailsFrm(Image image)
        {
            InitializeComponent();
            BXImage = image;
        }

        private void BXPhotoDetailsFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, ResStr.ImgBXClassification, ResImage.PictureBox32);
            picDetails.Image = BXImage;
        }

        private void picDetails_DoubleClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Normal;
            else
                WindowState = FormWindowState.Maximized;
        }

        private void BXPhotoDetailsFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Escape; KeyPreview, set in InitializeComponent, lets the form see it even
            // while the picture editor has focus.
            if (e.KeyChar == 27) Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Squeeze mode shrinks oversized images proportionally, while smaller ones keep their
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            this.picDetails = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picDetails.Properties)).BeginInit();
            this.SuspendLayout();
            this.picDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDetails.Location = new System.Drawing.Point(0, 0);
            this.picDetails.Name = "picDetails";
            this.picDetails.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picDetails.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picDetails.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picDetails.Size = new System.Drawing.Size(684, 462);
            this.picDetails.TabIndex = 0;
            this.picDetails.DoubleClick += new EventHandler(this.picDetails_DoubleClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Controls.Add(this.picDetails);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = ResStr.ImgBXClassification;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResStr.ImgBXClassification;
            this.Load += new EventHandler(this.BXPhotoDetailsFrm_Load);
            this.KeyPress += new KeyPressEventHandler(this.BXPhotoDetailsFrm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picDetails.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
