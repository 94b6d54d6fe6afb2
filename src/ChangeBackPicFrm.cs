/*
 * A small dialog for choosing the start page's background image. On load it shows the stored path
 * and a size hint. The editor's button fills the path from a file dialog. On confirm, the path is
 * checked and saved to settings, then `DataChanged` is raised and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public class ChangeBackPicFrm : BaseFrm
    {
        /// <summary>
        /// These fields hide the form's own `Width` and `Height`, so the constructor's values only
        /// feed the size hint and never resize the window.
        /// </summary>
        private int Width;
        private int Height;
        IContainer components;
        private SimpleButton btnUpdate;
        private GroupControl gpMain;
        private ComboBoxEdit txtPath;
        private Label lblTip;

        /// <summary>
        /// 更换开始页背景图片
        /// </summary>
        /// <param name="width">图片区域宽度</param>
        /// <param name="height">图片区域高度</param>
        public ChangeBackPicFrm(int width, int height)
        {
            InitializeComponent();
            Width = width;
            Height = height;
        }

        public event DataChangedEventHandler DataChanged;
        private void OnChanged(DataEventArgs e)
        {
            // The event is raised only when someone has subscribed, so an unsubscribed form does
            // not throw.
            if (this.DataChanged != null)
                this.DataChanged(e);
        }

        private void ChangeBackPicFrm_Load(object sender, EventArgs e)
        {
            this.SetFromInfo(this, "设置图片", ResImage.Modify32);
            lblTip.Text = string.Format("注：图片最佳尺寸为:{0}*{1}", Width, Height);
            string path = JsonExtensions.Get(JsonConfigType.Setting, SettingName.BackgroundMainImage);
            txtPath.Text = path;
        }
        private void txtPath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            OpenFileDialog dia = new OpenFileDialog();
            dia.Filter = "图片|*.bmp;*.jpg;*.gif;*.png;*.jpeg";
            if (dia.ShowDialog() == DialogResult.OK)
            {
                string path = dia.FileName;
                txtPath.Text = path;
            }
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string path = this.txtPath.Text.Trim();
            // `File.Exists` returns false for an empty or blank path, so empty input gets this
            // prompt too.
            if (!File.Exists(path))
            {
                BaseFrm.MsgBox("请输入要设置的路径");
                return;
            }
            if (!Utils.IsImageFilename(path))
            {
                BaseFrm.MsgBox("图片格式不正确");
                return;
            }
            CommonHelper.SetDefaultValue(SettingName.BackgroundMainImage, txtPath.Text,
               "NotExport");
            BaseFrm.MsgBox("设置成功", MsgType.Msg, null);
            // The event fires only after the setting is saved, so listeners can reload the new
            // image before the form closes.
            this.OnChanged(new DataEventArgs(true, null));
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // `components` stays null here because `InitializeComponent` never creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// `txtPath` gets one editor button, and clicking it opens the file dialog in
        /// `txtPath_ButtonClick`.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.gpMain = new DevExpress.XtraEditors.GroupControl();
            this.txtPath = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(101, 92);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 26);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "确认";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.txtPath);
            this.gpMain.Location = new System.Drawing.Point(12, 40);
            this.gpMain.Name = "gpMain";
            this.gpMain.Size = new System.Drawing.Size(270, 45);
            this.gpMain.TabIndex = 1;
            this.gpMain.Text = "图片地址";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(2, 23);
            this.txtPath.Name = "txtPath";
            this.txtPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath.Size = new System.Drawing.Size(266, 20);
            this.txtPath.TabIndex = 0;
            this.txtPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtPath_ButtonClick);
            // 
            // lblTip
            // 
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(15, 10);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(270, 20);
            this.lblTip.TabIndex = 2;
            this.lblTip.Text = "注：图片最佳尺寸为:{0}*{1}";
            // 
            // ChangeBackPicFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 126);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.gpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeBackPicFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置图片";
            this.Load += new System.EventHandler(this.ChangeBackPicFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
            this.gpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
